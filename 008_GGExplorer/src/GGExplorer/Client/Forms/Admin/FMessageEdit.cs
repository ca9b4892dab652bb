using System;
using System.Collections.Generic;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Admin
{
    /// <summary>
    /// Writes a message. The given message, if any, fills the form (a new one or one sent again);
    /// sending always stores a new message from what the form holds. Its recipients come checked,
    /// and the users of the selected company are offered beside them.
    /// </summary>
    internal partial class FMessageEdit : FRowEdit
    {
        public FMessageEdit(GGMessage pMessage)
        {
            InitializeComponent();
            List<GGUser> users = new List<GGUser>();
            if (pMessage != null)
            {
                txtTopic.Text = pMessage.Topic;
                txtText.Text = pMessage.Text;
                users.AddRange(pMessage.ToUsers);
            }
            dtpDateFrom.Value = DateTime.Now.Date;
            dtpDateTo.Value = DateTime.Now.Date.AddDays(7).AddMilliseconds(-1);
            int recipients = users.Count;
            foreach (GGUser user in GGUser.GetByCompany(GGCompany.Selected))
                if (!users.Contains(user))
                    users.Add(user);
            for (int i = 0; i < users.Count; i++)
                lstUsers.Items.Add(new ComboItem<GGUser>(users[i].DisplayName + " (" + users[i].Company.DisplayName + ")", users[i]), i < recipients);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            List<GGUser> users = new List<GGUser>();
            foreach (ComboItem<GGUser> item in lstUsers.CheckedItems)
                users.Add(item.Object);
            mDataRow = new GGMessage(txtTopic.Text, txtText.Text, users, dtpDateFrom.Value, dtpDateTo.Value);
            SaveRow();
        }
    }
}
