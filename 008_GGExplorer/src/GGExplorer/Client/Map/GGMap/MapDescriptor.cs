/*
 * Loads images into OpenGL textures and describes a map whose objects are split into a grid of
 * zones for drawing. Texture keeps two static registries, one keyed by file path and one of every
 * live texture, so that ClearCache or Dispose can release the GL names. On upload, an image whose
 * sides are not powers of two is padded, and each texture is drawn as a quad scaled by degrees per
 * pixel. MapDescriptor shares one static table that maps object types to draw levels. It computes
 * its bounds from Vertexes, files MapObject values into at most 100 zones per level in FillZones,
 * uploads the vertices to a buffer in Init and releases everything in DeInit. Every GL call here
 * needs a current OpenGL context on the calling thread.
 */
using System;
using System.Collections.Generic;
using gartenix.Calc;
using gartenix.Calc.Geometry2;
using System.ComponentModel;
using System.Drawing;
using gartenix.Core;
using Tao.OpenGl;

namespace GGExplorer.Client.Map.GGMap
{
    /// <summary>
    /// Bundles every setting that shapes a rendered text image, with Equals and GetHashCode
    /// overridden so that equal settings can act as one hash key.
    /// </summary>
    struct TextCacheItem
    {
        public Color BackColor;
        public Color BorderColor;
        public int BorderWidth;
        public Font Font;
        public Color ForeColor;
        public Color OutlineColor;
        public string Text;
        public StringAlignment Align;

        public override bool Equals(object obj)
        {
            if (obj is TextCacheItem == false)
                return false;
            TextCacheItem tci = (TextCacheItem)obj;
            // Two items are equal when the text, all four colors, the border width and the font
            // match. Font must be non-null here because Font.Equals is called on it.
            return Text == tci.Text && ForeColor == tci.ForeColor && BackColor == tci.BackColor && BorderColor == tci.BorderColor && OutlineColor == tci.OutlineColor && BorderWidth == tci.BorderWidth && Font.Equals(tci.Font);
        }

        public override int GetHashCode()
        {
            // XOR of the field hashes. Text and Font must be non-null, or this throws
            // NullReferenceException.
            return Text.GetHashCode() ^ Font.GetHashCode() ^ ForeColor.GetHashCode() ^ BackColor.GetHashCode() ^ BorderWidth.GetHashCode() ^ BorderColor.GetHashCode() ^ OutlineColor.GetHashCode() ^ Align.GetHashCode();
        }
    }

    /// <summary>
    /// Wraps one OpenGL 2D texture name together with the original bitmap size and the padded
    /// texture size, and tracks each instance in static registries until it is released.
    /// </summary>
    public class Texture : IDisposable
    {
        /// <summary>
        /// File-loaded textures keyed by path, so repeated GetTexture calls for the same path share
        /// one GL texture.
        /// </summary>
        static Dictionary<string, Texture> mFileTextures = new Dictionary<string, Texture>();
        /// <summary>
        /// Every texture not yet released, whether it came from a file or from a Bitmap; ClearCache
        /// walks this list to delete all GL names in one call.
        /// </summary>
        static List<Texture> mAllTextures = new List<Texture>();
        /// <summary>
        /// Internal format used when compression is requested. It is decided on the first upload in
        /// the process and reused after that.
        /// </summary>
        static int? mCompressFlag = null;

        /// <summary>
        /// Marks every tracked texture disposed before deleting their names in one glDeleteTextures
        /// call. Later Draw calls on any of them then throw ObjectDisposedException instead of
        /// binding a deleted name.
        /// </summary>
        public static void ClearCache()
        {
            mFileTextures.Clear();
            int[] ints = new int[mAllTextures.Count];
            for (int i = 0; i < ints.Length; i++)
            {
                ints[i] = mAllTextures[i].TextureID;
                mAllTextures[i].mDisposed = true;
            }
            Gl.glDeleteTextures(ints.Length, ints);
            mAllTextures.Clear();
        }

        public static Texture GetTexture(string pFileName)
        {
            return GetTexture(pFileName, true);
        }

        /// <summary>
        /// Only the first call for a path creates the texture, so pCompress takes effect on that
        /// call alone; later calls return the cached instance whatever flag they pass. Paths are
        /// compared as exact strings.
        /// </summary>
        public static Texture GetTexture(string pFileName, bool pCompress)
        {
            Texture texture;
            if (mFileTextures.TryGetValue(pFileName, out texture) == false)
            {
                texture = new Texture(pFileName, pCompress);

                mAllTextures.Add(texture);
                mFileTextures.Add(pFileName, texture);
            }
            return texture;
        }

        bool mDisposed = false;

        /// <summary>
        /// Size of the source image in pixels, before any padding; DrawCenter uses it to find the
        /// visible center.
        /// </summary>
        public readonly Vector2F BitmapSize;

        public readonly int TextureID = -1;
        /// <summary>
        /// Size of the uploaded texture, larger than BitmapSize when padding took place. Draw sizes
        /// the quad from this value, so the image keeps one texel per pixel and the padding simply
        /// extends past it.
        /// </summary>
        public readonly Vector2F TextureSize;

