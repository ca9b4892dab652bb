using System;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Admin
{
    /// <summary>
    /// Edits a company's name, agent, manager and the details its billing documents print. The
    /// status and the money fields are left to billing.
    /// </summary>
    internal partial class FCompanyEdit : FRowEdit
    {
        private GGCompany mCompany;

        public FCompanyEdit(GGCompany pCompany)
        {
            InitializeComponent();
            mCompany = pCompany;
            // Cancel reverts whatever a failed save left in the row.
            mDataRow = pCompany;
            txtName.Text = pCompany.Name;
            txtFactName.Text = pCompany.FactName;
            txtINN.Text = pCompany.INN;
            ComboItem<GGServiceGroup>.FillCombo(cmbAgent, GGServiceGroup.GetAll(), "Name", null, null, pCompany.Agent);
            ComboItem<GGUser>.FillCombo(cmbManager, GGUser.GetManagers(), "DisplayName", "Ні", null, pCompany.Manager);
            txtContractNumber.Text = pCompany.ContractNumber;
            txtContractDate.Text = pCompany.ContractDate;
            txtChief.Text = pCompany.Chief;
            txtBillingEmail.Text = pCompany.BillingEmail;
            txtPhones.Text = pCompany.Phones;
            txtEmail.Text = pCompany.Email;
            txtAddress.Text = pCompany.Address;
            txtDescription.Text = pCompany.Description;
            Text += ": " + pCompany.DisplayName;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            mCompany.Name = txtName.Text;
            mCompany.FactName = txtFactName.Text;
            mCompany.INN = txtINN.Text;
            mCompany.Agent = ComboItem<GGServiceGroup>.GetSelected(cmbAgent);
            mCompany.Manager = ComboItem<GGUser>.GetSelected(cmbManager);
            mCompany.ContractNumber = txtContractNumber.Text;
            mCompany.ContractDate = txtContractDate.Text;
            mCompany.Chief = txtChief.Text;
            mCompany.BillingEmail = txtBillingEmail.Text;
            mCompany.Phones = txtPhones.Text;
            mCompany.Email = txtEmail.Text;
            mCompany.Address = txtAddress.Text;
            mCompany.Description = txtDescription.Text;
            SaveRow();
        }
    }
}
