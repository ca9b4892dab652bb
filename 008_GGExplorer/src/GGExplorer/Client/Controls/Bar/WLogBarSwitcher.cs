/*
 * Paints a frame from tiled resource images. The top and bottom strips repeat across the width and
 * the left and right strips repeat down the height. The four corner images are drawn last so they
 * cover the strip ends.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using GGExplorer.Client.Properties;

namespace GGExplorer.Client.Controls.Bar
{
	public partial class WLogBarSwitcher : Control
	{
		public WLogBarSwitcher()
		{
			this.InitializeComponent();
			// Double buffering avoids flicker from the many image draws in each paint.
			this.DoubleBuffered = true;
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			int w = Resources.logbartop.Width;
			int x;
			for (x = 0; x < Width; x += w)
				pe.Graphics.DrawImageUnscaled(Resources.logbartop, new Point(x, 0));
			w = Resources.logbarbottom.Width;
			// The bottom strip sits against the lower edge. The last tile in any row may extend
			// past the control and is clipped.
			int y = (Height - Resources.logbarbottom.Height);
			for (x = 0; x < Width; x += w)
				pe.Graphics.DrawImageUnscaled(Resources.logbarbottom, new Point(x, y));
			w = Resources.logbarleft.Height;
			for (int n = 0; n < Height; n += w)
				pe.Graphics.DrawImageUnscaled(Resources.logbarleft, new Point(0, n));
			w = Resources.logbarright.Height;
			x = (Width - Resources.logbarright.Width);
			for (int n = 0; n < Height; n += w)
				pe.Graphics.DrawImageUnscaled(Resources.logbarright, new Point(x, n));
			pe.Graphics.DrawImageUnscaled(Resources.logbartopleft, 0, 0);
			pe.Graphics.DrawImageUnscaled(Resources.logbartopright, Width - Resources.logbartopright.Width, 0);
			pe.Graphics.DrawImageUnscaled(Resources.logbarbottomleft, 0, Height - Resources.logbarbottomleft.Height);
			pe.Graphics.DrawImageUnscaled(Resources.logbarbottomright, Width - Resources.logbarbottomright.Width, Height - Resources.logbarbottomright.Height);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Repaints at once because every tile position depends on Width and Height.
			this.Refresh();
		}
	}
}
