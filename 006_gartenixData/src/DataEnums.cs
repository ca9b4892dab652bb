/*
 * Plain holders describing an enumeration: CEnumSchema carries name, description, base type (Int
 * unless set) and a bitmask flag, and owns an ordered list of CEnumItem entries, each a name with
 * a long value, description and group.
 */
using System.Collections.Generic;

namespace gartenix.Data
{
    public class CEnumItem
    {
        public string Name { get { return mName; } set { mName = value; } }
        public long Value { get; set; }
        public string Description { get { return mDescription; } set { mDescription = value; } }
        public string Group { get; set; }

        private string mDescription = "";
        private string mName = "";
      
    }

    public class CEnumSchema
    {
        private EEnumBaseTypes mBaseType = EEnumBaseTypes.Int;
        public EEnumBaseTypes BaseType { get { return mBaseType; } set { mBaseType = value; } }

        public bool IsBitmask { get; set; }
        public string Name { get { return mName; } set { mName = value; } }
        
        private string mDescription = "";
        public string Description { get { return mDescription; } set { mDescription = value; } }
        private string mName = "";

        public List<CEnumItem> Items = new List<CEnumItem>();

    }
}
