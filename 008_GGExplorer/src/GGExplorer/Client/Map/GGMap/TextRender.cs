using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;

namespace GGExplorer.Client.Map.GGMap
{
	/// <summary>
	/// Renders a text into an image for the map: the text in colorFore over colorBack, with a frame
	/// of borderWidth in colorBorder and a one-pixel halo in colorOutline. Colors left at their
	/// default are transparent.
	/// </summary>
	internal class TextRender
	{
		public static readonly TextRender Instance = new TextRender();

		private readonly Dictionary<TextCacheItem, Bitmap> mCache = new Dictionary<TextCacheItem, Bitmap>();

		/// <summary>
		/// With useCache a text drawn before is not rendered again; each call still returns an image
		/// of its own, since callers dispose what they get.
		/// </summary>
		public MapImage GetTextImage(string text, Font font, Color colorFore, Color colorBack = default(Color), Color colorBorder = default(Color), Color colorOutline = default(Color), int borderWidth = 0, StringAlignment align = StringAlignment.Near, bool vertical = false, bool useCache = false)
		{
			TextCacheItem key = new TextCacheItem { Text = text ?? "", Font = font, ForeColor = colorFore, BackColor = colorBack, BorderColor = colorBorder, OutlineColor = colorOutline, BorderWidth = borderWidth, Align = align };
			Bitmap bmp;
			if (!useCache || !mCache.TryGetValue(key, out bmp))
			{
				bmp = Render(key, vertical);
				if (useCache)
					mCache[key] = bmp;
			}
			return new MapImage(useCache ? new Bitmap(bmp) : bmp);
		}

		private static Bitmap Render(TextCacheItem pItem, bool pVertical)
		{
			StringFormat format = new StringFormat();
			format.Alignment = pItem.Align;
			if (pVertical)
				format.FormatFlags = StringFormatFlags.DirectionVertical;
			SizeF size;
			using (Bitmap probe = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(probe))
				size = g.MeasureString(pItem.Text, pItem.Font, new PointF(), format);
			// One pixel on each side leaves room for the halo.
			int margin = pItem.BorderWidth + 1;
			Bitmap bmp = new Bitmap((int)size.Width + 1 + margin * 2, (int)size.Height + 1 + margin * 2);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.TextRenderingHint = TextRenderingHint.AntiAlias;
				g.Clear(pItem.BackColor);
				if (pItem.BorderWidth > 0)
					using (Pen pen = new Pen(pItem.BorderColor, pItem.BorderWidth))
						g.DrawRectangle(pen, pItem.BorderWidth / 2f, pItem.BorderWidth / 2f, bmp.Width - pItem.BorderWidth, bmp.Height - pItem.BorderWidth);
				RectangleF rect = new RectangleF(margin, margin, size.Width + 1, size.Height + 1);
				if (pItem.OutlineColor.A > 0)
					using (Brush outline = new SolidBrush(pItem.OutlineColor))
						for (int dx = -1; dx <= 1; dx++)
							for (int dy = -1; dy <= 1; dy++)
								g.DrawString(pItem.Text, pItem.Font, outline, new RectangleF(rect.X + dx, rect.Y + dy, rect.Width, rect.Height), format);
				using (Brush fore = new SolidBrush(pItem.ForeColor))
					g.DrawString(pItem.Text, pItem.Font, fore, rect, format);
			}
			return bmp;
		}
	}
}
