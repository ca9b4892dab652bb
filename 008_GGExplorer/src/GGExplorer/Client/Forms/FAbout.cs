using GGExplorer.Client.Properties;

namespace GGExplorer.Client.Forms
{
	/// <summary>
	/// The program's name, version and maker.
	/// </summary>
	internal partial class FAbout : FBase
	{
		public FAbout()
		{
			InitializeComponent();
			imgLogo.Image = Resources.gglogo128;
			lblVersion.Text = "Версія " + GGExplorerMain.Version;
		}
	}
}
