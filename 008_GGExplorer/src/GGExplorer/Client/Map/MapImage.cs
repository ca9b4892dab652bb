using System;
using System.Drawing;
using System.Drawing.Imaging;
using GGExplorer.Client.Properties;
using gartenix.Core;

namespace GGExplorer.Client.Map
{
  /// <summary>
  /// Обертка для изображения на мапе. Класс введен в связи с тем, что текстуры OpenGL "ресурсы" и требуется их удалять.
  /// </summary>
  public class MapImage : IDisposable
  {
    #region поля
    /// <summary>
    /// Битмап
    /// </summary>
    public readonly Bitmap Bitmap;
    /// <summary>
    /// Данные изображения
    /// </summary>
    private BitmapData mLockedData;
    /// <summary>
    /// Текстура OpenGL, полученная из Bitmap-а
    /// </summary>
    private GGMap.Texture mTexture;
    /// <summary>
    /// Only passed to the texture when it is created; changing it later would have no effect on an
    /// existing texture.
    /// </summary>
    private bool mCompressTexture;
    #endregion
    #region конструкторы
    public MapImage(string pFileName)
    {
      try
      {
        Bitmap = new Bitmap(pFileName);
      }
      catch (Exception e)
      {
        CLog.Instance.AppendError(e);
        // A file that fails to load is replaced by the shared error image, so Dispose would also
        // dispose that shared resource.
        Bitmap = Resources.error;
      }
    }
    public MapImage(Bitmap pBmp)
    {
      Bitmap = pBmp;
    }

    /// <summary>
    /// Режим показа да ли нужно компресировать изображение если это возможно
    /// true - да, компресировать
    /// </summary>
    /// <param name="pBmp"></param>
    /// <param name="pCompress"></param>
    public MapImage(Bitmap pBmp, bool pCompress)
    {
      Bitmap = pBmp;
      mCompressTexture = pCompress;
    }
    #endregion
    #region свойства
    /// <summary>
    /// Текстура OpenGL
    /// </summary>
    public GGMap.Texture Texture
    {
      get
      {
        // The texture is created on first use and again after being disposed, so it is rebuilt
        // after Dispose instead of failing.
        if (mTexture == null || mTexture.Disposed)
        {
          mTexture = new GGMap.Texture(Bitmap, mCompressTexture);
        }
        return mTexture;
      }
    }
    /// <summary>
    /// Временные, локальные данные растра
    /// </summary>
    public BitmapData LockedData
    {
      get
      {
        if (mLockedData == null)
        {
          // Locked and unlocked at once; only the cached layout information is reliable, not
          // Scan0.
          mLockedData = Bitmap.LockBits(new Rectangle(0, 0, Bitmap.Width, Bitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
          Bitmap.UnlockBits(mLockedData);
        }
        return mLockedData;
      }
    }
    #endregion
    #region IDisposable implementation
    public void Dispose()
    {
      if (mTexture != null)
      {
        mTexture.Dispose();
      }
      if (Bitmap != null)
      {
        Bitmap.Dispose();
      }
    }
    #endregion
  }
}
