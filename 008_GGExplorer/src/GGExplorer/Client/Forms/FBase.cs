/*
 * Base window for the client's forms. On load it restores saved GUI settings, centres itself over
 * the main window, adds two system-menu items and sends a statistics report. On close it reports
 * how long it was open, saves its settings and leaves the command dispatcher. The constructor
 * registers with Cmd and OnClosed removes it, so a form is registered until it closes.
 * BindObjectData and SaveObjectData copy values between text boxes and an IGGLogicBase by control
 * name, and closing with Cancel reverts mDataRow.
 */
using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using System.Runtime.InteropServices;
using GGExplorer.Client.Forms.Tool;
using GGExplorer.Client.Properties;
using GGExplorer.Client.Controls.Panel;
using GGExplorer.Client.Network;

namespace GGExplorer.Client.Forms
{
    class FBase : Form, ICmdClient
    {
        /// <summary>
        /// WM_SYSCOMMAND (0x112) is the message Windows sends when a system-menu item is chosen.
        /// </summary>
        private const int WM_SYSCOMMAND = 274;
        /// <summary>
        /// MF_BYPOSITION (0x400) makes the position argument of InsertMenu and ModifyMenu a
        /// zero-based index instead of an item ID.
        /// </summary>
        private const int MF_BYPOSITION = 1024;
        /// <summary>
        /// Command IDs of the two added system-menu items; they come back in WParam of
        /// WM_SYSCOMMAND.
        /// </summary>
        private const int MYMENU1 = 1000;
        private const int MYMENU2 = 1001;
        /// <summary>
        /// A derived form sets this before OnLoad to keep its own placement; both the settings load
        /// and the centring are then skipped.
        /// </summary>
        protected bool DontSetPosition = false;

        [DllImport("user32.dll")]
        static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll")]
        static extern bool InsertMenu(IntPtr hMenu, Int32 wPosition, Int32 wFlags, Int32 wIDNewItem, string lpNewItem);

        [DllImport("user32.dll")]
        static extern bool ModifyMenu(IntPtr hMenu, Int32 wPosition, Int32 wFlags, Int32 wIDNewItem, string lpNewItem);
        
        /// <summary>
        /// Object being edited; a close with DialogResult.Cancel calls RevertChanges on it.
        /// </summary>
        protected IGGLogicBase mDataRow;
        protected Form mParent;        
        /// <summary>
        /// Set at construction rather than in OnLoad, so the reported open duration counts from
        /// when the form was created.
        /// </summary>
        private DateTime mOpenTime = DateTime.Now;
        
        public FBase()
        {
            AutoScaleMode = AutoScaleMode.None;
            this.Icon = Resources.gg_tech;
            Cmd.AddClient(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!FMain.IsDesignerMode && !DontSetPosition)
            {
                if (GGUser.Current != null && GGUser.Current.GuiSettings != null) GGUser.Current.GuiSettings.LoadForm(this);
                // Centring example: main Left 100 and Width 800 with a form Width of 400 gives
                // Left = 100 + (800 - 400) / 2 = 300. A form wider than the main window gets a
                // negative value, which the next lines clamp to 0. Saved position is overwritten
                // here; saved size is kept.
                Left = FMain.Instance.Left + (FMain.Instance.Width  - this.Width) / 2;
                Top =  FMain.Instance.Top  + (FMain.Instance.Height - this.Height) / 2;
                if (Left < 0) Left = 0;
                if (Top < 0) Top = 0;
                if (Width > Screen.PrimaryScreen.Bounds.Width) Width = Screen.PrimaryScreen.Bounds.Width;
                if (Height > Screen.PrimaryScreen.Bounds.Height) Height = Screen.PrimaryScreen.Bounds.Height;
            }
            // Keys reach the form before its controls, so OnKeyUp can forward hotkeys to FMain.
            KeyPreview = true;
            // The system menu is Windows' own (user32), so elsewhere the items are not added.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // With bRevert false, Windows returns this window's own modifiable copy of the
                // system menu.
                IntPtr hSysMenu = GetSystemMenu(this.Handle, false);            
                InsertMenu(hSysMenu, 5, MF_BYPOSITION, MYMENU1, "Налаштування вікна");
                InsertMenu(hSysMenu, 6, MF_BYPOSITION, MYMENU2, "Поверх всіх вікон");
            }
            GGNetwork.Instance.StatReport("FormOpen", Name, Text, "", "");

            // Exceptions while hooking the statistics handlers are discarded so they cannot stop
            // the form from loading.
            try
            {
                BindStatReport(this);
            }
            catch { }
        }

