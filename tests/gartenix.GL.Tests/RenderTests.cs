/*
 * Each test opens a Side-by-Side window, binds a CRender context to it, draws a frame and reads
 * the framebuffer back through Pixel and Row. The 3D test writes a small model file built from
 * nested Chunk blocks and compares the centre pixel with the light on and off. The 2D test fills
 * window quarters with a texture, a flat colour, text and a ribbon, then checks a pixel in each.
 * Coordinates given to Pixel and Row count from the top left, matching the pixel projection set up
 * in the 2D test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using gartenix.GL;
using gartenix.GL.UI;
using Tao.OpenGl;
using Xunit;

namespace gartenix.GL.Tests
{
	/// <summary>
	/// Draws into a window's GL context under Xvfb (GLX) and reads the pixels back.
	/// </summary>
	public class RenderTests
	{
		const int Side = 128;

		[Fact]
		public void MeshWithMaterialIsLitIn3D()
		{
			string path = Path.Combine(Path.GetTempPath(), "gartenix-gl-test.3ds");
			// The model bytes are built in memory and written to a temp file, so CMesh loads them
			// through its normal file path.
			File.WriteAllBytes(path, Chunk(0x4D4D, Chunk(0x3D3D,
				Chunk(0xAFFF, Chunk(0xA000, Text("red")), Chunk(0xA020, Chunk(0x0011, new byte[] { 255, 0, 0 }))),
				Chunk(0x4000, Text("triangle"), Chunk(0x4100,
					Chunk(0x4110, Shorts(3), Floats(-1, 3, -1, 1, 3, -1, 0, 3, 1)),
					Chunk(0x4120, Shorts(1, 0, 1, 2, 0), Chunk(0x4130, Text("red"), Shorts(1, 0))))))));
			using (Form form = Window())
			{
				CRender render = Context(form);
				CMesh mesh = new CMesh(path);
				Light.LightingState(true);
				Light light = new Light();
				light.Number = 0x4000; // GL_LIGHT0
				light.Diffuse = new SColor(255, 255, 255);
				light.Position = new float[] { 0, 0, 1 };
				light.LightState(true);
				render.DrawBegin();
				mesh.Draw();
				render.DrawFinish();
				// The pixel is read after DrawFinish and before the next frame, so it reflects the
				// lit draw only.
				byte[] lit = Pixel(Side / 2, Side / 2);
				light.LightState(false);
				render.DrawBegin();
				mesh.Draw();
				render.DrawFinish();
				byte[] unlit = Pixel(Side / 2, Side / 2);
				render.SwapBuffers();
				render.CheckErrors();
				render.ContextDestroy();
				Assert.True(lit[0] > 200 && lit[1] < 100 && lit[2] < 100, "lit " + string.Join(",", lit));
				Assert.True(unlit[0] < 100, "unlit " + string.Join(",", unlit));
			}
		}

		[Fact]
		public void TextureColorTextAndRibbonDrawIn2D()
		{
			using (Form form = Window())
			{
				CRender render = Context(form);
				Texture green = Solid(Color.Lime);
				RibbonView ribbon = new RibbonView();
				ribbon.ItemAdd("red", "icon", Solid(Color.Red));
				ribbon.ItemAdd("green", "icon", green);
				ribbon.Size = new Size(Side / 2, Side / 4);
				render.DrawBegin();
				render.Rendering2DBegin(); // -10..10 box: texture bottom left, colour bottom right
				green.Enable();
				Quad(-10, -10, 0, 0);
				Texture.Disable();
				// ColorGL takes alpha first, so (255, 0, 0, 255) is opaque blue, which is what the
				// bottom-right check expects.
				new ColorGL(255, 0, 0, 255).SetOpenGL4();
				Quad(0, -10, 10, 0);
				Gl.glMatrixMode(Gl.GL_PROJECTION); // pixels, y down: text top left, ribbon top right
				Gl.glLoadIdentity();
				// This maps one unit to one pixel with y pointing down, so drawing matches Pixel's
				// top-left coordinates.
				Gl.glOrtho(0, Side, Side, 0, -1, 1);
				Gl.glMatrixMode(Gl.GL_MODELVIEW);
				TextStatic text = new TextStatic("Hi", new Font(FontFamily.GenericSansSerif, 12), Color.White, Color.Blue);
				text.Draw();
				// Shifting by Side / 2 puts the ribbon in the top-right quarter.
				Gl.glTranslatef(Side / 2, 0, 0);
				ribbon.OnKeyDown(null, new KeyEventArgs(Keys.Right));
				render.Render2DEnd();
				render.DrawFinish();
				// Pixel (32, 96) is the centre of the bottom-left quarter, where the lime texture
				// was drawn.
				Assert.Equal(new byte[] { 0, 255, 0 }, Pixel(Side / 4, Side * 3 / 4));
				Assert.Equal(new byte[] { 0, 0, 255 }, Pixel(Side * 3 / 4, Side * 3 / 4));
				Assert.Equal(new byte[] { 0, 0, 255 }, Pixel(0, 0));
				Assert.Contains(Row(text.Size.Height / 2, 0, text.Size.Width), p => p[0] == 255 && p[1] == 255);
				// Across the ribbon's 64 pixels, x 80 and x 112 on row 16 should show the red item
				// and then the green one.
				Assert.Equal(new byte[] { 255, 0, 0 }, Pixel(Side / 2 + Side / 8, Side / 8));
				Assert.Equal(new byte[] { 0, 255, 0 }, Pixel(Side / 2 + Side * 3 / 8, Side / 8));
				Assert.Contains(Row(Side / 8, Side / 2, 3), p => p[0] == 255 && p[1] == 255 && p[2] == 255);
				Assert.Equal(0, ribbon.ItemCurrentIndex());
				render.ContextDestroy();
			}
		}

		static Form Window()
		{
			Form form = new Form();
			form.ClientSize = new Size(Side, Side);
			form.Show();
			// DoEvents lets the shown form process its pending messages before its handle is used
			// for the context.
			Application.DoEvents();
			return form;
		}

		static CRender Context(Form form)
		{
			CRender render = new CRender();
			render.WindowHandle = form.Handle;
			render.WindowWidth = Side;
			render.WindowHeight = Side;
			render.ContextInitialize();
			render.InitializeOpenGL();
			return render;
		}

		static Texture Solid(Color color)
		{
			Bitmap bitmap = new Bitmap(4, 4);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.Clear(color);
			}
			Texture texture = new Texture();
			// Replace makes the texture's colour replace the current colour, which is why the quad
			// reads as pure lime.
			texture.Load(bitmap, Texture.Border.Clamp, Texture.OperationMode.Replace);
			return texture;
		}

		static void Quad(float left, float bottom, float right, float top)
		{
			Gl.glBegin(Gl.GL_QUADS);
			Gl.glTexCoord2f(0, 0); Gl.glVertex2f(left, bottom);
			Gl.glTexCoord2f(1, 0); Gl.glVertex2f(right, bottom);
			Gl.glTexCoord2f(1, 1); Gl.glVertex2f(right, top);
			Gl.glTexCoord2f(0, 1); Gl.glVertex2f(left, top);
			Gl.glEnd();
		}

		/// <summary>
		/// The RGB of the pixel at x, y counted from the window's top left.
		/// </summary>
		static byte[] Pixel(int x, int y)
		{
			return Row(y, x, 1)[0];
		}

		static byte[][] Row(int y, int x, int count)
		{
			byte[] data = new byte[count * 4];
			// The array is pinned so the garbage collector cannot move it while GL writes into it,
			// and it is freed right after.
			GCHandle pin = GCHandle.Alloc(data, GCHandleType.Pinned);
			// glReadPixels counts rows from the bottom, so y is flipped: y = 0 reads row 127.
			Gl.glReadPixels(x, Side - 1 - y, count, 1, Gl.GL_RGBA, Gl.GL_UNSIGNED_BYTE, pin.AddrOfPinnedObject());
			pin.Free();
			byte[][] pixels = new byte[count][];
			for (int i = 0; i < count; i++)
			{
				// Each pixel is 4 RGBA bytes; only the first three are kept.
				pixels[i] = new byte[] { data[i * 4], data[i * 4 + 1], data[i * 4 + 2] };
			}
			return pixels;
		}

		static byte[] Chunk(ushort id, params byte[][] parts)
		{
			MemoryStream body = new MemoryStream();
			foreach (byte[] part in parts)
			{
				body.Write(part, 0, part.Length);
			}
			// The header is 6 bytes: a 2-byte id and a 4-byte length that includes the header, so
			// Chunk(id, Text("red")) is 6 + 4 = 10 bytes.
			byte[] chunk = new byte[6 + body.Length];
			// BitConverter writes in the machine's byte order.
			BitConverter.GetBytes(id).CopyTo(chunk, 0);
			BitConverter.GetBytes(chunk.Length).CopyTo(chunk, 2);
			body.ToArray().CopyTo(chunk, 6);
			return chunk;
		}

		static byte[] Text(string text)
		{
			// The trailing zero byte terminates the name.
			return Encoding.ASCII.GetBytes(text + "\0");
		}

		static byte[] Shorts(params ushort[] values)
		{
			byte[] bytes = new byte[values.Length * 2];
			for (int i = 0; i < values.Length; i++)
			{
				BitConverter.GetBytes(values[i]).CopyTo(bytes, i * 2);
			}
			return bytes;
		}

		static byte[] Floats(params float[] values)
		{
			byte[] bytes = new byte[values.Length * 4];
			for (int i = 0; i < values.Length; i++)
			{
				BitConverter.GetBytes(values[i]).CopyTo(bytes, i * 4);
			}
			return bytes;
		}
	}
}
