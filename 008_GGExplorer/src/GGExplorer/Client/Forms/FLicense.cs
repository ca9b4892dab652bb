namespace GGExplorer.Client.Forms
{
	/// <summary>
	/// The terms on which the program is used.
	/// </summary>
	internal partial class FLicense : FBase
	{
		public FLicense()
		{
			InitializeComponent();
		}
	}
}
