/*
 * Loads an image into a GDI+ Bitmap and uploads it as a 2D OpenGL texture, keeping the generated
 * texture name for binding and deletion. Every Load overload ends in UploadToVRAM, which swaps the
 * byte order of each pixel in place, creates the texture, sets filtering, wrapping and the texture
 * environment mode, and copies the pixels. Enable and Disable bind the texture or unbind all, and
 * Dispose deletes the GL name; all of these need a current GL context.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Tao.OpenGl;

namespace gartenix.GL
{
	public class Texture : IDisposable
	{
		/// <summary>
		/// The enum values are the GL constants themselves, so a cast to int passes them straight
		/// to glTexParameteri and glTexEnvi.
		/// </summary>
		public enum Border{Clamp = Gl.GL_CLAMP, Repeat = Gl.GL_REPEAT}
		public enum OperationMode{Modulate = Gl.GL_MODULATE, Replace = Gl.GL_REPLACE}
		
		// Член <mID> Трогать только pubilc методами !!!
		private Bitmap	mBitmap = null;
		/// <summary>
		/// The GL texture name; it is 0 until the first upload.
		/// </summary>
		private int		mID;
		
		public int ID{get{return mID;}}
		/// <summary>
		/// Throws if no bitmap has been loaded yet.
		/// </summary>
		public Size Size{get{return mBitmap.Size;}}
		
		public void Load(string pFilename)
		{
			Console.WriteLine("pFilename - {0}", pFilename);
			// The file name is lower-cased, so on a case-sensitive file system the file on disk
			// must have a lowercase name.
			mBitmap = new Bitmap(pFilename.ToLower());
			
			if(mBitmap == null)
			{
				throw new Exception("Cannot load file:" + pFilename);
			}
			
			// The file-only overload defaults to repeating edges and modulating the texture with
			// the current colour.
			UploadToVRAM(Border.Repeat, OperationMode.Modulate);		
		}
		// частичная загрузка текстур
		public void Load(string pFilename, Border pBorder, OperationMode pOperationMode)
		{
			Console.WriteLine("pFilename - {0}", pFilename);
			mBitmap = new Bitmap(pFilename.ToLower());
			
			if(mBitmap == null)
			{
				throw new Exception("Cannot load file:" + pFilename);
			}
			
			UploadToVRAM(pBorder, pOperationMode);
		}
		
		public void Load(Bitmap pBitmap, Border pBorder, OperationMode pOperationMode)
		{
			// The caller's bitmap is kept, and UploadToVRAM changes its pixel bytes.
			mBitmap = pBitmap;
			
			UploadToVRAM(pBorder, pOperationMode);
		}
		
		private unsafe void UploadToVRAM(Border pBorder, OperationMode pOperationMode)
		{
			// Locking as 32bpp ARGB gives 4 bytes per pixel, so the row stride is exactly Width
			// times 4 and the pixel loop below can run over the whole buffer.
			System.Drawing.Imaging.BitmapData bitmapData = mBitmap.LockBits(
				new System.Drawing.Rectangle(0, 0, mBitmap.Width, mBitmap.Height), 
				System.Drawing.Imaging.ImageLockMode.ReadWrite,
				System.Drawing.Imaging.PixelFormat.Format32bppArgb
			);
			
			/* GDI+ изображение вынужденно BGR*/
	        IntPtr scan0 = bitmapData.Scan0;
	        byte * pixel = (byte *)scan0.ToPointer();
	        // The pointer steps as an int, one per pixel; a 64 by 64 image ends 4096 pixels, or
	        // 16384 bytes, past scan0.
	        byte * endPixel = (byte *)((int *)pixel + mBitmap.Height * mBitmap.Width);
	        
	        while(pixel < endPixel)
	        {
	            byte temp = *pixel;
	            *pixel = *(pixel + 2);
	            *(pixel + 2) = temp;
	            // Swapping bytes 0 and 2 turns the blue-green-red-alpha memory order into the
	            // red-green-blue-alpha order that glTexImage2D is told to read; under a ReadWrite
	            // lock the swap is written back into the bitmap on UnlockBits.
	            pixel += 4;
	        }

			// ============
			Gl.glGenTextures(1, out mID);
			
			// The texture stays bound after upload, and the parameter calls below apply to it;
			// GL_NEAREST filters need no mipmaps, so uploading level 0 alone gives a complete
			// texture.
			Gl.glBindTexture(Gl.GL_TEXTURE_2D, mID);
			// интерполяция при приближении ЗУМ
			Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MAG_FILTER, Gl.GL_NEAREST); 
			// интерполяция при удалении ЗУМ
			Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MIN_FILTER, Gl.GL_NEAREST);
			// Задаёт применение тектсуры към полигонам. Si la couleur d'un pixel est modifiée, puis définitivement chargée dans la mémoire.
			Gl.glTexEnvi(Gl.GL_TEXTURE_ENV, Gl.GL_TEXTURE_ENV_MODE, (int)pOperationMode); 
			// Применение текстуры (условие) относительно координат по h&v
			Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_WRAP_S, (int)pBorder);  
			Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_WRAP_T, (int)pBorder);  
			// привязка к OpenGL
			Gl.glTexImage2D(Gl.GL_TEXTURE_2D, 0, Gl.GL_RGBA, mBitmap.Width, mBitmap.Height, 0, Gl.GL_RGBA, Gl.GL_UNSIGNED_BYTE, scan0);

			// Очищаем память о Bitmap поскольку опять-же OpenGL !!!
			mBitmap.UnlockBits(bitmapData);
		}
		
		public void Enable()
		{
			Gl.glBindTexture(Gl.GL_TEXTURE_2D, mID);
		}
		
		public static void Disable()
		{
			Gl.glBindTexture(Gl.GL_TEXTURE_2D, 0);
		}
		
		public void Dispose()
		{
			Gl.glDeleteTextures(1, ref mID);
		}
	}
}
