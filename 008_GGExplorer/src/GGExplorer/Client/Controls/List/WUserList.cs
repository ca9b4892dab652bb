/*
 * Hosts a data editor, configured in the designer partial, that lists users and user groups, and
 * routes its events to modal dialogs. The add and edit events for users and groups open edit
 * forms. The SendMessage action gathers the selected users into a new message form. Blocked users
 * are coloured red as their rows bind. Outside designer mode, the constructor removes all editor
 * actions when the current user lacks the SendMessage permission.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Controls.Editor;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Forms.Admin;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Controls.List
{
    internal partial class WUserList : GGUserControl
    {
        #region Свойства

        public bool ShowSelectButton
        {
            get { return wdeUsers.ShowSelectButton; }
            set { wdeUsers.ShowSelectButton = value; }
        }

        /// <summary>
        /// Builds a new list on every read by casting each selected entity to GGUser, then returns
        /// it wrapped as read-only.
        /// </summary>
        public ReadOnlyCollection<GGUser> SelectedUsers
        {
            get
            {
                List<GGUser> data = new List<GGUser>();
                foreach (GGUser row in wdeUsers.SelectedEntities)
                {
                    data.Add(row);
                }

                return data.AsReadOnly();
            }
        }

        public WDataEditor DataEditor
        {
            get { return wdeUsers; }
        }

        #endregion

        public event EventHandler SelectedClick;

        public WUserList()
        {
            InitializeComponent();
            // Designer mode skips the permission check, so GGUser.Current is consulted only at run
            // time.
            if (!FMain.IsDesignerMode)
            {
                if (!GGUser.Current.Can(EGroupPermission.SendMessage))
                {
                    this.wdeUsers.Actions.Clear();
                }
            }
        }

        private void wdeUsers_EntityAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            // A new user takes the editor's selected company, or GGCompany.Selected if none is
            // selected, and the selected group, or the spectators group if none is selected.
            FUserEdit fUserEdit = new FUserEdit(new GGUser(this.wdeUsers.SelectedCompany != null ? (GGCompany) this.wdeUsers.SelectedCompany : GGCompany.Selected) {Group = this.wdeUsers.SelectedGroup != null ? (object) this.wdeUsers.SelectedGroup as GGUserGroup : GGUserGroup.SpectatorsGroup});
            fUserEdit.ShowDialog();
        }

        private void wdeUsers_EntityEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            FUserEdit fUserEdit = new FUserEdit(pRow as GGUser);
            fUserEdit.ShowDialog();
        }

        private void wdeUsers_GroupAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            // Passing null opens the dialog for creating a new group rather than editing one.
            FUserGroupEdit fUserGroupEdit = new FUserGroupEdit(null);
            fUserGroupEdit.ShowDialog();
        }

        private void wdeUsers_GroupEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            FUserGroupEdit fUserGroupEdit = new FUserGroupEdit(pRow as GGUserGroup);
            fUserGroupEdit.ShowDialog();
        }

        private void wdeUsers_EntityBindItem(WDataEditor pEditor, IGGLogicBase pRow, ListViewItem pItem)
        {
            // Blocked users get a red row, and other rows keep the editor's default colour.
            if(((GGUser)pRow).Blocked)
            {
                pEditor.SetItemColor(pItem, System.Drawing.Color.Red);
            }
        }

        private void wdeUsers_SelectedClick(object sender, EventArgs e)
        {
            // The event is forwarded only when something has subscribed to it.
            if (SelectedClick != null)
            {
                SelectedClick(sender, e);
            }
        }

        private void wdeUsers_EntityAction(WDataEditor pEditor, DataEditorAction pAction)
        {
            if (pAction.ActionName == "SendMessage")
            {
                List<GGUser> users = new List<GGUser>();
                foreach (IGGLogicBase guser in wdeUsers.SelectedEntities)
                {
                    users.Add((GGUser)guser);
                }

                // The message runs from midnight today to one millisecond before midnight seven
                // days later: day 0 at 00:00 through day 6 at 23:59:59.999.
                FMessageEdit newForm = new FMessageEdit(new GGMessage(string.Empty, string.Empty, users, DateTime.Now.Date, DateTime.Now.Date.AddDays(7).AddMilliseconds(-1)));
                newForm.ShowDialog();
            }
        }

        #region Методы

        public void BindSelection(List<long> list)
        {
            // Resets the editor's company selection to none.
            wdeUsers.SelectedCompany = null;
        }

        #endregion
    }
}
