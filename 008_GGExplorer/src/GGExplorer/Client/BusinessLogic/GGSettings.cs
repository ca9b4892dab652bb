/*
 * Plain settings records for toolbar bars and forms, written as XML attributes by XmlSerializer.
 */
namespace GGExplorer.Client.BusinessLogic
{
    using System;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public class BarSettings : ICloneable
    {
        [XmlAttribute]
        public Boolean AutoHide;

        [XmlAttribute]
        public Single Width;

        [XmlAttribute]
        public Single Height;

        [XmlAttribute]
        public DockStyle Dock;

        public Object Clone()
        {
            // All four fields are value types, so the shallow copy shares nothing with the
            // original.
            return MemberwiseClone();
        }

        public BarSettings CloneSettings()
        {
            return (BarSettings)Clone();
        }
    }

    public class FormViewSettings
    {
        [XmlAttribute]
        public String FormName;

        [XmlAttribute]
        public Int32 Width;

        [XmlAttribute]
        public Int32 Height;

        /// <summary>
        /// A form whose XML has no Opacity attribute stays fully opaque.
        /// </summary>
        [XmlAttribute]
        public Double Opacity = 1d;
    }
}
