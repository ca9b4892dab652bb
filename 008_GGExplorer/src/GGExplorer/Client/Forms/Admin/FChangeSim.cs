using System;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Admin
{
    /// <summary>
    /// Moves a SIM card to another tracker, or takes it off with "Ні". Saving the card writes the
    /// log book entries of the move.
    /// </summary>
    internal partial class FChangeSim : FRowEdit
    {
        private GGSimCard mCard;

        public FChangeSim(GGSimCard pCard)
        {
            InitializeComponent();
            mCard = pCard;
            mDataRow = pCard;
            ComboItem<GGTracker>.FillCombo(cmbTracker, GGTracker.GetAll(), "DisplayName", "Ні", null, pCard.Tracker);
            Text += ": " + pCard.DisplayName;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            mCard.Tracker = ComboItem<GGTracker>.GetSelected(cmbTracker);
            mCard.ModifyTime = DateTime.Now;
            SaveRow();
        }
    }
}
