/*
 * A two-pane data editor: a group list on the left filters a virtual entity list on the right,
 * with a company combo, a text filter, an optional date period and an info bar about the single
 * selected entity. Row types are given by name and reached through reflection: a public static
 * GetAll supplies rows, CanInsertDefault decides whether adding is allowed, and dotted property
 * paths in the bind cells pick cell values. BindAll loads per-type settings and then rebuilds
 * columns and rows, with BindEntity filling mEntityData for the virtual item callback. Add, edit
 * and custom actions become events for the host, while deletes and inline renames call the rows
 * directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Controls.List;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Properties;
using GGExplorer.Client.Tools;
using gartenix.Core;

namespace GGExplorer.Client.Controls.Editor
{
    internal partial class WDataEditor : GGUserControl, ISupportInitialize, ICmdClient
    {
        /// <summary>
        /// Resource name prefixes: the prefix plus "add", "edit" or "delete" names a toolbar image,
        /// and the prefix plus "16" or "32" names a default list image.
        /// </summary>
        private string mGroupImagesPrefix;
        private string mEntityImagesPrefix;
        private string mEntityName;
        private string mGroupName;
        private string mGroupTypeName;
        private Type mGroupType;
        private string mEntityTypeName;
        private Type mEntityType;
        /// <summary>
        /// Set by BindData; when not null it replaces the entity type's GetAll as the source of
        /// entity rows. The group list always reads GetAll.
        /// </summary>
        private IList mBoundData;
        /// <summary>
        /// Stays null until BindAll runs; Bound reports it, and the column and row binders return
        /// early while it is null.
        /// </summary>
        private DataEditorSettings mSettings;
        /// <summary>
        /// True between BeginInit and EndInit; the bind methods return at once while it is set.
        /// </summary>
        private bool mInit;
        /// <summary>
        /// Set by GetSelectedGroups when the "no group" item is selected; entity filtering then
        /// keeps only rows without a group.
        /// </summary>
        private bool mNoGroupSelected;
        /// <summary>
        /// Both table IDs are compared with the table of each DataTableChanged command to decide
        /// what to rebind.
        /// </summary>
        private GGExplorer.DataLib.ETableID mEntityTableID;
        private GGExplorer.DataLib.ETableID mGroupTableID;
        private int mInitialContextMenuCount;
        private int mInitialToolItemsCount;
        private int mInitialGroupContextMenuCount;

        /// <summary>
        /// When true, EndInit does not bind, and the host must call BindAll or BindData itself.
        /// </summary>
        private bool mLateInit;
        private bool mShowSelectButton;
        private bool mShowCompany;
        /// <summary>
        /// Set while BindAll runs. It stops re-entry, and it makes cmbCompany_SelectedIndexChanged
        /// ignore the selection changes that BindCompanies causes when it refills the combo.
        /// </summary>
        private bool mBindingNow;

        public bool EnableImportCSV
        {
            get { return this.mnuImportCSV.Enabled; }
            set
            {
                this.mnuImportCSV.Enabled = value;
            }
        }

        public bool LateInit
        {
            get { return mLateInit; }
            set { mLateInit = value; }
        }

        /// <summary>
        /// When the select button is off, it stays disabled and shows a row counter instead.
        /// </summary>
        public bool ShowSelectButton
        {
            get { return mShowSelectButton; }
            set
            {
                mShowSelectButton = value;
                if (value)
                {
                    btnSelect.Text = "Вибір";
                    btnSelect.Enabled = true;
                }
                else
                {
                    SetSelectedText();
                    btnSelect.Enabled = false;
                }
            }
        }

        private void SetSelectedText()
        {
            // Both counts come from the filtered rows in mEntityData and the list's selected
            // indices, not from the full data source.
            this.btnSelect.Text = string.Format("Усього: {0} Вибрано: {1}", this.mEntityData.Count, this.lstEntity.SelectedIndices.Count);
        }

        public bool EnableEntityLabelEdit
        {
            get { return lstEntity.LabelEdit; }
            set { lstEntity.LabelEdit = value; }
        }

        public ToolStrip BottomToolBar
        {
            get { return this.barBottom; }
        }

        public bool Bound
        {
            get { return mSettings != null; }
        }

        /// <summary>
        /// An empty name turns the date period filter off.
        /// </summary>
        private string mPeriodSelectionField = "";

        public event DataEditorRowOperationHandler GroupAdd;
        public event DataEditorRowOperationHandler GroupEdit;
        public event DataEditorRowOperationHandler EntityAdd;
        public event DataEditorRowOperationHandler EntityEdit;
        public event DataEditorRowOperationHandler EntityActivate;
        public event DataEditorActionHandler EntityAction;
        public event DataEditorActionHandler GroupAction;
        public event DataEditorSelectionHandler EntitySelected;
        public event DataEditorSelectionHandler GroupSelected;
        public event DataEditorBindItem EntityBindItem;
        public event DataEditorBindItem GroupBindItem;
        public event EventHandler SelectedClick;
        public event DataEditorRowFilterHandler FilterEntity;

        /// <summary>
        /// The named field is read through the row indexer, and any non-null value is cast to
        /// DateTime, so the field must hold dates. The setter also shows or hides the period
        /// controls.
        /// </summary>
        public string PeriodSelectionField
        {
            get
            {
                return mPeriodSelectionField;
            }
            set
            {
                mPeriodSelectionField = value;
                var enabled = !string.IsNullOrEmpty(mPeriodSelectionField);
                this.lblPeriod.Visible = enabled;
                this.dtpPeriodFrom.Visible = enabled;
                this.dtpPeriodTo.Visible = enabled;
            }
        }

        public bool AllowEditGroups { get; set; }
        public string EntityImageProperty { get; set; }
        public string GroupImageProperty { get; set; }
        public string EntityDeletePrompt { get; set; }
        public string GroupPropertyName { get; set; }
        public string GroupDeletePrompt { get; set; }
        public bool AllowAllGroups { get; set; }
        public bool AllowNoGroup { get; set; }
        public bool AllowAllCompany { get; set; }

        public bool AllowNoCompany { get; set; }

        public bool CanAddEntity { get; set; }

        public View GroupDefaultView { get; set; }

        public View EntityDefaultView { get; set; }

        public string NoGroupName { get; set; }
        public bool AllowGroupChange { get; set; }

        public GGCompany ShowOnlyCompany { get; set; }

        public WListView EntityList
        {
            get { return lstEntity; }
        }

        /// <summary>
        /// Null when nothing is selected or when the "all" or "no group" item is selected, since
        /// GetSelectedGroups returns an empty array in those cases.
        /// </summary>
        public IGGLogicBase SelectedGroup
        {
            get
            {
                var group = GetSelectedGroups();
                return group.Length == 0 ? null : group[0];
            }
        }

        public IGGLogicBase[] SelectedEntities
        {
            get { return GetSelectedListTags(lstEntity); }
        }

        public GGCompany SelectedCompany
        {
            get { return GetSelectedCompany(); }
            // The setter selects the matching combo entry through the ComboItem helper.
            set { ComboItem<GGCompany>.SetSelected(cmbCompany.ComboBox, value); }
        }

        public bool ShowCompany
        {
            get { return mShowCompany; }
            set
            {
                lblCompany.Visible = value;
                cmbCompany.Visible = value;
                mShowCompany = value;
            }
        }

        /// <summary>
        /// Each non-empty assignment adds the prefix's images again. Those images have no key, so
        /// CleanImageList keeps them, and index 0 stays the default entity image.
        /// </summary>
        public string EntityImagesPrefix
        {
            get { return mEntityImagesPrefix; }
            set
            {
                mEntityImagesPrefix = value;
                if (!string.IsNullOrEmpty(mEntityImagesPrefix))
                {
                    SetImage(btnAddEntity, "add", mEntityImagesPrefix);
                    SetImage(btnEditEntity, "edit", mEntityImagesPrefix);
                    SetImage(btnDeleteEntity, "delete", mEntityImagesPrefix);

                    Image img = Resources.ResourceManager.GetObject(mEntityImagesPrefix + "16") as Image;
                    if (img != null)
                        imgEntitySmall.Images.Add(img);
                    img = Resources.ResourceManager.GetObject(mEntityImagesPrefix + "32") as Image;
                    if (img != null)
                        imgEntityLarge.Images.Add(img);
                }
            }
        }

        public string GroupImagesPrefix
        {
            get { return mGroupImagesPrefix; }
            set
            {
                mGroupImagesPrefix = value;
                if (!string.IsNullOrEmpty(mGroupImagesPrefix))
                {
                    // When groups cannot be edited, the group buttons lose their images instead of
                    // being hidden by SetImage.
                    if (AllowEditGroups)
                    {
                        SetImage(btnAddGroup, "add", mGroupImagesPrefix);
                        SetImage(btnEditGroup, "edit", mGroupImagesPrefix);
                        SetImage(btnDeleteGroup, "delete", mGroupImagesPrefix);
                    }
                    else
                    {
                        btnAddGroup.Image = null;
                        btnEditGroup.Image = null;
                        btnDeleteGroup.Image = null;
                    }

                    Image img = Resources.ResourceManager.GetObject(mGroupImagesPrefix + "16") as Image;
                    if (img != null)
                        imgGroupSmall.Images.Add(img);
                    img = Resources.ResourceManager.GetObject(mGroupImagesPrefix + "32") as Image;
                    if (img != null)
                        imgGroupLarge.Images.Add(img);
                }
            }
        }

        /// <summary>
        /// Looks up the image named by the prefix followed by the name, for example "itemadd" for
        /// prefix "item" and name "add", and hides the button when there is no such resource.
        /// </summary>
        private void SetImage(ToolStripButton pBtn, string pName, string pPrefix)
        {
            pBtn.Image = Resources.ResourceManager.GetObject(pPrefix + pName) as Image;
            if (pBtn.Image == null)
                pBtn.Visible = false;
        }

        public string EntityName
        {
            get { return mEntityName; }
            set
            {
                btnAddEntity.Text = mnuAddEntity.Text = "Додати " + value;
                btnEditEntity.Text = mnuEditEntity.Text = "Редагувати " + value;
                btnDeleteEntity.Text = mnuDeleteEntity.Text = "Вилучити " + value;
                mEntityName = value;
            }
        }

        public string GroupName
        {
            get { return mGroupName; }
            set
            {
                btnAddGroup.Text = mnuAddGroup.Text = "Додати " + value;
                btnEditGroup.Text = mnuEditGroup.Text = "Редагувати " + value;
                btnDeleteGroup.Text = mnuDeleteGroup.Text = "Вилучити " + value;
                mGroupName = value;
            }
        }

        /// <summary>
        /// Type.GetType resolves the name, so it must be assembly-qualified unless the type is in
        /// the calling assembly or mscorlib. Each assignment calls BindAll, which does nothing
        /// while initializing.
        /// </summary>
        public string EntityTypeName
        {
            get { return mEntityTypeName; }
            set
            {
                mEntityTypeName = value;
                if (string.IsNullOrEmpty(mEntityTypeName))
                    mEntityType = null;
                else
                {
                    mEntityType = Type.GetType(mEntityTypeName);
                    mEntityTableID = GetTableID(mEntityType);
                }
                BindAll();
            }
        }

        /// <summary>
        /// A null group type hides the group list, its splitter, its buttons and the spacer, which
        /// turns the control into a single list. Unlike the entity setter, this one does not
        /// rebind.
        /// </summary>
        public string GroupTypeName
        {
            get { return mGroupTypeName; }
            set
            {
                mGroupTypeName = value;
                if (string.IsNullOrEmpty(mGroupTypeName))
                    mGroupType = null;
                else
                    mGroupType = Type.GetType(mGroupTypeName);
                btnAddGroup.Visible = mGroupType != null;
                btnDeleteGroup.Visible = mGroupType != null;
                btnEditGroup.Visible = mGroupType != null;
                btnGroupView.Visible = mGroupType != null;
                lstGroup.Visible = mGroupType != null;
                spltLists.Visible = mGroupType != null;
                lblTopToolSpacer.Visible = mGroupType != null;
                sepTopTool.Visible = mGroupType != null;
                mGroupTableID = GetTableID(mGroupType);
            }
        }

        /// <summary>
        /// Content serialization makes the designer write out the items of these collections
        /// instead of assigning the collection itself.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CEventList<DataEditorAction> Actions
        {
            get { return mActions; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CEventList<DataEditorAction> GroupActions
        {
            get { return mGroupActions; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<DataEditorBindCell> GroupBind
        {
            get { return mGroupBind; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<DataEditorBindCell> EntityBind
        {
            get { return mEntityBind; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<DataEditorBindCell> InfoBarBind
        {
            get { return mInfoBarBind; }
        }

        /// <summary>
        /// CEventList raises OnAdd, OnChange and OnRemove. The constructor connects these to the
        /// rebinding handlers, so editing a bind list or action list rebuilds columns or menus at
        /// once.
        /// </summary>
        private CEventList<DataEditorBindCell> mGroupBind = new CEventList<DataEditorBindCell>();
        private CEventList<DataEditorBindCell> mEntityBind = new CEventList<DataEditorBindCell>();
        private CEventList<DataEditorBindCell> mInfoBarBind = new CEventList<DataEditorBindCell>();
        private CEventList<DataEditorAction> mActions = new CEventList<DataEditorAction>();
        private CEventList<DataEditorAction> mGroupActions = new CEventList<DataEditorAction>();
        private DataEditorFormatProvider mFormatProvider = new DataEditorFormatProvider();
        private CDictionary<string, ToolStripItem> mInfoBarItems = new CDictionary<string, ToolStripItem>();
        /// <summary>
        /// The filtered rows in display order; the virtual list's item index is an index into this
        /// list.
        /// </summary>
        private List<IGGLogicBase> mEntityData = new List<IGGLogicBase>();
        /// <summary>
        /// Runs parallel to mEntityData. A null array or a null entry means the item is built again
        /// on its next request.
        /// </summary>
        private ListViewItem[] mEntityCache;

        /// <summary>
        /// The constructor sets the defaults here after InitializeComponent. Values that the
        /// designer code assigns later, during ISupportInitialize, replace them before EndInit
        /// binds.
        /// </summary>
        public WDataEditor()
        {
            InitializeComponent();

            // Mono sorts on a change of sorter, and refuses to sort a virtual list.
            lstEntity.VirtualMode = false;
            lstEntity.ListViewItemSorter = null;
            lstEntity.VirtualMode = true;
            // The designer-built item counts are recorded here so that BindActionsList can strip
            // only the action items it added later. The group count is taken from mnuGroup.
            mInitialContextMenuCount = mnuEntity.Items.Count;
            mInitialToolItemsCount = barTop.Items.Count;
            mInitialGroupContextMenuCount = mnuGroup.Items.Count;
            // Assigning the empty field name hides the period controls until a host sets a field.
            PeriodSelectionField = "";
            AllowEditGroups = true;

            mGroupBind.OnAdd += new CEventList<DataEditorBindCell>.ListEvent(mGroupBind_OnChange);
            mGroupBind.OnChange += new CEventList<DataEditorBindCell>.ListChangeEvent(mGroupBind_OnChange);
            mGroupBind.OnRemove += new CEventList<DataEditorBindCell>.ListEvent(mGroupBind_OnChange);

            mEntityBind.OnAdd += new CEventList<DataEditorBindCell>.ListEvent(mEntityBind_OnChange);
            mEntityBind.OnChange += new CEventList<DataEditorBindCell>.ListChangeEvent(mEntityBind_OnChange);
            mEntityBind.OnRemove += new CEventList<DataEditorBindCell>.ListEvent(mEntityBind_OnChange);

            mActions.OnAdd += new CEventList<DataEditorAction>.ListEvent(mActions_OnChange);
            mActions.OnChange += new CEventList<DataEditorAction>.ListChangeEvent(mActions_OnChange);
            mActions.OnRemove += new CEventList<DataEditorAction>.ListEvent(mActions_OnChange);

            mGroupActions.OnAdd += new CEventList<DataEditorAction>.ListEvent(mGroupActions_OnChange);
            mGroupActions.OnChange += new CEventList<DataEditorAction>.ListChangeEvent(mGroupActions_OnChange);
            mGroupActions.OnRemove += new CEventList<DataEditorAction>.ListEvent(mGroupActions_OnChange);

            GroupDeletePrompt = "Ви дійсно бажаєте видалити групу(и)?";
            EntityDeletePrompt = "Ви дійсно бажаєте видалити елемент(и)?";
            GroupPropertyName = "Group";
            GroupDefaultView = View.Tile;
            EntityDefaultView = View.Details;
            DoubleBuffered = true;
            AllowAllGroups = true;
            AllowNoGroup = true;
            AllowGroupChange = true;
            CanAddEntity = true;
            NoGroupName = "Без групи";
            // The default period runs from midnight one month ago to the last millisecond of
            // today: AddDays(1) then AddMilliseconds(-1) gives today at 23:59:59.999.
            this.dtpPeriodFrom.DateTimePicker.Value = DateTime.Now.Date.AddMonths(-1);
            this.dtpPeriodTo.DateTimePicker.Value = DateTime.Now.Date.AddDays(1).AddMilliseconds(-1);
        }

        private void mActions_OnChange(CEventList<DataEditorAction> pSender, DataEditorAction pObject)
        {
            BindActions();
        }

        private void mActions_OnChange(CEventList<DataEditorAction> pSender, DataEditorAction pObject, int pIndex)
        {
            BindActions();
        }

        private void mGroupActions_OnChange(CEventList<DataEditorAction> pSender, DataEditorAction pObject)
        {
            BindActions();
        }

        private void mGroupActions_OnChange(CEventList<DataEditorAction> pSender, DataEditorAction pObject, int pIndex)
        {
            BindActions();
        }

        /// <summary>
        /// Entity actions go to both the toolbar and the entity context menu. Group actions go only
        /// to the group context menu, because the second call passes false for the toolbar.
        /// </summary>
        private void BindActions()
        {
            if (!FMain.IsDesignerMode)
            {
                BindActionsList(mActions, mInitialToolItemsCount, mInitialContextMenuCount, mnuEntity, barTop, new EventHandler(btnAction_Click), true);
                BindActionsList(mGroupActions, mInitialToolItemsCount, mInitialGroupContextMenuCount, mnuGroup, barTop, new EventHandler(btnGroupAction_Click), false);
            }
        }

        /// <summary>
        /// Items past the designer counts are removed first, so repeated calls do not stack copies.
        /// RemoveAt(i--) keeps the index in place, so every trailing item is removed until the
        /// count falls back to the initial one.
        /// </summary>
        private void BindActionsList(CEventList<DataEditorAction> pActions, int pInitialToolItemsCount, int pInitialContextMenuCount, ContextMenuStrip pMnuEntity, ToolStrip pBarTop, EventHandler pClick, bool pUseToolbar)
        {
            if (pUseToolbar)
                for (int i = pInitialToolItemsCount; i < pBarTop.Items.Count; i++)
                    pBarTop.Items.RemoveAt(i--);
            for (int i = pInitialContextMenuCount; i < pMnuEntity.Items.Count; i++)
                pMnuEntity.Items.RemoveAt(i--);

            // The leading separator is added only when there is at least one action, so an empty
            // action list leaves the menus as the designer built them.
            if (pActions.Count > 0)
            {
                pMnuEntity.Items.Add(new ToolStripSeparator());
                if (pUseToolbar)
                    pBarTop.Items.Add(new ToolStripSeparator());
            }

            foreach (DataEditorAction action in pActions)
            {
                // An action whose text is "___" becomes a separator instead of a command.
                if (action.Text == "___")
                {
                    pMnuEntity.Items.Add(new ToolStripSeparator());
                    if (pUseToolbar)
                        pBarTop.Items.Add(new ToolStripSeparator());
                }
                else
                {
                    if (pUseToolbar)
                    {
                        ToolStripButton btn = new ToolStripButton();
                        btn.Text = action.Text;
                        btn.Image = action.Image;
                        btn.Tag = action;
                        // The button display style comes from the current user's GUI settings and
                        // not from the action.
                        btn.DisplayStyle = GGUser.Current.GuiSettings.ToolStripButtonsStyle;
                        btn.Click += pClick;
                        pBarTop.Items.Add(btn);
                    }
                    ToolStripMenuItem mnu = new ToolStripMenuItem();
                    mnu.Text = action.Text;
                    mnu.Tag = action;
                    mnu.Click += pClick;
                    pMnuEntity.Items.Add(mnu);
                }
            }

        }

        /// <summary>
        /// The action is raised only while at least one entity is selected; the handler reads
        /// SelectedEntities itself.
        /// </summary>
        private void btnAction_Click(object sender, EventArgs e)
        {
            if (EntityAction != null && SelectedEntities.Length > 0)
                EntityAction(this, (DataEditorAction)((ToolStripItem)sender).Tag);
        }

        private void btnGroupAction_Click(object sender, EventArgs e)
        {
            if (GroupAction != null && SelectedGroup != null)
                GroupAction(this, (DataEditorAction)((ToolStripItem)sender).Tag);
        }

        /// <summary>
        /// Column display order is written into the settings before the handle goes. Changed
        /// settings are then handed to the user object for saving, except in the designer.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (mSettings != null)
            {
                if (mGroupType != null)
                    SaveListColumns(lstGroup, mSettings.GroupColumns);
                if (mEntityType != null)
                    SaveListColumns(lstEntity, mSettings.EntityColumns);
                if (!FMain.IsDesignerMode && mSettings != null && mSettings.IsChanged)
                {
                    GGUser.Current.ScheduleUpdate();
                    mSettings.IsChanged = false;
                }
            }

            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Copies each column's current DisplayIndex into its settings object, which
        /// BindListColumns stored in the header's Tag.
        /// </summary>
        private void SaveListColumns(WListView pList, CDictionary<string, DataEditorColumnSettings> pGroups)
        {
            foreach (ColumnHeader h in pList.Columns)
            {
                ((DataEditorColumnSettings)h.Tag).DisplayIndex = h.DisplayIndex;
            }
        }

        /// <summary>
        /// Drops the first two characters of the type name and prefixes "T": a type named GGCompany
        /// gives "TCompany", which is ETableID.TCompany. Enum.Parse throws ArgumentException when
        /// no member has that name.
        /// </summary>
        private GGExplorer.DataLib.ETableID GetTableID(Type pType)
        {
            if (pType == null)
                return GGExplorer.DataLib.ETableID.None;
            return (GGExplorer.DataLib.ETableID)Enum.Parse(typeof(GGExplorer.DataLib.ETableID), "T" + pType.Name.Substring(2));
        }

        public override string ToString()
        {
            return Name;
        }

        #region ISupportInitialize Members

        /// <summary>
        /// While initialization is open, property setters that would bind are held back until
        /// EndInit.
        /// </summary>
        public void BeginInit()
        {
            mInit = true;
        }

        public void EndInit()
        {
            mInit = false;
            if (!mLateInit)
                BindAll();
        }

        #endregion

        /// <summary>
        /// Returns without binding during initialization, during an earlier BindAll that has not
        /// finished, or when no entity type name is set.
        /// </summary>
        public void BindAll()
        {
            // mBindingNow is set after the early return for an empty entity type name and is
            // cleared at the end of the method.
            if (mInit) return;
            if (mBindingNow) return;
            if (string.IsNullOrEmpty(mEntityTypeName))
                return;
            mBindingNow = true;

            BindActions();

            // Settings are keyed by entity type name, so every editor for the same type shares one
            // settings object.
            if (GGUser.Current != null)
                mSettings = GGUser.Current.GuiSettings.GetDataEditorSettings(mEntityTypeName);
            if (mSettings == null)
            {
                mSettings = new DataEditorSettings();
                if (GGUser.Current != null)
                    GGUser.Current.GuiSettings.SetDataEditorSettings(mEntityTypeName, mSettings);
                // A new settings object is marked changed, so OnHandleDestroyed schedules it to be
                // saved.
                mSettings.IsChanged = true;
                mSettings.GroupListView = GroupDefaultView;
                mSettings.EntityListView = EntityDefaultView;
            }

            BindList(lstGroup, mSettings.GroupListView, btnGroupView);
            BindList(lstEntity, mSettings.EntityListView, btnEntityView);
            lstGroup.Width = mSettings.GroupListWidth;
            barInfo.Visible = mSettings.InfoBarVisible;
            btnRestoreInfo.Visible = !mSettings.InfoBarVisible;

            // Companies are bound before the lists so that the company filter is in place when
            // rows load.
            BindCompanies();

            // BindGroupColumns reaches BindEntityColumns and BindEntity through BindGroups when
            // there is a group type. The extra call here covers editors without groups, where
            // BindGroups returns early.
            BindGroupColumns();
            BindEntityColumns();

            mBindingNow = false;
        }

        public bool InfoBarVisible
        {
            get { return barInfo.Visible; }
            set { btnHideInfo.PerformClick(); }
        }

        /// <summary>
        /// A Tile request is applied as Details, so the list and its checked menu entry show
        /// Details while the stored setting may still be Tile. Menu indices follow the designer
        /// order: 0 table, 1 list, 2 icons, 3 tile.
        /// </summary>
        private void BindList(WListView pList ,View pView, ToolStripDropDownButton pDropDown)
        {
            pView = pView == View.Tile ? View.Details : pView;
            pList.View = pView;
            foreach (ToolStripMenuItem item in pDropDown.DropDownItems)
                item.Checked = false;
            switch (pView)
            {
                case View.Details:
                    ((ToolStripMenuItem)pDropDown.DropDownItems[0]).Checked = true;
                    break;
                case View.LargeIcon:
                    ((ToolStripMenuItem)pDropDown.DropDownItems[2]).Checked = true;
                    break;
                case View.List:
                    ((ToolStripMenuItem)pDropDown.DropDownItems[1]).Checked = true;
                    break;
                case View.Tile:
                    ((ToolStripMenuItem)pDropDown.DropDownItems[3]).Checked = true;
                    foreach (ListViewItem it in pList.Items)
                        if (it.SubItems.Count > 1)
                            it.SubItems[1].ForeColor = SystemColors.GrayText;
                    break;
            }
        }

        /// <summary>
        /// Keeps the current choice when the combo is already filled, and otherwise starts from
        /// GGCompany.Selected. The "none" and "all" entries are added only when the matching Allow
        /// flag is set, and the text "Все" is compared elsewhere to detect the "all" entry.
        /// </summary>
        private void BindCompanies()
        {
            if (mInit) return;
            if (!ShowCompany) return;
            GGCompany pSelected = cmbCompany.ComboBox.Items.Count > 0 ? ComboItem<GGCompany>.GetSelected(cmbCompany.ComboBox) : GGCompany.Selected;
            ComboItem<GGCompany>.FillCombo(cmbCompany.ComboBox, GGCompany.GetAll(), "Name", AllowNoCompany ? "Відсутнє" : null, AllowAllCompany ? "Все" : null, pSelected);
        }

        /// <summary>
        /// Rebuilds the headers and both column menus from the bind cells and their saved settings.
        /// In Tile view only the first three cells are used.
        /// </summary>
        private void BindListColumns(WListView pList, ToolStripMenuItem pToolColumns, ContextMenuStrip pHeaderMenu, List<DataEditorBindCell> pBind, CDictionary<string, DataEditorColumnSettings> pColSettings, EventHandler pColCheckClick)
        {
            if (mInit) return;
            // A virtual list holds no items of its own, and Mono refuses to clear them.
            if (!pList.VirtualMode)
                pList.Items.Clear();
            pList.Columns.Clear();
            pToolColumns.DropDownItems.Clear();
            pHeaderMenu.Items.Clear();

            for (var i = 0; i < pBind.Count; i++)
            {
                // For a list in Tile view, i > 2 stops the loop after cells 0, 1 and 2.
                if (i > 2 && pList.View == View.Tile)
                    break;
                DataEditorBindCell b = pBind[i];
                if (b.PropertyName != null)
                {
                    DataEditorColumnSettings setting = GetColumnSettings(pList, pColSettings, b);
                    if (setting.Visible)
                    {
                        
                        ColumnHeader h = new ColumnHeader();
                        h.Name = setting.PropertyName;
                        h.Text = b.ColumnHeader;
                        h.Width = setting.Width;
                        h.Tag = setting;
                        pList.Columns.Add(h);
                    }
                    // Cell 0 gets no menu entry, so the first column cannot be hidden from the
                    // menus. Two separate items are made because a ToolStripItem can belong to
                    // only one menu.
                    if (i > 0)
                    {
                        ToolStripMenuItem m = new ToolStripMenuItem(b.ColumnHeader);
                        m.Checked = setting.Visible;
                        m.Tag = setting;
                        m.CheckStateChanged += pColCheckClick;
                        m.CheckOnClick = true;
                        pHeaderMenu.Items.Add(m);

                        m = new ToolStripMenuItem(b.ColumnHeader);
                        m.Checked = setting.Visible;
                        m.Tag = setting;
                        m.CheckStateChanged += pColCheckClick;
                        m.CheckOnClick = true;
                        pToolColumns.DropDownItems.Add(m);
                    }
                }
            }

            // A saved display index is applied only when it fits the current column count; with
            // three visible columns a saved index of 4 keeps the default position.
            foreach (ColumnHeader h in pList.Columns)
            {
                DataEditorColumnSettings s = (DataEditorColumnSettings)h.Tag;
                if (s.DisplayIndex < pList.Columns.Count)
                    h.DisplayIndex = s.DisplayIndex;
            }
        }

        /// <summary>
        /// Creates default settings the first time a property is seen, with DisplayIndex set to the
        /// current column count, and stores them so later calls return the same object.
        /// </summary>
        private DataEditorColumnSettings GetColumnSettings(ListView pList, CDictionary<string, DataEditorColumnSettings> pColumns, DataEditorBindCell pBind)
        {
            DataEditorColumnSettings sett = pColumns[pBind.PropertyName];
            if (sett != null)
                return sett;
            sett = new DataEditorColumnSettings();
            sett.DisplayIndex = pList.Columns.Count;
            sett.PropertyName = pBind.PropertyName;
            sett.Sort = pBind.DefaultSort;
            sett.Visible = pBind.DefaultVisible;
            sett.Width = pBind.DefaultWidth;
            pColumns[pBind.PropertyName] = sett;
            return sett;
        }

        /// <summary>
        /// Loads rows, filters them and appends items after any already in the list, such as the
        /// "all" and "no group" items that BindGroups adds, then sorts. TimeTester wraps the work
        /// with a limit and a name.
        /// </summary>
        private void BindListData(WListView pList, Type pType, List<DataEditorBindCell> pBind, bool pIsGroupList, bool pUseRowIcon, int pImageIndex, CDictionary<string, DataEditorColumnSettings> pColSettings, string pImagePropertyName)
        {
            using (new TimeTester(100, "BindListData"))
            {
                pList.BeginUpdate();
                pList.ShowGroups = true;
                MethodInfo mi = pType.GetMethod("GetAll", BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);
                // The group list always reads GetAll; bound data is used only for entity rows.
                IEnumerable list = (pIsGroupList || mBoundData == null) ? mi.Invoke(null, null) as IEnumerable : mBoundData;
                GGCompany selectedCompany = ShowCompany ? ComboItem<GGCompany>.GetSelected(cmbCompany.ComboBox) : null;
                IGGLogicBase[] selectedGroups = GetSelectedGroups();

                using (new TimeTester(10, "CleanImageList"))
                {
                    if (pIsGroupList)
                    { CleanImageList(imgGroupLarge); CleanImageList(imgGroupSmall); }
                    else
                    { CleanImageList(imgEntityLarge); CleanImageList(imgEntitySmall); }
                }

                CancelEventArgs cancelArgs = new CancelEventArgs(false);

                foreach (IGGLogicBase row in list)
                {
                    if (row.Deleted)
                        continue;
                    // While the "all" entry is shown, company tests are skipped. For groups, a row
                    // without a company is kept for any chosen company.
                    if (cmbCompany.Text != "Все")
                        if (pIsGroupList)
                        {
                            if (selectedCompany != null && row.Company != selectedCompany && row.Company != null)
                                continue;
                        }
                        else
                        {
                            if (
                                (selectedCompany != null && row.Company != selectedCompany) ||
                                (ShowOnlyCompany != null && row.Company != null && row.Company != ShowOnlyCompany) ||
                                (ShowCompany && AllowNoCompany && selectedCompany == null && row.Company != null))
                                continue;
                            if (FilterEntity != null)
                            {
                                cancelArgs.Cancel = false;
                                FilterEntity(this, row, cancelArgs);
                                if (cancelArgs.Cancel)
                                    continue;
                            }
                        }

                    // The lower bound is the From day at midnight, and the upper bound is the full
                    // To value, both inclusive. Rows with no value in the field always pass.
                    if (!string.IsNullOrEmpty(mPeriodSelectionField))
                    {
                        var periodSelectionFieldValue = row[mPeriodSelectionField];
                        if (periodSelectionFieldValue != null)
                        {
                            var rowDateTime = (DateTime)periodSelectionFieldValue;
                            if (rowDateTime < dtpPeriodFrom.DateTimePicker.Value.Date
                                || rowDateTime > dtpPeriodTo.DateTimePicker.Value)
                            {
                                continue;
                            }
                        }
                    }

                    IGGLogicBase group = null;
                    if (!pIsGroupList && mGroupType != null)
                    {
                        group = GetRowValue(pType, GroupPropertyName, row) as IGGLogicBase;
                        if (selectedGroups.Length > 0)
                        {
                            bool containsGroup = false;
                            foreach (IGGLogicBase ig in selectedGroups)
                            {
                                if (ig == group)
                                {
                                    containsGroup = true;
                                    break;
                                }
                            }
                            if (!containsGroup)
                                continue;
                        }
                        else if (mNoGroupSelected)
                        {
                            if (@group != null) continue;
                        }

                    }
                    ListViewItem itm = new ListViewItem();
                    DataEditorBindCell b = pBind[0];
                    itm.Text = GetRowValueString(b, row, pType);
                    itm.Font = mFormatProvider.Font;
                    itm.ForeColor = mFormatProvider.ForeColor;
                    itm.Tag = row;
                    itm.UseItemStyleForSubItems = false;
                    itm.SubItems[0].Tag = GetRowValue(pType, b.PropertyName, row);
                    if (pUseRowIcon)
                    {
                        itm.ImageIndex = GetListItemImageIndex(row, pImagePropertyName, pIsGroupList);
                        if (itm.ImageIndex < 0)
                            itm.ImageIndex = pImageIndex;
                    }
                    else
                        itm.ImageIndex = pImageIndex;
                    if (pIsGroupList)
                    {
                        // Rows without a company go to the first designer group and others to the
                        // second, matching their order in lstGroup.Groups.
                        itm.Group = lstGroup.Groups[row.Company == null ? 0 : 1];
                    }
                    else
                        itm.Group = GetListGroupForEntity(row, group);
                    for (int j = 1; j < pBind.Count; j++)
                    {
                        if (j >= 2 && pList.View == View.Tile)
                            break;
                        b = pBind[j];
                        if (GetColumnSettings(pList, pColSettings, b).Visible)
                        {
                            ListViewItem.ListViewSubItem si = new ListViewItem.ListViewSubItem();
                            si.Tag = GetRowValue(pType, b.PropertyName, row);
                            si.Text = GetRowValueString(b, row, pType);
                            si.Font = mFormatProvider.Font;
                            si.ForeColor = pList.View == View.Tile ? SystemColors.GrayText : mFormatProvider.ForeColor;
                            itm.SubItems.Add(si);
                        }
                    }

                    // The text filter applies only to entity items; group items are always added.
                    if (pIsGroupList || WListView.DoesItemPassFilter(itm, pnlFilter.Text))
                    {
                        if (pIsGroupList && GroupBindItem != null)
                            GroupBindItem(this, row, itm);
                        if (!pIsGroupList && EntityBindItem != null)
                            EntityBindItem(this, row, itm);
                        pList.Items.Add(itm);
                    }
                }

                pList.Sort();
                pList.EndUpdate();
            }
        }

        /// <summary>
        /// Removes images that have a key, which are the per-row icons that GetListItemImageIndex
        /// adds under a row ID, and keeps the unkeyed default images. RemoveAt(i--) re-checks the
        /// index that the next image moves into.
        /// </summary>
        private void CleanImageList(ImageList pList)
        {
            for (int i = 0; i < pList.Images.Count; i++)
                if (!string.IsNullOrEmpty(pList.Images.Keys[i]))
                    pList.Images.RemoveAt(i--);
        }

        /// <summary>
        /// Reuses an image already stored under the row's ID. Otherwise it reads the row's GGIcon
        /// and adds it to both the large and the small list under the same key, so the index is the
        /// same in every view. Returns -1 when the row has no icon, and callers then fall back to a
        /// default index.
        /// </summary>
        private int GetListItemImageIndex(IGGLogicBase pRow, string pImagePropertyName, bool pIsGroup)
        {
            int id = (pIsGroup ? imgGroupLarge : imgEntityLarge).Images.IndexOfKey(pRow.ID.ToString());
            if (id >= 0)
                return id;
            GGIcon icon = GetRowValue(pRow.GetType(), pImagePropertyName, pRow) as GGIcon;
            if (icon == null)
                return -1;
            if (pIsGroup)
            {
                imgGroupLarge.Images.Add(pRow.ID.ToString(), icon.Bitmap);
                imgGroupSmall.Images.Add(pRow.ID.ToString(), icon.Bitmap);
                return imgGroupLarge.Images.IndexOfKey(pRow.ID.ToString());
            }
            imgEntityLarge.Images.Add(pRow.ID.ToString(), icon.Bitmap);
            imgEntitySmall.Images.Add(pRow.ID.ToString(), icon.Bitmap);
            return imgEntityLarge.Images.IndexOfKey(pRow.ID.ToString());
        }

        /// <summary>
        /// Makes one list group per group ID, plus a group named "NoGroup" for rows without one.
        /// The header text comes from the group row's "Name" value or from NoGroupName.
        /// </summary>
        private ListViewGroup GetListGroupForEntity(IGGLogicBase pRow, IGGLogicBase pGroup)
        {
            if (mGroupType == null)
                return null;
            string name = pGroup == null ? "NoGroup" : pGroup.ID.ToString();
            ListViewGroup grp = lstEntity.Groups[name];
            if (grp == null)
            {
                grp = new ListViewGroup(pGroup == null ? NoGroupName : (string)pGroup["Name"]);
                grp.Name = name;
                lstEntity.Groups.Add(grp);
            }
            return grp;
        }

        private void mGroupBind_OnChange(CEventList<DataEditorBindCell> pSender, DataEditorBindCell pObject, int pIndex)
        {
            BindGroupColumns();
        }

        private void mGroupBind_OnChange(CEventList<DataEditorBindCell> pSender, DataEditorBindCell pObject)
        {
            BindGroupColumns();
        }

        /// <summary>
        /// Rebuilds the group headers and then all group rows, which in turn rebinds the entities.
        /// </summary>
        private void BindGroupColumns()
        {
            if (mSettings == null)
                return;
            BindListColumns(lstGroup, mnuGroupColumns, mnuGroupListHeader, mGroupBind, mSettings.GroupColumns, new EventHandler(GroupColumnItem_CheckStateChanged));
            BindGroups();
        }

        /// <summary>
        /// Stores the new visibility in the column settings and rebuilds, so the column appears or
        /// disappears at once.
        /// </summary>
        private void GroupColumnItem_CheckStateChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem m = (ToolStripMenuItem)sender;
            ((DataEditorColumnSettings)m.Tag).Visible = m.Checked;
            BindGroupColumns();
        }

        /// <summary>
        /// Starts with the pseudo items: "all" carries a null Tag and "no group" carries true,
        /// which is how GetSelectedListTags recognises them. Entity columns and rows are bound
        /// after the groups, because entity filtering depends on the group selection.
        /// </summary>
        private void BindGroups()
        {
            if (mInit) return;
            if (mGroupType == null) return;
            if (mGroupBind.Count == 0) return;
            if (mSettings == null)
                return;
            lstGroup.Items.Clear();
            if (AllowAllGroups)
            {
                var itm = new ListViewItem("Все");
                itm.Tag = null;
                itm.Group = lstGroup.Groups[0];
                itm.ImageIndex = 0;
                lstGroup.Items.Add(itm);
            }
            if (AllowNoGroup)
            {
                var itm = new ListViewItem(NoGroupName);
                itm.Tag = true;
                itm.Group = lstGroup.Groups[0];
                itm.ImageIndex = 0;
                lstGroup.Items.Add(itm);
            }
            BindListData(lstGroup, mGroupType, mGroupBind, true, !string.IsNullOrEmpty(GroupImageProperty), 0, mSettings.GroupColumns, GroupImageProperty);
            RefreshGroupButtons();
            BindEntityColumns();
            BindEntity();
        }

        /// <summary>
        /// Add depends on CanInsertDefault for the selected company. Edit and delete need a
        /// selection in which every group allows the operation.
        /// </summary>
        private void RefreshGroupButtons()
        {
            if (FMain.IsDesignerMode)
                return;
            IGGLogicBase[] sel = GetSelectedGroups();
            btnAddGroup.Enabled = mnuAddGroup.Enabled = CanInsertByDefault(mGroupType, null) && AllowEditGroups;
            btnDeleteGroup.Enabled = sel.Length > 0 && AllowEditGroups;
            btnEditGroup.Enabled = sel.Length > 0 && AllowEditGroups;
            foreach (IGGLogicBase grp in sel)
            {
                btnDeleteGroup.Enabled &= grp.CanDelete;
                btnEditGroup.Enabled &= grp.CanUpdate;
            }
            mnuDeleteGroup.Enabled = btnDeleteGroup.Enabled;
            mnuEditGroup.Enabled = btnEditGroup.Enabled;
        }

        /// <summary>
        /// The type must have a public static CanInsertDefault taking company, group and property
        /// name. true.Equals treats a null or non-boolean result as false.
        /// </summary>
        private bool CanInsertByDefault(Type pType, IGGLogicBase pGroup)
        {
            MethodInfo mi = pType.GetMethod("CanInsertDefault", BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);
            return true.Equals(mi.Invoke(null, new object[] { GetSelectedCompany(), pGroup, GroupPropertyName }));
        }

        /// <summary>
        /// A fixed ShowOnlyCompany overrides whatever the combo shows.
        /// </summary>
        private GGCompany GetSelectedCompany()
        {
            if (ShowOnlyCompany != null)
                return ShowOnlyCompany;

            return ComboItem<GGCompany>.GetSelected(cmbCompany.ComboBox);
        }

        private void mEntityBind_OnChange(CEventList<DataEditorBindCell> pSender, DataEditorBindCell pObject, int pIndex)
        {
            BindEntityColumns();
        }

        private void mEntityBind_OnChange(CEventList<DataEditorBindCell> pSender, DataEditorBindCell pObject)
        {
            BindEntityColumns();
        }

        /// <summary>
        /// Rebuilds entity headers and then entity rows, so that subitems match the new columns.
        /// </summary>
        private void BindEntityColumns()
        {
            if (mSettings == null)
                return;
            BindListColumns(lstEntity, mnuEntityColumns, mnuEntityListHeader, mEntityBind, mSettings.EntityColumns, new EventHandler(EntityColumnItem_CheckStateChanged));
            BindEntity();
        }

        /// <summary>
        /// The cache is dropped because the subitem layout changes when a column is shown or
        /// hidden.
        /// </summary>
        private void EntityColumnItem_CheckStateChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem m = (ToolStripMenuItem)sender;
            ((DataEditorColumnSettings)m.Tag).Visible = m.Checked;
            mEntityCache = null;
            BindEntity();
            BindEntityColumns();
        }

        /// <summary>
        /// Rebuilds mEntityData by filtering rows in turn: deleted rows, company, the host's
        /// FilterEntity event, date period, group selection and finally the text filter.
        /// </summary>
        private void BindEntity()
        {
            if (mInit) return;
            if (mEntityType == null) return;
            if (mEntityBind.Count == 0) return;
            if (mSettings == null)
                return;
            mEntityData.Clear();

            MethodInfo mi = mEntityType.GetMethod("GetAll", BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);
            IEnumerable list = mBoundData == null ? mi.Invoke(null, null) as IEnumerable : mBoundData;

            GGCompany selectedCompany = ShowCompany ? ComboItem<GGCompany>.GetSelected(cmbCompany.ComboBox) : null;
            IGGLogicBase[] selectedGroups = GetSelectedGroups();
            CancelEventArgs cancelArgs = new CancelEventArgs(false);
            foreach (IGGLogicBase row in list)
            {
                if (row.Deleted)
                    continue;
                // With the "all" entry chosen, both the company tests and the FilterEntity event
                // are skipped.
                if (cmbCompany.Text != "Все")
                {
                    // A row is dropped when its company differs from the chosen one. It is also
                    // dropped when it belongs to a company other than ShowOnlyCompany, though rows
                    // without a company stay. When a "none" entry is offered and chosen, so that
                    // the selection is null, every row that has a company is dropped.
                    if (
                        (selectedCompany != null && row.Company != selectedCompany) 
                        || (ShowOnlyCompany != null && row.Company != null && row.Company != ShowOnlyCompany)
                        || (ShowCompany && AllowNoCompany && selectedCompany == null && row.Company != null))
                        continue;
                    if (FilterEntity != null)
                    {
                        cancelArgs.Cancel = false;
                        FilterEntity(this, row, cancelArgs);
                        if (cancelArgs.Cancel)
                            continue;
                    }
                }

                if (!string.IsNullOrEmpty(mPeriodSelectionField))
                {
                    var periodSelectionFieldValue = row[mPeriodSelectionField];
                    if (periodSelectionFieldValue != null)
                    {
                        var rowDateTime = (DateTime)periodSelectionFieldValue;
                        if (rowDateTime < dtpPeriodFrom.DateTimePicker.Value.Date
                            || rowDateTime > dtpPeriodTo.DateTimePicker.Value)
                        {
                            continue;
                        }
                    }
                }

                IGGLogicBase group = null;
                if (mGroupType != null)
                {
                    group = GetRowValue(mEntityType, GroupPropertyName, row) as IGGLogicBase;
                    // Chosen groups keep rows whose group is one of them, compared by reference.
                    // The "no group" item keeps rows without a group, and "all" or an empty
                    // selection keeps every row.
                    if (selectedGroups.Length > 0)
                    {
                        bool containsGroup = false;
                        foreach (IGGLogicBase ig in selectedGroups)
                        {
                            if (ig == group)
                            {
                                containsGroup = true;
                                break;
                            }
                        }
                        if (!containsGroup)
                            continue;
                    }
                    else if (mNoGroupSelected)
                    {
                        if (group != null) continue;
                    }
                }
                // The text filter is a case-insensitive substring test over visible, filterable
                // columns. For example, the filter "ab" keeps a row that shows "Cabin" in such a
                // column.
                var filter = pnlFilter.Text.ToLower();
                var passFilter = filter.Length == 0;
                if (!passFilter)
                    for (int i = 0; i < EntityBind.Count; i++)
                    {
                        DataEditorBindCell b = mEntityBind[i];
                        if (b.Filterable && GetColumnSettings(lstEntity, mSettings.EntityColumns, b).Visible && GetRowValueString(b, row, mEntityType).ToLower().Contains(filter))
                        {
                            passFilter = true;
                            break;
                        }
                    }
                if (passFilter)
                    mEntityData.Add(row);
            }

            // The rows or their values may have changed even where their count has not.
            mEntityCache = null;
            lstEntity.VirtualListSize = mEntityData.Count;
            lstEntity.Invalidate();
            RefreshEntityButtons();
            RefreshInfoBar();
            SetSelectedText();
        }

        /// <summary>
        /// Reselects each item whose Tag is in the given list, then updates the counter text.
        /// </summary>
        private void RestoreListSelection(List<IGGLogicBase> pSel, WListView pList)
        {
            foreach (ListViewItem v in pList.Items)
            {
                IGGLogicBase l = (IGGLogicBase)v.Tag;
                if (pSel.Contains(l))
                    v.Selected = true;
            }
            SetSelectedText();
        }

        /// <summary>
        /// Add needs CanAddEntity and CanInsertDefault for the first selected group. The menu items
        /// also require the matching button to be visible, since SetImage hides buttons that have
        /// no image.
        /// </summary>
        private void RefreshEntityButtons()
        {
            if (FMain.IsDesignerMode)
                return;
            IGGLogicBase[] sel = SelectedEntities;
            IGGLogicBase[] sel2 = GetSelectedGroups();
            btnAddEntity.Enabled = CanAddEntity && CanInsertByDefault(mEntityType, sel2.Length > 0 ? sel2[0] : null);
            mnuAddEntity.Enabled = btnAddEntity.Enabled && btnAddEntity.Visible;
            btnDeleteEntity.Enabled = sel.Length > 0;
            btnEditEntity.Enabled = sel.Length > 0;
            foreach (IGGLogicBase ent in sel)
            {
                btnDeleteEntity.Enabled &= ent.CanDelete;
                btnEditEntity.Enabled &= ent.CanUpdate;
            }
            mnuDeleteEntity.Enabled = btnDeleteEntity.Enabled && btnDeleteEntity.Visible;
            mnuEditEntity.Enabled = btnEditEntity.Enabled && btnEditEntity.Visible;
        }

        /// <summary>
        /// Each view entry stores the choice in the settings and then rebuilds columns, which
        /// rebinds the rows; the other view handlers below follow the same pattern.
        /// </summary>
        private void mnuGroupTable_Click(object sender, EventArgs e)
        {
            mSettings.GroupListView = View.Details;
            BindList(lstGroup, View.Details, btnGroupView);
            BindGroupColumns();
        }

        private void mnuGroupList_Click(object sender, EventArgs e)
        {
            mSettings.GroupListView = View.List;
            BindList(lstGroup, View.List, btnGroupView);
            BindGroupColumns();
        }

        private void mnuGroupIcons_Click(object sender, EventArgs e)
        {
            mSettings.GroupListView = View.LargeIcon;
            BindList(lstGroup, View.LargeIcon, btnGroupView);
            BindGroupColumns();
        }

        private void mnuGroupTile_Click(object sender, EventArgs e)
        {
            mSettings.GroupListView = View.Tile;
            BindList(lstGroup, View.Tile, btnGroupView);
            BindGroupColumns();
        }

        private void mnuEntityDetails_Click(object sender, EventArgs e)
        {
            mSettings.EntityListView = View.Details;
            BindList(lstEntity, View.Details, btnEntityView);
            BindEntityColumns();
        }

        private void mnuEntityList_Click(object sender, EventArgs e)
        {
            mSettings.EntityListView = View.List;
            BindList(lstEntity, View.List, btnEntityView);
            BindEntityColumns();
        }

        private void mnuEntityIcons_Click(object sender, EventArgs e)
        {
            mSettings.EntityListView = View.LargeIcon;
            BindList(lstEntity, View.LargeIcon, btnEntityView);
            BindEntityColumns();
        }

        private void mnuEntityTile_Click(object sender, EventArgs e)
        {
            mSettings.EntityListView = View.Tile;
            BindList(lstEntity, View.Tile, btnEntityView);
            BindEntityColumns();
        }

        private void btnAddGroup_Click(object sender, EventArgs e)
        { AddGroup(); }

        private void btnEditGroup_Click(object sender, EventArgs e)
        { EditGroup(); }

        private void btnDeleteGroup_Click(object sender, EventArgs e)
        { DeleteGroup(); }

        /// <summary>
        /// A new group selection refilters the entities before GroupSelected is raised, so handlers
        /// see the updated list.
        /// </summary>
        private void lstGroup_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            RefreshGroupButtons();
            BindEntity();
            if (GroupSelected != null)
                GroupSelected(this, GetSelectedGroups());
        }

        private void lstGroup_ItemActivate(object sender, EventArgs e)
        { EditGroup(); }

        /// <summary>
        /// Renaming is refused for the pseudo items, for unsaved rows with ID 0 and for rows that
        /// cannot be updated.
        /// </summary>
        private void lstGroup_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            IGGLogicBase[] gr = GetSelectedGroups();
            if (gr.Length == 0 || gr[0] == null || gr[0].ID == 0)
                e.CancelEdit = true;
            else
                e.CancelEdit = !gr[0].CanUpdate;
        }

        /// <summary>
        /// A null label means the edit was cancelled or left unchanged. The new text is written to
        /// the property of the first group bind cell, and the row is updated. On failure the error
        /// is logged and shown, and the edit is cancelled, so the old label returns.
        /// </summary>
        private void lstGroup_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            IGGLogicBase[] gr = GetSelectedGroups();
            if (e.Label == null)
                e.CancelEdit = true;
            else if (gr.Length == 0 || gr[0] == null || gr[0].ID == 0)
                e.CancelEdit = true;
            else if (!gr[0].CanUpdate)
                e.CancelEdit = true;
            else
            {
                IGGLogicBase g = lstGroup.Items[e.Item].Tag as IGGLogicBase;
                if (g == null || g.ID == 0)
                    e.CancelEdit = true;
                else
                {
                    try
                    {
                        g[mGroupBind[0].PropertyName] = e.Label;
                        g.Update();
                    }
                    catch (Exception ex)
                    {
                        CLog.Instance.AppendError(ex);
                        GGMessageBox.Error(ex.Message);
                        e.CancelEdit = true;
                    }
                }
            }
        }

        private void lstGroup_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    DeleteGroup();
                    break;
            }
        }

        /// <summary>
        /// The spacer keeps the entity buttons above the entity list: a group list 184 wide gives a
        /// spacer of 84. The width is also stored for the next BindAll.
        /// </summary>
        private void lstGroup_Resize(object sender, EventArgs e)
        {
            lblTopToolSpacer.Width = lstGroup.Width - 100;
            if (mSettings != null)
                mSettings.GroupListWidth = lstGroup.Width;
        }

        /// <summary>
        /// Saves the new width in the settings kept in the column's Tag.
        /// </summary>
        private void lstGroup_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            ((DataEditorColumnSettings)lstGroup.Columns[e.ColumnIndex].Tag).Width = lstGroup.Columns[e.ColumnIndex].Width;
        }

        /// <summary>
        /// Moves the setting found at the old display index to the new one; other columns' stored
        /// indices are left unchanged.
        /// </summary>
        private void lstGroup_ColumnReordered(object sender, ColumnReorderedEventArgs e)
        {
            foreach (DataEditorColumnSettings colSet in mSettings.GroupColumns.Values)
                if (colSet.DisplayIndex == e.OldDisplayIndex)
                {
                    colSet.DisplayIndex = e.NewDisplayIndex;
                    break;
                }
        }

        private IGGLogicBase[] GetSelectedGroups()
        {
            return GetSelectedListTags(lstGroup);
        }

        /// <summary>
        /// The event carries no row, so the host decides how to create the group.
        /// </summary>
        private void AddGroup()
        {
            if (GroupAdd != null)
                GroupAdd(this, null);
        }

        /// <summary>
        /// Editing is raised only for a real, saved group that can be updated, and only for the
        /// first selected one.
        /// </summary>
        private void EditGroup()
        {
            IGGLogicBase[] g = GetSelectedGroups();
            if (g.Length > 0 && GroupEdit != null && g[0] != null && g[0].ID != 0 && g[0].CanUpdate)
                GroupEdit(this, g[0]);
        }

        private void DeleteGroup()
        {
            DeleteListItems(GetSelectedGroups(), GroupDeletePrompt);
        }

        /// <summary>
        /// Matches by reference. Selecting the item raises ItemSelectionChanged, which refilters
        /// the entities.
        /// </summary>
        public void SelectGroup(IGGLogicBase pGroup)
        {
            foreach (ListViewItem v in lstGroup.Items)
                if (v.Tag == pGroup)
                {
                    v.Selected = true;
                    break;
                }
        }

        private void btnAddEntity_Click(object sender, EventArgs e)
        { AddEntity(); }

        private void btnEditEntity_Click(object sender, EventArgs e)
        { EditEntity(); }

        private void btnDeleteEntity_Click(object sender, EventArgs e)
        { DeleteEntity(); }

        /// <summary>
        /// Same rules as the group rename. Items[e.Item] on the virtual list goes through
        /// RetrieveVirtualItem, so the Tag is the row from mEntityData.
        /// </summary>
        private void lstEntity_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            IGGLogicBase[] g = SelectedEntities;
            if (e.Label == null)
                e.CancelEdit = true;
            else if (g.Length == 0 || g[0] == null)
                e.CancelEdit = true;
            else if (!g[0].CanUpdate)
                e.CancelEdit = true;
            else
            {
                IGGLogicBase r = lstEntity.Items[e.Item].Tag as IGGLogicBase;
                if (r == null || r.ID == 0)
                    e.CancelEdit = true;
                else
                {
                    try
                    {
                        r[mEntityBind[0].PropertyName] = e.Label;
                        r.Update();
                    }
                    catch (Exception ex)
                    {
                        CLog.Instance.AppendError(ex);
                        GGMessageBox.Error(ex.Message);
                        e.CancelEdit = true;
                    }
                }
            }
        }

        private void lstEntity_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            IGGLogicBase[] g = SelectedEntities;
            if (g.Length == 0 || g[0] == null || g[0].ID == 0)
                e.CancelEdit = true;
            else
                e.CancelEdit = !g[0].CanUpdate;
        }

        /// <summary>
        /// An EntityActivate handler replaces the default edit on double-click or Enter.
        /// </summary>
        private void lstEntity_ItemActivate(object sender, EventArgs e)
        {
            if (EntityActivate != null)
                EntityActivate(this, SelectedEntities[0]);
            else
                EditEntity();
        }

        /// <summary>
        /// Keeps the counter, buttons and info bar in step with the selection before the host is
        /// told of it.
        /// </summary>
        private void lstEntity_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            SetSelectedText();
            RefreshEntityButtons();
            RefreshInfoBar();
            EntitySelected?.Invoke(this, SelectedEntities);
        }

        /// <summary>
        /// Ctrl+A selects all items through WListView.SelectAllItems.
        /// </summary>
        private void lstEntity_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    DeleteEntity();
                    break;
                case Keys.A:
                    if (e.Control)
                        WListView.SelectAllItems(lstEntity);
                    break;
            }
        }

        private void lstEntity_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            ((DataEditorColumnSettings)lstEntity.Columns[e.ColumnIndex].Tag).Width = lstEntity.Columns[e.ColumnIndex].Width;
        }

        private void lstEntity_ColumnReordered(object sender, ColumnReorderedEventArgs e)
        {
        }

        private void AddEntity()
        {
            if (EntityAdd != null)
                EntityAdd(this, null);
        }

        private void EditEntity()
        {
            IGGLogicBase[] r = SelectedEntities;
            if (r.Length > 0 && EntityEdit != null && r[0] != null && r[0].ID != 0 && r[0].CanUpdate)
                EntityEdit(this, r[0]);
        }

        private void DeleteEntity()
        {
            DeleteListItems(SelectedEntities, EntityDeletePrompt);
        }

        /// <summary>
        /// One confirmation covers all rows. Null rows and unsaved rows with ID 0 are skipped, and
        /// a failing delete shows its message while the loop goes on with the rest.
        /// </summary>
        private void DeleteListItems(IGGLogicBase[] pRows, string pPrompt)
        {
            if (pRows.Length == 0)
                return;
            if (GGMessageBox.Confirm(pPrompt))
                foreach (IGGLogicBase e in pRows)
                    if (e != null && e.ID != 0)
                        try
                        {
                            e.Delete();
                        }
                        catch (Exception ex)
                        {
                            GGMessageBox.Error(ex.Message);
                        }
        }

        /// <summary>
        /// The virtual entity list has no lasting items to read Tags from, so its selected indices
        /// are mapped into mEntityData instead.
        /// </summary>
        private IGGLogicBase[] GetSelectedListTags(WListView pList)
        {
            IGGLogicBase[] result = new IGGLogicBase[pList.SelectedIndices.Count];
            var i = 0;
            if (pList != lstEntity)
                mNoGroupSelected = false;
            if (pList == lstEntity)
            {
                foreach (var ind in pList.SelectedIndices)
                    result[i++] = this.mEntityData[(int)ind];
            }
            else
                foreach (ListViewItem itm in pList.SelectedItems)
                {
                    // Meeting either pseudo item ends the loop with an empty array, even when real
                    // groups are also selected, so an empty result means "all" or "no group".
                    // Reading group selection also resets and sets mNoGroupSelected as a side
                    // effect.
                    mNoGroupSelected = Equals(true, itm.Tag);
                    if (mNoGroupSelected)
                    {
                        return new IGGLogicBase[0];
                    }
                    if (itm.Tag == null)
                    {
                        return new IGGLogicBase[] { };
                    }
                    IGGLogicBase g = itm.Tag as IGGLogicBase;
                    if (g != null)
                        result[i++] = g;
                }
            return result;
        }

        /// <summary>
        /// NullText is set on the shared format provider before each format, because the text for a
        /// null value differs per bind cell.
        /// </summary>
        private string GetRowValueString(DataEditorBindCell pBind, IGGLogicBase pRow, Type pType)
        {
            mFormatProvider.NullText = pBind.NullText;
            object data = GetRowValue(pType, pBind.PropertyName, pRow);
            return string.Format(mFormatProvider, pBind.Format, data);
        }

        private object GetRowValue(Type pType, string pPropertyName, IGGLogicBase pRow)
        {
            return GetRowValue(pType, pPropertyName.Split('.'), pRow);
        }

        /// <summary>
        /// Walks a dotted path one member at a time: "Group.Name" reads Group from the row, then
        /// Name on that value's runtime type. A field is used when no property matches, a null at
        /// any step returns null, and an unknown name throws.
        /// </summary>
        private object GetRowValue(Type pType, string[] strprops, IGGLogicBase pRow)
        {
            object row = pRow;
            for (var i = 0; i < strprops.Length; i++)
            {
                String pn = strprops[i];
                PropertyInfo pi = pType.GetProperty(pn);
                if (pi == null)
                {
                    FieldInfo fi = pType.GetField(pn);
                    if (fi == null)
                        throw new Exception("No property or field with name '" + pn + "' found in '" + pType.Name + "'");
                    row = fi.GetValue(row);
                }
                else
                    row = pi.GetValue(row, null);
                if (row == null)
                    return null;
                pType = row.GetType();
            }
            return row;
        }

        /// <summary>
        /// Takes the control width, subtracts each visible bottom-bar item and the select button,
        /// and gives half of the rest to the spacer. For example, 713 minus 150, 69, 23, 123, 51
        /// and 58 leaves 239, and the spacer gets 119.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            int space = Width;
            if (cmbCompany.Visible)
                space -= cmbCompany.Width;
            if (lblCompany.Visible)
                space -= lblCompany.Width;
            if (btnRestoreInfo.Visible)
                space -= btnRestoreInfo.Width;
            if (pnlFilter.Visible)
                space -= pnlFilter.Width;
            if (lblFilter.Visible)
                space -= lblFilter.Width;
            space -= btnSelect.Width;
            if (space > 0)
                lblSelectSeparator.Width = space / 2;
            else
                lblSelectSeparator.Width = 0;
        }

        /// <summary>
        /// A user's change of company rebuilds both lists and then moves focus to the entity list;
        /// changes made while BindAll runs are ignored.
        /// </summary>
        private void cmbCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(!mBindingNow)
            {
                BindGroupColumns();
                BindEntityColumns();
                BindGroups();
                lstEntity.Focus();
            }
        }

        private void cmbCompany_Enter(object sender, EventArgs e)
        {
        }

        private void cmbCompany_Leave(object sender, EventArgs e)
        {
        }

        private void lstEntity_MouseClick(object sender, MouseEventArgs e)
        {
            SetSelectedText();
        }

        private void pnlFilter_FilterChanged(object sender, EventArgs e)
        {
            BindEntity();
        }

        /// <summary>
        /// Runs every second. Each bind cell with a RefreshTime counts ticks in LastRefreshTime and
        /// refreshes when the count reaches RefreshTime. With RefreshTime 3 and a count starting at
        /// 0, ticks one to three raise the count to 3, and the fourth tick resets it and refreshes,
        /// so the refresh comes every fourth tick.
        /// </summary>
        private void tmrRefreshItems_Tick(object sender, EventArgs e)
        {
            RefreshDataInList(lstGroup, mGroupBind, mGroupType);
            RefreshDataInList(lstEntity, mEntityBind, mEntityType);
            if (lstEntity.SelectedIndices.Count > 0)
            {
                IGGLogicBase row = SelectedEntities[0];
                foreach (DataEditorBindCell b in InfoBarBind)
                    if (b.RefreshTime > 0)
                        if (b.LastRefreshTime >= b.RefreshTime)
                        {
                            b.LastRefreshTime = 0;
                            RefreshInfoBarItem(row, b);
                        }
                        else
                            b.LastRefreshTime++;
            }
        }

        /// <summary>
        /// Group items are updated in place and the list re-sorted. Entity items are instead
        /// dropped from the cache so that they rebuild on the next paint.
        /// </summary>
        private void RefreshDataInList(WListView pList, List<DataEditorBindCell> pBind, Type pType)
        {
            bool changed = false;
            foreach (DataEditorBindCell b in pBind)
            {
                if (b.RefreshTime > 0)
                    if (b.LastRefreshTime >= b.RefreshTime)
                    {
                        b.LastRefreshTime = 0;
                        foreach (ColumnHeader h in pList.Columns)
                        {
                            DataEditorColumnSettings setting = h.Tag as DataEditorColumnSettings;
                            if (setting != null && setting.PropertyName == b.PropertyName)
                            {
                                if (pList == lstGroup)
                                    foreach (ListViewItem it in pList.Items)
                                    {
                                        ListViewItem.ListViewSubItem si = it.SubItems[h.Index];
                                        si.Text = GetRowValueString(b, it.Tag as IGGLogicBase, pType);
                                        si.Font = mFormatProvider.Font;
                                        si.ForeColor = mFormatProvider.ForeColor;
                                        si.Tag = GetRowValue(pType, b.PropertyName, it.Tag as IGGLogicBase);
                                    }
                                changed = true;
                            }
                        }
                    }
                    else
                        b.LastRefreshTime++;
            }
            if (changed)
            {
                if (pList == lstGroup)
                    pList.Sort();
                else
                {
                    if (pList.View == View.Details)
                    {
                        // In Details view only cached items from the top visible item onward are
                        // dropped. With the top at 40 and a cache of 100, last is min(99, 190) =
                        // 99, so entries 40 to 98 are cleared.
                        if ((pList.TopItem != null) && (pList.TopItem.Index < mEntityCache.Length))
                        {
                            var last = System.Math.Min(mEntityCache.Length - 1, pList.TopItem.Index + 150);
                            for (var i = pList.TopItem.Index; i < last; i++)
                            {
                                mEntityCache[i] = null;
                            }
                        }
                    }
                    else
                        for (var i = 0; i < mEntityCache.Length;i++)
                        {
                            mEntityCache[i] = null;
                        }

                    pList.Refresh();
                }
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            SelectedClick?.Invoke(sender, e);
        }

        /// <summary>
        /// A right-click in the top 20 pixels of the list counts as a click on the header. It opens
        /// the column menu in place of the row menu.
        /// </summary>
        private void mnuGroup_Opening(object sender, CancelEventArgs e)
        {
            Point p = lstGroup.PointToClient(Control.MousePosition);
            if (p.Y >= 0 && p.Y < 20)
            {
                e.Cancel = true;
                mnuGroupListHeader.Show(Control.MousePosition);
            }
        }

        private void mnuEntity_Opening(object sender, CancelEventArgs e)
        {
            Point p = lstEntity.PointToClient(Control.MousePosition);
            if (p.Y >= 0 && p.Y < 20)
            {
                e.Cancel = true;
                mnuEntityListHeader.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// The drop is accepted only for an IGGLogicBase array whose first row has exactly the
        /// entity type, which is what lstEntity_ItemDrag puts on the drag.
        /// </summary>
        private void lstGroup_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(IGGLogicBase[])))
            {
                IGGLogicBase[] data = e.Data.GetData(typeof(IGGLogicBase[])) as IGGLogicBase[];
                if (data != null && data.Length > 0 && data[0].GetType() == mEntityType)
                {
                    e.Effect = DragDropEffects.Move;
                    return;
                }
            }
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// The target is the item that DragOver highlighted last. The "all" and "no group" items
        /// have no IGGLogicBase tag, so dropping on them sets the group to null. A failing row has
        /// its changes reverted and its cache dropped, and the rows after it are still moved.
        /// </summary>
        private void lstGroup_DragDrop(object sender, DragEventArgs e)
        {
            IGGLogicBase[] data = e.Data.GetData(typeof(IGGLogicBase[])) as IGGLogicBase[];
            if (data != null && mDropGroupItem != null)
            {
                IGGLogicBase grp = mDropGroupItem.Tag as IGGLogicBase;
                PropertyInfo pi = mEntityType.GetProperty(GroupPropertyName);
                foreach (IGGLogicBase itm in data)
                    try
                    {
                        pi.SetValue(itm, grp, null);
                        itm.Update();
                    }
                    catch(Exception ex)
                    {
                        CLog.Instance.AppendError(ex);
                        itm.RevertChanges();
                        itm.DropCache();
                        GGMessageBox.Error(ex.Message);
                    }
                BindGroups();
                BindEntity();
                ClearDropSelection();
            }
        }

		private ListViewItem mDropGroupItem;

		/// <summary>
		/// Highlights the group under the pointer. Over empty space the previous highlight stays,
		/// so a drop there still goes to that group.
		/// </summary>
		private void lstGroup_DragOver(object sender, DragEventArgs e)
		{
			Point p = lstGroup.PointToClient(new Point(e.X, e.Y));
			ListViewItem itm = lstGroup.GetItemAt(p.X, p.Y);
			if (itm != null)
			{
				ClearDropSelection();
				mDropGroupItem = itm;
				mDropGroupItem.BackColor = Color.DarkBlue;
				mDropGroupItem.ForeColor = Color.White;
			}
		}

		/// <summary>
		/// Resets the colours to black on white, not to the list's own colours.
		/// </summary>
		private void ClearDropSelection()
		{
			if (mDropGroupItem != null)
			{
				mDropGroupItem.ForeColor = Color.Black;
				mDropGroupItem.BackColor = Color.White;
			}
			mDropGroupItem = null;
		}

		private void lstEntity_ItemDrag(object sender, ItemDragEventArgs e)
		{
			if (AllowGroupChange)
				lstEntity.DoDragDrop(SelectedEntities, DragDropEffects.Move);
		}

		private void lstGroup_DragLeave(object sender, EventArgs e)
		{
			ClearDropSelection();
		}

		/// <summary>
		/// The info bar describes only a single selected entity; with none or several, its labels
		/// stay but are disabled.
		/// </summary>
		private void RefreshInfoBar()
		{
			IGGLogicBase[] rows = SelectedEntities;
			if (rows.Length != 1)
			{
				foreach (ToolStripItem b in mInfoBarItems.Values)
					b.Enabled = false;
				return;
			}
			IGGLogicBase row = rows[0];
			foreach (DataEditorBindCell b in mInfoBarBind)
			{
				RefreshInfoBarItem(row, b);
			}
		}

		/// <summary>
		/// Creates one label per bound property the first time it is needed, followed by its own
		/// separator, which is later found as the next item on the bar.
		/// </summary>
		private void RefreshInfoBarItem(IGGLogicBase pRow, DataEditorBindCell pBind)
		{
			ToolStripItem itm = mInfoBarItems[pBind.PropertyName];
			ToolStripSeparator sep = null;
			if (itm == null)
			{
				itm = new ToolStripLabel();
				mInfoBarItems[pBind.PropertyName] = itm;
				itm.TextAlign = ContentAlignment.MiddleLeft;
				itm.Margin = new Padding(5, 1, 10, 2);

				barInfo.Items.Add(itm);
				sep = new ToolStripSeparator();
				barInfo.Items.Add(sep);
			}
			else
				sep = barInfo.Items[barInfo.Items.IndexOf(itm) + 1] as ToolStripSeparator;
			itm.Enabled = true;
			String s;
			if (pBind.Format.Contains("LINK"))
			{
				ToolStripLabel lbl = (ToolStripLabel)itm;
				lbl.IsLink = true;
				// Removing before adding keeps a label that is refreshed many times from holding
				// several click handlers.
				lbl.Click -= new EventHandler(lblInfoBarLink_Click);
				lbl.Click += new EventHandler(lblInfoBarLink_Click);
				String lnk = (GetRowValue(mEntityType, pBind.PropertyName, pRow) ?? "").ToString();
				s = string.IsNullOrEmpty(pBind.ColumnHeader) ? lnk : pBind.ColumnHeader;
				itm.Enabled = !string.IsNullOrEmpty(lnk);
				if (lnk.Contains("@"))
					lnk = "mailto:" + lnk;
				else if (!lnk.StartsWith("http"))
					lnk = "http://" + lnk;
				lbl.Tag = lnk;
			}
			else
			{
				s = GetRowValueString(pBind, pRow, mEntityType);
				s = string.IsNullOrEmpty(pBind.ColumnHeader) ? s : pBind.ColumnHeader + ": " + s;
			}
			itm.Visible = pBind.ShowEmpty || s.Trim().Length > 0;
			sep.Visible = itm.Visible;
			// The text is wrapped to the bar width less the label's left and right margins.
			itm.Text = Format.SplitString(s, barInfo.Width - itm.Margin.Left - itm.Margin.Right, itm.Font);
			itm.Font = mFormatProvider.Font;
			itm.ForeColor = mFormatProvider.ForeColor;
		}

		/// <summary>
		/// The address stored in the label's Tag is handed to GGExplorerMain.StartProcess.
		/// </summary>
		private void lblInfoBarLink_Click(object sender, EventArgs e)
		{
			string url = ((ToolStripLabel)sender).Tag.ToString();
			if (!string.IsNullOrEmpty(url))
				GGExplorerMain.StartProcess(url);
		}

		/// <summary>
		/// Hiding shows the restore button on the bottom bar and stores the choice for the next
		/// BindAll.
		/// </summary>
		private void btnHideInfo_Click(object sender, EventArgs e)
		{
			barInfo.Visible = false;
			btnRestoreInfo.Visible = true;
			if (mSettings != null)
				mSettings.InfoBarVisible = false;
		}

		private void btnRestoreInfo_Click(object sender, EventArgs e)
		{
			barInfo.Visible = true;
			btnRestoreInfo.Visible = false;
			if (mSettings != null)
				mSettings.InfoBarVisible = true;
		}

		/// <summary>
		/// Since items are built with UseItemStyleForSubItems off, each subitem must be coloured on
		/// its own; this helper is for EntityBindItem handlers.
		/// </summary>
		public void SetItemColor(ListViewItem pItem, Color pColor)
		{
			pItem.ForeColor = pColor;
			foreach (ListViewItem.ListViewSubItem i in pItem.SubItems)
				i.ForeColor = pColor;
		}

		/// <summary>
		/// A change to the company table refills the combo. A change to the entity or group table
		/// rebinds that list, which picks up rows added, edited or deleted elsewhere.
		/// </summary>
		public override void Command(Cmd pCmd)
		{
			if (pCmd.Command == ECmd.DataTableChanged)
			{
				if (pCmd.TableID == GGExplorer.DataLib.ETableID.TCompany)
					BindCompanies();

				if (pCmd.TableID == mEntityTableID)
					BindEntity();
				if (pCmd.TableID == mGroupTableID)
					BindGroups();
			}
		}

		public override ECmd AcceptedCommands
		{
			get { return ECmd.DataTableChanged; }
		}


		/// <summary>
		/// Exports the list as currently shown.
		/// </summary>
		private void mnuExportToOOXML_Click(object sender, EventArgs e)
		{
			Exporter.ExportXLS("", this.lstEntity);
		}

		private void dtpPeriodFrom_ValueChanged(object sender, EventArgs e)
		{
			BindEntity();
		}

		private void dtpPeriodTo_ValueChanged(object sender, EventArgs e)
		{
			BindEntity();
		}

		/// <summary>
		/// Drops the cache before rebinding, because the new rows replace every index.
		/// </summary>
		public void BindData(IList pList)
		{
			mBoundData = pList;
			mEntityCache = null;
			BindAll();
		}

		/// <summary>
		/// Rows that are not a T are added as null, so the result has one entry per selected row.
		/// </summary>
		internal IEnumerable<T> SelectedEntitiesCast<T>() where T : class
		{
			var result = new List<T>();
			foreach (var e in this.SelectedEntities)
			{
				var tmp = e as T;
				result.Add(tmp);
			}
			return result;
		}

		/// <summary>
		/// The menu entry starts disabled; the host turns it on through EnableImportCSV and does
		/// the import itself in the ImportCSV handler.
		/// </summary>
		private void mnuImportCSV_Click(object sender, EventArgs e)
		{
			if (this.ImportCSV != null)
			{
				this.ImportCSV(this, e);
			}
		}

		public event EventHandler ImportCSV;
	}
}
