using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Admin
{
    /// <summary>
    /// Edits a client key: who it is for, its period, the transport it opens and whether fuel data
    /// is given. The key's link can be saved as an internet shortcut.
    /// </summary>
    internal partial class FClientKeyEdit : FRowEdit
    {
        private GGClientKey mKey;

        public FClientKeyEdit(GGClientKey pKey)
        {
            InitializeComponent();
            mKey = pKey;
            mDataRow = pKey;
            txtDestination.Text = pKey.Destination;
            txtNotes.Text = pKey.Notes;
            dtpDateFrom.Value = pKey.DateFrom;
            dtpDateTo.Value = pKey.DateTo;
            chkEnabled.Checked = pKey.Enabled;
            // Reading the list first parses the stored fuel marker into EnableFuel.
            foreach (GGTransport transport in GGTransport.GetByCompany(pKey.Company))
                lstTransport.Items.Add(new ComboItem<GGTransport>(transport.DisplayName, transport), pKey.TransportList.Contains(transport));
            chkEnableFuel.Checked = pKey.EnableFuel;
            txtKeyUrl.Text = pKey.KeyUrl;
        }

        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Ярлик Інтернету (*.url)|*.url";
                dlg.FileName = txtDestination.Text + ".url";
                if (dlg.ShowDialog() == DialogResult.OK)
                    mKey.SaveKeyToFile(dlg.FileName);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            mKey.Destination = txtDestination.Text;
            mKey.Notes = txtNotes.Text;
            mKey.DateFrom = dtpDateFrom.Value;
            mKey.DateTo = dtpDateTo.Value;
            mKey.Enabled = chkEnabled.Checked;
            mKey.EnableFuel = chkEnableFuel.Checked;
            mKey.TransportList.Clear();
            foreach (ComboItem<GGTransport> item in lstTransport.CheckedItems)
                mKey.TransportList.Add(item.Object);
            SaveRow();
        }
    }
}
