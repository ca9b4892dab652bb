using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Reflection;
using System.Text;

namespace ListToDBF
{
    /// <summary>
    /// Common data set that contain all information for field
    /// </summary>
    internal class FieldsData
    {
        /// <summary>
        /// Getter and private auto-implement setter for field name
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Getter and private auto-implement setter for data type (Varchar, Numeric, DateTime etc.)
        /// </summary>
        public string DataType { get; private set; }

        /// <summary>
        /// Getter and private auto-implement setter for value, depends on ^^^DataType
        /// </summary>
        public object Value { get; private set; }

        /// <summary>
        /// Getter and private auto-implement setter for index
        /// </summary>
        public string Index { get; private set; }

        /// <summary>
        /// Constructor to initialize all propreties for clazz
        /// </summary>
        /// <param name="name">Field name</param>
        /// <param name="dataType">Field data type</param>
        /// <param name="value">Field value</param>
        /// <param name="index">Field index</param>
        public FieldsData(string name, string dataType, object value, string index)
        {
            Name = name;
            DataType = dataType;
            Value = value;
            Index = index;
        }
    }

    /// <summary>
    /// Generic clazz that parse collection of data into dbf database
    /// </summary>
    /// <typeparam name="T">Generic type</typeparam>
    public static class DbfCreator<T>
    {
        /// <summary>
        /// Column definitions gathered while reflecting over the records. The field is static, so
        /// every call for the same T shares one list, and it must be emptied once each query is
        /// built.
        /// </summary>
        static List<string> columnsNameTypeListStrings;

        static DbfCreator()
        {
            columnsNameTypeListStrings = new List<string>();
        }

        /// <summary>
        /// Method get generic collection and create database
        /// </summary>
        /// <param name="billList">Collection of data</param>
        /// <param name="filePath">Output database path</param>
        public static void Create(List<T> billList, string filePath)
        {
            Create(billList, filePath, "");
        }

        /// <summary>
        /// Creates a FoxPro table and fills it with the records. A null or empty list does nothing,
        /// since the columns come from the records. With no connection string, filePath serves both
        /// as SourceDB and as the table name, and text is sent through code page 1251.
        /// </summary>
        public static void Create(List<T> billList, string filePath, string connString)
        {
            if (billList != null && billList.Count > 0)
            {
                string cString = string.Empty;
                if (string.IsNullOrEmpty(connString))
                    cString = string.Format(@"Driver={{Microsoft Visual FoxPro Driver}};SourceType=DBF;SourceDB={0};Exclusive=No;Collate=Machine;NULL=NO;DELETED=NO;BACKGROUNDFETCH=NO;Collating Sequence=RUSSIAN;CODEPAGE=1251;ANSI=True;CP=1251;", filePath);
                else
                    cString = connString;

                using (OdbcConnection Conn = new OdbcConnection(cString))
                {
                    Conn.Open();

                    OdbcCommand Comn = Conn.CreateCommand();
                    // The CREATE TABLE and all INSERT statements go out as one command text, one
                    // statement per line.
                    Comn.CommandText = GetQuery(billList, filePath);

                    Comn.ExecuteNonQuery();
                }
            }
        }


