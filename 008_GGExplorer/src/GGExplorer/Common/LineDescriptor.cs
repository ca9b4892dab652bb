/*
 * Holds how a line is drawn (colour, width and line type) and stores it in XML, either as its own
 * LineDescriptor element (SaveV1) or as attributes on an element the caller has open (SaveV2).
 * Load tells the two forms apart by whether a Width attribute is present.
 */
using System;
using System.Drawing;
using System.Xml;
using gartenix.Core;

namespace GGExplorer.Common {
    internal class LineDescriptor {
        public Color Color;
        public ELineType Type;
        public float Width = 1;

        public LineDescriptor() {
            Random rnd = new Random();            
            // ORing in 0xff000000 sets the alpha byte, so the random colour is always fully
            // opaque.
            Color = Color.FromArgb(rnd.Next(Int32.MinValue, Int32.MaxValue) | unchecked((Int32)0xff000000));
        }

        public void SaveV1(XmlWriter pWriter) {
            pWriter.WriteStartElement("LineDescriptor");
            pWriter.WriteElementString("Width", Width.ToString());
            pWriter.WriteElementString("Color", Color.ToArgb().ToString());
            pWriter.WriteElementString("Type", ((byte)Type).ToString());
            pWriter.WriteEndElement();
        }
        /// <summary>
        /// Writes no element of its own; the caller must have a start element open.
        /// </summary>
        public void SaveV2(XmlWriter pWriter) {
            pWriter.WriteAttributeString("Width", Width.ToString());
            pWriter.WriteAttributeString("Color", Color.ToArgb().ToString());
            pWriter.WriteAttributeString("Type", ((byte)Type).ToString());
        }
        public void Load(XmlElement pElement) {
            if (pElement.HasAttribute("Width")) {
                // The value from GetInt goes through a byte cast before it becomes the float
                // Width.
                Width = (byte)pElement.GetAttribute("Width").GetInt();
                // Alpha is forced to 0xff whatever the stored ARGB value holds.
                Color = Color.FromArgb(0xff, Color.FromArgb(pElement.GetAttribute("Color").GetInt()));
                Type = pElement.GetAttribute("Type").GetEnum(ELineType.Solid);
            } else {
                // SaveV1 form: reads the children of the LineDescriptor child element.
                foreach (XmlElement el in pElement["LineDescriptor"])
                    switch (el.Name) {
                        case "Width": Width = (byte) el.InnerText.GetInt(); break;
                        case "Color": Color = Color.FromArgb(0xff, Color.FromArgb(el.InnerText.GetInt())); break;
                        // Here the stored number is cast straight to the enum.
                        case "Type": Type = (ELineType) el.InnerText.GetInt(); break;
                    }
            }
        }
    }
}
