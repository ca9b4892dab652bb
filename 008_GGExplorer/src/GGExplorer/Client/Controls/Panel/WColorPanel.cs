using System;
using System.Drawing;
using System.Windows.Forms;

namespace GGExplorer.Client.Controls.Panel
{
	/// <summary>
	/// A colour swatch: shows Color and lets the user pick another one with a click.
	/// </summary>
	internal class WColorPanel : System.Windows.Forms.Panel
	{
		public WColorPanel()
		{
			BorderStyle = BorderStyle.FixedSingle;
			Cursor = Cursors.Hand;
		}

		private Color mColor;

		/// <summary>
		/// An empty colour shows the parent's background.
		/// </summary>
		public Color Color
		{
			get { return mColor; }
			set
			{
				mColor = value;
				BackColor = value;
			}
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			using (ColorDialog dlg = new ColorDialog())
			{
				dlg.Color = Color;
				if (dlg.ShowDialog(this) == DialogResult.OK)
					Color = dlg.Color;
			}
		}
	}
}
