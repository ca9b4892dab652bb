/*
 * Collects a new request of the selected company's transport. The constructor preselects pType,
 * pre-checks the vehicles in pTransport and proposes a period from today to one month later. Save
 * turns the checked items, text, dates and type into a GGRequest, stores it in mDataRow and calls
 * SaveRow.
 */
using System;
using System.Collections.Generic;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms.Admin;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Forms.Request
{
    /// <summary>
    /// Files a request of the selected company for the checked transport.
    /// </summary>
    internal partial class FRequestAdd : FRowEdit
    {
        public FRequestAdd(ERequestType pType, List<GGTransport> pTransport)
        {
            InitializeComponent();
            ComboItem<ERequestType>.FillComboEnum(cmbType, null, null, pType);
            foreach (GGTransport transport in GGTransport.GetByCompany(GGCompany.Selected))
                lstTransport.Items.Add(new ComboItem<GGTransport>(transport.DisplayName, transport), pTransport.Contains(transport));
            dtpDateFrom.Value = DateTime.Now.Date;
            // AddMonths keeps the day where it can: Jan 31 becomes the last day of February.
            dtpDateTo.Value = DateTime.Now.Date.AddMonths(1);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            List<GGTransport> transport = new List<GGTransport>();
            foreach (ComboItem<GGTransport> item in lstTransport.CheckedItems)
                transport.Add(item.Object);
            // .Date drops the time of day, so both bounds fall at midnight.
            mDataRow = new GGRequest(transport, txtText.Text, dtpDateFrom.Value.Date, dtpDateTo.Value.Date,
                ComboItem<ERequestType>.GetSelected(cmbType));
            SaveRow();
        }
    }
}
