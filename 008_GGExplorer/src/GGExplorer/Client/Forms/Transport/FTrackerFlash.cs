namespace GGExplorer.Client.Forms.Transport
{
    /// <summary>
    /// Asks for the try count and the timeout of a firmware update. WTrackerList reads
    /// numTryCount and numTimeout after OK and starts the update on each selected tracker. The
    /// timeout starts at 15 seconds, the least that GGTrackerConfig.IsFlashingNow takes for a
    /// running update.
    /// </summary>
    internal partial class FTrackerFlash : FBase
    {
        public FTrackerFlash()
        {
            InitializeComponent();
        }
    }
}
