/*
 * Shows one SIM card's fields in the dialog and, on save, copies the edited values back onto that
 * same card object, stamps ModifyTime and hands it to the inherited SaveRow.
 */
using System;
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Forms.Admin
{
    /// <summary>
    /// Edits a SIM card's own data; FChangeSim moves it between trackers.
    /// </summary>
    internal partial class FSimCard : FRowEdit
    {
        private GGSimCard mCard;

        public FSimCard(GGSimCard pCard)
        {
            // Must run first, because the controls are created here and are null until then.
            InitializeComponent();
            mCard = pCard;
            mDataRow = pCard;
            // Setting Value throws if Number is negative, since Minimum is 0.
            numNumber.Value = pCard.Number;
            txtPhoneNumber.Text = pCard.PhoneNumber;
            txtAccount.Text = pCard.Account;
            txtTarif.Text = pCard.Tarif;
            txtLocation.Text = pCard.Location;
            chkPin1Set.Checked = pCard.Pin1Set;
            chkPin2Set.Checked = pCard.Pin2Set;
            txtComment.Text = pCard.Comment;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The cast cannot overflow because Maximum is int.MaxValue.
            mCard.Number = (int)numNumber.Value;
            mCard.PhoneNumber = txtPhoneNumber.Text;
            mCard.Account = txtAccount.Text;
            mCard.Tarif = txtTarif.Text;
            mCard.Location = txtLocation.Text;
            mCard.Pin1Set = chkPin1Set.Checked;
            mCard.Pin2Set = chkPin2Set.Checked;
            mCard.Comment = txtComment.Text;
            mCard.ModifyTime = DateTime.Now;
            SaveRow();
        }
    }
}
