/*
 * Loads one application into the form: its period, its text and a list of services from its
 * current service's group. Both buttons then hand the work to the base form's SaveRow.
 */
using System;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms.Admin;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Forms.Service
{
    /// <summary>
    /// Changes an application's period or service, each change noted in its text, or approves it
    /// for users with RequestApprove.
    /// </summary>
    internal partial class FApplicationEdit : FRowEdit
    {
        private GGApplication mApp;

        public FApplicationEdit(GGApplication pApp)
        {
            InitializeComponent();
            mApp = pApp;
            // mDataRow is set to the same object as mApp, so both names refer to one application.
            mDataRow = pApp;
            ComboItem<GGService>.FillCombo(cmbService, GGService.GetByGroup(pApp.Service.Group), "NameWithCost", null, null, pApp.Service);
            dtpPeriodFrom.Value = pApp.PeriodFrom;
            dtpPeriodTo.Value = pApp.PeriodTo;
            txtText.Text = pApp.ApplicationText;
            Text += ": " + pApp.DisplayName;
            btnApprove.Visible = !pApp.IsApproved && GGUser.Current.Can(EGroupPermission.RequestApprove);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // .Date drops the pickers' time of day, so 14:30 on a day becomes midnight of that day
            // and the period is passed as whole days.
            mApp.ChangePeriod(dtpPeriodFrom.Value.Date, dtpPeriodTo.Value.Date);
            // Save takes one of two paths. If nothing is selected, or the selection is the current
            // service, a plain SaveRow runs. Only a different service is wrapped in a lambda for
            // SaveRow.
            GGService service = ComboItem<GGService>.GetSelected(cmbService);
            // ChangeService stores the application itself.
            if (service == null || service == mApp.Service)
                SaveRow();
            else
                SaveRow(() => mApp.ChangeService(service));
        }

        private void btnApprove_Click(object sender, EventArgs e)
        {
            SaveRow(mApp.Approve);
        }
    }
}