        public readonly string Name;

        public bool Disposed
        {
            get { return mDisposed; }
        }

        /// <summary>
        /// Opens the file as a Bitmap and uploads it. Registration in the static lists is done by
        /// GetTexture, not by this constructor.
        /// </summary>
        protected Texture(string pFileName, bool pCompress)
        {
            Name = pFileName;
            Bitmap b = new Bitmap(pFileName);

            TextureID = FromImage(b, out BitmapSize, out TextureSize, pCompress);
        }

        public Texture(Bitmap pImage)
            : this(pImage, true)
        {
        }

        /// <summary>
        /// Bitmap-based textures have no Name, so they enter only mAllTextures, and Dispose skips
        /// the file cache for them. The caller keeps pImage; its bytes are swapped during upload
        /// and then swapped back.
        /// </summary>
        public Texture(Bitmap pImage, bool pCompress)
        {
            TextureID = FromImage(pImage, out BitmapSize, out TextureSize, pCompress);

            mAllTextures.Add(this);
        }

        /// <summary>
        /// Uploads pImage as a new GL texture, returns its name and reports the original and padded
        /// sizes. The bitmap is padded first when needed, and its bytes are reordered only for the
        /// duration of the upload.
        /// </summary>
        unsafe private int FromImage(Bitmap pImage, out Vector2F pPixelSize, out Vector2F pTextureSize, bool pCompress)
        {
            int wd = pImage.Width;
            int he = pImage.Height;
            int xc = 0;
            int yc = 0;
            int xi = 0, yi = 0;
            // Counts the set bits in each side and records the index of the highest one; a side
            // with exactly one set bit is a power of two.
            for (int i = 0; i < 32; i++)
            {
                int j = 1 << i;
                if ((wd & j) > 0)
                {
                    xc++;
                    xi = i;
                }
                if ((he & j) > 0)
                {
                    yc++;
                    yi = i;
                }
            }
            // A side that is not a power of two is rounded up by moving its highest bit one place.
            // Whenever padding happens, any side whose bit index is below 7 is set to 64. Example:
            // 100x40 (highest bits 6 and 5) becomes 128x64, and 100x16 also becomes 128x64 because
            // its 16 side is raised to 64. A 64x32 image is left alone.
            if (yc > 1 || xc > 1)
            {
                if (yc > 1)
                    yi++;
                if (xc > 1)
                    xi++;
                if (yi < 7)
                    yi = 6;
                if (xi < 7)
                    xi = 6;
                // The padded canvas is cleared to transparent and the image is drawn at its
                // top-left, so the extra texels on the right and bottom stay empty.
                Bitmap b3 = new Bitmap(1 << xi, 1 << yi);
                Graphics g = Graphics.FromImage(b3);
                g.Clear(Color.Transparent);
                g.DrawImageUnscaled(pImage, 0, 0);
                g.Flush();
                g.Dispose();

                pImage = b3;
            }
            // Locked as 32-bit ARGB, which lies in memory as B,G,R,A bytes per pixel. The loop
            // below swaps bytes 0 and 2 to get the R,G,B,A order that glTexImage2D reads with
            // GL_RGBA.
            var bmp = pImage.LockBits(new Rectangle(0, 0, pImage.Width, pImage.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            IntPtr iptr = bmp.Scan0;

            byte* data = (byte*)iptr.ToPointer(), p_end = data + pImage.Height * pImage.Width * 4;
            while (data < p_end)
            {//flip red-blue, because Gl need another image format
                byte b = *data;
                *data = data[2];
                data[2] = b;
                data += 4;
            }

            CSystemTools.RestoreFPU();

            int texture = 0;

            // The first time a format is needed, the extension string is searched
            // case-insensitively for "s3tc". If it is found, DXT5 compression is used; otherwise
            // uncompressed RGBA is used and a warning listing the extensions is logged.
            if (mCompressFlag == null)
            {
                string welcome = Gl.glGetString(Gl.GL_EXTENSIONS);
                if (welcome != null && welcome.ToLower().Contains("s3tc") == true)
                {
                    mCompressFlag = Gl.GL_COMPRESSED_RGBA_S3TC_DXT5_EXT;
                }
                else
                {
                    CLog.Instance.AppendWarning("OpenGL S3TC compression extension not available! Available extensions: {0}", welcome);
                    mCompressFlag = Gl.GL_RGBA;
                }
            }

            // Nearest filtering is only the initial setting; each Draw call replaces both filters
            // according to its pGoodQuality argument.
            Gl.glGenTextures(1, out texture);
            Gl.glBindTexture(Gl.GL_TEXTURE_2D, texture);
            Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MAG_FILTER, Gl.GL_NEAREST);
            Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MIN_FILTER, Gl.GL_NEAREST);

            Gl.glTexEnvi(Gl.GL_TEXTURE_ENV, Gl.GL_TEXTURE_ENV_MODE, Gl.GL_MODULATE);

            // Clamping keeps texels from the opposite edge from wrapping in when filtering samples
            // past 0 or 1.
            Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_WRAP_S, Gl.GL_CLAMP);
            Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_WRAP_T, Gl.GL_CLAMP);
            // With pCompress false the upload is always uncompressed RGBA; with true it uses the
            // format chosen above.
            Gl.glTexImage2D(Gl.GL_TEXTURE_2D, 0, pCompress == true ? mCompressFlag.Value : Gl.GL_RGBA, pImage.Width, pImage.Height, 0, Gl.GL_RGBA, Gl.GL_UNSIGNED_BYTE, iptr);

