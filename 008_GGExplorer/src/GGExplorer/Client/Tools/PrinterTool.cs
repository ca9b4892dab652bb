/*
 * Draws print pages with GDI+ inside a PrintPage handler. PrintBorders puts a caption, rules and a
 * footer on each page and returns the free rectangle, which the other methods fill with an image,
 * a DataGridView, an object's properties or a ListView. The grid, object and list printers start
 * at a given index, stop at the first row that no longer fits, and return how many entries they
 * consumed. The caller adds that count to the index for the next page. Each row is measured in
 * full before it is drawn, so it is never split across pages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.ComponentModel;

namespace GGExplorer.Client.Tools
{
	internal static class PrinterTool
	{
		/// <summary>
		/// Scales the image to the area's width, or to its height if that makes it too tall,
		/// keeping its aspect ratio. It is centred horizontally at the top of the area.
		/// </summary>
		public static void PrintImage(Image pImage, string pCaption, Font pCaptionFont, PrintPageEventArgs pE)
		{
			Rectangle vArea = PrintBorders(pCaption, pCaptionFont, pE);
			float vScale = (float)vArea.Width/pImage.Width;
			Size vSize = new Size();
			vSize.Width = (int)(vScale * pImage.Width);
			vSize.Height = (int)(vScale * pImage.Height);
			// Example: a 600x800 area and a 1200x3000 image give scale 0.5 and size 600x1500,
			// which is too tall. The scale becomes 800/3000, so the image is drawn at 320x800, 140
			// px in from the area's left edge.
			if(vSize.Width > vArea.Width || vSize.Height > vArea.Height)
			{
				vScale = (float)vArea.Height / pImage.Height;
				vSize.Width = (int)(vScale * pImage.Width);
				vSize.Height = (int)(vScale * pImage.Height);

			}
			Point vLocation = new Point(vArea.Left + (vArea.Width - vSize.Width) / 2, vArea.Top);
			Rectangle vRect = new Rectangle(vLocation, vSize);
			pE.Graphics.DrawImage(pImage, vRect);
			pE.Graphics.Flush();
		}

		/// <summary>
		/// Gaps in pixels left above and below the content area that PrintBorders returns.
		/// </summary>
		private const int TopLineOffset = 10;
		private const int BottomLineOffset = 10;
		private const int TopLineWidth = 2;
		private const int BottomLineWidth = 2;
		/// <summary>
		/// Draws the caption at the top-left of the margins with a 2-pixel rule under it. At the
		/// bottom it draws a 16x16 logo, the footer text vertically centred beside it, and a rule 3
		/// px above both. Returns the margin box minus all of that: with margins top 100, height
		/// 900 and a 20-px caption, the top is 130 and the height is 900-20-10-10-16 = 844, ending
		/// 26 px above the bottom margin.
		/// </summary>
		public static Rectangle PrintBorders(string pCaption, Font pCaptionFont, PrintPageEventArgs pE)
		{
			pE.Graphics.DrawString(pCaption, pCaptionFont, Brushes.Black, pE.MarginBounds.Location);
			SizeF vCaptionSize = pE.Graphics.MeasureString(pCaption, pCaptionFont);
			pE.Graphics.DrawLine(new Pen(Color.Black, TopLineWidth), pE.MarginBounds.Left, vCaptionSize.Height + pE.MarginBounds.Top, pE.MarginBounds.Right, vCaptionSize.Height + pE.MarginBounds.Top);
			
			SizeF vLogoSize = new SizeF(16, 16);
			pE.Graphics.DrawImage(Properties.Resources.gglogo128, pE.MarginBounds.Left, pE.MarginBounds.Bottom - vLogoSize.Height, vLogoSize.Width, vLogoSize.Height);
			string vLogoText = string.Format("Printed by GG-Explorer {0} (C) 2008-2020 Northwind Systems", GGExplorerMain.Version);
			SizeF vLogoTextSize = pE.Graphics.MeasureString(vLogoText, LogoTextFont);
			pE.Graphics.DrawString(vLogoText, LogoTextFont, Brushes.Black, pE.MarginBounds.Left + vLogoSize.Width + 1, pE.MarginBounds.Bottom - vLogoSize.Height + (vLogoSize.Height - vLogoTextSize.Height) / 2);
			
			pE.Graphics.DrawLine(new Pen(Color.Black, BottomLineWidth), pE.MarginBounds.Left, pE.MarginBounds.Bottom - vLogoSize.Height - 3, pE.MarginBounds.Right, pE.MarginBounds.Bottom - vLogoSize.Height - 3);

			return new Rectangle(pE.MarginBounds.Left, pE.MarginBounds.Top + (int)vCaptionSize.Height + TopLineOffset,
				pE.MarginBounds.Width, (int)(pE.MarginBounds.Height - vCaptionSize.Height - TopLineOffset - BottomLineOffset - vLogoSize.Height));
		}

		/// <summary>
		/// Prints the grid's visible columns, except those whose Tag is the string "hidden",
		/// starting at row pFromRow. Returns how many rows fit on this page.
		/// </summary>
		public static int PrintDataGrid(string pCaption, Font pCaptionFont, DataGridView pGrid, PrintPageEventArgs pE, int pFromRow)
		{
			Rectangle vArea = PrintBorders(pCaption, pCaptionFont, pE);
			int vTop = vArea.Top;
			int vLeft = vArea.Left;
			int vRowHeight = 0;
			int vTotalWidth = 0;
			Font vHeaderFont = new Font("Nina", 8, FontStyle.Bold);
			Font vCellFont = new Font("Nina", 8);
			 pE.Graphics.DrawLine(Pens.Black, vArea.Left, vTop, vArea.Right, vTop);
			SizeF vTextSize;
			foreach(DataGridViewColumn vColumn in pGrid.Columns)
			{
				if(vColumn.Visible && !"hidden".Equals(vColumn.Tag))
				{
					// Total on-screen width of the printed columns, used to share out the page
					// width.
					vTotalWidth += vColumn.Width;
				}
			}
			foreach(DataGridViewColumn vColumn in pGrid.Columns)
			{
				if(vColumn.Visible && !"hidden".Equals(vColumn.Tag))
				{
					// Each column gets page width in proportion to its screen width: an area 700
					// wide with columns 100, 200 and 50 gives 200, 400 and 100. The result is
					// stored in Tag for the later passes to read. A Tag holding an int no longer
					// equals "hidden", so the column is still printed on later pages.
					int vColumnWidth = (int)(vArea.Width * ((float)vColumn.Width / vTotalWidth));
					vColumn.Tag = vColumnWidth;
					// Format.SplitString returns the text to draw at that width and reports its
					// size in vTextSize. The tallest header sets the header row height.
					string vHeaderText = Format.SplitString(vColumn.HeaderText, vColumnWidth, vHeaderFont, out vTextSize, pE.Graphics);
					pE.Graphics.DrawString(vHeaderText, vHeaderFont, Brushes.Black, new RectangleF(new PointF(vLeft, vTop), vTextSize));
					vLeft += vColumnWidth;
					if(vTextSize.Height > vRowHeight)
						vRowHeight = (int)vTextSize.Height;
				}
			}
			// A second pass over the header row draws separators at each column's left edge,
			// skipping the first. It runs separately because the row height is only known after
			// all headers are measured.
			vLeft = vArea.Left;
			foreach(DataGridViewColumn vColumn in pGrid.Columns)
			{
				if(vColumn.Visible && !"hidden".Equals(vColumn.Tag))
				{
					if(vLeft != vArea.Left)
						pE.Graphics.DrawLine(Pens.Black, vLeft, vTop, vLeft, vTop + vRowHeight);
					vLeft += (int)vColumn.Tag;
				}
			}
			vTop += vRowHeight;
			pE.Graphics.DrawLine(Pens.Black, vArea.Left, vTop, vArea.Right, vTop);
			List<string> vCellTexts = new List<string>();
			int vPrinted = 0;
			for (int vRowIndex = pFromRow; vRowIndex < pGrid.Rows.Count; vRowIndex++)
			{
				DataGridViewRow vRow = pGrid.Rows[vRowIndex];
				vLeft = vArea.Left;
				vRowHeight = 0;
				vCellTexts.Clear();
				// All cells of the row are laid out first, so the row height is that of the
				// tallest cell.
				foreach(DataGridViewColumn vColumn in pGrid.Columns)
				{
					if(vColumn.Visible && !"hidden".Equals(vColumn.Tag))
					{
						string vText = Format.SplitString(vRow.Cells[vColumn.Name].FormattedValue.ToString(), (int)vColumn.Tag, vCellFont, out vTextSize, pE.Graphics);
						vCellTexts.Add(vText);
						if(vTextSize.Height > vRowHeight)
							vRowHeight = (int)vTextSize.Height;
					}
				}
				// A row that would reach the content bottom is left for the next page. It is not
				// counted, so the caller restarts from it.
				if(vTop + vRowHeight >= vArea.Bottom)
					break;
				int vCellIndex = 0;
				foreach(DataGridViewColumn vColumn in pGrid.Columns)
				{
					if(vColumn.Visible && !"hidden".Equals(vColumn.Tag))
					{
						// vCellTexts holds one entry per printed column in the same column order,
						// so the index stays in step with this loop.
						pE.Graphics.DrawString(vCellTexts[vCellIndex++],vCellFont, Brushes.Black, (float)vLeft, (float)vTop);
						if(vLeft != vArea.Left)
							pE.Graphics.DrawLine(Pens.Black, vLeft, vTop, vLeft, vTop + vRowHeight);
						vLeft += (int)vColumn.Tag;
					}
				}
				vTop += vRowHeight;
				pE.Graphics.DrawLine(Pens.Black, vArea.Left, vTop, vArea.Right, vTop);
				vPrinted++;
			}
			// The outer side lines run from the content top down to the last row drawn.
			pE.Graphics.DrawLine(Pens.Black, vArea.Left, vArea.Top, vArea.Left, vTop);
			pE.Graphics.DrawLine(Pens.Black, vArea.Right, vArea.Top, vArea.Right, vTop);
			return vPrinted;
		}

		/// <summary>
		/// Prints pObject's public properties as a two-column table of display name and value,
		/// grouped under category headers. It starts at index pFromProperty of the sorted list.
		/// Returns the number of properties consumed on this page, including skipped non-browsable
		/// ones, so adding it to pFromProperty gives the start for the next page.
		/// </summary>
		public static int PrintObject(string pCaption, Font pCaptionFont, PrintPageEventArgs pE, object pObject, int pFromProperty)
		{
			Rectangle vArea = PrintBorders(pCaption, pCaptionFont, pE);
			int vTop = vArea.Top;
			int vCount = 0;
			int vNameWidth = 0;
			Font vCategoryFont = new Font("Nina", 8, FontStyle.Bold);
			Font vValueFont = new Font("Nina", 8);
			Font vNameFont = new Font("Nina", 8);
			SizeF vCategorySize,vValueSize, vNameSize;
			List<PropertyInfo> vProperties = new List<PropertyInfo>(pObject.GetType().GetProperties());
			// Properties are sorted by category so that each category's rows are printed together.
			vProperties.Sort(PropertySortByGroup);
			// First pass: the name column is as wide as the widest display name among the
			// browsable properties still to print.
			for(int vPropIndex = pFromProperty; vPropIndex < vProperties.Count; vPropIndex++)
			{
				PropertyInfo vProperty = vProperties[vPropIndex];
				object[] vAttributes = vProperty.GetCustomAttributes(typeof(BrowsableAttribute), true);
				// A property is skipped only when it carries exactly one BrowsableAttribute, and
				// that attribute is set to false.
				if(vAttributes.Length == 1 && !((BrowsableAttribute)vAttributes[0]).Browsable)
					continue;
				vAttributes = vProperty.GetCustomAttributes(typeof(DisplayNameAttribute), true);
				string vName = vAttributes.Length == 0 ? "" : ((DisplayNameAttribute)vAttributes[0]).DisplayName;
				vNameSize = pE.Graphics.MeasureString(vName, vNameFont);
				if(vNameSize.Width > vNameWidth)
					vNameWidth = (int)vNameSize.Width;
			}
			// vNameWidth becomes the absolute x of the value column and of the vertical rule
			// between names and values.
			vNameWidth += vArea.Left;
			// vLastCategory starts empty on every page, so a category continuing from the previous
			// page gets its header again at the top.
			string vLastCategory = "";
			int vCategoryTop = vTop;
			pE.Graphics.DrawLine(Pens.Black, vArea.Left, vTop, vArea.Right, vTop);
			int vIndex;
			for(vIndex = pFromProperty; vIndex < vProperties.Count; vIndex++)
			{
				PropertyInfo vProperty= vProperties[vIndex];
				object[] vAttributes = vProperty.GetCustomAttributes(typeof(BrowsableAttribute), true);
				if(vAttributes.Length == 1 && !((BrowsableAttribute)vAttributes[0]).Browsable)
				{
					// Hidden properties still count, so the next page does not start on them
					// again.
					vCount++;
					continue;
				}
				vAttributes = vProperty.GetCustomAttributes(typeof(CategoryAttribute), true);
				string vCategory = vAttributes.Length == 0 ? "" : ((CategoryAttribute)vAttributes[0]).Category;
				vAttributes = vProperty.GetCustomAttributes(typeof(DisplayNameAttribute), true);
				string vDisplayName = vAttributes.Length == 0 ? "" : ((DisplayNameAttribute)vAttributes[0]).DisplayName;
				vAttributes = vProperty.GetCustomAttributes(typeof(TypeConverterAttribute), true);
				string vConverterName = vAttributes.Length == 0 ? null : ((TypeConverterAttribute)vAttributes[0]).ConverterTypeName;
				string vValueText = null;
				// If the property names a TypeConverter, its type is loaded by name and created to
				// turn the value into text. When there is no converter or it yields no string,
				// ToString is used, and a null value prints as an empty string.
				if(!string.IsNullOrEmpty(vConverterName))
				{
					TypeConverter vConverter = Activator.CreateInstance(Type.GetType(vConverterName)) as TypeConverter;
					if(vConverter != null)
						vValueText = (string)vConverter.ConvertTo(vProperty.GetValue(pObject, null), typeof(string));
				}
				if(vValueText == null)
				{
					object vValue = vProperty.GetValue(pObject, null);
					vValueText = vValue == null ? string.Empty : vValue.ToString();
				}
				vNameSize = pE.Graphics.MeasureString(vDisplayName, vNameFont);
				vValueSize = pE.Graphics.MeasureString(vValueText, vValueFont);
				// On a new non-empty category, the name/value rule of the previous category is
				// closed first. The header is drawn only if it and the following row both fit;
				// otherwise the page ends here.
				if(vCategory != vLastCategory && !string.IsNullOrEmpty(vCategory))
				{
					pE.Graphics.DrawLine(Pens.Black, vNameWidth, vCategoryTop, vNameWidth, vTop);
					vCategorySize = pE.Graphics.MeasureString(vCategory, vCategoryFont);
					float vCategoryBottom = vCategorySize.Height + vTop;
					if(vCategoryBottom > vArea.Bottom || vCategoryBottom + vValueSize.Height > vArea.Bottom || vCategoryBottom + vNameSize.Height > vArea.Bottom)
						break;
					pE.Graphics.DrawString(vCategory, vCategoryFont, Brushes.Black, vArea.Left, vTop);
					vTop += (int)vCategorySize.Height;
					vCategoryTop = vTop;
					pE.Graphics.DrawLine(Pens.Black, vArea.Left, vTop, vArea.Right, vTop);
					vLastCategory = vCategory;
				}
				// A row that does not fit ends the page without counting the property, so it is
				// printed first on the next page.
				if(vTop + Math.Max(vNameSize.Height, vValueSize.Height) > vArea.Bottom)
					break;
				pE.Graphics.DrawString(vDisplayName, vNameFont, Brushes.Black, vArea.Left, vTop);
				pE.Graphics.DrawString(vValueText, vValueFont, Brushes.Black, vNameWidth, vTop);
				vCount++;
				vTop += (int)Math.Max(vNameSize.Height, vValueSize.Height);
				pE.Graphics.DrawLine(Pens.Black, vArea.Left, vTop, vArea.Right, vTop);
			}
			// Closes the name/value rule for the last category, then draws the outer side lines.
			pE.Graphics.DrawLine(Pens.Black, vNameWidth, vCategoryTop, vNameWidth, vTop);
			pE.Graphics.DrawLine(Pens.Black, vArea.Left, vArea.Top, vArea.Left, vTop);
			pE.Graphics.DrawLine(Pens.Black, vArea.Right, vArea.Top, vArea.Right, vTop);
			return vCount;
		}

		/// <summary>
		/// Orders properties by category in the reverse of string.CompareTo order, so "Beta" comes
		/// before "Alpha". A property without a category gets an empty string, which compares
		/// before any other, so it ends up last.
		/// </summary>
		private static int PropertySortByGroup(PropertyInfo p1, PropertyInfo p2)
		{
			object[] vAttributes = p1.GetCustomAttributes(typeof(CategoryAttribute), true);
			string vCategory1 = vAttributes.Length == 0 ? string.Empty : ((CategoryAttribute)vAttributes[0]).Category;
			vAttributes = p2.GetCustomAttributes(typeof(CategoryAttribute), true);
			string vCategory2 = vAttributes.Length == 0 ? string.Empty : ((CategoryAttribute)vAttributes[0]).Category;
			if(vCategory1 == vCategory2)
				return 0;
			if(vCategory2 == null)
				vCategory2 = string.Empty;
			return vCategory2.CompareTo(vCategory1);
		}


		/// <summary>
		/// Prints a ListView's columns and items, grouped by its ListViewGroups, starting at item
		/// pFromRow counted across groups in group order. Returns the number of items printed.
		/// Column Tags and item groups are changed while drawing and put back before return.
		/// </summary>
		public static int PrintList(string pCaption, Font pCaptionFont, PrintPageEventArgs pE, ListView pList, int pFromRow)
		{
			Rectangle vArea = PrintBorders(pCaption, pCaptionFont, pE);
			int vTop = vArea.Top;
			int vLeft = vArea.Left;
			int vRowHeight = 0;
			int vTotalWidth = 0;
			Font vHeaderFont = new Font("Nina", 8, FontStyle.Bold);
			Font vCellFont  = new Font("Nina", 8);
			SizeF vTextSize = new SizeF(0, 0);
			pE.Graphics.DrawLine(Pens.Black, vArea.Left, vTop, vArea.Right, vTop);
			// Tags are saved so they can be restored after holding the printed widths.
			List<object> vOldTags = new List<object>();
			foreach(ColumnHeader vColumn in pList.Columns)
			{
				vTotalWidth += vColumn.Width;
				vOldTags.Add(vColumn.Tag);
			}
			foreach(ColumnHeader vColumn in pList.Columns)
			{
				int vColumnWidth = (int)(vArea.Width * ((float)vColumn.Width / (float)vTotalWidth));
				vColumn.Tag = vColumnWidth;
				string vHeaderText = Format.SplitString(vColumn.Text, vColumnWidth, vHeaderFont, out vTextSize, pE.Graphics);
				pE.Graphics.DrawString(vHeaderText, vHeaderFont, Brushes.Black, new RectangleF(new PointF(vLeft, vTop), vTextSize));
				vLeft += vColumnWidth;
				if(vTextSize.Height > vRowHeight)
					vRowHeight = (int)vTextSize.Height;
			}
			vLeft = vArea.Left;
			foreach(ColumnHeader vColumn in pList.Columns)
			{
				if(vLeft != vArea.Left)
					pE.Graphics.DrawLine(Pens.Black, vLeft, vTop, vLeft, vTop + vRowHeight);
				vLeft += (int)vColumn.Tag;
			}
			vTop += vRowHeight;
			pE.Graphics.DrawLine(Pens.Black, vArea.Left, vTop, vArea.Right, vTop);
			List<string> vCellTexts = new List<string>();
			int vPrinted = 0;
			// Items with no group are given a temporary group with an empty header. It is added
			// last, so these items print after the real groups, without a header.
			ListViewGroup vDefaultGroup = new ListViewGroup("");
			pList.Groups.Add(vDefaultGroup);
			List<ListViewGroup> vGroups = new List<ListViewGroup>();
			foreach(ListViewGroup vListGroup in pList.Groups)
				vGroups.Add(vListGroup);
			foreach(ListViewItem vItem in pList.Items)
			{
				if(vItem.Group == null)
					vItem.Group = vDefaultGroup;
			}
			int vRowIndex = 0;
			bool vPageFull = false;
			foreach(ListViewGroup vGroup in vGroups)
			{
				if(vGroup.Items.Count == 0)
					continue;
				// Groups lying wholly before pFromRow are skipped by count. With groups of 5 and 3
				// items and pFromRow 6, the first is skipped (vRowIndex becomes 5) and the second
				// starts printing at its second item.
				if(pFromRow >= vRowIndex + vGroup.Items.Count)
				{
					vRowIndex += vGroup.Items.Count;
					continue;
				}
				// The header is drawn only if it fits. A group's header is drawn again on each
				// page where its items continue.
				if(!string.IsNullOrEmpty(vGroup.Header))
				{
					SizeF vHeaderSize = pE.Graphics.MeasureString(vGroup.Header, vHeaderFont);
					if(vTop + vHeaderSize.Height >= vArea.Bottom)
						break;
					pE.Graphics.DrawString(vGroup.Header, vHeaderFont, Brushes.Black, (float)vArea.Left, (float)vTop);
					pE.Graphics.DrawLine(Pens.Black, vArea.Left, vTop, vArea.Right, vTop);
					vTop += (int)vHeaderSize.Height;
					pE.Graphics.DrawLine(Pens.Black, vArea.Left, vTop, vArea.Right, vTop);
				}
				foreach(ListViewItem vItem in vGroup.Items)
				{
					if(vRowIndex < pFromRow)
					{
						vRowIndex++;
						continue;
					}
					vLeft = vArea.Left;
					vRowHeight = 0;
					vCellTexts.Clear();
					foreach(ColumnHeader vColumn in pList.Columns)
					{
						string vText = "";
						// Items with fewer subitems than columns leave the extra cells empty.
						if(vColumn.Index < vItem.SubItems.Count)
							vText = Format.SplitString(vItem.SubItems[vColumn.Index].Text, (int)vColumn.Tag, vCellFont, out vTextSize, pE.Graphics);
						vCellTexts.Add(vText);
						if(vTextSize.Height > vRowHeight)
							vRowHeight = (int)vTextSize.Height;
					}
					// vPageFull lets the outer group loop stop too, since this break only leaves
					// the item loop.
					if(vTop + vRowHeight >= vArea.Bottom)
					{
						vPageFull = true;
						break;
					}
					int vCellIndex = 0;
					foreach(ColumnHeader vColumn in pList.Columns)
					{
						// In the first column, an item whose ImageIndex is valid in its ImageList
						// gets that image drawn unscaled. Its text is moved right by the image
						// width.
						bool vHasImage = vCellIndex == 0 && vItem.ImageIndex >= 0 && vItem.ImageIndex < vItem.ImageList.Images.Count;
						if(vHasImage)
							pE.Graphics.DrawImageUnscaled(vItem.ImageList.Images[vItem.ImageIndex], vLeft, vTop);
						pE.Graphics.DrawString(vCellTexts[vCellIndex++],vCellFont, Brushes.Black, (float)(vHasImage ? vLeft + vItem.ImageList.Images[vItem.ImageIndex].Width : vLeft), (float)vTop);
						if(vLeft != vArea.Left)
							pE.Graphics.DrawLine(Pens.Black, vLeft, vTop, vLeft, vTop + vRowHeight);
						vLeft += (int)vColumn.Tag;
					}
					vTop += vRowHeight;
					pE.Graphics.DrawLine(Pens.Black, vArea.Left, vTop, vArea.Right, vTop);
					vPrinted++;
					vRowIndex++;
				}
				if(vPageFull)
					break;
			}
			pE.Graphics.DrawLine(Pens.Black, vArea.Left, vArea.Top, vArea.Left, vTop);
			pE.Graphics.DrawLine(Pens.Black, vArea.Right, vArea.Top, vArea.Right, vTop);
			// Items given the temporary group go back to having none, and the column Tags get
			// their saved values.
			foreach(ListViewItem vItem in pList.Items)
			{
				if(vItem.Group == vDefaultGroup)
					vItem.Group = null;
			}
			for(int vIndex = 0; vIndex < vOldTags.Count; vIndex++)
				pList.Columns[vIndex].Tag = vOldTags[vIndex];
			return vPrinted;
		}

		/// <summary>
		/// Font of the footer text drawn by PrintBorders.
		/// </summary>
		private static readonly Font LogoTextFont = new Font("Arial", 8);
	}
}
