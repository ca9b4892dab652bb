/*
 * Describes one table for the schema tools: name, description, ordered column list and a back
 * reference to its owning CDataSchema, with lookups for the primary key and for a column by name.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace gartenix.Data
{
    [Serializable]
    public class CTableSchema
    {
        private string mName = "";
        private string mDescription = "";
        private string mRowInterfaces = "";
        /// <summary>
        /// Defaults to MyISAM; CMsSqlConnection never reads it.
        /// </summary>
        private ETableEngine mTableEngine = ETableEngine.MyISAM;

        public CTableSchema()
        {
            Name = "";
            Description = "";
        }

        public CTableSchema(string sTableName)
        {
            Name = sTableName;
            Description = "";
        }

        [DescriptionAttribute("Table name"), CategoryAttribute("Common")]
        [XmlAttribute]
        [ReadOnly(false)]
        [Browsable(true)]
        public string Name { get { return mName; } set { mName = value; } }

        [DescriptionAttribute("Table Description"), CategoryAttribute("Common")]
        [XmlAttribute]
        [ReadOnly(false)]
        [Browsable(true)]
        public string Description { get { return mDescription; } set { mDescription = value; } }


        [DescriptionAttribute("Table engine (MySQL only)"), CategoryAttribute("Common")]
        [XmlAttribute]
        [ReadOnly(false)]
        [Browsable(true)]
        public ETableEngine TableEngine { get { return mTableEngine; } set { mTableEngine = value; } }

        public string RowInterfaces { get { return mRowInterfaces; } set { mRowInterfaces = value; } }

        [XmlAttribute]
        public bool SelectRowOverride { get; set; }

        [XmlAttribute]
        public bool RowIndexerOverride { get; set; }

        public List<CColumnSchema> Columns = new List<CColumnSchema>();

        /// <summary>
        /// Kept out of XML, so after loading it stays null until assigned.
        /// </summary>
        [XmlIgnore]
        public CDataSchema DataSchema;



        #region helper methods

        /// <summary>
        /// Returns the first column flagged Primary, or null when none is; the UPDATE generator
        /// filters on this column and throws on null.
        /// </summary>
        public CColumnSchema GetPrimaryKey()
        {
            // may be many primary keys, just return first

            foreach (CColumnSchema c in Columns)
                if (c.Primary)
                    return c;
            return null;
        }

        /// <summary>
        /// Exact, case-sensitive match on the first column with that name, or null.
        /// </summary>
        public CColumnSchema GetColumn(string pName)
        {
            foreach (CColumnSchema c in Columns)
                if (c.Name == pName)
                    return c;
            return null;
        }

        #endregion

    }
}
