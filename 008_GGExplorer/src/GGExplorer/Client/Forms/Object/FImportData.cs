using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Map;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Forms.Object
{
    /// <summary>
    /// Imports zones or map marks from a CSV file. Its first line names the table's columns, for
    /// example Label,Description,Lng,Lat; every further line becomes one object saved through its
    /// logic class, so the usual checks apply. Lines that fail stay in the grid with the reason.
    /// </summary>
    internal partial class FImportData : FBase
    {
        private const string ErrorColumn = "Помилка";
        private readonly ETableID mTableID;
        private DataTable mData;

        public FImportData(ETableID pTableID)
        {
            InitializeComponent();
            mTableID = pTableID;
            btnImport.Enabled = false;
        }

        internal void LoadFile(string pFileName)
        {
            using (StreamReader reader = new StreamReader(pFileName, Encoding.Default))
                mData = CsvReader.Read(reader);
            grdData.DataSource = mData;
            btnImport.Enabled = mData.Rows.Count > 1;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (dlgOpen.ShowDialog() == DialogResult.OK)
                LoadFile(dlgOpen.FileName);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            DataRow header = mData.Rows[0];
            DataColumn error = mData.Columns[ErrorColumn] ?? mData.Columns.Add(ErrorColumn);
            int imported = 0;
            for (int i = 1; i < mData.Rows.Count; i++)
            {
                DataRow row = mData.Rows[i];
                IGGLogicBase item = mTableID == ETableID.TZone ? (IGGLogicBase)new GGZone() : new GGMapMark();
                try
                {
                    foreach (DataColumn column in mData.Columns)
                        if (column != error && !String.IsNullOrEmpty(row[column] as string))
                            SetValue(item, header[column].ToString().Trim(), (string)row[column]);
                    // The values went straight into the row, so cached parts such as a zone's
                    // polygon are read again from it.
                    item.DropCache();
                    item.Save();
                    row.Delete();
                    imported++;
                }
                catch (Exception ex)
                {
                    FMain.Instance.CustomMapObjects.Remove((ICustomMapObject)item);
                    row[error] = ex.Message;
                }
            }
            mData.AcceptChanges();
            lblResult.Text = "Імпортовано: " + imported + ", з помилками: " + (mData.Rows.Count - 1);
            btnImport.Enabled = false;
            if (mData.Rows.Count == 1)
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Text goes to the column as the type of its current value; numbers use a decimal point.
        /// </summary>
        private static void SetValue(IGGLogicBase pItem, string pColumn, string pText)
        {
            object current = pItem[pColumn];
            pItem[pColumn] = current == null || current is string ? pText : Convert.ChangeType(pText, current.GetType(), CultureInfo.InvariantCulture);
        }
    }
}
