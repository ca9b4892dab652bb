/*
 * Handles icons as bitmaps that are stored as base64 PNG text. Built-in icons come from resources
 * and are marked default, so they turn into empty text, which reads back as whatever default the
 * caller gives. Loading from a file shrinks large images to at most 128 px a side, and decoding
 * from text falls back to that default when the input is empty or bad.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using GGExplorer.Client.Tools;
using gartenix.Core;
using GGExplorer.Client.Properties;

namespace GGExplorer.Client.BusinessLogic
{
	class GGIcon
	{
		public static readonly GGIcon DefaultUser = new GGIcon(Resources.user32, true);
		public static readonly GGIcon DefaultCompany = new GGIcon(Resources.company32, true);
		public static readonly GGIcon DefaultTransport = new GGIcon(Resources.transport32, true);
		public static readonly GGIcon DefaultGasProvider = new GGIcon(Resources.gasprovider32, true);
		public static readonly GGIcon DefaultAutoMark = new GGIcon(Resources.carmark32, true);
		public static readonly GGIcon DefaultAutoModel = new GGIcon(Resources.carmodel32, true);
		public static readonly GGIcon DefaultAutoServiceCenter = new GGIcon(Resources.icondefault, true);

		public static readonly GGIcon TrackerNoGPS = new GGIcon(Resources.carnogps, true);
		public static readonly GGIcon TrackerRun = new GGIcon(Resources.carrun, true);
		public static readonly GGIcon TrackerStay = new GGIcon(Resources.carhalt, true);
		public static readonly GGIcon TrackerOffline = new GGIcon(Resources.carnogsm, true);
		public static readonly GGIcon TrackerDisabled = new GGIcon(Resources.cancel, true);

		public readonly Bitmap Bitmap;
		public readonly uint ID;
		public bool IsDefault { get; protected set; }

		protected GGIcon(Bitmap pBitmap, bool pDefault)
		{
			Bitmap = pBitmap;
			// ID is computed before IsDefault is set, so it is the CRC32 of the PNG text even for
			// default icons.
			ID = CRC.CalcCRC32(Encoding.ASCII.GetBytes(ToString()));
			IsDefault = pDefault;
		}

		public static GGIcon FromFile(string pFileName)
		{
			Bitmap bmpLarge = new Bitmap(pFileName);
			int newWidth = bmpLarge.Width;
			int newHeight = bmpLarge.Height;
			float aspectRatio = (float)newWidth / (float)newHeight;
			// Both checks test the original size: a 200 x 400 image becomes 128 x 256 after the
			// first check and 64 x 128 after the second.
			if (bmpLarge.Width > 128)
			{
				newWidth = 128;
				newHeight = (int)(newWidth / aspectRatio);
			}
			if (bmpLarge.Height > 128)
			{
				newHeight = 128;
				newWidth = (int)(newHeight * aspectRatio);
			}
			// The image is redrawn into a new 32-bit ARGB bitmap at the computed size, so the
			// scaled copy is the one encoded and stored.
			GGIcon icon = new GGIcon(new Bitmap(newWidth, newHeight, PixelFormat.Format32bppArgb), false);
			Graphics g = Graphics.FromImage(icon.Bitmap);
			g.DrawImage(bmpLarge, new Rectangle(0, 0, newWidth, newHeight));
			g.Flush();
			g.Dispose();
			// The encoded text must fit within ushort.MaxValue characters, or loading fails with a
			// message for the user.
			if (icon.ToString().Length > ushort.MaxValue)
				throw new Exception("Дуже велике зображення. Зменшіть його або виберіть інше");
			return icon;
		}

		public static GGIcon FromBase64(string pBase64, GGIcon pDefault)
		{
			try
			{
				if (string.IsNullOrEmpty(pBase64))
					return pDefault;
				// Any decoding error is logged and the default returned.
				return new GGIcon(new Bitmap(new MemoryStream(Convert.FromBase64String(pBase64))), false);
			}
			catch (Exception e)
			{
				CLog.Instance.AppendError(e);
				return pDefault;
			}
		}

		public static GGIcon FromFileDialog(GGIcon pDefault)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "Зображення (*.bmp;*.png;*.jpg;*.jpeg;*gif)|*.bmp;*.png;*.jpg;*.jpeg;*gif";
			ofd.RestoreDirectory = true;
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				try
				{
					return GGIcon.FromFile(ofd.FileName);
				}
				catch (Exception err)
				{
					// Load errors are logged and shown to the user, and the default is returned;
					// cancelling the dialog also returns the default.
					CLog.Instance.AppendError(err);
					GGMessageBox.Error(err.Message);
					return pDefault;
				}
			}
			return pDefault;
		}

		public override string ToString()
		{
			if (IsDefault)
				return "";
			// The size only sets an initial capacity; GetBuffer can be longer than the data
			// written, so only Length bytes are encoded.
			MemoryStream ms = new MemoryStream(Bitmap.Width * Bitmap.Height);
			Bitmap.Save(ms, ImageFormat.Png);
			return Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
		}
	}
}
