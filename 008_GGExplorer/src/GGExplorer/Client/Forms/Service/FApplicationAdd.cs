/*
 * Builds a new application for a list of transports. The transport names are shown read-only, the
 * list offers the services of the company's agent, and the period starts at the given dates. Save
 * requires a service and then passes the new row to the FRowEdit save path.
 */
using System;
using System.Collections.Generic;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms.Admin;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Forms.Service
{
    /// <summary>
    /// Files an application of the given type for the chosen transport of a company, for one of
    /// the services of the company's agent. It waits for approval like any other.
    /// </summary>
    internal partial class FApplicationAdd : FRowEdit
    {
        private GGCompany mCompany;
        private EApplicationType mType;
        private List<GGTransport> mTransport;

        public FApplicationAdd(GGCompany pCompany, EApplicationType pType, List<GGTransport> pTransport, DateTime pFrom, DateTime pTo)
        {
            InitializeComponent();
            mCompany = pCompany;
            mType = pType;
            mTransport = pTransport;
            List<string> names = new List<string>();
            foreach (GGTransport transport in pTransport)
                names.Add(transport.DisplayName);
            // Shows all the names on one line; for example, vehicles A and B give "A, B", and an
            // empty list leaves the box empty.
            txtTransport.Text = string.Join(", ", names.ToArray());
            // Lists the services of the company's agent, each shown by its NameWithCost member.
            ComboItem<GGService>.FillCombo(cmbService, GGService.GetByGroup(pCompany.Agent), "NameWithCost", null, null, null);
            dtpPeriodFrom.Value = pFrom;
            dtpPeriodTo.Value = pTo;
            Text += ": " + Format.GetEnumFieldDescription(pType);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            GGService service = ComboItem<GGService>.GetSelected(cmbService);
            // Without a chosen service an error is shown and the dialog stays open.
            if (service == null)
            {
                GGMessageBox.Error("Необхідно вказати сервіс");
                return;
            }
            GGApplication app = new GGApplication(mTransport, service, mType, mCompany, txtText.Text);
            // .Date drops the time of day, so the period is stored as whole days.
            app.PeriodFrom = dtpPeriodFrom.Value.Date;
            app.PeriodTo = dtpPeriodTo.Value.Date;
            // SaveRow works on mDataRow, so the new application has to be assigned there first.
            mDataRow = app;
            SaveRow();
        }
    }
}
