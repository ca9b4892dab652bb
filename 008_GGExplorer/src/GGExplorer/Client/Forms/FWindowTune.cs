using System;
using System.Drawing;
using System.Windows.Forms;
using GGExplorer.Client.Properties;

namespace GGExplorer.Client.Forms
{
	/// <summary>
	/// Sets a window's size and opacity, the geometry FBase saves per form type when it closes.
	/// </summary>
	public partial class FWindowTune : Form
	{
		private Form mForm;

		public FWindowTune(Form pForm)
		{
			InitializeComponent();
			Icon = Resources.gg_tech;
			mForm = pForm;
			numWidth.Value = Math.Max(numWidth.Minimum, pForm.Width);
			numHeight.Value = Math.Max(numHeight.Minimum, pForm.Height);
			trkOpacity.Value = Math.Max(trkOpacity.Minimum, (int)Math.Round(pForm.Opacity * 100));
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			mForm.Size = new Size((int)numWidth.Value, (int)numHeight.Value);
			mForm.Opacity = trkOpacity.Value / 100d;
		}
	}
}
