/*
 * Stores a colour as four bytes and converts it to and from 0..1 floats, packed 32-bit integers,
 * System.Drawing.Color, the text "A, R, G, B" and OpenGL's current colour. ToString and Parse
 * share that A, R, G, B order. WriteXml and ReadXml wrap that text in a Color element so the
 * struct serializes through IXmlSerializable. Equality compares all four channels against either a
 * ColorGL or a Color.
 */
using System;
using System.Text;
using System.Drawing;
using Tao.OpenGl;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace gartenix.GL
{
    public struct ColorGL : IXmlSerializable
    {
        public Byte A;
        public Byte B;
        public Byte G;
        public Byte R;

        public ColorGL(byte pR, byte pG, byte pB)
        {
            R = pR; G = pG; B = pB; A = 255;
        }
        public ColorGL(byte pA, byte pR, byte pG, byte pB)
        {
            R = pR; G = pG; B = pB; A = pA;
        }
        public ColorGL(Color pColor)
        {
            R = pColor.R; G = pColor.G; B = pColor.B; A = pColor.A;
        }
        /// <summary>
        /// Each float is scaled by 255 and truncated, so 0.5f gives 127.5 and then 127.
        /// </summary>
        public ColorGL(float pR, float pG, float pB, float pA)
        {
            R = (byte)(255 * pR);
            G = (byte)(255 * pG);
            B = (byte)(255 * pB);
            A = (byte)(255 * pA);
        }
        public ColorGL(float pR, float pG, float pB)
        {
            R = (byte)(255 * pR);
            G = (byte)(255 * pG);
            B = (byte)(255 * pB);
            A = 255;
        }
        /// <summary>
        /// BitConverter returns bytes in machine order; on a little-endian machine 0xFF336699 gives
        /// Value = {0x99, 0x66, 0x33, 0xFF}, so A=255, R=0x33, G=0x66, B=0x99.
        /// </summary>
        public ColorGL(int pARGB)
        {
            byte[] Value = BitConverter.GetBytes(pARGB);
            A = Value[3];
            R = Value[2];
            G = Value[1];
            B = Value[0];
        }
        public ColorGL(uint pARGB)
        {
            byte[] Value = BitConverter.GetBytes(pARGB);
            A = Value[3];
            R = Value[2];
            G = Value[1];
            B = Value[0];
        }
        public ColorGL(int pA, ColorGL pBaseColor)
        {
            A = (byte)pA;
            R = pBaseColor.R;
            G = pBaseColor.G;
            B = pBaseColor.B;
        }
        public ColorGL(float pA, ColorGL pBaseColor)
        {
            A = (byte)(pA * 255);
            R = pBaseColor.R;
            G = pBaseColor.G;
            B = pBaseColor.B;
        }

        /// <summary>
        /// Float Red : rescaled to fit in range 0..1.0f
        /// </summary>
        [XmlIgnore()]
        public float fR { get { return R / 255.0f; } set { R = (byte)(255.0f * value); } }
        [XmlIgnore()]
        public float fG { get { return G / 255.0f; } set { G = (byte)(255.0f * value); } }
        [XmlIgnore()]
        public float fB { get { return B / 255.0f; } set { B = (byte)(255.0f * value); } }
        [XmlIgnore()]
        public float fA { get { return A / 255.0f; } set { A = (byte)(255.0f * value); } }

        [XmlIgnore()]
        public int IntRGBA
        {
            get
            {
                // Packs R into the top byte and A into the lowest: R=0x12, G=0x34, B=0x56, A=0xFF
                // gives 0x123456FF. An R of 128 or more makes the int negative.
                int CompressedCol = R;
                CompressedCol <<= 8;
                CompressedCol += G;
                CompressedCol <<= 8;
                CompressedCol += B;
                CompressedCol <<= 8;
                CompressedCol += A;
                return CompressedCol;
            }
        }
        [XmlIgnore()]
        public int IntARGB
        {
            get
            {
                // Uses the same A-high layout that the int constructor unpacks, so on
                // little-endian machines new ColorGL(c.IntARGB) rebuilds c; opaque colours come
                // out negative.
                int CompressedCol = A;
                CompressedCol <<= 8;
                CompressedCol += R;
                CompressedCol <<= 8;
                CompressedCol += G;
                CompressedCol <<= 8;
                CompressedCol += B;
                return CompressedCol;
            }
        }

        #region ISerializable Members

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// The Read calls walk into the single Color child that WriteXml writes and then back out
        /// past the enclosing element, so the two methods must keep the same shape.
        /// </summary>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            reader.Read();
            this.Parse(reader.ReadString());
            reader.Read();
            reader.Read();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("Color");
            writer.WriteRaw(ToString());
            writer.WriteEndElement();
        }
        #endregion

        public override string ToString()
        {
            return String.Format("{0}, {1}, {2}, {3}", A, R, G, B);
        }

        /// <summary>
        /// Strips spaces and fills channels in A, R, G, B order, stopping at the first missing
        /// field, so "128,255" sets only A and R and leaves G and B as they were. Byte.Parse throws
        /// on an empty, non-numeric or out-of-range field such as 256, after earlier channels have
        /// already changed.
        /// </summary>
        public void Parse(string p)
        {
            p = p.Replace(" ", "");
            string[] SepArray = p.Split(',');
            if (SepArray.Length > 0) A = Byte.Parse(SepArray[0]);
            else return;

            if (SepArray.Length > 1) R = Byte.Parse(SepArray[1]);
            else return;

            if (SepArray.Length > 2) G = Byte.Parse(SepArray[2]);
            else return;

            if (SepArray.Length > 3) B = Byte.Parse(SepArray[3]);
        }

        // Implicit Extras
        public static implicit operator ColorGL(Color pColor)
        {
            return new ColorGL(pColor.A, pColor.R, pColor.G, pColor.B);
        }
        public static implicit operator Color(ColorGL pColor)
        {
            return Color.FromArgb(pColor.A, pColor.R, pColor.G, pColor.B);
        }

        #region overrides
        /// <summary>
        /// A Color matches when its four ARGB bytes match, whatever its name.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is ColorGL)
            {
                ColorGL x = (ColorGL)obj;
                return ((x.A == A) &&
                        (x.R == R) &&
                        (x.G == G) &&
                        (x.B == B));
            }
            else if (obj is Color)
            {
                Color x = (Color)obj;
                return ((x.A == A) &&
                        (x.R == R) &&
                        (x.G == G) &&
                        (x.B == B));
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        public void SetOpenGL4()
        {
            Gl.glColor4f(fR, fG, fB, fA);
        }
        public void SetOpenGL4(float pAlpha)
        {
            Gl.glColor4f(fR, fG, fB, pAlpha);
        }

        public static bool operator ==(ColorGL pColor1, ColorGL pColor2)
        {
            return pColor1.Equals(pColor2);
        }
        public static bool operator !=(ColorGL pColor1, ColorGL pColor2)
        {
            return !(pColor1.Equals(pColor2));
        }
        public static bool operator ==(ColorGL pColor1, Color pColor2)
        {
            return pColor1.Equals(pColor2);
        }
        public static bool operator !=(ColorGL pColor1, Color pColor2)
        {
            return !(pColor1.Equals(pColor2));
        }

        private static readonly Random RandomGen = new Random();

        public static ColorGL RandomColor()
        {
            // ORing in 0xFF000000 sets the top byte, which the uint constructor reads as alpha, so
            // every random colour is opaque.
            return new ColorGL((uint)(RandomGen.Next() | 0xFF000000));
        }

    }
}
