/*
 * Describes one stored-procedure parameter as XML attributes: name, description, column type,
 * optional enum type name and direction. CDataSchema fills one per column, or one for the primary
 * key, when it generates table procedures.
 */
using System;
using System.Xml.Serialization;
using gartenix.Core;
using System.Data;

namespace gartenix.Data
{
    [Serializable]
    public class CProcedureParamSchema
    {
        [XmlAttribute]
        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        [XmlAttribute]
        public string Description
        {
            get { return mDescription; }
            set { mDescription = value; }
        }


        private EDataBaseTypes mType;
        [XmlAttribute]
        public EDataBaseTypes Type
        {
            get { return mType; }
            set { mType = value; }
        }

        [XmlAttribute, System.ComponentModel.TypeConverter(typeof(DataSchemaTypeConverter))]
        public string EnumType
        {
            get { return mEnumType; }
            set { mEnumType = value; }
        }

        [XmlAttribute]
        public ParameterDirection Direction
        {
            get { return mDirection; }
            set { mDirection = value; }
        }

        /// <summary>
        /// Strings start empty and the direction starts as Input, so a parameter created without
        /// setup is an unnamed input. Type keeps the enum's zero value.
        /// </summary>
        string mName = "";
        string mDescription = "";
        string mEnumType = "";
        ParameterDirection mDirection = ParameterDirection.Input;
    }
}
