namespace GGExplorer.Client.Controls.List
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class WListView : ListView
    {
        private const int LVM_FIRST = 0x1000;
        private const int LVM_SETITEMSTATE = 0x102b;
        private ListViewSorter mSorter = new ListViewSorter();

        public WListView()
        {
            this.ColumnClick += new ColumnClickEventHandler(this.WListView_ColumnClick);
            base.DoubleBuffered = true;
            base.ListViewItemSorter = this.mSorter;
        }

        public static bool DoesItemPassFilter(ListViewItem pItm, string pFilter)
        {
            for (int i = 0; i < pItm.SubItems.Count; i++)
            {
                // Only the sub-item text is lowercased, so the filter must already be lowercase to
                // match.
                if (pItm.SubItems[i].Text.ToLower().Contains(pFilter))
                {
                    return true;
                }
            }
            return false;
        }

        public static void SelectAllItems(ListView listView)
        {
            // Index -1 applies the state to every item; mask and value 2 select the selected-state
            // bit.
            SetItemState(listView, -1, 2, 2);
        }

        public static void SetItemState(ListView listView, int itemIndex, int mask, int value)
        {
            LVITEM lvitem = new LVITEM();
            lvitem.stateMask = mask;
            lvitem.state = value;
            // Reading Handle creates the native control if it does not exist yet.
            SendMessageLVItem(new HandleRef(listView, listView.Handle), LVM_SETITEMSTATE, itemIndex, ref lvitem);
        }

        private void WListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if ((base.ListViewItemSorter != null) && (base.HeaderStyle != System.Windows.Forms.ColumnHeaderStyle.Nonclickable))
            {
                // Clicking the column already sorted toggles direction; a new column keeps the
                // current direction.
                if (this.mSorter.SortColIndex == e.Column)
                {
                    this.mSorter.SortAsc = !this.mSorter.SortAsc;
                }
                // Groups are turned off before sorting so items show in one flat sorted list.
                this.ShowGroups = false;
                this.mSorter.SortColIndex = e.Column;
                this.Sort();
            }
        }

        [DllImport("user32.dll", EntryPoint="SendMessage", CharSet=CharSet.Auto)]
        public static extern IntPtr SendMessageLVItem(HandleRef hWnd, int msg, int wParam, ref LVITEM lvi);

        public int SortColumn
        {
            get
            {
                return this.mSorter.SortColIndex;
            }
            set
            {
                // Indexes at or beyond the column count are ignored, leaving the previous sort in
                // place.
                if (base.Columns.Count > value)
                {
                    this.mSorter.SortColIndex = value;
                    this.Sort();
                }
            }
        }

        public bool SortAsc
        {
            get
            {
                return this.mSorter.SortAsc;
            }
            set
            {
                this.mSorter.SortAsc = value;
                this.Sort();
            }
        }

        private class ListViewSorter : IComparer
        {
            public int SortColIndex;
            public bool SortAsc;

            /// <summary>
            /// Returning 0 leaves two items unordered relative to each other when the column is
            /// unset or either row lacks that sub-item.
            /// </summary>
            public int Compare(object x, object y)
            {
                if (this.SortColIndex < 0)
                {
                    return 0;
                }
                ListViewItem xItem = (ListViewItem)x;
                ListViewItem yItem = (ListViewItem)y;
                if (this.SortColIndex >= xItem.SubItems.Count)
                {
                    return 0;
                }
                if (this.SortColIndex >= yItem.SubItems.Count)
                {
                    return 0;
                }
                ListViewItem.ListViewSubItem xSubItem = xItem.SubItems[this.SortColIndex];
                ListViewItem.ListViewSubItem ySubItem = yItem.SubItems[this.SortColIndex];
                int result = 0;
                // Typed comparison needs a Tag on both cells; if either is missing, both fall back
                // to ordinal text comparison of Text.
                if ((xSubItem.Tag != null) && (ySubItem.Tag != null))
                {
                    Type type = xSubItem.Tag.GetType();
                    // Strings and enums are ordered by their displayed Text, not by the Tag value.
                    if ((type == typeof(string)) || type.IsEnum)
                    {
                        result = xSubItem.Text.CompareTo(ySubItem.Text);
                    }
                    else if (type == typeof(DateTime))
                    {
                        // The other Tag must be the same boxed type as this one, or CompareTo
                        // throws ArgumentException.
                        result = ((DateTime)xSubItem.Tag).CompareTo(ySubItem.Tag);
                    }
                    else if (type == typeof(int))
                    {
                        result = ((int)xSubItem.Tag).CompareTo(ySubItem.Tag);
                    }
                    else if (type == typeof(float))
                    {
                        result = ((float)xSubItem.Tag).CompareTo(ySubItem.Tag);
                    }
                    else if (type == typeof(ushort))
                    {
                        result = ((ushort)xSubItem.Tag).CompareTo(ySubItem.Tag);
                    }
                    else if (type == typeof(bool))
                    {
                        result = ((bool)xSubItem.Tag).CompareTo(ySubItem.Tag);
                    }
                }
                else
                {
                    result = xSubItem.Text.CompareTo(ySubItem.Text);
                }
                // Negating flips the order for descending; result is -1, 0 or 1 here, so negation
                // cannot overflow.
                if (!this.SortAsc)
                {
                    return -result;
                }
                return result;
            }
        }

        /// <summary>
        /// Field order and types must match the native item structure, since it is passed by
        /// reference to SendMessage.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
        public struct LVITEM
        {
            public int mask;
            public int iItem;
            public int iSubItem;
            public int state;
            public int stateMask;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string pszText;
            public int cchTextMax;
            public int iImage;
            public IntPtr lParam;
            public int iIndent;
            public int iGroupId;
            public int cColumns;
            public IntPtr puColumns;
        }
    }
}
