/*
 * Describes one column of a table schema as a settings object that is edited in a property grid
 * and saved as XML attributes. Three constructors fill its auto-properties with different amounts
 * of input, and Clone copies it member by member. The Category attributes group the properties in
 * the grid. The properties tagged with DataSchemaTypeConverter get a fixed drop-down whose entries
 * come from that converter's static OnExpand handler. CDataSchema reads Name, Type, EnumType,
 * Description and AutoIncrement from these objects when it builds table procedures.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace gartenix.Data
{
    [Serializable]
    public class CColumnSchema : ICloneable
    {
        /// <summary>
        /// Parameterless, as XML deserialization needs, and also used by callers that fill
        /// properties afterwards. Name, Group, Description and the foreign strings start empty
        /// rather than null, but EnumType stays null, Type keeps the enum's zero value and
        /// AutoIncrementStart is 0.
        /// </summary>
        public CColumnSchema()
            :base()
        {
            Group = Name = ForeignColumn = ForeignTable = Description = string.Empty;
            // The default step is 1, and the name-and-type constructor keeps it too. The full
            // constructor takes the step exactly as given, so 0 or a negative step is stored
            // unchanged.
            AutoIncrementStep = 1;
        }

        /// <summary>
        /// Like the default constructor but with name and type supplied; EnumType is still null
        /// after this one.
        /// </summary>
        public CColumnSchema(string pName, EDataBaseTypes pType)
            : base()
        {
            Name = pName;
            Type = pType;
            Group = ForeignColumn = ForeignTable = Description = string.Empty;
            AutoIncrementStep = 1;
        }

        /// <summary>
        /// Sets every property except Override, which stays false. The optional strings default to
        /// empty, so a column built here has no null strings unless null is passed explicitly.
        /// </summary>
        public CColumnSchema(string pName, EDataBaseTypes pType, string pDescription, bool pAllowNull, bool pAutoincrement, int pAutoincrementStart, int pAutoincrementStep, bool pCodeIndexed, int pColumnWidth, bool pDataBaseIndexed = false, string pForeignColumn = "", string pForeignTable = "", string pGroup = "", bool pPrimary = false, bool pReadOnly = false, bool pUnique = false, bool pVisible = false, string pEnumType = "", EColumnAccessModifier pAcccessModifier = EColumnAccessModifier.Public, EColumnAccessModifier pSetterAccessModifier = EColumnAccessModifier.Public)
            : base()
        {
            AllowNull = pAllowNull;
            AutoIncrement = pAutoincrement;
            AutoIncrementStart = pAutoincrementStart;
            AutoIncrementStep = pAutoincrementStep;
            CodeIndexed = pCodeIndexed;
            ColumnWidth = pColumnWidth;
            DataBaseIndexed = pDataBaseIndexed;
            Description = pDescription;
            ForeignColumn = pForeignColumn;
            ForeignTable = pForeignTable;
            Group = pGroup;
            Name = pName;
            Primary = pPrimary;
            ReadOnly = pReadOnly;
            Type = pType;
            Unique = pUnique;
            Visible = pVisible;
            EnumType = pEnumType;
            AccessModifier = pAcccessModifier;
            SetterAccessModifier = pSetterAccessModifier;
        }

        #region Public properties

        [Category("Common properties"), XmlAttribute]
        public string Name
        {
            get;
            set;
        }

        [Category("Access control"), XmlAttribute]
        public bool Override
        {
            get;
            set;
        }

        [Category("Common properties"), XmlAttribute]
        public string Description
        {
            get;
            set;
        }

        [Category("Common properties"), XmlAttribute]
        public EDataBaseTypes Type
        {
            get;
            set;
        }

        /// <summary>
        /// Only the name of an enum type is stored here. The choices offered in the grid come from
        /// DataSchemaTypeConverter, and generated procedure parameters copy this string unchanged.
        /// </summary>
        [Category("Common properties"), XmlAttribute, TypeConverter(typeof(DataSchemaTypeConverter))]
        public string EnumType
        {
            get;
            set;
        }

        [Category("Access control"), XmlAttribute]
        public EColumnAccessModifier AccessModifier
        {
            get;
            set;
        }

        [Category("Access control"), XmlAttribute]
        public EColumnAccessModifier SetterAccessModifier
        {
            get;
            set;
        }

        [Category("Identity setup"), XmlAttribute]
        public bool AutoIncrement
        {
            get;
            set;
        }

        [Category("Constraint setup"), XmlAttribute]
        public bool Unique
        {
            get;
            set;
        }

        [Category("Constraint setup"), XmlAttribute]
        public bool Primary
        {
            get;
            set;
        }

        [Category("Constraint setup"), XmlAttribute]
        public bool AllowNull
        {
            get;
            set;
        }

        [Category("Constraint setup"), XmlAttribute]
        public bool DataBaseIndexed
        {
            get;
            set;
        }

        [Category("Constraint setup"), XmlAttribute]
        public bool CodeIndexed
        {
            get;
            set;
        }

        [Category("Identity setup"), XmlAttribute]
        public int AutoIncrementStart
        {
            get;
            set;
        }

        [Category("Identity setup"), XmlAttribute]
        public int AutoIncrementStep
        {
            get;
            set;
        }

        /// <summary>
        /// ForeignTable and ForeignColumn together name the column this one refers to. Both start
        /// empty and are plain strings, and this class does not resolve them against the schema.
        /// </summary>
        [Category("Foreign point"), XmlAttribute,TypeConverter(typeof(DataSchemaTypeConverter))]
        public string ForeignTable
        {
            get;
            set;
        }

        [Category("Foreign point"), XmlAttribute, TypeConverter(typeof(DataSchemaTypeConverter))]
        public string ForeignColumn
        {
            get;
            set;
        }

        [Category("Visual properties"), XmlAttribute]
        public int ColumnWidth
        {
            get;
            set;
        }

        [Category("Visual properties"), XmlAttribute]
        public bool Visible
        {
            get;
            set;
        }

        [Category("Visual properties"), XmlAttribute]
        public bool ReadOnly
        {
            get;
            set;
        }

        [Category("Visual properties"), XmlAttribute]
        public string Group
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// MemberwiseClone gives a shallow copy. Every property is a string, bool, int or enum, so
        /// the copy can be edited without changing the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

    }
}
