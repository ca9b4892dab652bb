using System;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms.Admin;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Forms.Service
{
    /// <summary>
    /// Edits an agent: its details and the HTML templates of its billing documents, one per
    /// document type (FBillingDocs fills them in).
    /// </summary>
    internal partial class FServiceGroupEdit : FRowEdit
    {
        private GGServiceGroup mGroup;
        /// <summary>
        /// The document type whose template the text box shows; null until the first one is shown.
        /// </summary>
        private EBillingDocType? mDocType;

        public FServiceGroupEdit(GGServiceGroup pGroup)
        {
            InitializeComponent();
            mGroup = pGroup;
            mDataRow = pGroup;
            txtName.Text = pGroup.Name;
            txtDescription.Text = pGroup.Description;
            txtOKPO.Text = pGroup.OKPO;
            txtBankAccount.Text = pGroup.BankAccount;
            txtCity.Text = pGroup.City;
            txtResponsive.Text = pGroup.Responsive;
            ComboItem<EBillingDocType>.FillComboEnum(cmbDocType, null, null, EBillingDocType.Bill);
        }

        private void cmbDocType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The shown template goes back into the agent's documents before the next is shown;
            // Cancel drops it with the rest of the changes.
            if (mDocType != null)
                mGroup.Docs[mDocType.Value.ToString()] = txtDoc.Text;
            mDocType = ComboItem<EBillingDocType>.GetSelected(cmbDocType);
            txtDoc.Text = mGroup.Docs[mDocType.Value.ToString()];
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            mGroup.Docs[mDocType.Value.ToString()] = txtDoc.Text;
            mGroup.Name = txtName.Text;
            mGroup.Description = txtDescription.Text;
            mGroup.OKPO = txtOKPO.Text;
            mGroup.BankAccount = txtBankAccount.Text;
            mGroup.City = txtCity.Text;
            mGroup.Responsive = txtResponsive.Text;
            SaveRow();
        }
    }
}