            // The second swap restores the B,G,R,A order, so the bitmap comes back unchanged. This
            // matters when no padding took place and pImage is still the caller's object.
            data = (byte*)iptr.ToPointer();
            p_end = data + pImage.Height * pImage.Width * 4;
            while (data < p_end)
            {//flip red-blue back to restore the bitmap
                byte b = *data;
                *data = data[2];
                data[2] = b;
                data += 4;
            }

            CSystemTools.RestoreFPU();

            // UnlockBits comes after both swaps because Scan0 is valid only while the bits are
            // locked.
            pImage.UnlockBits(bmp);

            Gl.glBindTexture(Gl.GL_TEXTURE_2D, 0);

            // Example: a 100x40 image reports a TextureSize of 128x64 and a PixelSize of 100x40.
            pTextureSize = new Vector2F(pImage.Width, pImage.Height);
            pPixelSize = new Vector2F(wd, he);
            return texture;
        }

        /// <summary>
        /// Draws the whole texture as an axis-aligned quad whose top-left corner is pLocation and
        /// which extends right and down (Y decreasing), sized as TextureSize times pDegreePerPixel.
        /// Example: a 128x64 texture at 0.001 per pixel covers 0.128 by 0.064 map units.
        /// </summary>
        public void Draw(Vector2F pLocation, bool pGoodQuality, float pAlpha, float pDegreePerPixel, bool pUnbindTexture)
        {
            if (mDisposed == true)
                throw new ObjectDisposedException("TextureID=" + TextureID);

            // The texture is bound first, so the filter calls act on this texture.
            Gl.glBindTexture(Gl.GL_TEXTURE_2D, TextureID);
            if (pGoodQuality == true)
            {
                Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MAG_FILTER, Gl.GL_LINEAR);
                Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MIN_FILTER, Gl.GL_LINEAR);
            }
            else
            {
                Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MAG_FILTER, Gl.GL_NEAREST);
                Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MIN_FILTER, Gl.GL_NEAREST);
            }

            float w = TextureSize.X * pDegreePerPixel, h = TextureSize.Y * pDegreePerPixel;

            Gl.glBegin(Gl.GL_QUADS);
            // A NaN alpha leaves the current GL color in effect. Otherwise, because of
            // GL_MODULATE, this alpha scales every texel's alpha; 0.5 halves it.
            if (float.IsNaN(pAlpha) == false)
                Gl.glColor4f(1, 1, 1, pAlpha);
            // Texture row 0 holds the bitmap's top row, so t = 0 goes on the upper edge at
            // pLocation.Y.
            Gl.glTexCoord2d(0, 0);
            Gl.glVertex2f(pLocation.X, pLocation.Y);
            Gl.glTexCoord2d(1, 0);
            Gl.glVertex2f(pLocation.X + w, pLocation.Y);
            Gl.glTexCoord2d(1, 1);
            Gl.glVertex2f(pLocation.X + w, pLocation.Y - h);
            Gl.glTexCoord2d(0, 1);
            Gl.glVertex2f(pLocation.X, pLocation.Y - h);
            Gl.glEnd();

            // Leaving the texture bound lets a caller draw several quads with it back to back and
            // unbind once at the end.
            if (pUnbindTexture == true)
                Unbind();
        }

        /// <summary>
        /// Same as Draw, except the quad extends upward from pLocation. The bitmap's top row
        /// therefore sits on the lower edge, and the image appears flipped vertically.
        /// </summary>
        public void DrawMirroredY(Vector2F pLocation, bool pGoodQuality, float pAlpha, float pDegreePerPixel, bool pUnbindTexture)
        {
            if (mDisposed == true)
                throw new ObjectDisposedException("TextureID=" + TextureID);

            Gl.glBindTexture(Gl.GL_TEXTURE_2D, TextureID);
            if (pGoodQuality == true)
            {
                Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MAG_FILTER, Gl.GL_LINEAR);
                Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MIN_FILTER, Gl.GL_LINEAR);
            }
            else
            {
                Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MAG_FILTER, Gl.GL_NEAREST);
                Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MIN_FILTER, Gl.GL_NEAREST);
            }

            float w = TextureSize.X * pDegreePerPixel, h = TextureSize.Y * pDegreePerPixel;

            Gl.glBegin(Gl.GL_QUADS);
            if (float.IsNaN(pAlpha) == false)
                Gl.glColor4f(1, 1, 1, pAlpha);
            Gl.glTexCoord2d(0, 0);
            Gl.glVertex2f(pLocation.X, pLocation.Y);
            Gl.glTexCoord2d(1, 0);
            Gl.glVertex2f(pLocation.X + w, pLocation.Y);
            Gl.glTexCoord2d(1, 1);
            Gl.glVertex2f(pLocation.X + w, pLocation.Y + h);
            Gl.glTexCoord2d(0, 1);
            Gl.glVertex2f(pLocation.X, pLocation.Y + h);
            Gl.glEnd();

            if (pUnbindTexture == true)
                Unbind();
        }

        /// <summary>
        /// Draws a rotated quad. From pLocation the first edge runs along -pDirection for w, and
        /// the second runs for h along pDirection turned 90 degrees counterclockwise. Example:
        /// pLocation (0,0), pDirection (1,0), w 2 and h 1 give the corners (0,0), (-2,0), (-2,1),
        /// (0,1). The length of pDirection scales both sides, so a unit vector keeps the true size.
        /// </summary>
        public void Draw(Vector2F pLocation, Vector2F pDirection, bool pGoodQuality, float pAlpha, float pDegreePerPixel, bool pUnbindTexture)
        {
            if (mDisposed == true)
                throw new ObjectDisposedException("TextureID=" + TextureID);

            Gl.glBindTexture(Gl.GL_TEXTURE_2D, TextureID);
            if (pGoodQuality == true)
            {
                Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MAG_FILTER, Gl.GL_LINEAR);
                Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MIN_FILTER, Gl.GL_LINEAR);
            }
            else
            {
                Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MAG_FILTER, Gl.GL_NEAREST);
                Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MIN_FILTER, Gl.GL_NEAREST);
            }

            float w = TextureSize.X * pDegreePerPixel, h = TextureSize.Y * pDegreePerPixel;

            Gl.glBegin(Gl.GL_QUADS);
            if (float.IsNaN(pAlpha) == false)
                Gl.glColor4f(1, 1, 1, pAlpha);
            Gl.glTexCoord2d(0, 0);
            Gl.glVertex2f(pLocation.X, pLocation.Y);
            Gl.glTexCoord2d(1, 0);
            Vector2F v = pLocation - pDirection * w;
            Gl.glVertex2f(v.X, v.Y);
            // The turned direction (-y, x) is used for both remaining corners, which step along it
            // by h.
            pDirection = new Vector2F(-pDirection.Y, pDirection.X);
            v += pDirection * h;
            Gl.glTexCoord2d(1, 1);
            Gl.glVertex2f(v.X, v.Y);
            v = pLocation + pDirection * h;
            Gl.glTexCoord2d(0, 1);
            Gl.glVertex2f(v.X, v.Y);
            Gl.glEnd();

            if (pUnbindTexture == true)
                Unbind();
        }

        /// <summary>
        /// Moves pLocation left by half the bitmap width and up by half its height, so the visible
        /// image rather than the padded texture is centered on the point. Example: a 101x40 bitmap
        /// at 0.001 per pixel shifts X by -0.05 and Y by +0.02, because the int cast comes before
        /// the division (101 / 2 = 50).
        /// </summary>
        public void DrawCenter(Vector2F pLocation, bool pGoodQuality, float pAlpha, float pDegreePerPixel, bool pUnbindTexture)
        {
            if (mDisposed == true)
                throw new ObjectDisposedException("TextureID=" + TextureID);

            pLocation.X -= (int)BitmapSize.X / 2 * pDegreePerPixel;
            pLocation.Y += (int)BitmapSize.Y / 2 * pDegreePerPixel;
            Draw(pLocation, pGoodQuality, pAlpha, pDegreePerPixel, pUnbindTexture);
        }

        /// <summary>
        /// Mirrored counterpart: the quad grows upward, so the start point moves down by half the
        /// height instead of up.
        /// </summary>
        public void DrawMirroredYCenter(Vector2F pLocation, bool pGoodQuality, float pAlpha, float pDegreePerPixel, bool pUnbindTexture)
        {
            if (mDisposed == true)
                throw new ObjectDisposedException("TextureID=" + TextureID);

            pLocation.X -= (int)BitmapSize.X / 2 * pDegreePerPixel;
            pLocation.Y -= (int)BitmapSize.Y / 2 * pDegreePerPixel;
            DrawMirroredY(pLocation, pGoodQuality, pAlpha, pDegreePerPixel, pUnbindTexture);
        }

        /// <summary>
        /// A second call returns at once. Otherwise this deletes the GL name and drops the texture
        /// from both registries, so a later GetTexture for the same path loads the file again.
        /// </summary>
        public void Dispose()
        {
            if (mDisposed == true)
                return;
            int[] ints = new int[] { TextureID };
            Gl.glDeleteTextures(1, ints);
            mAllTextures.Remove(this);
            if (string.IsNullOrEmpty(Name) == false && mFileTextures.ContainsKey(Name) == true)
                mFileTextures.Remove(Name);
            mDisposed = true;
        }

        /// <summary>
        /// Binds name 0, clearing the 2D texture binding whichever texture was bound.
        /// </summary>
        public static void Unbind()
        {
            Gl.glBindTexture(Gl.GL_TEXTURE_2D, 0);
        }
    }

    /// <summary>
    /// Describes one map: its vertex pool, bounds, scale range and the zone grid that splits its
    /// objects by position and draw level.
    /// </summary>
    class MapDescriptor
    {
        public static int DrawOrderLevelCount = 0;
        /// <summary>
        /// Indexed by an EMapObjectType value cast to ushort. Each entry holds that type's draw
        /// level, or -1 for types not listed in InitDrawOrder, and the table is shared by every
        /// MapDescriptor.
        /// </summary>
        public static readonly int[] DrawOrder = new int[65535];
        /// <summary>
        /// Inverse of DrawOrder: element n is the type assigned level n.
        /// </summary>
        public static EMapObjectType[] DrawOrderTypes = new EMapObjectType[0];

        /// <summary>
        /// The bounds start inverted (Left and Bottom at MaxValue, Right and Top at MinValue), so
        /// the first vertex seen in FillZones replaces all four.
        /// </summary>
        public float Bottom = Single.MaxValue;
        public string Description = "";
        public float Height;

        public float Left = Single.MaxValue;
        public string Name = "";
        public float Right = Single.MinValue;

        public float Top = Single.MinValue;
        public float Width;
        public float MaxScale;
        public float MinScale;
        /// <summary>
        /// Name of the GL vertex buffer created by Init; 0 means no buffer was created, which
        /// DeInit checks before deleting.
        /// </summary>
        public int VBOBufferID = 0;
        public ushort Version;
        public Vector2F[] Vertexes = new Vector2F[0];
        public MapZone[] Zones = new MapZone[0];

        /// <summary>
        /// The shared table is filled by a descriptor constructed while DrawOrderLevelCount is 0,
        /// which includes the first one.
        /// </summary>
        public MapDescriptor()
        {
            if (DrawOrderLevelCount == 0)
                InitDrawOrder();
        }

        /// <summary>
        /// Resets every entry to -1, then gives the listed types consecutive levels in the order
        /// written, starting at 0. DrawOrderLevelCount ends at 42.
        /// </summary>
        public static void InitDrawOrder()
        {
            for (int i = 0; i < DrawOrder.Length; i++)
                DrawOrder[i] = -1;

            DrawOrderLevelCount = 0;

            DrawOrder[(ushort)EMapObjectType.mstText1] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstUser02] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstUser06] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstUser01] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstUser00] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstText0] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstBackground2] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstBackground1] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstBackground6] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstBackground0] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstBackground4] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstText2] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstRoad4] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstRoad0] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstRoad5] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstRoad6] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstRoad7] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstRoad8] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstMarker0] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstTransport0] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstTransport2] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstText3] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstBackground8] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstUser10] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstHero] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstBackground7] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstRoad3] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstRoad1] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstRoad2] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstRoad9] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstUser07] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstSound] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstBackground5] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstMarker1] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstMarker2] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstUser05] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstUser04] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstUser09] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstUser03] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstUser08] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstTransport1] = DrawOrderLevelCount++;
            DrawOrder[(ushort)EMapObjectType.mstTransport3] = DrawOrderLevelCount++;

            DrawOrderTypes = new EMapObjectType[DrawOrderLevelCount];
            // Builds the inverse table by scanning every index below 65535, which covers the whole
            // DrawOrder array.
            for (ushort i = 0; i < ushort.MaxValue; i++)
                if (DrawOrder[i] >= 0)
                    DrawOrderTypes[DrawOrder[i]] = (EMapObjectType)i;
        }

        /// <summary>
        /// Computes the bounds from Vertexes, splits them into a grid of at most 100 square cells
        /// and files each object under one cell and its draw level. Vertexes must be set and the
        /// draw order initialised first. The bounds only widen across calls; they are never reset.
        /// </summary>
        public void FillZones(MapObject[] pObjects)
        {
            foreach (Vector2F i in Vertexes)
            {
                float x = i.X, y = i.Y;
                if (x < Left)
                    Left = x;
                if (x > Right)
                    Right = x;

                if (y > Top)
                    Top = y;
                if (y < Bottom)
                    Bottom = y;
            }
            Width = Right - Left;
            Height = Top - Bottom;

            // The cell size grows in steps of 0.01 until the grid has at most 100 cells. Example:
            // Width 0.355 and Height 0.135 give 36x14 at 0.01 and 18x7 at 0.02, then stop at 12x5
            // = 60 cells with size 0.03.
            float size = 0.01f;
            int w = (int)(Width / size) + 1, h = (int)(Height / size) + 1;
            while (w * h > 100)
            {
                size = size + 0.01f;
                w = (int)(Width / size) + 1;
                h = (int)(Height / size) + 1;
            }

            Zones = new MapZone[w * h];
            // Cells are stored row by row from the top-left. Row i spans from Top - i*size down to
            // Top - (i+1)*size, column j spans from Left + j*size to Left + (j+1)*size, and the
            // cell sits at index i*w + j.
            for (int i = 0; i < h; i++)
            {
                for (int j = 0; j < w; j++)
                {
                    MapZone z = new MapZone();
                    z.Top = Top - i * size;
                    z.Bottom = Top - (i + 1) * size;
                    z.Left = Left + j * size;
                    z.Right = Left + (j + 1) * size;
                    z.Width = Width / size;
                    z.Height = Height / size;
                    // RealBottom and RealRight start inverted and grow to cover the objects filed
                    // in the cell, which may stick out past the cell's own edges.
                    z.RealBottom = Single.MaxValue;
                    z.RealRight = Single.MinValue;

                    z.Objects = new MapObject[DrawOrderLevelCount][];
                    z.TempObjects = new List<MapObject>[DrawOrderLevelCount];

                    Zones[i * w + j] = z;
                    z.CachedObjects = new int[DrawOrderLevelCount][];
                    z.CachedObjectsCount = new int[DrawOrderLevelCount];
                }
            }

            for (int i = 0; i < pObjects.Length; i++)
            {
                MapObject mo = pObjects[i];
                // MapObject is a struct, so Width and Height are set on the local copy that goes
                // into the zone; the elements of pObjects keep their old values.
                mo.Width = mo.Right - mo.Left;
                mo.Height = mo.Top - mo.Bottom;
                for (int j = 0; j < Zones.Length; j++)
                {
                    MapZone z = Zones[j];
                    // An object goes only to the first cell that contains its top-left corner (Top
                    // within (Bottom, Top], Left within [Left, Right)), even if it spans several
                    // cells. An object whose corner lies in no cell is not filed.
                    if (mo.Top <= z.Top && mo.Top > z.Bottom && mo.Left >= z.Left && mo.Left < z.Right)
                    {
                        // Throws IndexOutOfRangeException when the object's type was given no
                        // level, since DrawOrder then holds -1.
                        int de = DrawOrder[(ushort)mo.ObjectType];
                        if (z.TempObjects[de] == null)
                            z.TempObjects[de] = new List<MapObject>();
                        z.TempObjects[de].Add(mo);
                        if (mo.Bottom < z.RealBottom)
                            z.RealBottom = mo.Bottom;
                        if (mo.Right > z.RealRight)
                            z.RealRight = mo.Right;
                        z.ObjectsCount++;
                        break;
                    }
                }
            }
            // Turns each level's list into an array, using an empty array for levels with no
            // objects, so later code can index every level without null checks. CachedObjects gets
            // one slot per object of its level.
            for (int j = 0; j < Zones.Length; j++)
            {
                MapZone z = Zones[j];
                for (int i = 0; i < DrawOrderLevelCount; i++)
                {
                    z.Objects[i] = z.TempObjects[i] == null ? new MapObject[0] : z.TempObjects[i].ToArray();
                    z.CachedObjects[i] = new int[z.Objects[i].Length];
                }
                // The temporary lists are dropped once the arrays exist.
                z.TempObjects = null;
            }
        }

        /// <summary>
        /// Drops every object's label and releases every texture in the process through
        /// Texture.ClearCache, not only this map's. It then deletes the vertex buffer if Init
        /// created one, which needs the same GL context Init used.
        /// </summary>
        public void DeInit()
        {
            foreach (MapZone i in Zones)
            {
                for (int j = 0; j < DrawOrderLevelCount; j++)
                {
                    if (i.Objects[j] != null)
                        for (int k = 0; k < i.Objects[j].Length; k++)
                        {
                            // Assigning through the array index changes the stored struct element
                            // itself, not a copy.
                            i.Objects[j][k].TextLabel = null;
                        }
                }
            }
            Texture.ClearCache();
            GC.Collect();

            if (VBOBufferID > 0)
                Gl.glDeleteBuffersARB(1, ref VBOBufferID);
        }

        /// <summary>
        /// Copies Vertexes into one static vertex buffer as interleaved floats x0, y0, x1, y1 and
        /// so on, so vertex indices keep their meaning in the buffer. Example: 3 vertices give 6
        /// floats and a 24-byte buffer. With no vertices nothing is created, and VBOBufferID keeps
        /// its value.
        /// </summary>
        public void Init()
        {
            if (Vertexes.Length != 0)
            {
                Gl.glGenBuffersARB(1, out VBOBufferID);
                Gl.glBindBufferARB(Gl.GL_ARRAY_BUFFER_ARB, VBOBufferID);
                float[] a = new float[Vertexes.Length * 2];
                for (int i = 0; i < Vertexes.Length; i++)
                {
                    a[i * 2] = Vertexes[i].X;
                    a[i * 2 + 1] = Vertexes[i].Y;
                }

                Gl.glBufferDataARB(Gl.GL_ARRAY_BUFFER_ARB, new IntPtr(a.Length * 4), a, Gl.GL_STATIC_DRAW_ARB);
                Gl.glBindBufferARB(Gl.GL_ARRAY_BUFFER_ARB, 0);
                GC.Collect();
            }
        }
    }

    /// <summary>
    /// One map feature. Points, Lines, Quads and Triangles hold indices into
    /// MapDescriptor.Vertexes, taken one, two, four and three at a time, while Left, Top, Right and
    /// Bottom are the bounds FillZones uses to place the object.
    /// </summary>
    struct MapObject
    {
        public float Bottom;
        public float Height;

        public float Left;
        public int[] Lines;
        public string Label;
        public TextLabel TextLabel;

        public EMapObjectType ObjectType;
        public int[] Points;
        public int[] Quads;

        public float Right;
        public int[] Triangles;
        public float Top;
        public float Width;

        /// <summary>
        /// Renders Label into a texture using the schema's label settings and, for line features,
        /// collects segments to place the text along, longest first. Because MapObject is a struct,
        /// the new TextLabel is kept only when this is called on the stored element, such as
        /// through an array index, not on a copy.
        /// </summary>
        public void MakeLabelTexture(MapDescriptor pMap, MapObjectColorSchema pSett)
        {
            TextLabel = new TextLabel();
            TextLabel.Texture = TextRender.Instance.GetTextImage(Label, pSett.LabelFont, pSett.LabelForeColor, pSett.LabelBackColor, pSett.LabelBorderColor, pSett.LabelOutlineColor, pSett.LabelBorderWidth);

            if (Lines != null)
            {
                float angle = Formula.DegreeToRadian(3);
                // Starting at each segment, the following segments are merged while each stays
                // within 3 degrees of the merged line, whose end point moves to the last merged
                // segment. The outer loop still advances one segment at a time, so a straight run
                // also yields shorter overlapping lines that start inside it.
                for (int j = 0; j < Lines.Length; j += 2)
                {
                    Piece2F line = new Piece2F(pMap.Vertexes[Lines[j]], pMap.Vertexes[Lines[j + 1]]);
                    for (int t = j + 2; t < Lines.Length; t += 2)
                    {
                        Piece2F line2 = new Piece2F(pMap.Vertexes[Lines[t]], pMap.Vertexes[Lines[t + 1]]);
                        if ((Math.Abs(line2.AngleTo(line)) <= angle) == false)
                            break;
                        line.B = line2.B;
                    }
                    // Orients the line left to right, or upward when it is vertical: it is swapped
                    // when A lies right of B, or when the X values are equal and A lies above B.
                    // Example: A (5,0), B (1,2) becomes A (1,2), B (5,0), while a line going right
                    // and down keeps its order.
                    if (line.A.X > line.B.X || line.A.Y > line.B.Y)
                        if ((line.A.X < line.B.X && line.A.Y > line.B.Y) == false)
                        {
                            Vector2F tmp = line.A;
                            line.A = line.B;
                            line.B = tmp;
                        }
                    TextLabel.Lines.Add(line);
                }
                // Sorts the lines longest first; lengths within 1e-10 of each other count as
                // equal.
                TextLabel.Lines.Sort(LineDescSortComparison);
            }
        }

        private int LineDescSortComparison(Piece2F pLine1, Piece2F pLine2)
        {
            if (Math.Abs(pLine1.Length - pLine2.Length) < 1e-10)
                return 0;
            if (pLine1.Length > pLine2.Length)
                return -1;
            return 1;
        }

        /// <summary>
        /// Returns the referenced vertices in the order Points, Lines, Quads, Triangles, repeating
        /// a vertex as often as it is indexed; arrays left null add nothing.
        /// </summary>
        public List<Vector2F> GetVertexList(MapDescriptor pMap)
        {
            List<Vector2F> list = new List<Vector2F>();

            if (Points != null)
                foreach (int j in Points)
                    list.Add(pMap.Vertexes[j]);

            if (Lines != null)
                foreach (int j in Lines)
                    list.Add(pMap.Vertexes[j]);

            if (Quads != null)
                foreach (int j in Quads)
                    list.Add(pMap.Vertexes[j]);

            if (Triangles != null)
                foreach (int j in Triangles)
                    list.Add(pMap.Vertexes[j]);

            return list;
        }

        /// <summary>
        /// Returns Vector2F.NaN when the object has no vertices. Without lines the result is the
        /// mean of all listed vertices, counting shared corners once per reference. With lines it
        /// is the middle entry of the list, index 2 of 5 or index 3 of 6.
        /// </summary>
        public Vector2F GetCenterCoord(MapDescriptor pMap)
        {
            List<Vector2F> vv = GetVertexList(pMap);
            if (vv.Count == 0)
                return Vector2F.NaN;
            Vector2F res = new Vector2F();
            if (Lines == null)
            {
                foreach (Vector2F i in vv)
                    res += i;
                res /= vv.Count;
            }
            else
                res = vv[vv.Count / 2];

            return res;
        }

        /// <summary>
        /// Triangles and quads are hit-tested here; each quad is tested as two triangles.
        /// </summary>
        public bool IsInside(Vector2F pCoord, MapDescriptor pMap)
        {
            // Quads are checked before triangles, and the first shape that contains the point ends
            // the search.
            if (Quads != null)
            {
                Quadrangle2F quadr = new Quadrangle2F();
                for (int j = 0; j < Quads.Length; j += 4)
                {
                    quadr.A = pMap.Vertexes[Quads[j]];
                    quadr.B = pMap.Vertexes[Quads[j + 1]];
                    quadr.C = pMap.Vertexes[Quads[j + 2]];
                    quadr.D = pMap.Vertexes[Quads[j + 3]];
                    if (quadr.IsInside(pCoord))
                        return true;
                }
            }
            if (Triangles != null)
            {
                Triangle2F tri = new Triangle2F();
                for (int j = 0; j < Triangles.Length; j += 3)
                {
                    tri.A = pMap.Vertexes[Triangles[j]];
                    tri.B = pMap.Vertexes[Triangles[j + 1]];
                    tri.C = pMap.Vertexes[Triangles[j + 2]];
                    if (tri.IsInside(pCoord))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the outline of the filled shape. Every triangle and quad contributes its edges,
        /// edges that occur twice are removed as shared interior edges, and the remaining edges are
        /// chained end to start into a polygon.
        /// </summary>
        public Polygon2F AsPolygon(MapDescriptor pMap)
        {
            CycledLinkedList<Piece2F> pieces = new CycledLinkedList<Piece2F>();
            if (Triangles != null)
            {
                for (int j = 0; j < Triangles.Length; j += 3)
                {
                    pieces.Add(new Piece2F(pMap.Vertexes[Triangles[j]], pMap.Vertexes[Triangles[j + 1]]));
                    pieces.Add(new Piece2F(pMap.Vertexes[Triangles[j + 1]], pMap.Vertexes[Triangles[j + 2]]));
                    pieces.Add(new Piece2F(pMap.Vertexes[Triangles[j + 2]], pMap.Vertexes[Triangles[j]]));
                }
            }
            if (Quads != null)
            {
                for (int j = 0; j < Quads.Length; j += 4)
                {
                    pieces.Add(new Piece2F(pMap.Vertexes[Quads[j]], pMap.Vertexes[Quads[j + 1]]));
                    pieces.Add(new Piece2F(pMap.Vertexes[Quads[j + 1]], pMap.Vertexes[Quads[j + 2]]));
                    pieces.Add(new Piece2F(pMap.Vertexes[Quads[j + 2]], pMap.Vertexes[Quads[j + 3]]));
                    pieces.Add(new Piece2F(pMap.Vertexes[Quads[j + 3]], pMap.Vertexes[Quads[j]]));
                }
            }
            var p = pieces.First;
            do
            {
                p.Value = new Piece2F(new Vector2F(p.Value.A.X, p.Value.A.Y), new Vector2F(p.Value.B.X, p.Value.B.Y));
                p = p.Next;
            } while (p.IsFirst == false);
            p = pieces.First;
            do
            {
                var p2 = p.Next;
                do
                {
                    // Two edges match when their end points are equal in the same or the reversed
                    // order, so (1,1)-(0,0) matches (0,0)-(1,1); both are then removed.
                    if (p.Value.A.Equals(p2.Value.A) && p.Value.B.Equals(p2.Value.B) || p.Value.A.Equals(p2.Value.B) && p.Value.B.Equals(p2.Value.A))
                    {
                        pieces.Remove(p2);
                        pieces.Remove(p);
                        break;
                    }
                    p2 = p2.Next;
                } while (p2.IsFirst == false);
                p = p.Next;
            } while (p.Next.IsFirst == false);
            // The outline starts at the first remaining edge's start point, and AddPiece appends
            // the rest.
            Polygon2F pol = new Polygon2F();
            pol.Add(pieces.First.Value.A);
            AddPiece(pol, pieces, pieces.First);
            return pol;
        }

        /// <summary>
        /// Appends the cell's end point, removes the cell, then looks for an edge whose start
        /// equals that end point and recurses on it. The chain stops when the list is empty, when
        /// no edge continues it, or when the next edge would return to the first point, so that
        /// point is not repeated. Example: edges (0,0)-(1,0), (1,0)-(1,1), (1,1)-(0,1), (0,1)-(0,0)
        /// give (0,0), (1,0), (1,1), (0,1).
        /// </summary>
        private void AddPiece(Polygon2F pPolygon, CycledLinkedList<Piece2F> pList, CycledLinkedCell<Piece2F> pCell)
        {
            pPolygon.Add(pCell.Value.B);
            pList.Remove(pCell);
            if (pList.IsEmpty)
                return;
            CycledLinkedCell<Piece2F> p = pList.First;
            do
            {
                // Only an edge pointing the same way continues the chain; an edge whose end point
                // matches, with its direction reversed, is not followed.
                if (p.Value.A.Equals(pCell.Value.B))
                {
                    if (p.Value.B.Equals(pPolygon.First.Value) == false)
                        AddPiece(pPolygon, pList, p);
                    return;
                }
                p = p.Next;
            } while (p.IsFirst == false);
        }
    }
}
