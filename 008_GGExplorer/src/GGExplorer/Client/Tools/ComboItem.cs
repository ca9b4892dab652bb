/*
 * Pairs a value of type T with the text a ComboBox shows for it, since ToString returns Text. The
 * static helpers fill a box with such items from an enum or a list, optionally led by "all" and
 * "none" entries, and read or set the selection by the wrapped value. They assume every item in
 * the box is a ComboItem<T>.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using gartenix.Core;

namespace GGExplorer.Client.Tools
{
	public class ComboItem<T>
	{
		public T Object;
		public String Text;

		/// <summary>
		/// A null box or an empty selection gives default(T).
		/// </summary>
		public static T GetSelected(ComboBox pBox)
		{
			if (pBox == null)
				return default(T);
			if (pBox.SelectedItem == null)
				return default(T);
			else
				return ((ComboItem<T>)pBox.SelectedItem).Object;
		}

		/// <summary>
		/// Searches linearly by Equals, with null matching null; if nothing matches, the selection
		/// stays as it was.
		/// </summary>
		public static void SetSelected(ComboBox pBox, T pSelection)
		{
			foreach (ComboItem<T> i in pBox.Items)
			{
				if ((i.Object == null && pSelection == null) || (i.Object != null && i.Object.Equals(pSelection)))
				{
					pBox.SelectedItem = i;
					return;
				}
			}
		}

		/// <summary>
		/// T must be an enum, else it throws. Every member needs a DescriptionAttribute, whose text
		/// is shown; a member without one throws. The "all" entry holds
		/// Activator.CreateInstance&lt;T&gt;(), the enum's zero value, which equals default(T) in
		/// the "none" entry.
		/// </summary>
		public static void FillComboEnum(ComboBox pBox, String pTextAll, String pTextNone, Object pSelectedItem)
		{
			Type tp = typeof(T);
			if (!tp.IsEnum)
				throw new Exception("Only enum allowed");
			pBox.Items.Clear();
			Array items = Enum.GetValues(tp);
			int selectedIndex = 0;

			if (!String.IsNullOrEmpty(pTextAll))
				pBox.Items.Add(new ComboItem<T>(pTextAll, Activator.CreateInstance<T>()));
			if (!String.IsNullOrEmpty(pTextNone))
				pBox.Items.Add(new ComboItem<T>(pTextNone, default(T))); 

			foreach (T s in items)
			{
				// The index is taken before the add, so it counts the extra entries: with both
				// extras and pSelectedItem equal to the second member, it becomes 3. No match
				// selects the first item.
				if (pSelectedItem != null && pSelectedItem.Equals(s))
					selectedIndex = pBox.Items.Count;
				string description = ((DescriptionAttribute)tp.GetField(s.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), true)[0]).Description;
				pBox.Items.Add(new ComboItem<T>(description, s));
			}
			pBox.SelectedIndex = selectedIndex;
		}

		/// <summary>
		/// A null list leaves the box untouched. Here the "none" entry comes before "all", the
		/// reverse of FillComboEnum.
		/// </summary>
		public static void FillCombo(System.Windows.Forms.ComboBox pBox, IEnumerable<T> pList, string pDisplayPropertyName, string pNoneText, string pAllText, T pSelectedItem)
		{
			if (pList == null)
				return;

			Type tp = typeof(T);
			PropertyInfo pi = null;
			// An unknown property name gives null, so items fall back to ToString; a null property
			// value is shown as "null".
			if (!String.IsNullOrEmpty(pDisplayPropertyName))
				pi = tp.GetProperty(pDisplayPropertyName);

			pBox.Items.Clear();
			if (!String.IsNullOrEmpty(pNoneText))
				pBox.Items.Add(new ComboItem<T>(pNoneText, default(T)));
			if (!String.IsNullOrEmpty(pAllText))
				pBox.Items.Add(new ComboItem<T>(pAllText, default(T)));
			int selectedIndex = 0;
			int n = pBox.Items.Count;
			foreach (T s in pList)
			{
				if (s.Equals(pSelectedItem))
					selectedIndex = n;
				ComboItem<T> ci = new ComboItem<T>();
				ci.Object = s;
				if (pi == null)
					ci.Text = s.ToString();
				else
				{
					object r = pi.GetValue(s, null);
					ci.Text = r == null ? "null" : r.ToString();
				}
				pBox.Items.Add(ci);
				n++;
			}

			// An empty list with no extras has no item at index 0, so the selection is cleared
			// with -1.
			pBox.SelectedIndex = selectedIndex < pBox.Items.Count ? selectedIndex : -1;
		}

		public ComboItem()
		{ }

		public ComboItem(String pText, T pObject)
		{
			this.Text = pText;
			this.Object = pObject;
		}

		public override string ToString()
		{
			return Text;
		}
	}
}
