/*
 * Shows a filterable, grouped list view of business objects and keeps a list of the selected ones,
 * raising SelectionChanged when the user changes it. BindData fills the list from a full object
 * collection plus an initial selection. After that, user edits reach mSelected through the
 * check-box, select-all or row-selection handlers. A DataTableChanged command for the bound table
 * rebinds with the current selection. mBlockEventFire is set while the code checks items itself,
 * so those changes are not echoed back into mSelected.
 */
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Controls.Editor;
using GGExplorer.Client.Tools;
using gartenix;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Controls.List
{
    class WObjectSelection<TObject> : GGUserControl
        where TObject: IGGLogicBase
    {
        /// <summary>
        /// Live selection; SelectedObjects exposes it as a read-only wrapper, not a copy.
        /// </summary>
        private List<TObject> mSelected = new List<TObject>();
        private ReadOnlyCollection<TObject> mAllObjects = new List<TObject>().AsReadOnly();
        private ETableID mTableID;
        private bool mMultiSelect;

        /// <summary>
        /// Starts true so ItemChecked events raised during construction and the first bind are
        /// ignored.
        /// </summary>
        private bool mBlockEventFire = true;
        public event EventHandler SelectionChanged;

        private System.ComponentModel.IContainer components;
        private WListView lstObjects;
        private System.Windows.Forms.Panel pnlSelection;
        private System.Windows.Forms.LinkLabel lnkSelectAll;
        private System.Windows.Forms.LinkLabel lnkUnselectAll;
        private System.Windows.Forms.ColumnHeader colName;
        private WWaterText txtFilter;
        private System.Windows.Forms.Timer tmrFilter;
        private System.Windows.Forms.Timer tmrScrollTo;
        
        public WObjectSelection()
		{
			InitializeComponent();

		}
        public override void Command(Cmd pCmd)
        {
            switch (pCmd.Command)
            {
                case ECmd.DataTableChanged:
                    if (pCmd.TableID == mTableID)
                    {
                        // A copy is passed because BindData clears mSelected before adding
                        // pSelected; passing mSelected itself would empty it and restore nothing.
                        BindData(mAllObjects, new List<TObject>(mSelected), mTableID);
                    }
                    
                    break;
            }

            base.Command(pCmd);
        }

        public bool MultiSelect
        {
            get { return mMultiSelect; }
            // In check-box mode the selection comes from ItemChecked; without check boxes it
            // follows the highlighted row through SelectedIndexChanged.
            set { 
                pnlSelection.Visible = value;
                lstObjects.CheckBoxes = value;
                lstObjects.MultiSelect = value;
                mMultiSelect = value; 
            }
        }

        public void BindData(ReadOnlyCollection<TObject> pAllData, IList<TObject> pSelected, ETableID pTableID)
        {
            mBlockEventFire = true;
            mTableID = pTableID;
            mAllObjects = pAllData;
            mSelected.Clear();
            mSelected.AddRange(pSelected);
            
            lstObjects.Items.Clear();
            lstObjects.Groups.Clear();

            // Matching is a case-insensitive substring test on the object's name or its company's
            // name; e.g. filter "ab" keeps an object named "CAB-1", and an empty filter keeps
            // every object.
            String filter = txtFilter.TextNoWater.ToLower();

            ListViewItem firstSelected = null;

            foreach (var obj in pAllData)
            {
                if (!string.IsNullOrEmpty(filter) && !obj.DisplayName.ToLower().Contains(filter) && !obj.Company.DisplayName.ToLower().Contains(filter))
                {
                    continue;
                }

                var item = new ListViewItem(obj.DisplayName);
                item.Group = GetObjectGroup(obj);;
                item.Tag = obj;
                lstObjects.Items.Add(item);
                // When several objects are preselected, firstSelected ends up as the last checked
                // item in list order.
                if (pSelected.Contains(obj))
                {
                    firstSelected = item;
                    item.Checked = true;
                }
            }

            if (lstObjects.Items.Count > 0)
            {
                if (firstSelected == null)
                {
                    firstSelected = lstObjects.Items[0];
                }

                // SelectedIndexChanged is not guarded by mBlockEventFire, so without check boxes
                // this row replaces mSelected.
                firstSelected.Selected = true;
                firstSelected.EnsureVisible();
                // The tick scrolls once more to the last selected item, then stops the timer.
                tmrScrollTo.Start();
            }
            mBlockEventFire = false;
        }

        private ListViewGroup GetObjectGroup(TObject pObj)
        {
            // Users with company-list rights see objects grouped by company; others see them
            // grouped by the object's own group. Objects with no group go under key "0".
            if (GGUser.Current.Group.Can(EGroupPermission.CompanyListEdit))
            {
                // Groups are matched by Name through a linear scan, so each distinct key creates
                // exactly one group during a bind.
                foreach (ListViewGroup grp in lstObjects.Groups)
                {
                    if (grp.Name == pObj.Company.ID.ToString())
                    {
                        return grp;
                    }
                }

                var res = new ListViewGroup();
                res.Name = pObj.Company.ID.ToString();
                res.Header = pObj.Company.DisplayName;
                lstObjects.Groups.Add(res);
                return res;
            }
            else
            {
                string groupID = pObj.GetGroup() != null ? pObj.GetGroup().ID.ToString() : "0";
                foreach (ListViewGroup grp in lstObjects.Groups)
                {
                    if (grp.Name == groupID)
                    {
                        return grp;
                    }
                }

                var res = new ListViewGroup();
                res.Name = groupID;
                res.Header = pObj.GetGroup() != null ? pObj.GetGroup().DisplayName : "Без групи";
                lstObjects.Groups.Add(res);
                return res;
            }
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            // Restarting the timer means a tick comes only after typing pauses for one full
            // interval.
            tmrFilter.Stop();
            tmrFilter.Start();
        }

        private void tmrFilter_Tick(object sender, EventArgs e)
        {
            tmrFilter.Stop();
        }

        public ReadOnlyCollection<IGGLogicBase> Save()
        {
            if (mSelected.Count == 0)
            {
                GGMessageBox.Info("Виберіть хоча б один об'єкт");
                return null;
            }
            else
            {
                return  null;
            }
        }

        private void lnkSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Guarding the loop stops each Checked change from adding the object again through
            // ItemChecked.
            mBlockEventFire = true;
            foreach (ListViewItem item in lstObjects.Items)
            {
                item.Checked = true;
            }
            mSelected.Clear();
            // Adds every bound object, including ones hidden by the current filter.
            mSelected.AddRange(mAllObjects);
            mBlockEventFire = false;

            if (SelectionChanged != null)
            {
                SelectionChanged(this, EventArgs.Empty);
            }
        }

        private void lnkUnselect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            mBlockEventFire = true;
            foreach (ListViewItem item in lstObjects.Items)
            {
                item.Checked = false;
            }
            mSelected.Clear();
            mBlockEventFire = false;
            
            if (SelectionChanged != null)
            {
                SelectionChanged(this, EventArgs.Empty);
            }
        }

        private void lstTransport_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Skips checks made by BindData or the select-all and unselect-all links, which update
            // mSelected themselves.
            if (mBlockEventFire) return;

            TObject obj = (TObject)e.Item.Tag;
            if (e.Item.Checked)
            {
                mSelected.Add(obj);
            }
            else
            {
                mSelected.Remove(obj);
            }

            if (SelectionChanged != null)
            {
                SelectionChanged(this, EventArgs.Empty);
            }
        }

        private void lstTransport_ItemActivate(object sender, EventArgs e)
        {
            // The handler reads the first selected row and opens that object's editor, owned by
            // this control's parent form.
            TObject obj = (TObject)lstObjects.SelectedItems[0].Tag;
            obj.StartEdit(this.ParentForm, false);
        }

        private void lstTransport_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!lstObjects.CheckBoxes)
            {
                mSelected.Clear();
                if (lstObjects.SelectedItems.Count > 0)
                {
                    mSelected.Add((TObject)lstObjects.SelectedItems[0].Tag);
                } 
            }
        }

        private void tmrScrollTo_Tick(object sender, EventArgs e)
        {
            tmrScrollTo.Stop();
            if (lstObjects.SelectedItems.Count > 0)
            {
                // Scrolls to the last selected item.
                lstObjects.SelectedItems[lstObjects.SelectedItems.Count - 1].EnsureVisible();
            }
        }
        public override ECmd AcceptedCommands
        {
            get
            {
                // Adds DataTableChanged to the base set of accepted commands, so Command can act
                // on table refreshes.
                return base.AcceptedCommands | ECmd.DataTableChanged;
            }
        }
        public ReadOnlyCollection<TObject> SelectedObjects
        {
            get { return mSelected.AsReadOnly(); }
        }
        public ReadOnlyCollection<TObject> AllObjects
        {
            get { return mAllObjects; }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the two timers, so disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list fills the control. The filter box and the link panel dock to the bottom, and
        /// neither timer sets an Interval, so both use the WinForms default.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lstObjects = new WListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.pnlSelection = new System.Windows.Forms.Panel();
            this.lnkSelectAll = new System.Windows.Forms.LinkLabel();
            this.lnkUnselectAll = new System.Windows.Forms.LinkLabel();
            this.txtFilter = new WWaterText();
            this.tmrFilter = new System.Windows.Forms.Timer(this.components);
            this.tmrScrollTo = new System.Windows.Forms.Timer(this.components);
            this.pnlSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstObjects
            // 
            this.lstObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName});
            this.lstObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstObjects.FullRowSelect = true;
            this.lstObjects.Location = new System.Drawing.Point(0, 0);
            this.lstObjects.Name = "lstObjects";
            this.lstObjects.Size = new System.Drawing.Size(192, 233);
            this.lstObjects.SortAsc = false;
            this.lstObjects.SortColumn = 0;
            this.lstObjects.TabIndex = 0;
            this.lstObjects.UseCompatibleStateImageBehavior = false;
            this.lstObjects.View = System.Windows.Forms.View.Details;
            this.lstObjects.ItemActivate += new System.EventHandler(this.lstTransport_ItemActivate);
            this.lstObjects.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lstTransport_ItemChecked);
            this.lstObjects.SelectedIndexChanged += new System.EventHandler(this.lstTransport_SelectedIndexChanged);
            // 
            // colName
            // 
            this.colName.Text = "Назва";
            this.colName.Width = 143;
            // 
            // pnlSelection
            // 
            this.pnlSelection.Controls.Add(this.lnkSelectAll);
            this.pnlSelection.Controls.Add(this.lnkUnselectAll);
            this.pnlSelection.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSelection.Location = new System.Drawing.Point(0, 253);
            this.pnlSelection.Name = "pnlSelection";
            this.pnlSelection.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.pnlSelection.Size = new System.Drawing.Size(192, 25);
            this.pnlSelection.TabIndex = 1;
            // 
            // lnkSelectAll
            // 
            this.lnkSelectAll.AutoSize = true;
            this.lnkSelectAll.Dock = System.Windows.Forms.DockStyle.Right;
            this.lnkSelectAll.Location = new System.Drawing.Point(28, 4);
            this.lnkSelectAll.Name = "lnkSelectAll";
            this.lnkSelectAll.Size = new System.Drawing.Size(72, 13);
            this.lnkSelectAll.TabIndex = 1;
            this.lnkSelectAll.TabStop = true;
            this.lnkSelectAll.Text = "Обрати все";
            this.lnkSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSelectAll_LinkClicked);
            // 
            // lnkUnselectAll
            // 
            this.lnkUnselectAll.AutoSize = true;
            this.lnkUnselectAll.Dock = System.Windows.Forms.DockStyle.Right;
            this.lnkUnselectAll.Location = new System.Drawing.Point(100, 4);
            this.lnkUnselectAll.Name = "lnkUnselectAll";
            this.lnkUnselectAll.Size = new System.Drawing.Size(92, 13);
            this.lnkUnselectAll.TabIndex = 0;
            this.lnkUnselectAll.TabStop = true;
            this.lnkUnselectAll.Text = "Скасувати вибір";
            this.lnkUnselectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUnselect_LinkClicked);
            // 
            // txtFilter
            // 
            this.txtFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtFilter.ForeColor = System.Drawing.Color.DarkGray;
            this.txtFilter.Location = new System.Drawing.Point(0, 233);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(192, 20);
            this.txtFilter.TabIndex = 3;
            this.txtFilter.Text = "Фільтр....";
            this.txtFilter.WaterText = "Фільтр....";
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            // 
            // tmrFilter
            // 
            this.tmrFilter.Tick += new System.EventHandler(this.tmrFilter_Tick);
            // 
            // tmrScrollTo
            // 
            this.tmrScrollTo.Tick += new System.EventHandler(this.tmrScrollTo_Tick);
            // 
            // WObjectSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstObjects);
            this.Controls.Add(this.txtFilter);
            this.Controls.Add(this.pnlSelection);
            this.Name = "WObjectSelection";
            this.Size = new System.Drawing.Size(192, 278);
            this.pnlSelection.ResumeLayout(false);
            this.pnlSelection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Fixes the element type to GGTransport.
    /// </summary>
    class WTransportSelection : WObjectSelection<GGTransport>
    {
        public WTransportSelection()
        {

        }
    }
}
