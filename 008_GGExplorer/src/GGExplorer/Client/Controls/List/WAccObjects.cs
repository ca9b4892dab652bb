/*
 * Shows the rows of one object type in a checkable tree, with one top-level node per group row and
 * a leading node for objects that have no group, and keeps that tree in step with data and filter
 * changes. DataBind restarts a two-second timer. Its tick saves expansion state, clears the tree
 * and rebuilds each group through AppendGroup and FillObjects, which reach the static GetAll
 * methods of both types by reflection. Command patches single nodes when a row changes, refreshes
 * icons on tracker updates and recolours nodes when the logist filter changes. Checking a node
 * writes the object's Visible property and the user's saved visibility, and a group's box mirrors
 * whether all its children are checked.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using System.Reflection;
using gartenix.Core;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Tools;
using GGExplorer.Client.Controls.Panel;
using System.Data;
using System.Drawing;
using GGExplorer.DataLib;
using System.Collections;
using GGExplorer.Client.Report;

namespace GGExplorer.Client.Controls.List
{
  /// <summary>
  /// TObject rows become the second-level nodes and TObjectGroup rows the top-level nodes. Both
  /// types must expose a public static GetAll returning an enumerable, since the reflected
  /// MethodInfo fields are invoked without a null check.
  /// </summary>
  internal class WAccObjects<TObject, TObjectGroup> : GGUserControl, ICmdClient, IFilterControl
    where TObject : class, IGGLogicBase
    where TObjectGroup : class, IGGLogicBase
  {
    private TreeView trvObjects = new TreeView();
    private List<string> mFilter = new List<string>();
    private string mFilterText = "";
    /// <summary>
    /// FlattenHierarchy lets a static GetAll declared on a base class be found as well.
    /// </summary>
    private MethodInfo mGetAllGroupsMt = typeof(TObjectGroup).GetMethod("GetAll", BindingFlags.FlattenHierarchy | BindingFlags.Static | BindingFlags.Public);
    private MethodInfo mGetAllObjectsMt = typeof(TObject).GetMethod("GetAll", BindingFlags.FlattenHierarchy | BindingFlags.Static | BindingFlags.Public);
    /// <summary>
    /// Each object's value of this property is compared by reference with a group row to place it
    /// under that group. When null, there is no grouping and the rebuild makes only the no-group
    /// node.
    /// </summary>
    private PropertyInfo mGroupProperty;
    private PropertyInfo mObjectIconProperty;
    private PropertyInfo mGroupIconProperty;
    /// <summary>
    /// Null when TObject has no Visible property; checking a node then only updates the saved
    /// settings.
    /// </summary>
    private PropertyInfo mObjectVisibilityProperty;
    private ETableID mGroupTableID;
    private ETableID mObjectTableID;
    private ImageList imgList = new ImageList();
    /// <summary>
    /// These indexes follow the constructor's add order for transport: 0 focus, 1 tracking, 2 path,
    /// 3 separator, 4 report. They exist only when TObject is GGTransport.
    /// </summary>
    private const int mnuReportIndex = 4;
    private const int mnuPathIndex = 2;
    private const int mnuTrackingIndex = 1;
    /// <summary>
    /// Index 5 exists only when the user can view all transport; without that permission it points
    /// at the properties item, which the opening handler leaves shown.
    /// </summary>
    private const int mnuDataTableIndex = 5;
    private ContextMenuStrip mnuMain = new ContextMenuStrip();
    /// <summary>
    /// Set while a group's check cascades to its children. Without it, the first child's handler
    /// would call RefreshParentCheck, find unchecked siblings and uncheck the group mid-loop. The
    /// remaining children would then copy that false value.
    /// </summary>
    private bool mBlockParentCheck = false;

    /// <summary>
    /// These fields are read during a rebuild, so changes take effect at the next DataBind.
    /// DefaultVisible is the check state for objects with no saved visibility.
    /// </summary>
    public string NoGroupTitle = "Без групи";
    public bool ShowEmptyGroups = true;
    public bool DefaultVisible = false;
    public bool EnableDrag = false;

    /// <summary>
    /// Property names that do not exist on the type give null, which turns off grouping or the
    /// custom icon. The default images are registered under the keys "grpdefault" and "objdefault",
    /// which SetNodeIcon falls back to.
    /// </summary>
    public WAccObjects(string pGroupPropertyName, string pIconPropertyName, string pGroupIconPropertyName, Image pDefaultObjectIcon, Image pDefaultGroupIcon, ETableID pObjectTableID, ETableID pGroupTableID)
    {
      mObjectTableID = pObjectTableID;
      mGroupTableID = pGroupTableID;

      this.trvObjects.Dock = DockStyle.Fill;
      this.trvObjects.FullRowSelect = true;
      trvObjects.CheckBoxes = true;
      trvObjects.ImageList = imgList;
      trvObjects.ContextMenuStrip = this.mnuMain;
      trvObjects.AfterCheck += new TreeViewEventHandler(trvObjects_AfterCheck);
      trvObjects.NodeMouseClick += new TreeNodeMouseClickEventHandler(trvObjects_NodeMouseClick);
      trvObjects.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(trvObjects_NodeMouseDoubleClick);
      trvObjects.ItemDrag += new ItemDragEventHandler(trvObjects_ItemDrag);
      trvObjects.ShowNodeToolTips = true;
      this.Controls.Add(trvObjects);

      mGroupProperty = typeof(TObject).GetProperty(pGroupPropertyName);
      mObjectIconProperty = typeof(TObject).GetProperty(pIconPropertyName);
      mGroupIconProperty = typeof(TObjectGroup).GetProperty(pGroupIconPropertyName);
      mObjectVisibilityProperty = typeof(TObject).GetProperty("Visible");

      imgList.Images.Add("grpdefault", pDefaultGroupIcon);
      imgList.Images.Add("objdefault", pDefaultObjectIcon);

      ToolStripMenuItem a;
      a = new ToolStripMenuItem("Фокусировка");
      a.Click += new EventHandler(mnuFocus_Click);
      a.Font = new Font(a.Font, FontStyle.Bold);
      mnuMain.Items.Add(a);

      // The transport-only items come before the shared ones, which is why the index constants
      // above hold only for GGTransport.
      if (typeof(TObject) == typeof(GGTransport))
      {
        a = new ToolStripMenuItem("Стеження");
        a.Click += new EventHandler(mnuTracking_Click);
        mnuMain.Items.Add(a);

        a = new ToolStripMenuItem("Показувати шлях");
        a.Click += new EventHandler(mnuPath_Click);
        mnuMain.Items.Add(a);

        mnuMain.Items.Add(new ToolStripSeparator());

        a = new ToolStripMenuItem("Рейсовий звіт");
        a.Click += new EventHandler(mnuReport_Click);
        mnuMain.Items.Add(a);
        if (GGUser.Current.Can(EGroupPermission.ViewAllTransport))
        {
          a = new ToolStripMenuItem("Таблиця даних");
          a.Click += new EventHandler(mnuTrackingTable_Click);
          mnuMain.Items.Add(a);
        }
      }


      a = new ToolStripMenuItem("Властивості");
      a.Click += new EventHandler(mnuProperties_Click);
      mnuMain.Items.Add(a);
      mnuMain.Items.Add(new ToolStripSeparator());
      a = new ToolStripMenuItem("Розгорнути все");
      a.Click += new EventHandler(mnuExpandAll_Click);
      mnuMain.Items.Add(a);
      a = new ToolStripMenuItem("Згорнути все");
      a.Click += new EventHandler(mnuCollapseAll_Click);
      mnuMain.Items.Add(a);
      a = new ToolStripMenuItem("Відзначити все");
      a.Click += new EventHandler(mnuCheckAll_Click);
      mnuMain.Items.Add(a);
      a = new ToolStripMenuItem("Зняти позначки");
      a.Click += new EventHandler(mnuUncheckAll_Click);
      mnuMain.Items.Add(a);
      this.mnuMain.Opening += new System.ComponentModel.CancelEventHandler(mnuMain_Opening);

      // The timer is created stopped, so the tree stays empty until the first DataBind, such as
      // the one on FirstSyncProcessed.
      tmrBind = new Timer();
      tmrBind.Stop();
      tmrBind.Interval = 2000;
      tmrBind.Tick += new EventHandler(tmrBind_Tick);
    }

    private void trvObjects_ItemDrag(object sender, ItemDragEventArgs e)
    {
      // Only nodes with a parent, meaning object nodes, start a drag. The drag data is the
      // selected row object, not the tree node.
      if (EnableDrag)
        if ((trvObjects.SelectedNode != null) && (trvObjects.SelectedNode.Parent != null))
          this.DoDragDrop(this.GetSelectedObject(), DragDropEffects.Copy);
    }

    private void trvObjects_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      trvObjects.SelectedNode = e.Node;
      // A double-click runs the same handler as the first menu item. Its Enabled flag is only
      // updated in mnuMain_Opening.
      if (mnuMain.Items[0].Enabled) mnuMain.Items[0].PerformClick();
    }

    private void trvObjects_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      // Selecting on right-click makes the context menu handlers, which all read SelectedNode, act
      // on the clicked node.
      if (e.Button == MouseButtons.Right) trvObjects.SelectedNode = e.Node;
    }

    public void DataBind()
    {
      // Stopping before starting restarts the interval. Several calls within two seconds therefore
      // collapse into one rebuild, two seconds after the last call.
      tmrBind.Stop();
      tmrBind.Start();
    }

    private void SaveExpand()
    {
      // Only top-level nodes are visited. The no-group node has a null Tag and its expansion is
      // not stored.
      foreach (TreeNode node in trvObjects.Nodes)
      {
        TObjectGroup group = node.Tag as TObjectGroup;
        if (group != null)
        {
          GGUser.Current.GuiSettings.AccordionExpand[group.ID] = node.IsExpanded;
        }
      }
    }

    private TreeNode AppendGroup(TObjectGroup pGroup)
    {
      // Returns null when the group should not be shown.
      TreeNode node = new TreeNode(pGroup == null ? this.NoGroupTitle : pGroup.DisplayName);
      node.Tag = pGroup;
      SetNodeIcon(node, pGroup, true);

      // When the group's own name passes the filter, it is passed to FillObjects as
      // pDiscardFilter, so all of its objects are shown unfiltered.
      bool passFilter = Format.PassFilter(mFilter, node.Text);

      ReadOnlyCollection<GGTransport> rows = null;
      // Company groups of transport get their rows fetched per company instead of scanning every
      // object.
      if ((pGroup != null) && (pGroup.GetType() == typeof(GGCompany)) && (mObjectTableID == ETableID.TTransport))
      {
        rows = GGLogicBase<TTransportRow, GGTransport>.GetByCompany(pGroup as GGCompany);
      }
      node.Nodes.AddRange(FillObjects(pGroup, passFilter, rows).ToArray());
      // && binds tighter than ||. A group is kept when it has object nodes, or when its name
      // passes the filter and empty groups are shown. For example, with filter "bus", a group
      // named "Trucks" that has no matching objects is dropped.
      if ((node.Nodes.Count > 0) || passFilter && ShowEmptyGroups)
        return node;
      else
      {
        if ((pGroup != null) && GGUser.Current.GuiSettings.AccordionExpand[pGroup.ID]) node.Expand();
        return null;
      }
    }

    private List<TreeNode> FillObjects(IGGLogicBase pGroup, bool pDiscardFilter, ReadOnlyCollection<GGTransport> pRows)
    {
      List<TreeNode> nodes = new List<TreeNode>();
      IEnumerable objs = null;

      // Supplied rows are still cast to TObject in the loop below, so they only fit when TObject
      // is GGTransport.
      if (pRows != null) objs = pRows;
      else objs = mGetAllObjectsMt.Invoke(null, null) as IEnumerable;

      // Saved visibility is keyed first by TObject's type name and then by object ID. Any object
      // missing from it falls back to DefaultVisible.
      CDictionary<long, bool> visibility = GGUser.Current.GuiSettings.MapObjectsVisibility.TryGetValue(typeof(TObject).ToString(), new CDictionary<long, bool>());

      foreach (TObject o in objs)
      {
        if (pDiscardFilter || Format.PassFilter(mFilter, o.DisplayName))
        {
          // This test uses reference equality, so the group property must return the same instance
          // that GetAll yields for the group. Without a group property, every object passes.
          if (mGroupProperty == null || (mGroupProperty != null && pGroup == mGroupProperty.GetValue(o, null)))
          {
            TreeNode node = new TreeNode(o.DisplayName);
            node.Tag = o;
            node.ToolTipText = o.Tooltip;
            node.Checked = visibility.TryGetValue(o.ID, this.DefaultVisible);
            SetNodeIcon(node, o, false);
            UpdateLogistFilter(node);
            nodes.Add(node);
          }
        }
      }
      return nodes;
    }

    private void SetNodeIcon(TreeNode pNode, IGGLogicBase pDataRow, bool pIsGroup)
    {
      // Custom icons are cached in the image list under their icon ID string and added only on
      // first use. Later nodes with the same icon reuse that key.
      string id = pIsGroup ? "grpdefault" : "objdefault";

      if (pDataRow != null)
      {
        PropertyInfo pi = pIsGroup ? mGroupIconProperty : mObjectIconProperty;
        if (pi != null)
        {
          // The icon property must be of type GGIcon or this cast throws.
          GGIcon mi = (GGIcon)pi.GetValue(pDataRow, null);
          if (mi != null)
          {
            if (imgList.Images.ContainsKey(mi.ID.ToString()))
            {
              id = mi.ID.ToString();
            }
            else
            {
              id = mi.ID.ToString();
              imgList.Images.Add(id, mi.Bitmap);
            }
          }
        }
      }
      pNode.SelectedImageKey = id;
      pNode.ImageKey = id;
    }

    public override ECmd AcceptedCommands
    {
      get
      {
        return ECmd.DataRowChanged | ECmd.UserLoggedIn | ECmd.AppClosing | ECmd.TrackerDataUpdated | ECmd.FirstSyncProcessed | ECmd.LogistFilterChanged;
      }
    }

    public override void Command(Cmd pCmd)
    {
      switch (pCmd.Command)
      {
        case ECmd.FirstSyncProcessed:
          DataBind();
          break;
        
        case ECmd.AppClosing:
          SaveExpand();
          break;
        
        case ECmd.DataRowChanged:
          // The group table is checked first, so if both table IDs are equal, the row is handled
          // as a group.
          if (mGroupTableID == pCmd.TableID)
          {
            GroupRowChanged(pCmd.DataRow);
          }
          else if (mObjectTableID == pCmd.TableID)
          {
            ObjectRowChanged(pCmd.DataRow);
          }
          break;
        
        case ECmd.TrackerDataUpdated:
          using (new TimeTester(500, "TrackerNewData on AccObjects"))
          {
            // Only second-level nodes get their icon recomputed, so icon changes appear without a
            // rebuild.
            foreach (TreeNode compnode in trvObjects.Nodes)
            {
              foreach (TreeNode objnode in compnode.Nodes)
              {
                SetNodeIcon(objnode, objnode.Tag as IGGLogicBase, false);
              }
            }
          }
          break;

        case ECmd.LogistFilterChanged:
          if (mObjectTableID == ETableID.TTransport)
          {
            foreach (TreeNode compnode in trvObjects.Nodes)
            {
              foreach (TreeNode objnode in compnode.Nodes)
              {
                UpdateLogistFilter(objnode);
              }
            }
          }
          break;
      }
      // The base handler runs for every command after the local handling.
      base.Command(pCmd);
    }

    private void UpdateLogistFilter(TreeNode objnode)
    {
      GGTransport transport = objnode.Tag as GGTransport;
      // Nodes outside the logist filter stay in the tree and are only greyed.
      if (FMain.Instance.LogistFilter.PassFilter(transport))
      {
        objnode.ForeColor = trvObjects.ForeColor;
      }
      else
      {
        objnode.ForeColor = Color.LightGray;
      }

    }

    private void ObjectRowChanged(IGGLogicBase pObject)
    {
      // Only the Company group property is read directly; any other property name goes through
      // GetGroup, and without a group property every object is in the no-group node. The ID -1
      // stands for the no-group node and matches sessionID below.
      IGGLogicBase newObjGroup = (mGroupProperty == null) ? null : (mGroupProperty.Name == "Company") ? pObject.Company : (IGGLogicBase)pObject.GetGroup();
      // For example, an object moving from group 7 to group 9 has newGroupID 9. Its node is found
      // under sessionID 7, so both groups are rebuilt.
      long newGroupID = newObjGroup == null ? -1 : newObjGroup.ID;
      bool found = false;
      foreach (TreeNode groupnode in trvObjects.Nodes)
      {
        TObjectGroup session = groupnode.Tag as TObjectGroup;
        long sessionID = session == null ? -1 : session.ID;
        foreach (TreeNode objnode in groupnode.Nodes)
        {
          // A direct cast, which relies on every second-level Tag being a TObject.
          TObject dbObject = (TObject)objnode.Tag;
          if (dbObject.ID == pObject.ID)
          {
            if (sessionID != newGroupID)
            {
              RebindGroup(session);
              RebindGroup(newObjGroup);
            }
            else
            {
              // When the group is unchanged, the node is updated in place, so its check state and
              // position are kept.
              objnode.Tag = pObject;
              objnode.Text = pObject.DisplayName;
              objnode.ToolTipText = pObject.Tooltip;
              SetNodeIcon(objnode, pObject, false);
              UpdateLogistFilter(objnode);
            }
            found = true;
            break;
          }
        }
        if (found) break;
      }
      // An object saved for the first time is shown by rebuilding its group's node.
      if (!found) RebindGroup(newObjGroup);
    }

    private void RebindGroup(IGGLogicBase pGroup)
    {
      // Group nodes are matched by Tag reference. If no node matches, for example because the
      // group was filtered out, nothing is rebuilt.
      foreach (TreeNode group in trvObjects.Nodes)
      {
        if (group.Tag == pGroup)
        {
          int index = group.Index;
          group.Remove();
          TreeNode node = AppendGroup(pGroup as TObjectGroup);
          // The rebuilt node goes back at its old index to keep the order. If AppendGroup hides
          // it, the group disappears.
          if (node != null) trvObjects.Nodes.Insert(index, node);
          break;
        }
      }
    }

    private void GroupRowChanged(IGGLogicBase pGroup)
    {
      bool found = false;
      foreach (TreeNode node in this.trvObjects.Nodes)
      {
        IGGLogicBase data = node.Tag as IGGLogicBase;
        // Groups are matched here by ID, not by reference. The Tag is then replaced by the new
        // instance, so later reference matches use it.
        if (data != null && data.ID == pGroup.ID)
        {
          node.Tag = pGroup;
          node.Text = pGroup.DisplayName;
          this.SetNodeIcon(node, pGroup, true);
          found = true;
          break;
        }
      }
      if (!found)
      {
        TreeNode node = this.AppendGroup(pGroup as TObjectGroup);
        // A group with no existing node is added at the end, not in GetAll order.
        if (node != null) this.trvObjects.Nodes.Add(node);
      }
    }

    public void ApplyFilter(string pFilter)
    {
      // An unchanged filter text skips the rebuild.
      if (this.mFilterText != pFilter)
      {
        mFilterText = pFilter;
        mFilter.Clear();
        // '|' separates alternatives, and each is lowercased. For example, "Bus|VAN" becomes
        // ["bus", "van"].
        string[] afilter = pFilter.Split('|');
        foreach (string f in afilter)
          mFilter.Add(f.ToLower());
        DataBind();
      }
    }

    private IGGLogicBase GetSelectedObject()
    {
      // Null when nothing is selected or the Tag is not a row, as on the no-group node.
      return (trvObjects.SelectedNode == null ? null : trvObjects.SelectedNode.Tag) as IGGLogicBase;
    }

    private void mnuMain_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Focus is enabled only for selections that are map objects.
      mnuMain.Items[0].Enabled = (GetSelectedObject() as Map.ICustomMapObject) != null;

      GGTransport transport = GetSelectedObject() as GGTransport;
      // The index lookups assume the transport table ID goes with GGTransport as TObject, because
      // only then do items 1–5 exist.
      if (mObjectTableID == ETableID.TTransport)
      {
        mnuMain.Items[mnuReportIndex].Visible = (transport != null);
        // The trip report is shown for transport but disabled while ReportView holds a group
        // report.
        mnuMain.Items[mnuReportIndex].Enabled = !ReportView.Instance.HasGroupReport;

        mnuMain.Items[mnuPathIndex].Visible = (transport != null);
        if (mnuMain.Items[mnuDataTableIndex].Text == "Таблиця даних") mnuMain.Items[mnuDataTableIndex].Visible = (transport != null);
      }
      // The check marks are set from the tracker each time the menu opens, so they show the
      // current state.
      if (transport != null)
      {
        ((ToolStripMenuItem)mnuMain.Items[mnuPathIndex]).Checked = transport.Tracker.PathVisible;
        ((ToolStripMenuItem)mnuMain.Items[mnuTrackingIndex]).Checked = transport.Tracker.IsTracking;
      }
    }

    private void mnuFocus_Click(object sender, EventArgs e)
    {
      Map.ICustomMapObject obj = GetSelectedObject() as Map.ICustomMapObject;
      if (obj != null)
      {
        // Tracking is ended before the map moves to the chosen object.
        GGTracker.TerminateTracking();
        obj.Focus();
        obj.Highlight();
      }
    }

    private void mnuTrackingTable_Click(object sender, EventArgs e)
    {
      GGTransport transport = GetSelectedObject() as GGTransport;
      if (transport != null)
      {
        Forms.Transport.FTrackingDataTable form = new Forms.Transport.FTrackingDataTable(transport.Tracker);
        form.Show();
      }
    }

    private void mnuTracking_Click(object sender, EventArgs e)
    {
      GGTransport transport = GetSelectedObject() as GGTransport;
      if (transport != null)
      {
        // The menu item's check mark picks up this toggle the next time the menu opens.
        transport.Tracker.IsTracking = !transport.Tracker.IsTracking;
      }
    }

    private void mnuReport_Click(object sender, EventArgs e)
    {
      GGTransport obj = GetSelectedObject() as GGTransport;
      if (obj != null)
      {
        Forms.Report.FReportTripRequest freport = new Forms.Report.FReportTripRequest(obj);
        freport.Show();
      }
    }

    private void mnuPath_Click(object sender, EventArgs e)
    {
      GGTransport transport = GetSelectedObject() as GGTransport;
      if (transport != null)
      {
        transport.Tracker.PathVisible = !transport.Tracker.PathVisible;
        // The map is refreshed so the path appears or disappears at once.
        FMain.Instance.CurrentMap.Refresh();
      }
    }

    private void mnuProperties_Click(object sender, EventArgs e)
    {
      IGGLogicBase obj = GetSelectedObject();
      if (obj != null) obj.StartEdit(null, true);
    }

    private void mnuCheckAll_Click(object sender, EventArgs e)
    {
      this.CheckAll(true);
    }

    /// <summary>
    /// Children are set before their group. The group's own change comes from code, so its handler
    /// sees Action Unknown and does not cascade again. Only nodes whose state differs are changed.
    /// </summary>
    private void CheckAll(bool pCheck)
    {
      try
      {
        // mMassCheck suppresses a map refresh and a settings save per node; one ScheduleUpdate
        // and one refresh follow at the end. The finally block resets the flag even if a node
        // handler throws.
        mMassCheck = true;
        trvObjects.BeginUpdate();
        foreach (TreeNode comp in trvObjects.Nodes)
        {
          foreach (TreeNode node in comp.Nodes)
          {
            if (node.Checked != pCheck)
            {
              node.Checked = pCheck;
            }
          }
          if (comp.Checked != pCheck)
          {
            comp.Checked = pCheck;
          }
        }
        trvObjects.EndUpdate();
        GGUser.Current.ScheduleUpdate();
        FMain.Instance.CurrentMap.Refresh();
      }
      finally
      {
        mMassCheck = false;
      }
    }

    private void mnuUncheckAll_Click(object sender, EventArgs e)
    {
      this.CheckAll(false);
    }

    private void mnuCollapseAll_Click(object sender, EventArgs e)
    {
      trvObjects.CollapseAll();
    }

    private void mnuExpandAll_Click(object sender, EventArgs e)
    {
      trvObjects.ExpandAll();
    }

    private void trvObjects_AfterCheck(object sender, TreeViewEventArgs e)
    {
      // Level 0 is a group node and level 1 is an object node.
      switch (e.Node.Level)
      {
        case 0:
          // Action Unknown means the change came from code, such as RefreshParentCheck or
          // CheckAll. Only a user click on a group cascades to its children.
          if (e.Action != TreeViewAction.Unknown)
          {
            this.mBlockParentCheck = true;
            mMassCheck = true;
            foreach (TreeNode o in e.Node.Nodes)
            {
              o.Checked = e.Node.Checked;
            }
            mMassCheck = false;
            this.mBlockParentCheck = false;
            // One map refresh follows the whole cascade instead of one per child.
            FMain.Instance.CurrentMap.Refresh();
          }
          break;
        
        case 1:
          TObject obj = e.Node.Tag as TObject;
          if (mObjectVisibilityProperty != null)
          {
            mObjectVisibilityProperty.SetValue(obj, e.Node.Checked, null);
            if (!mMassCheck)
              FMain.Instance.CurrentMap.Refresh();
          }
          // This saved value is what FillObjects reads back on the next rebuild.
          GGUser.Current.GuiSettings.SetObjectVisibility(typeof(TObject), ((TObject)e.Node.Tag).ID, e.Node.Checked);

          if (!this.mBlockParentCheck)
          {
            this.RefreshParentCheck(e.Node.Parent);
          }

          break;
      }
      // One settings save is scheduled per user change. During CheckAll, mMassCheck defers it to
      // that method's single ScheduleUpdate.
      if (!mMassCheck)
      {
        GGUser.Current.ScheduleUpdate();
      }
    }

    private void RefreshParentCheck(TreeNode pNode)
    {
      // A group counts as checked only when every child is checked. A group with no children ends
      // up checked because the loop never clears the flag.
      if (pNode == null) return;
      bool check = true;
      foreach (TreeNode node in pNode.Nodes)
      {
        if (!node.Checked)
        {
          check = false;
          break;
        }
      }
      pNode.Checked = check;
    }

    public void AddContextMenuItem(string pText, string pKey)
    {
    }

    #region Timer for delayed binding
    private Timer tmrBind;
    private bool mMassCheck;

    private void tmrBind_Tick(object sender, EventArgs e)
    {
      // Stopping makes each DataBind lead to one rebuild.
      this.tmrBind.Stop();
      // Expansion is saved before Clear, because the state lives on the nodes being discarded.
      this.SaveExpand();
      trvObjects.Nodes.Clear();

      List<TreeNode> groups = new List<TreeNode>();
      using (new TimeTester(100, "BindTreeView"))
      {
        // The no-group node is built first, so when present it is always the top node.
        TreeNode unasigned = AppendGroup(null);
        if (unasigned != null)
        {
          groups.Add(unasigned);
        }

        if (mGroupProperty != null)
        {
          // Group rows are loaded only when objects are grouped.
          IEnumerable allGroups = mGetAllGroupsMt.Invoke(null, null) as IEnumerable;
          foreach (TObjectGroup g in allGroups)
          {
            TreeNode node = AppendGroup(g);
            if (node != null)
            {
              groups.Add(node);
            }
          }
        }
      }
      foreach (TreeNode node in groups)
      {
        // Group check states are computed from their children before the nodes enter the tree.
        RefreshParentCheck(node);
      }

      trvObjects.Nodes.AddRange(groups.ToArray());

      // Expansion is restored from the saved settings by group ID. The no-group node has no ID and
      // is left collapsed.
      foreach (TreeNode node in trvObjects.Nodes)
      {
        IGGLogicBase session = node.Tag as IGGLogicBase;
        if (session != null && GGUser.Current.GuiSettings.AccordionExpand[session.ID])
        {
          node.Expand();
        }
      }
    }
    #endregion


  }
}
