using System.Collections;
using System.Collections.Generic;

namespace gartenix.Core
{
	/// <summary>
	/// A cell of a CycledLinkedList: Next of the last cell is the first, Prev of the first is the
	/// last. A removed cell keeps its links, so a walk that stands on it can go on.
	/// </summary>
	public class CycledLinkedCell<T>
	{
		internal CycledLinkedList<T> mList;
		private T mValue;

		public CycledLinkedCell<T> Next { get; internal set; }

		public CycledLinkedCell<T> Prev { get; internal set; }

		public bool IsFirst
		{
			get { return mList.First == this; }
		}

		/// <summary>
		/// Setting the value counts as a change of the list.
		/// </summary>
		public T Value
		{
			get { return mValue; }
			set
			{
				mValue = value;
				mList.OnListChanged();
			}
		}

		internal CycledLinkedCell(CycledLinkedList<T> pList, T pValue)
		{
			mList = pList;
			mValue = pValue;
		}
	}

	/// <summary>
	/// A doubly linked ring of values.
	/// </summary>
	public class CycledLinkedList<T> : IEnumerable<T>
	{
		public CycledLinkedList()
		{
		}

		public CycledLinkedList(IEnumerable<T> pValues)
		{
			foreach (T xvalue in pValues)
				Add(xvalue);
		}

		public CycledLinkedCell<T> First { get; private set; }

		public CycledLinkedCell<T> Last
		{
			get { return First == null ? null : First.Prev; }
		}

		public T FirstValue
		{
			get { return First.Value; }
			set { First.Value = value; }
		}

		public T LastValue
		{
			get { return Last.Value; }
			set { Last.Value = value; }
		}

		public int Count { get; private set; }

		public bool IsEmpty
		{
			get { return Count == 0; }
		}

		public CycledLinkedCell<T> Add(T pValue)
		{
			if (First != null)
				return InsertAfter(Last, pValue);

			First = new CycledLinkedCell<T>(this, pValue);
			First.Next = First;
			First.Prev = First;
			Count = 1;
			OnListChanged();
			return First;
		}

		public CycledLinkedCell<T> InsertAfter(CycledLinkedCell<T> pCell, T pValue)
		{
			var lCell = new CycledLinkedCell<T>(this, pValue);
			lCell.Prev = pCell;
			lCell.Next = pCell.Next;
			pCell.Next.Prev = lCell;
			pCell.Next = lCell;
			Count++;
			OnListChanged();
			return lCell;
		}

		public void Remove(CycledLinkedCell<T> pCell)
		{
			if (--Count == 0)
			{
				First = null;
			}
			else
			{
				pCell.Prev.Next = pCell.Next;
				pCell.Next.Prev = pCell.Prev;
				if (First == pCell)
					First = pCell.Next;
			}
			OnListChanged();
		}

		public void Clear()
		{
			First = null;
			Count = 0;
			OnListChanged();
		}

		/// <summary>
		/// Called after every change of the list or of a cell's value.
		/// </summary>
		protected internal virtual void OnListChanged()
		{
		}

		public IEnumerator<T> GetEnumerator()
		{
			var lCell = First;
			for (int i = 0; i < Count; i++)
			{
				yield return lCell.Value;
				lCell = lCell.Next;
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
