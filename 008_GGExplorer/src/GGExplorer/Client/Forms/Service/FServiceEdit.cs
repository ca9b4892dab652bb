/*
 * Loads one service into the form, lets the user change its fields and a dependency on another
 * service of the same group, then writes every field back before SaveRow.
 */
using System;
using System.Collections.Generic;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms.Admin;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Service
{
    /// <summary>
    /// Edits a service of an agent; it may depend on another service of the same agent.
    /// </summary>
    internal partial class FServiceEdit : FRowEdit
    {
        private GGService mService;

        public FServiceEdit(GGService pService)
        {
            InitializeComponent();
            mService = pService;
            mDataRow = pService;
            txtName.Text = pService.Name;
            txtCode.Text = pService.Code;
            // The designer limits numCost to 0 through 1000000000 with two decimals, so a stored
            // Cost outside that range makes setting Value throw.
            numCost.Value = (decimal)pService.Cost;
            List<GGService> others = new List<GGService>(GGService.GetByGroup(pService.Group));
            // The service is removed from the copied list so it cannot be chosen as its own
            // dependency. Copying leaves the group's list as it was.
            others.Remove(pService);
            ComboItem<GGService>.FillCombo(cmbDependOn, others, "Name", "Ні", null, pService.DependOn);
            chkIsRequired.Checked = pService.IsRequired;
            txtDescription.Text = pService.Description;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            mService.Name = txtName.Text;
            mService.Code = txtCode.Text;
            mService.Cost = (double)numCost.Value;
            mService.DependOn = ComboItem<GGService>.GetSelected(cmbDependOn);
            mService.IsRequired = chkIsRequired.Checked;
            mService.Description = txtDescription.Text;
            SaveRow();
        }
    }
}
