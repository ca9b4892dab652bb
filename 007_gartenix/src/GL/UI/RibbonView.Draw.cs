using System;
using Tao.OpenGl;

namespace gartenix.GL.UI
{
	public partial class RibbonView
	{
		/// <summary>
		/// Draws the icons left to right in square cells as high as Size, from the origin of a 2D
		/// pixel projection where y grows downward (as for TextStatic), and frames the current
		/// item. The row scrolls so that the current item stays inside Size.Width.
		/// </summary>
		public void Draw()
		{
			int cell = mSize.Height;
			if (cell <= 0)
			{
				return;
			}
			int first = Math.Max(0, mItemCurrent + 1 - mSize.Width / cell);
			for (int i = first; i < mIcon.Count && (i - first + 1) * cell <= mSize.Width; i++)
			{
				if (mIcon[i] == null)
				{
					continue;
				}
				int x = (i - first) * cell;
				mIcon[i].Enable();
				Gl.glBegin(Gl.GL_QUADS);
				Gl.glTexCoord2f(0, 0); Gl.glVertex2i(x, 0);
				Gl.glTexCoord2f(0, 1); Gl.glVertex2i(x, cell);
				Gl.glTexCoord2f(1, 1); Gl.glVertex2i(x + cell, cell);
				Gl.glTexCoord2f(1, 0); Gl.glVertex2i(x + cell, 0);
				Gl.glEnd();
			}
			if (mItemCurrent < 0)
			{
				return;
			}
			int left = (mItemCurrent - first) * cell;
			Texture.Disable();
			Gl.glColor3f(1, 1, 1);
			Gl.glBegin(Gl.GL_LINE_LOOP);
			Gl.glVertex2i(left + 1, 1);
			Gl.glVertex2i(left + 1, cell - 1);
			Gl.glVertex2i(left + cell - 1, cell - 1);
			Gl.glVertex2i(left + cell - 1, 1);
			Gl.glEnd();
		}
	}
}
