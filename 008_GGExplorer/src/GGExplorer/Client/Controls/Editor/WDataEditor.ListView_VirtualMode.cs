/*
 * Supplies the entity list's rows on demand while it runs in virtual mode, and sorts the rows
 * behind it when a column header is clicked. lstEntity_RetrieveVirtualItem builds a ListViewItem
 * for one index of mEntityData and keeps it in mEntityCache. Other parts of the control set that
 * cache to null whenever the rows or the visible columns change. lstEntity_ColumnClick reorders
 * mEntityData in place, drops the cache and refreshes, so every item is rebuilt in the new order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GGExplorer.Client.Forms;
using System.ComponentModel;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using gartenix.Core;

namespace GGExplorer.Client.Controls.Editor
{
    partial class WDataEditor
    {
        /// <summary>
        /// The first bind cell gives the item text, and each later visible cell adds a subitem in
        /// bind order. Subitem positions therefore line up with the headers that BindListColumns
        /// creates for visible cells.
        /// </summary>
        private void lstEntity_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            ListViewItem itm;

            // The cache is rebuilt whenever it was dropped (each BindEntity, sort or column toggle
            // drops it) or its length no longer matches mEntityData.
            if (mEntityCache == null || mEntityCache.Length != mEntityData.Count)
                mEntityCache = new ListViewItem[mEntityData.Count];
            else
            {
                itm = mEntityCache[e.ItemIndex];
                if (itm != null)
                {
                    e.Item = itm;
                    return;
                }
            }

            itm = new ListViewItem();
            mEntityCache[e.ItemIndex] = itm;

            DataEditorBindCell b = mEntityBind[0];
            IGGLogicBase row = mEntityData[e.ItemIndex];

            itm.Text = GetRowValueString(b, row, mEntityType);
            itm.Font = mFormatProvider.Font;
            itm.ForeColor = mFormatProvider.ForeColor;
            itm.Tag = row;
            itm.UseItemStyleForSubItems = false;
            itm.SubItems[0].Tag = GetRowValue(mEntityType, b.PropertyName, row);

            // When a row has no icon, index 0 is used, which is the first image in the list, such
            // as the unkeyed one added through EntityImagesPrefix.
            if (!string.IsNullOrEmpty(EntityImageProperty))
            {
                itm.ImageIndex = GetListItemImageIndex(row, EntityImageProperty, false);
                if (itm.ImageIndex < 0) itm.ImageIndex = 0;
            }
            else
                itm.ImageIndex = 0;

            for (int j = 1; j < EntityBind.Count; j++)
            {
                b = mEntityBind[j];
                if (GetColumnSettings(lstEntity, mSettings.EntityColumns, b).Visible)
                {
                    ListViewItem.ListViewSubItem si = new ListViewItem.ListViewSubItem();
                    si.Tag = GetRowValue(mEntityType, b.PropertyName, row);
                    si.Text = GetRowValueString(b, row, mEntityType);
                    si.Font = mFormatProvider.Font;
                    // Tile view shows subitems greyed, as BindList does for non-virtual lists.
                    si.ForeColor = lstEntity.View == View.Tile ? SystemColors.GrayText : mFormatProvider.ForeColor;
                    itm.SubItems.Add(si);
                }
            }

            // A host handler can restyle the item here before it is returned; because the item is
            // cached, the handler runs once per rebuild and not once per repaint.
            if (EntityBindItem != null)
                EntityBindItem(this, row, itm);

            e.Item = itm;
        }

        private void lstEntity_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
        }

        private void lstEntity_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            DataEditorColumnSettings s = (DataEditorColumnSettings)lstEntity.Columns[e.Column].Tag;
            // The sort direction kept in the column's settings flips on each click; order then
            // multiplies every comparison, so a stored Ascending becomes Descending and gives -1.
            s.Sort = s.Sort == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            int order = s.Sort == SortOrder.Ascending ? 1 : -1;
            if (mEntityData.Count == 0)
                return;
            // The first row's value decides whether the column can be sorted at all; if that value
            // is null or not IComparable, the rows keep their order but the cache is still
            // dropped.
            Type t = GetRowValue(mEntityType, s.PropertyName, mEntityData[0])?.GetType();
            if (t != null && t.GetInterface("IComparable") != null)
            {
                // The dotted path is split once here and not on every comparison.
                string[] propPath = s.PropertyName.Split('.');
                mEntityData.Sort(delegate (IGGLogicBase a, IGGLogicBase b)
                {
                    object v1 = GetRowValue(mEntityType, propPath, a);
                    object v2 = GetRowValue(mEntityType, propPath, b);
                    // Null values are not multiplied by order, so rows with no value sort after
                    // all others in both directions.
                    if (v1 == null && v2 == null)
                        return 0;
                    if (v1 == null)
                        return 1;
                    if (v2 == null)
                        return -1;
                    return ((IComparable)v1).CompareTo((IComparable)v2) * order;
                });
            }
            mEntityCache = null;
            lstEntity.Refresh();
        }
    }
}
