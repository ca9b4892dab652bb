/*
 * Stores an RGBA colour as four bytes and hands it to OpenGL as a new array of bytes, ints or 0..1
 * floats, with or without alpha. The 3-element accessors drop alpha. Because every call allocates
 * a fresh array, callers may change the result without affecting the colour.
 */
namespace gartenix.GL
{
    public struct SColor
    {
        /// <summary>
        /// A default SColor has alpha 0, unlike the constructors without an alpha argument, which
        /// set it to 255.
        /// </summary>
        private byte mRed;
        private byte mGreen;
        private byte mBlue;
        private byte mAlpha;

        public SColor(byte pRed, byte pGreen, byte pBlue)
        {
            mRed = pRed; mGreen = pGreen; mBlue = pBlue; mAlpha = 255;
        }
        public SColor(byte pRed, byte pGreen, byte pBlue, byte pAlpha)
        {
            mRed = pRed; mGreen = pGreen; mBlue = pBlue; mAlpha = pAlpha;
        }
        public SColor(float pRed, float pGreen, float pBlue)
        {
            // Scales by 255 as a double and truncates, so 0.5f becomes 127 and 1.0f becomes 255.
            mRed = (byte)(pRed * 255.0);
            mGreen = (byte)(pGreen * 255.0);
            mBlue = (byte)(pBlue * 255.0);
            mAlpha = 255;
        }
        public SColor(float pRed, float pGreen, float pBlue, float pAlpha)
        {
            mRed = (byte)(pRed * 255.0);
            mGreen = (byte)(pGreen * 255.0);
            mBlue = (byte)(pBlue * 255.0);
            mAlpha = (byte)(pAlpha * 255.0);
        }

        public byte[] ByteArray3()
        {
            return new byte[3] { mRed, mGreen, mBlue };
        }
        public float[] FloatArray3()
        {
            return new float[3] { mRed / 255.0f, mGreen / 255.0f, mBlue / 255.0f };
        }
        /// <summary>
        /// OpenGL reads integer light colours as fractions of int.MaxValue, so lights take these
        /// 0..1 floats.
        /// </summary>
        public float[] FloatArray4()
        {
            return new float[4] { mRed / 255.0f, mGreen / 255.0f, mBlue / 255.0f, mAlpha / 255.0f };
        }
        public byte[] ByteArray4()
        {
            return new byte[4] { mRed, mGreen, mBlue, mAlpha };
        }
        public int[] IntArray3()
        {
            // These ints keep the 0..255 byte values unscaled.
            return new int[3] { mRed, mGreen, mBlue };
        }
        public int[] IntArray4()
        {
            return new int[4] { mRed, mGreen, mBlue, mAlpha };
        }
    }
}
