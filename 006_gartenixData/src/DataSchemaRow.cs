/*
 * Row type that reads a single DataSchemaXML text column from a data record. Every CRow operation
 * is an empty override, so the row only carries the loaded text.
 */
using System.Text;
using System.Data;

namespace gartenix.Data
{
    public class DataSchemaRow : CRow
    {
        public string DataSchemaXML = "";

        [DataConstructor]
        public DataSchemaRow(IDataRecord pReader)
        {
            // Fields are matched by exact name, so other fields in the record are skipped. A
            // missing DataSchemaXML field, or one holding database NULL, leaves the text empty.
            for (int i = 0; i < pReader.FieldCount; i++)
            {
                string pName = pReader.GetName(i);

                switch (pName)
                {
                    case "DataSchemaXML":
                        DataSchemaXML = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
                        break;

                }
            }
        }

        public override void Update(IDataConnection pConnection)
        {
        }

        public override void Update()
        {
        }

        public override void Insert(IDataConnection pConnection)
        {
        }

        public override void Replace()
        {
        }

        public override void Replace(IDataConnection pConnection)
        {
        }

        public override void Insert()
        {
        }

        public override void Delete(IDataConnection pConnection)
        {
        }

        public override void Delete()
        {
        }

        public override void RevertChanges()
        {
        }

        /// <summary>
        /// MakeNormal does nothing here, so GetRowState keeps returning New for rows built by this
        /// class.
        /// </summary>
        public override void MakeNormal()
        {
        }
    }
}
