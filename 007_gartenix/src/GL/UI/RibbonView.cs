/*
 * Holds a selectable list of items, each made of a name, a type string and an icon texture, stored
 * in three parallel lists that share one index. mItemCurrent tracks the selection: -1 means none.
 * OnKeyDown moves it with the arrow keys, Home and End. Adding an item leaves the selection
 * unchanged; removing one pulls the selection back inside the list and redraws.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;
namespace gartenix.GL.UI
{
	public partial class RibbonView : IWidget
	{
		private List<Texture>	mIcon = new List<Texture>();
		private List<string>	mName = new List<string>();
		private List<string> 	mType = new List<string>();
		/// <summary>
		/// Stays -1 after items are added, until Right or End selects an item.
		/// </summary>
		private int				mItemCurrent = -1;
		private Size			mSize = new Size();

		public Size Size
		{
			get { return mSize; }
			set { mSize = value; if (Resize != null) Resize(this); }
		}
		
		public RibbonView()
		{
		}
		
		public event WidgetResizeEventHandler Resize;
		
		public void ItemAdd(string pName, string pType, Texture pIcon)
		{
			mIcon.Add(pIcon);
			mName.Add(pName);
			mType.Add(pType);
		}
		
		public void ItemRemove(int pNumber)
		{
			mName.RemoveAt(pNumber);
			mType.RemoveAt(pNumber);
			mIcon.RemoveAt(pNumber);
			
			// When the current item was the last one, the index drops by one; with 3 items and
			// index 2, any removal leaves index 1, and removing the only item leaves -1.
			if(mItemCurrent >= mName.Count)mItemCurrent--;
			
			Draw();
		}
		
		public void ItemRemove(string pName)
		{
			// An unknown name gives index -1, and RemoveAt then throws
			// ArgumentOutOfRangeException.
			ItemRemove(mName.IndexOf(pName));
		}
		
		public int ItemCount()
		{
			return mName.Count;
		}
		
		public int ItemCurrentIndex()
		{
			return mItemCurrent;
		}
		
		public string ItemCurrentName()
		{
			if(mItemCurrent >= 0)
			{
				return mName[mItemCurrent];
			}
			return null;
		}
		
		public void OnKeyDown(Object sender, KeyEventArgs e)
		{
			// ***************************************************
			// Navigate via Left/Right keys
			if (e.KeyCode == Keys.Left || e.KeyCode == Keys.NumPad4)
			{
				if (mItemCurrent > 0 && mName.Count > 0)
				{
					mItemCurrent--;
					Draw();
				}
			}

			else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.NumPad6)
			{
				// From -1 with at least one item, Right selects index 0.
				if (mItemCurrent < mName.Count - 1 && mName.Count > 0)
				{
					mItemCurrent++;
					Draw();
				}
			}
			// ***************************************************
			// Navigate via Home/End keys
			// first item
			else if (e.KeyCode == Keys.Home)
			{
				// Home and End change the selection without calling Draw.
				if (mName.Count > 0 && mItemCurrent > 0)
				{
					mItemCurrent = 0;
				}
			}
			
			// last item
			else if (e.KeyCode == Keys.End)
			{
				if (mName.Count > 0 && mItemCurrent < mName.Count -1)
				{
					mItemCurrent = mName.Count -1 ;
				}
			}
		} // OnKeyDown
	}
}
