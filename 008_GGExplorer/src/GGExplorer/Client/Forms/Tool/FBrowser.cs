namespace GGExplorer.Client.Forms.Tool
{
    /// <summary>
    /// A window with a browser; callers set the title and navigate it.
    /// </summary>
    internal partial class FBrowser : FBase
    {
        public FBrowser()
        {
            InitializeComponent();
        }
    }
}
