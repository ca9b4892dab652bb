using System;
using System.Collections.Generic;

namespace gartenix.Core
{
	/// <summary>
	/// A list that tells of every item added, replaced or removed, and of a clear before the items
	/// go.
	/// </summary>
	public class CEventList<T> : List<T>
	{
		public delegate void ListEvent(CEventList<T> pSender, T pObject);
		public delegate void ListChangeEvent(CEventList<T> pSender, T pObject, int pIndex);

		public event ListEvent OnAdd;
		public event ListEvent OnRemove;
		public event ListChangeEvent OnChange;
		public event EventHandler OnClear;

		public CEventList()
		{
		}

		/// <summary>
		/// The capacity constructor lets CaldavoBinFormatter restore the list.
		/// </summary>
		public CEventList(int pCapacity)
			: base(pCapacity)
		{
		}

		public new T this[int pIndex]
		{
			get { return base[pIndex]; }
			set
			{
				base[pIndex] = value;
				if (OnChange != null)
					OnChange(this, value, pIndex);
			}
		}

		public new void Add(T pItem)
		{
			base.Add(pItem);
			if (OnAdd != null)
				OnAdd(this, pItem);
		}

		public new bool Remove(T pItem)
		{
			if (!base.Remove(pItem))
				return false;
			if (OnRemove != null)
				OnRemove(this, pItem);
			return true;
		}

		public new void Clear()
		{
			if (OnClear != null)
				OnClear(this, EventArgs.Empty);
			base.Clear();
		}
	}
}
