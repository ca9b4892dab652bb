/*
 * Abstract base for a set of tables looked up by name through the indexer, with a NamesPrefix
 * shared per thread across all sets.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace gartenix.Data
{
    [Serializable]
    public abstract class CDataSet
    {
        /// <summary>
        /// Because the field is ThreadStatic, only the thread that runs the static initializer sees
        /// the empty string; on any other thread it starts as null.
        /// </summary>
        [ThreadStatic]
        public static string NamesPrefix = "";

        protected CDataSet()
        {
        }

        /// <summary>
        /// Reads mTables directly, so an unknown name throws KeyNotFoundException.
        /// </summary>
        public object this[string pName]
        {
            get
            {
                return mTables[pName];
            }
        }

        [NonSerialized]
        [XmlIgnore]
        protected Dictionary<string, object> mTables = new Dictionary<string, object>();

        [OnDeserialized]
        private void InitTablesAfterLoad(StreamingContext pContext)
        {
            // mTables is not serialized, so after deserialization the set starts with an empty
            // dictionary rather than null.
            mTables = new Dictionary<string, object>();
        }

        public void CreateForeignLinks()
        {

        }
    }
}
