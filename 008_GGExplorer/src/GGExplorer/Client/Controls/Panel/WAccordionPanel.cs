using System.Collections.Generic;
using System.Windows.Forms;

namespace GGExplorer.Client.Controls.Panel
{
	/// <summary>
	/// Stack of titled cells of which one, the selected, is open and fills the space the titles of
	/// the others leave. Clicking a title opens that cell; hidden cells take no room.
	/// </summary>
	internal class WAccordionPanel : UserControl
	{
		private List<WAccordionCell> mCells = new List<WAccordionCell>();

		public event MethodInvoker SelectedCellChanged;

		public WAccordionCell SelectedCell { get; private set; }

		public WAccordionCell AddCell(Control pContent, string pTitle)
		{
			WAccordionCell cell = new WAccordionCell(pContent, pTitle);
			cell.TitleClick += delegate { ActivateCell(pContent, true); };
			mCells.Add(cell);
			Controls.Add(cell);
			if (SelectedCell == null)
				SelectedCell = cell;
			PerformLayout();
			return cell;
		}

		public void ClearCells()
		{
			foreach (WAccordionCell cell in mCells)
			{
				Controls.Remove(cell);
				cell.Dispose();
			}
			mCells.Clear();
			SelectedCell = null;
		}

		/// <summary>
		/// Opens the cell holding pContent; pNotify raises SelectedCellChanged.
		/// </summary>
		public void ActivateCell(Control pContent, bool pNotify)
		{
			WAccordionCell cell = mCells.Find(c => c.Content == pContent);
			if (cell == null)
				return;
			SelectedCell = cell;
			PerformLayout();
			if (pNotify && SelectedCellChanged != null)
				SelectedCellChanged();
		}

		/// <summary>
		/// Hands the filter to every cell whose content filters.
		/// </summary>
		public void ApplyFilter(string pFilter)
		{
			foreach (WAccordionCell cell in mCells)
			{
				IFilterControl f = cell.Content as IFilterControl;
				if (f != null)
					f.ApplyFilter(pFilter);
			}
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			List<WAccordionCell> shown = mCells.FindAll(c => c.Visible);
			WAccordionCell open = shown.Contains(SelectedCell) ? SelectedCell : (shown.Count > 0 ? shown[0] : null);
			int top = 0;
			foreach (WAccordionCell cell in shown)
			{
				int height = cell == open ? ClientSize.Height - (shown.Count - 1) * WAccordionCell.TitleHeight : WAccordionCell.TitleHeight;
				cell.SetBounds(0, top, ClientSize.Width, height);
				top += height;
			}
		}
	}
}