        /// <summary>
        /// Method transform generic collection to collation of queryes
        /// </summary>
        /// <param name="billList">Collection with objects</param>
        /// <returns>String of queries ready to execute in dbf database</returns>
        private static string GetQuery(List<T> billList, string filePath)
        {
            StringBuilder stringBuilder = new StringBuilder();
            List<FieldsData> fieldsInfo = new List<FieldsData>();
            columnsNameTypeListStrings.Clear();
            // Top-level records get indexes "1", "2" and so on. Child list items extend their
            // parent's index as "1.1", "1.2", so each FieldsData knows its place in the tree.
            for (int i = 0; i < billList.Count; i++)
                fieldsInfo.AddRange(GetAllFieldsReflectionData(billList[i], (i + 1).ToString()));

            // Columns were registered only from the first record and the first child at each
            // level, so every record must have the same shape as the first.
            string columnsType = string.Join(", ", columnsNameTypeListStrings.ToArray());
            // Cleared so the next call for the same T starts with no columns.
            columnsNameTypeListStrings.Clear();
            stringBuilder.Append(string.Format("CREATE TABLE '{0}' ({1});\n", filePath, columnsType));

            List<List<object>> data = GenerateRows(fieldsInfo);
            List<string> rows = new List<string>();

            foreach (List<object> listRow in data)
            {
                foreach (var row in listRow)
                {
                    // A bool is written as True or False, which fits its Char(5) column.
                    // Apostrophes become U+2019 so they cannot end the literal early.
                    if (row is string || row is char || row is bool)
                    {
                        string r = row.ToString().Replace("'", "\u2019");
                        rows.Add(string.Format("'{0}'", r));
                    }
                    else if (row is DateTime)
                    {
                        DateTime time = (DateTime)row;
                        rows.Add("{" + time.ToString("MM-dd-yy HH:mm:ss") + "}");
                    }
                    else if (row is double || row is decimal)
                    {
                        // The current culture may print a decimal comma, but the statement needs a
                        // dot: 12,5 becomes 12.5.
                        string r = row.ToString().Replace(",", ".");
                        rows.Add(string.Format("{0}", r));
                    }
                    else
                        rows.Add(string.Format("{0}", row));
                }

                stringBuilder.Append(string.Format("INSERT INTO '{0}' VALUES ({1});\n ", filePath, string.Join(",", rows.ToArray())));
                rows.Clear();
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Method that take fields name and sorted data by index and put it into collection
        /// </summary>
        /// <param name="fieldsInfo">Sorted data</param>
        /// <returns>Unsorted data</returns>
        private static List<List<object>> GenerateRows(List<FieldsData> fieldsInfo)
        {
            List<List<object>> mainList = new List<List<object>>();
            List<object> rowList = new List<object>();
            // Depth of the last record's index ("2.1" gives 2). It is taken once, so all records
            // are expected to nest equally deep.
            int maxCounter = fieldsInfo[fieldsInfo.Count - 1].Index.Split('.').Length;
            string index = string.Empty;
            string rowIndex = string.Empty;

            // Works from the end. The last field's index names a leaf, and the row is the values
            // of each prefix of that index in turn. Inserting at the front restores the original
            // order.
            while (fieldsInfo.Count > 0)
            {
                for (int i = 0; i < maxCounter; i++)
                {
                    index = fieldsInfo[fieldsInfo.Count - 1].Index;
                    if (string.IsNullOrEmpty(rowIndex))
                        rowIndex = index.Split('.')[i];
                    else
                        rowIndex += string.Format(".{0}", index.Split('.')[i]);

                    // Values are grouped by level, all parent fields first and then the child's.
                    // The column list follows reflection order, so it lines up only when each type
                    // declares its list field after its plain fields.
                    for (int j = 0; j < fieldsInfo.Count; j++)
                        if (fieldsInfo[j].Index == rowIndex)
                            rowList.Add(fieldsInfo[j].Value);
                }

                mainList.Insert(0, new List<object>(rowList));

                rowList.Clear();
                rowIndex = string.Empty;

                // Drops the leaf's fields. A parent's fields stay for its other children and go
                // only with its first child: an index ending in "1" is cut back to the parent
                // ("2.1" to "2"), and i++ re-tests the same element. Example: 1 with 1.1 and 1.2,
                // plus 2 with 2.1, gives rows 1+1.1, 1+1.2, 2+2.1.
                for (int i = fieldsInfo.Count; i > 0; i--)
                    if (fieldsInfo[i - 1].Index == index)
                        fieldsInfo.Remove(fieldsInfo[i - 1]);
                    else
                    {
                        string[] indexes = index.Split('.');
                        if (indexes[indexes.Length - 1] == "1")
                        {
                            index = index.Remove(index.Length - 2, 2);
                            i++;
                        }
                    }
            }

            return mainList;
        }

        /// <summary>
        /// Method recursive extract all field info use reflection
        /// </summary>
        /// <typeparam name="TItem">Item type, that should be parse</typeparam>
        /// <param name="tItem">Parse item</param>
        /// <param name="index">Internal index that should be unique for every itemm in collection, index look like a 1.2.1...n</param>
        /// <returns>Collection with information about field, name type and value</returns>
        private static List<FieldsData> GetAllFieldsReflectionData<TItem>(TItem tItem, string index)
        {
            List<FieldsData> lfInfo = new List<FieldsData>();

            // Only public fields are read; properties are not exported.
            FieldInfo[] fieldsInfo = tItem.GetType().GetFields();

            foreach (FieldInfo field in fieldsInfo)
            {
                // Any generic field type, Nullable<T> included, is treated as a child list. One
                // that is not a non-empty IList stops the export with an exception.
                if (field.FieldType.IsGenericType)
                {
                    System.Collections.IList childItems = field.GetValue(tItem) as System.Collections.IList;

                    if (childItems != null && childItems.Count > 0)
                        for (int i = 0; i < childItems.Count; i++)
                            lfInfo.AddRange(GetAllFieldsReflectionData(childItems[i], string.Format("{0}.{1}", index, i + 1)));
                    else
                        throw new Exception(string.Format("Collection with childs is not List or List is empty in one of instances of {0}", tItem.GetType().ToString()));
                }
                else
                {
                    lfInfo.Add(new FieldsData(field.Name, ConvertToOleDBType(field.FieldType.ToString()), field.GetValue(tItem), index));

                    // A column is added only when every index segment is "1", so each column
                    // appears once.
                    bool isAdd = true;
                    string[] indexes = index.Split('.');
                    for (int i = 0; i < indexes.Length; i++)
                        isAdd &= (indexes[i] == "1");

                    if (isAdd)
                        columnsNameTypeListStrings.Add(string.Format("{0} {1}", field.Name, ConvertToOleDBType(field.FieldType.ToString())));
                }
            }

            return lfInfo;
        }

        /// <summary>
        /// Method convert type to dbf type for query tp database
        /// </summary>
        /// <param name="type">Common .NET type data</param>
        /// <returns>Based on string type</returns>
        private static string ConvertToOleDBType(string type)
        {
            // Matches full type names. Anything not listed, string included, becomes Char(254).
            switch (type)
            {
                case "System.Date":
                case "System.DateTime":
                    return "DateTime";
                case "System.Double":
                case "System.Float":
                case "System.Decimal":
                    return "Numeric(15,5)";
                case "System.Int32":
                    return "Numeric(3,0)";
                case "System.Char":
                    return "Char";
                case "System.Boolean":
                    return "Char(5)";
                case "System.Byte":
                    return "Numeric(3,0)";
                default:
                    return "Char(254)";
            }
        }
    }
}
