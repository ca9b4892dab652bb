/*
 * Builds a checkable filter menu from the selected company's transports and turns the checked
 * options into filter state when the menu closes. CreateFilterMenu lists each distinct value and
 * pre-checks those already active. The closing handler reads the checks back, refreshes the map
 * and issues a filter-changed command. PassFilter tests transports against that state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Map;

namespace GGExplorer.Client.Forms {
   class LogistFilter {
      public ContextMenuStrip CreateFilterMenu() {
         ContextMenuStrip menu = Menu;
         menu.Items.Clear();
         // Dictionaries act as sets, so a repeated value yields one menu item. Null or empty
         // values are skipped.
         Dictionary<string, bool> uniqueStatuses = new Dictionary<string, bool>();
         Dictionary<string, bool> uniqueType = new Dictionary<string, bool>();
         Dictionary<string, bool> uniqueSections = new Dictionary<string, bool>();
         foreach (GGTransport tr in GGTransport.GetByCompany(GGUser.SelectedCompany)) {
            if (!String.IsNullOrEmpty(tr.Config.Status)) {
               uniqueStatuses[tr.Config.Status] = true;
            }
            if (!String.IsNullOrEmpty(tr.Config.TrailerType)) {
               uniqueType[tr.Config.TrailerType] = true;
            }
            if (!String.IsNullOrEmpty(tr.Config.TrailerSections)) {
               uniqueSections[tr.Config.TrailerSections] = true;
            }
         }
         if (uniqueStatuses.Count > 0) {
            // Each non-empty group gets a disabled header, then its values. The Tag prefix tells
            // the closing handler which filter a checked item sets.
            menu.Items.Add("Фільтр по статусу").Enabled = false;
            foreach (string s in uniqueStatuses.Keys) {               
               ToolStripMenuItem item = new ToolStripMenuItem("- " + s);
               item.Checked = mStatuses.Contains(s);
               item.Tag = "status|" + s;
               item.CheckOnClick = true;
               menu.Items.Add(item);
            }
         }
         if (uniqueType.Count > 0) {
            menu.Items.Add("Фільтр по типу").Enabled = false;
            foreach (string s in uniqueType.Keys) {
               ToolStripMenuItem item = new ToolStripMenuItem("- " + s);
               // Only one trailer type is stored, yet several type items can still be checked by
               // the user.
               item.Checked = mType == s;
               item.Tag = "trailer|" + s;
               item.CheckOnClick = true;
               menu.Items.Add(item);
            }
         }
         if (uniqueSections.Count > 0) {
            menu.Items.Add("Фільтр по секціям").Enabled = false;
            foreach (string s in uniqueSections.Keys) {
               ToolStripMenuItem item = new ToolStripMenuItem("- " + s);
               item.Checked = mSections.Contains(s);
               item.Tag = "section|" + s;
               item.CheckOnClick = true;
               menu.Items.Add(item);
            }
         }
         // The handler is attached on every call and removed when the menu really closes, so each
         // opening adds exactly one subscription.
         menu.Closing += OnMenu_Closing;
         return menu;
      }
      
      private List<string> mStatuses = new List<string>();
      private List<string> mSections = new List<string>();
      private string mType;

      private void OnMenu_Closing(object sender, ToolStripDropDownClosingEventArgs e) {
         // Cancelling an item-click close keeps the menu open, so several options can be toggled
         // before the filter is applied.
         if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked) {
            e.Cancel = true;
            return;
         }
         ContextMenuStrip menu = sender as ContextMenuStrip;
         menu.Closing -= OnMenu_Closing;
         mStatuses.Clear();
         mType = null;
         mSections.Clear();
         foreach (ToolStripItem item in menu.Items) {
            ToolStripMenuItem menuItem = item as ToolStripMenuItem;
            if (menuItem != null && menuItem.Tag != null && menuItem.Checked) {
               string tag = menuItem.Tag.ToString();
               if (tag.StartsWith("trailer|")) {
                  // The prefix lengths are 8 for trailer| and section| and 7 for status|. If
                  // several type items are checked, the last one in menu order wins.
                  mType = tag.Substring(8);
               } else if (tag.StartsWith("section|")) {
                  mSections.Add(tag.Substring(8));
               } else if (tag.StartsWith("status|")) {
                  mStatuses.Add(tag.Substring(7));
               }
            }
         }
         FMain.Instance.CurrentMap.Refresh();
         Cmd.Do(new Cmd(ECmd.LogistFilterChanged));
      }

      public bool PassFilter(GGTransport tr) {
         // An empty criterion accepts any value. For example, with mType empty, mStatuses empty
         // and mSections holding one value, only transports whose TrailerSections equals that
         // value pass.
         return (!String.IsNullOrEmpty(mType) && mType != tr.Config.TrailerType) ? false : 
            (mStatuses.Count > 0 && !mStatuses.Contains(tr.Config.Status)) ? false : 
               (mSections.Count > 0 && !mSections.Contains(tr.Config.TrailerSections)) ? false : true;
      }
      public ContextMenuStrip Menu = new ContextMenuStrip();
   }
}