        /// <summary>
        /// Recursively subscribes to page changes of each WMultiPagePanel and to selection changes
        /// of each TabControl below pCtrl.
        /// </summary>
        private void BindStatReport(Control pCtrl)
        {
            foreach (Control c in pCtrl.Controls)
            {
                WMultiPagePanel mp = c as WMultiPagePanel;
                if (mp != null) mp.PageChanged += multi_PageChanged;
                TabControl tabs = c as TabControl;
                if (tabs != null)
                {
                    tabs.SelectedIndexChanged += tabs_SelectedIndexChanged;
                    foreach (TabPage tp in tabs.TabPages)
                    {
                        BindStatReport(tp);
                    }
                }
                if (c.Controls.Count > 0) BindStatReport(c);
            }
        }

        private void tabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabControl tc = sender as TabControl;
            if (tc != null)
            {
                GGNetwork.Instance.StatReport("TabChanged", Name, Text, tc.SelectedTab.Name, tc.SelectedTab.Text);
            }
        }

        private void multi_PageChanged(object sender, EventArgs e)
        {
            WMultiPagePanel mp = sender as WMultiPagePanel;
            if (mp != null)
            {
                GGNetwork.Instance.StatReport("PageChanged", Name, Text, mp.SelectedPage.Name, mp.Name);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The cancelled object is reverted before the base closing handlers run.
            if (DialogResult == System.Windows.Forms.DialogResult.Cancel && mDataRow != null)
            {
                mDataRow.RevertChanges();
            }
            base.OnFormClosing(e);
            // The duration is sent as TimeSpan text, e.g. 00:02:15.1234567.
            GGNetwork.Instance.StatReport("FormClose", Name, Text, (DateTime.Now - mOpenTime).ToString(), "");
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (!FMain.IsDesignerMode && GGUser.Current != null && GGUser.Current.GuiSettings != null) 
                GGUser.Current.GuiSettings.SaveForm(this);
            Cmd.RemoveClient(this);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (mParent != null) mParent.WindowState = FormWindowState.Normal;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // Key-ups are forwarded to the main window's global hotkey handler, with this form as
            // context.
            FMain.HandleGlobalHotkey(e, this);
        }
        
        #region ICmdClient Members

        /// <summary>
        /// Empty by default; derived forms override Command and AcceptedCommands to react to
        /// dispatched commands.
        /// </summary>
        public virtual void Command(Cmd pCmd)
        {
            
        }

        public virtual ECmd AcceptedCommands
        {
            get { return ECmd.None; }
        }

        #endregion
        
        protected override void WndProc(ref Message msg)
        {
            if (msg.Msg == WM_SYSCOMMAND)
            {
                // WParam holds the ID of the chosen menu item.
                int value = msg.WParam.ToInt32();
                switch (value)
                { 
                    case MYMENU1:
                        // Returning after the modal dialog keeps the custom ID away from
                        // base.WndProc.
                        FWindowTune tune = new FWindowTune(this);
                        tune.ShowDialog();
                        return;
                    case MYMENU2:                     
                        TopMost = !TopMost;
                        // After the toggle, the item at index 6 is relabelled to offer the
                        // opposite state.
                        ModifyMenu(GetSystemMenu(this.Handle, false), 6, MF_BYPOSITION, MYMENU2, TopMost ? "Звичайне вікно" : "Поверх всіх вікон");
                        return; 
                }
            }
            base.WndProc(ref msg);
        }

        protected void BindObjectData(IGGLogicBase pData)
        {
            BindControl(this, pData);
            
        }

        private void BindControl(Control pCtrl, IGGLogicBase pData)
        {

            foreach (Control c in pCtrl.Controls)
            {
                object val = null;
                // Controls are matched by name without a three-character prefix: a TextBox named
                // txtAddress maps to pData["Address"]. Only direct children of pCtrl are visited.
                if (c.Name.Length < 3) continue;
                string name = c.Name.Substring(3);
                try
                {
                    // If the indexer throws, the object has no such field and the control is
                    // skipped.
                    val = pData[name];
                }
                catch
                {
                    continue;
                }
                TextBox tb = c as TextBox;
                // Only text boxes are filled, and a null value shows as an empty string.
                if (tb != null) tb.Text = val == null ? "" : val.ToString();
            }
        }

        protected void SaveObjectData(IGGLogicBase pData)
        {
            SaveControl(this, pData);

        }

        private void SaveControl(Control pCtrl, IGGLogicBase pData)
        {

            foreach (Control c in pCtrl.Controls)
            {
                if (c.Name.Length < 3) continue;
                string name = c.Name.Substring(3);
                try
                {
                    // The value is read only to check that the field exists; if the lookup throws,
                    // nothing is written for that control.
                    object val = pData[name];
                }
                catch
                {
                    continue;
                }
                TextBox tb = c as TextBox;
                // The text is stored as a string, whatever type the field held before.
                if (tb != null) pData[name] = tb.Text;
            }
        }



    }
}
