/*
 * Builds the administration window and adjusts it to the current user's permissions. The
 * constructor creates the designer layout, then removes tabs, actions and company columns the user
 * may not use. OnShown restores the tab that was selected last time. Each tab change binds any
 * editor that has just become visible and has not been bound yet. The new tab index is written
 * back to GGUser.Current.GuiSettings.LastAdminTab, the only state this window shares with later
 * sessions. The editor event handlers open add or edit dialogs for new or selected entities.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Controls.Editor;
using GGExplorer.DataLib;
using GGExplorer.Client.Forms.TR;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Admin
{
    partial class FAdmin : GGExplorer.Client.Forms.FBase
    {
        public FAdmin()
        {
            // This must run before the permission checks below, because every field they touch is
            // created here.
            InitializeComponent();

            // For users who may not send messages, this removes the "ReSend" action from the
            // messages editor.
            if (!GGUser.Current.Can(EGroupPermission.SendMessage))
                wdeMessages.Actions.Clear();

            // Removing a page shifts the indices of the pages after it. The index later saved in
            // LastAdminTab is therefore a position in this reduced list.
            if (!GGUser.Current.Can(EGroupPermission.TrackerEdit))
                tabMain.TabPages.Remove(tabTracker);

            if (!GGUser.Current.Can(EGroupPermission.TransportAllCompanyEdit))
                tabMain.TabPages.Remove(tabSimCard);

            if (!GGUser.Current.Can(EGroupPermission.CompanyStatusChange))
            {
                // Users without CompanyStatusChange do not get the manager, priority and both
                // project ID columns in the company list.
                wdeCompanies.EntityBind.Remove(bindCompanyManager);
                wdeCompanies.EntityBind.Remove(bindCompanyPriority);
                wdeCompanies.EntityBind.Remove(bindCompanyClientDocProjectID);
                wdeCompanies.EntityBind.Remove(bindCompanyClientProjectID);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // A saved index outside the current page count is ignored and the designer's selection
            // stays. For example, index 7 is ignored when the tracker and SIM tabs were removed
            // and only 6 pages remain.
            if (GGUser.Current.GuiSettings.LastAdminTab < this.tabMain.TabCount)
            {
                this.tabMain.SelectedIndex = GGUser.Current.GuiSettings.LastAdminTab;
                // Assigning 0 when the index is already 0 raises no SelectedIndexChanged. The
                // handler is called directly so the first tab's content still gets bound.
                if (GGUser.Current.GuiSettings.LastAdminTab == 0)
                {
                    tabMain_SelectedIndexChanged(this, EventArgs.Empty);
                }
            }
        }

        // switch-to-tab
        public void SwitchTab(string pName)
        {
            // pName must be the Name of a page still held by tabMain, for example "tabCompanies".
            // Pages removed in the constructor are no longer among its controls.
            this.tabMain.SelectedTab = (TabPage)this.tabMain.Controls[pName];
        }

        // ----------- Companies -------------

        private void wdeCompanies_EntityBindItem(WDataEditor pEditor, GGExplorer.Client.BusinessLogic.IGGLogicBase pRow, ListViewItem pItem)
        {
            // Rows in this editor are GGCompany instances, as set by its EntityTypeName. Debtor
            // rows are coloured gold, Limited rows orange, and Disabled or Archive rows red. Any
            // other status keeps the default colour.
            GGCompany comp = (GGCompany)pRow;

            switch (comp.Status)
            {
                case ECompanyStatus.Debtor:
                    pEditor.SetItemColor(pItem, Color.Gold);
                    break;
                case ECompanyStatus.Limited:
                    pEditor.SetItemColor(pItem, Color.Orange);
                    break;
                case ECompanyStatus.Disabled:
                case ECompanyStatus.Archive:
                    pEditor.SetItemColor(pItem, Color.Red);
                    break;
            }            
        }

        private void wdeCompanies_EntityAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            // pRow is not used here; the dialog always receives a fresh GGCompany. ShowDialog
            // blocks until the editor window is closed.
            FCompanyEdit fce = new FCompanyEdit(new GGCompany());
            fce.ShowDialog();
        }

        private void wdeCompanies_EntityEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            FCompanyEdit fce = new FCompanyEdit((GGCompany)pRow);
            fce.ShowDialog();
        }

        // ----------- Client Keys ------------

        private void wdeClientKey_EntityAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            // As with companies, adding always starts the modal dialog from a new GGClientKey.
            FClientKeyEdit fcke = new FClientKeyEdit(new GGClientKey());
            fcke.ShowDialog();
        }

        private void wdeClientKey_EntityEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            FClientKeyEdit fcke = new FClientKeyEdit((GGClientKey)pRow);
            fcke.ShowDialog();
        }

        // ----------- Messages ----------------

        private void wdeMessages_EntityAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            // The permission is checked again because the constructor only clears the actions, so
            // EntityAdd still reaches this handler. pRow is cast to GGMessage and passed to the
            // dialog as is.
            if (GGUser.Current.Can(EGroupPermission.SendMessage))
            {
                FMessageEdit fme = new FMessageEdit((GGMessage)pRow);
                fme.ShowDialog();
            }
        }

        private void wdeMessages_EntityEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            // mark it as read
            ((GGMessage)pRow).Read();

            // Rebinding reruns wdeMessages_EntityBindItem, so the message just marked as read
            // loses its bold styling.
            wdeMessages.BindAll();
        }

        // -------- Companies actions ------
        private void wdeCompanies_EntityAction(WDataEditor pEditor, DataEditorAction pAction)
        {
            if (pAction.ActionName == "SendMessage")
            {
                if (GGUser.Current.Can(EGroupPermission.SendMessage))
                {
                    // get receivers
                    System.Collections.Generic.List<GGUser> dest = new System.Collections.Generic.List<GGUser>();

                    // Each selected entity is treated as a GGCompany. The users of every selected
                    // company go into one receiver list.
                    foreach (GGCompany company in pEditor.SelectedEntities)
                        dest.AddRange(GGUser.GetByCompany(company));

                    // The message has an empty topic and text. It is visible from midnight today
                    // to one millisecond before midnight seven days later, which is 23:59:59.999
                    // on the sixth day after today.
                    FMessageEdit fme = new FMessageEdit(new GGMessage("", "", dest,
                        DateTime.Now.Date, DateTime.Now.Date.AddDays(7).AddMilliseconds(-1)));
                    fme.ShowDialog();
                }
                else
                {
                    GGMessageBox.Error("У Вас немає дозволу на надсилання повідомлення!");                    
                }
            }
            else if (pAction.ActionName == "TR" && pEditor.SelectedEntities.Length > 0)
            {
                // Only the first selected company is opened; the Length check above ensures there
                // is one.
                FTrEntityProps prop = new FTrEntityProps(pEditor.SelectedEntities[0]);
                prop.ShowDialog();
            }
        }

        // --------- Messages binder ---

        private void wdeMessages_EntityBindItem(WDataEditor pEditor, IGGLogicBase pRow, ListViewItem pItem)
        {
            GGMessage msg = (GGMessage)pRow;
            if (msg.Unread)
            {
                // Both the item and each subitem get a bold copy of their own font, because
                // subitems can carry fonts separate from the item.
                pItem.Font = new Font(pItem.Font, FontStyle.Bold);

                foreach (ListViewItem.ListViewSubItem si in pItem.SubItems)
                    si.Font = new Font(si.Font, FontStyle.Bold);
            }
        }

        // --------- Message actions ----
        private void wdeMessages_EntityAction(WDataEditor pEditor, DataEditorAction pAction)
        {
            if (pAction.ActionName == "ReSend")
            {
                // A separate non-modal editor opens for every selected message, so several can
                // stay open at once.
                foreach (GGMessage record in wdeMessages.SelectedEntities)
                {
                    FMessageEdit fme = new FMessageEdit(record);
                    fme.Show();
                }
            }
        }

        // ---------- Requests --------------

        private void wdeRequests_EntityAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            // This opens the non-modal request form for a SwitchOff request with an empty
            // transport list.
            new GGExplorer.Client.Forms.Request.FRequestAdd(ERequestType.SwitchOff, 
                new System.Collections.Generic.List<GGTransport>()).Show();
        }

        private void wdeRequests_EntityEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            new GGExplorer.Client.Forms.Request.FRequestView((GGRequest)pRow).Show();
        }

        private void wdeRequests_EntityAction(WDataEditor pEditor, DataEditorAction pAction)
        {
            switch (pAction.ActionName)
            {
                case "Approve":
                    foreach (IGGLogicBase ibl in pEditor.SelectedEntities)
                    {
                        GGRequest r = (GGRequest)ibl;
                    }
                    break;
                case "Paperize":
                    break;
            }
        }

        private void wdeRequests_EntityActivate(WDataEditor pEditor, IGGLogicBase pRow)
        {
            new GGExplorer.Client.Forms.Request.FRequestView((GGRequest)pRow).Show();
        }

        // ---------- SIM Cards -------------

        private void wdeSimCard_EntityAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            // FSimCard is opened non-modally, unlike most other editors in this window.
            FSimCard fsc = new FSimCard(new GGSimCard());
            fsc.Show();
        }

        private void wdeSimCard_EntityEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            FSimCard fsc = new FSimCard((GGSimCard)pRow);
            fsc.Show();
        }

        private void wdeSimCard_EntityAction(WDataEditor pEditor, DataEditorAction pAction)
        {
            // Actions need at least one selected card. "Change" uses only the first card, while
            // "History" receives the whole selection.
            if (wdeSimCard.SelectedEntities.Length > 0)
            {
                switch (pAction.ActionName)
                {
                    case "Change":
                        new FChangeSim(wdeSimCard.SelectedEntities[0] as GGSimCard).ShowDialog();
                        break;
                    case "History":
                        FSimHistory fsh = new FSimHistory(wdeSimCard.SelectedEntities);
                        fsh.Show();
                        break;
                }
            }
        }        

        // -------- Services ------------

        private void wdeServices_EntityAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            // The new service is created inside the group currently selected in the services
            // editor.
            GGExplorer.Client.Forms.Service.FServiceEdit fse =
                new GGExplorer.Client.Forms.Service.FServiceEdit(new GGService((GGServiceGroup)wdeServices.SelectedGroup));
            fse.ShowDialog();
        }

        private void wdeServices_EntityEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            GGExplorer.Client.Forms.Service.FServiceEdit fse =
                new GGExplorer.Client.Forms.Service.FServiceEdit((GGService)pRow);
            fse.ShowDialog();
        }

        private void wdeServices_EntityActivate(WDataEditor pEditor, IGGLogicBase pRow)
        {
            GGExplorer.Client.Forms.Service.FServiceEdit fse =
                new GGExplorer.Client.Forms.Service.FServiceEdit((GGService)pRow);
            fse.ShowDialog();
        }

        private void wdeServices_GroupAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            GGExplorer.Client.Forms.Service.FServiceGroupEdit fsge =
                new GGExplorer.Client.Forms.Service.FServiceGroupEdit(new GGServiceGroup());
            fsge.ShowDialog();
        }

        private void wdeServices_GroupEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            GGExplorer.Client.Forms.Service.FServiceGroupEdit fsge =
                new GGExplorer.Client.Forms.Service.FServiceGroupEdit((GGServiceGroup)pRow);
            fsge.ShowDialog();
        }

        // ------- Applications ---------
        private void wdeApplications_EntityAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {

        }

        private void wdeApplications_EntityEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            GGExplorer.Client.Forms.Service.FApplicationEdit fae =
                new GGExplorer.Client.Forms.Service.FApplicationEdit((GGApplication)pRow);
            fae.ShowDialog();
        }

        /// <summary>
        /// Activating an application opens the same modal dialog as editing it.
        /// </summary>
        private void wdeApplications_EntityActivate(WDataEditor pEditor, IGGLogicBase pRow)
        {
            GGExplorer.Client.Forms.Service.FApplicationEdit fae =
                new GGExplorer.Client.Forms.Service.FApplicationEdit((GGApplication)pRow);
            fae.ShowDialog();
        }

        // ------- TR ------------

        private void wdeTRProperties_EntityAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            // Passing null asks FProperty to create a new property rather than edit an existing
            // one.
            FProperty fp = new FProperty(null);
            fp.ShowDialog();
        }

        private void wdeTRProperties_EntityEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            FProperty fp = new FProperty((GGTrProperty)pRow);
            fp.ShowDialog();
        }

        // init
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every data editor is declared with LateInit. Only the editor on the page now shown,
            // if not yet bound, loads here, so each list loads once on its first viewing.
            if (wdeApplications.Visible && !wdeApplications.Bound)
                wdeApplications.BindAll();

            if (wdeClientKey.Visible && !wdeClientKey.Bound)
                wdeClientKey.BindAll();

            if (wdeCompanies.Visible && !wdeCompanies.Bound)
                wdeCompanies.BindAll();

            if (wdeMessages.Visible && !wdeMessages.Bound)
                wdeMessages.BindAll();            

            if (wdeServices.Visible && !wdeServices.Bound)
                wdeServices.BindAll();

            if (wdeSimCard.Visible && !wdeSimCard.Bound)
                wdeSimCard.BindAll();            

            // The user list and tracker list are not WDataEditor instances, so they are bound
            // through their own members.
            if (pnlUsers.Visible && !pnlUsers.DataEditor.Bound)
                pnlUsers.DataEditor.BindAll();

            if (pnlTrackerList.Visible && !pnlTrackerList.Bound)
                pnlTrackerList.Bind();

            // The index is stored so that OnShown can reopen this tab the next time the window is
            // shown.
            GGUser.Current.GuiSettings.LastAdminTab = tabMain.SelectedIndex;
        }


    }
}
