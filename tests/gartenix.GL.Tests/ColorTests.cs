/*
 * Checks ColorGL's packing into ARGB and RGBA integers, its round trip through
 * System.Drawing.Color and its parsing of partial strings, then SColor's conversion from unit
 * floats to bytes.
 */
using System.Drawing;
using gartenix.GL;
using Xunit;

namespace gartenix.GL.Tests
{
	public class ColorTests
	{
		[Fact]
		public void ColorGLPacksParsesAndConverts()
		{
			ColorGL color = new ColorGL(unchecked((int)0xFF102030));
			Assert.Equal(new byte[] { 255, 0x10, 0x20, 0x30 }, new byte[] { color.A, color.R, color.G, color.B });
			Assert.Equal(unchecked((int)0xFF102030), color.IntARGB);
			// IntRGBA moves alpha from the top byte to the bottom one: 0xFF102030 becomes
			// 0x102030FF.
			Assert.Equal(0x102030FF, color.IntRGBA);
			Assert.True(color == Color.FromArgb(255, 0x10, 0x20, 0x30));
			Assert.Equal(color, (ColorGL)(Color)color);

			ColorGL parsed = new ColorGL(1, 2, 3, 4);
			// Parse fills channels from A onwards, so "255, 16" sets A and R while G and B keep 3
			// and 4.
			parsed.Parse("255, 16");
			Assert.Equal(new byte[] { 255, 16, 3, 4 }, new byte[] { parsed.A, parsed.R, parsed.G, parsed.B });
			parsed.Parse(color.ToString());
			Assert.Equal(color, parsed);
			Assert.Equal(0.5f, new ColorGL(0.5f, color).fA, 2);
		}

		[Fact]
		public void SColorTruncatesFloatsAndKeepsAlpha()
		{
			SColor color = new SColor(0.5f, 1f, 0f);
			// 0.5 × 255 = 127.5 is truncated to 127, and alpha defaults to 255.
			Assert.Equal(new byte[] { 127, 255, 0, 255 }, color.ByteArray4());
			Assert.Equal(new float[] { 127 / 255f, 1f, 0f }, color.FloatArray3());
		}
	}
}
