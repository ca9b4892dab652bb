/*
 * Describes one stored procedure for the schema tools: its name, ordered parameters and code per
 * provider, keyed by a connection's ProviderName or by "Common code" as CMsSqlConnection reads it,
 * plus what it returns, which table owns it and a server role number.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using gartenix.Core;

namespace gartenix.Data
{
    [Serializable]
    public class CProcedureSchema
    {
        [XmlAttribute]
        public string Name { get { return mName; } set { mName = value; } }

        [XmlAttribute]
        public string Description { get { return mDescription; } set { mDescription = value; } }

        /// <summary>
        /// Has no setter; the list is created once with the object and filled in place.
        /// </summary>
        [Browsable(false)]
        public List<CProcedureParamSchema> Parameters { get { return mParameters; } }

        [Browsable(false)]
        [XmlElement("Code")]
        public CDictionary<string, string> Code { get { return mCode; } set { mCode = value; } }

        /// <summary>
        /// Holds, as plain text, either a table name or the name of an Output parameter.
        /// </summary>
        [Description("Specifies, whats procedure returns - may be name of table or one of parameters with Output direction"), XmlAttribute]
        [TypeConverter(typeof(DataSchemaProcedureTypeConverter))]
        public string Return { get { return mReturnType; } set { mReturnType = value; } }

        [TypeConverter(typeof(ProcTableOwnerTypeConverter)), Description("Specifies table that this procedure will belong to some table as static method"), XmlAttribute]
        public string TableOwner { get { return mTableOwner; } set { mTableOwner = value; } }

        [Description("Execute procedure on read-only server"), XmlAttribute]
        public int ServerRole { get { return mServerRole; } set { mServerRole = value; } }


        public CProcedureSchema() 
        {
        }

        /// <summary>
        /// Returns the first parameter whose name matches exactly, case included, or null when none
        /// does.
        /// </summary>
        public CProcedureParamSchema GetParam(string pName)
        {
            foreach (CProcedureParamSchema pm in mParameters)
                if (pm.Name == pName)
                    return pm;
            return null;
        }

        #region privat section
        private string mName = "";
        private string mDescription = "";
        private string mReturnType = "";
        private string mTableOwner = "";
        private int mServerRole;
        private CDictionary<string, string> mCode = new CDictionary<string, string>();

        private readonly List<CProcedureParamSchema> mParameters = new List<CProcedureParamSchema>();
        #endregion

       
    }



}
