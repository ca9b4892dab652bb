using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GGExplorer.Client.Report;
using GGExplorer.Common;

namespace GGExplorer.Client.Controls.ReportPanel
{
	/// <summary>
	/// Tachograph disc of one period (a day): the hours run clockwise from the top, the speed of
	/// each cell is drawn outward from the inner ring, and moving stretches are marked on the rim.
	/// </summary>
	internal class WTachogram : Control
	{
		private const float MaxSpeed = 150;
		private Bitmap mImage;

		public WTachogram()
		{
			DoubleBuffered = true;
			ChartLineColor = Color.Navy;
		}

		public Color ChartLineColor { get; set; }
		public DateTime DateFrom { get; set; }
		public DateTime DateTo { get; set; }

		public ReportResult Report { get; set; }

		/// <summary>
		/// Draws the disc again from the report cells between DateFrom and DateTo.
		/// </summary>
		public void UpdateImage()
		{
			if (mImage != null)
				mImage.Dispose();
			mImage = null;
			if (Width > 0 && Height > 0)
			{
				mImage = new Bitmap(Width, Height);
				using (Graphics g = Graphics.FromImage(mImage))
					Draw(g);
			}
			Invalidate();
		}

		private void Draw(Graphics g)
		{
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.Clear(BackColor);
			float outer = Math.Min(Width, Height) / 2f - 24;
			float inner = outer / 4;
			if (outer <= inner)
				return;
			PointF c = new PointF(Width / 2f, Height / 2f);
			double span = (DateTo - DateFrom).TotalSeconds;
			using (Pen grid = new Pen(Color.Silver))
			using (Brush text = new SolidBrush(ForeColor))
			{
				// Speed rings every 25 km/h.
				for (float s = 0; s <= MaxSpeed; s += 25)
				{
					float r = inner + (outer - inner) * s / MaxSpeed;
					g.DrawEllipse(grid, c.X - r, c.Y - r, 2 * r, 2 * r);
				}
				// Hour rays with their labels outside the disc.
				for (int h = 0; h < 24; h++)
				{
					PointF a = Polar(c, inner, h / 24.0), b = Polar(c, outer, h / 24.0), t = Polar(c, outer + 12, h / 24.0);
					g.DrawLine(grid, a, b);
					string label = h.ToString();
					SizeF size = g.MeasureString(label, Font);
					g.DrawString(label, Font, text, t.X - size.Width / 2, t.Y - size.Height / 2);
				}
			}
			if (Report == null || Report.DataRaw == null || span <= 0)
				return;
			using (Pen line = new Pen(ChartLineColor))
			using (Pen rim = new Pen(ChartLineColor, 4))
			{
				TrackingDataCell prev = null;
				PointF prevPoint = PointF.Empty;
				foreach (TrackingDataCell cell in Report.DataRaw)
				{
					if (cell.DEventTime < DateFrom || cell.DEventTime >= DateTo)
						continue;
					double part = (cell.DEventTime - DateFrom).TotalSeconds / span;
					PointF p = Polar(c, inner + (outer - inner) * Math.Min(cell.Speed, MaxSpeed) / MaxSpeed, part);
					if (prev != null)
					{
						g.DrawLine(line, prevPoint, p);
						if (prev.Speed > 0 && cell.Speed > 0)
							g.DrawLine(rim, Polar(c, outer + 2, (prev.DEventTime - DateFrom).TotalSeconds / span), Polar(c, outer + 2, part));
					}
					prev = cell;
					prevPoint = p;
				}
			}
		}

		/// <summary>
		/// The point at pRadius for a share of the period, clockwise from the top.
		/// </summary>
		private static PointF Polar(PointF pCenter, double pRadius, double pPart)
		{
			double angle = pPart * 2 * Math.PI - Math.PI / 2;
			return new PointF((float)(pCenter.X + pRadius * Math.Cos(angle)), (float)(pCenter.Y + pRadius * Math.Sin(angle)));
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateImage();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (mImage != null)
				e.Graphics.DrawImage(mImage, 0, 0);
			base.OnPaint(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && mImage != null)
				mImage.Dispose();
			base.Dispose(disposing);
		}
	}
}
