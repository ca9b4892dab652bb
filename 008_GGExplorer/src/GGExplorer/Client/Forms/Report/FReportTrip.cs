/*
 * Trip report window that the shared ReportView singleton drives through IReportView. ReportView
 * calls ShowView, HideView, ReportListChanged, CurrentReportChanged, SelectionChanged,
 * CursorChanged and DepletionChanged, and the buttons call back into ReportView to navigate,
 * close, reload and export. Which report is shown is always read from
 * ReportView.Instance.CurrentReport; the form itself keeps only the checked title menu item and a
 * print page counter. The left list view serves as the tab menu: its eight items built in
 * InitializeComponent are bound by index to fixed report panels, trip sheet and sensor chart items
 * are appended after them, and selecting an item activates that panel in the report's tab view.
 * Closing the window only hides it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Controls.Bar;
using GGExplorer.Client.Controls.ReportPanel;
using GGExplorer.Client.Forms.Tool;
using GGExplorer.Client.Forms.Transport;
using GGExplorer.Client.Properties;
using GGExplorer.Client.Report;
using GGExplorer.Client.Tools;
using GGExplorer.Tools;
using gartenix.Core;

namespace GGExplorer.Client.Forms.Report
{
	using Object = System.Object;
	partial class FReportTrip : FBase, IReportView
	{
		/// <summary>
		/// Positions of the fixed entries in lstMenu.Items; FillMenuPanel binds panels by these
		/// indexes, so they must match the order of the items built in InitializeComponent.
		/// MaxTabIndex is the last fixed position, and every item after it is rebuilt per report.
		/// </summary>
		public const Int32 StatTabIndex = 0;
		public const Int32 HaltsTabIndex = 1;
		public const Int32 DriveTabIndex = 2;
		public const Int32 TachTabIndex = 3;
		public const Int32 SensorUnionTabIndex = 4;
		public const Int32 SpeedChartTabIndex = 5;
		public const Int32 GsmChartTabIndex = 6;
		public const Int32 StabilityTabIndex = 7;
		public const Int32 MaxTabIndex = 7;

		/// <summary>
		/// Wraps barStatus and is told about selection and cursor changes so the status bar follows
		/// the current report.
		/// </summary>
		ReportStatusBarController mStatusBarController;

		public FReportTrip()
		{
			InitializeComponent();
			this.Icon = Resources.renvalin;
			DoubleBuffered = true;
			mStatusBarController = new ReportStatusBarController(barStatus, false);
			// User GUI settings are read only outside designer mode; in the designer the panel
			// keeps its designed size and visibility.
			if (!FMain.IsDesignerMode)
			{
				pnlShortInfo.Visible = GGUser.Current.GuiSettings.ReportShortInfoVisible;
				pnlShortInfo.Width = GGUser.Current.GuiSettings.ReportShortInfoWidth;
			}
		}

		public Control CurrentPanel
		{
			get
			{
				return ReportView.Instance.CurrentReport.TabView.CurrentPanel;
			}
		}

		/// <summary>
		/// PerformClick runs the same handler as a user click, so the compact view is switched
		/// before base.OnShown raises Shown.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			if (GGUser.Current.GuiSettings.ShowCompactReportByDefault)
				btnMinimize.PerformClick();
			base.OnShown(e);
		}

		private void ReportItem_Click(Object sender, EventArgs e)
		{
			// The Tag is the ReportResult attached in ReportListChanged.
			ToolStripMenuItem miReport = (ToolStripMenuItem)sender;
			ReportView.Instance.ShowReport(miReport.Tag as ReportResult);
		}

		ToolStripMenuItem mCheckedReport;
		/// <summary>
		/// Finds the title menu item whose Tag is this exact report (reference comparison), checks
		/// it, unchecks the previously checked item and copies its text to the title button. When
		/// no item matches, for example a report that is not Completed and so not listed, nothing
		/// changes.
		/// </summary>
		private void CheckReportInMenu(ReportResult pReport)
		{
			foreach (ToolStripMenuItem mi in btnReportTitle.DropDownItems)
				if (mi.Tag == pReport)
				{
					mi.Checked = true;
					if (mCheckedReport != null)
						mCheckedReport.Checked = false;
					mCheckedReport = mi;
					btnReportTitle.Text = mi.Text;
					break;
				}
		}


		private void btnSaveRepotToPlt_Click(Object sender, EventArgs e)
		{
			// Nothing is offered for saving when the report has no compacted halts.
			if (ReportView.Instance.CurrentReport.DataCompactedHalts.Count == 0)
				return;
			if (dlgSavePlt.ShowDialog() == DialogResult.OK)
			{
				PltProcessing proc = new PltProcessing();
				proc.SaveToPlt(dlgSavePlt.FileName, ReportView.Instance.CurrentReport.DataCompactedHalts);
			}
		}

		/// <summary>
		/// This button and btnAlphabetical act as a pair: each sets the grid sort and unchecks the
		/// other.
		/// </summary>
		private void btnCategorized_Click(Object sender, EventArgs e)
		{
			grdInfo.PropertySort = PropertySort.CategorizedAlphabetical;
			btnAlphabetical.Checked = false;
		}

		private void btnAlphabetical_Click(Object sender, EventArgs e)
		{
			grdInfo.PropertySort = PropertySort.Alphabetical;
			btnCategorized.Checked = false;
		}

		private void btnTransportEdit_Click(Object sender, EventArgs e)
		{
			FTransportEdit frm = new FTransportEdit(ReportView.Instance.CurrentReport.Request.TransportSingle);
			frm.ShowDialog();
		}

		private void btnPrevReport_Click(Object sender, EventArgs e)
		{
			ReportView.Instance.PrevReport();
		}

		private void btnNextReport_Click(Object sender, EventArgs e)
		{
			ReportView.Instance.NextReport();
		}

		private void btnCloseReport_Click(Object sender, EventArgs e)
		{
			ReportView.Instance.CloseReport();
		}

		private void mnuExportExcel_Click(Object sender, EventArgs e)
		{
			ReportView.Instance.CurrentReport.TabView.ExportXls();
		}

		private void mnuExportHtml_Click(Object sender, EventArgs e)
		{
			// The HTML item is hidden by InitializeComponent; when used, every report in the list
			// is exported in turn with the same chosen path.
			if (dlgSaveHtml.ShowDialog() == DialogResult.OK)
			{
				foreach (ReportResult rr in ReportView.Instance.ReportList)
				{
					ReportExportHtml exp = new ReportExportHtml();
					exp.Export(rr, dlgSaveHtml.FileName);
				}
			}
		}

		public void ShowView()
		{
			try
			{
				// Printing is enabled only when at least one printer is installed. If enumerating
				// printers throws, the error is logged and printing is disabled instead of failing
				// the whole show.
				btnPrint.Enabled = PrinterSettings.InstalledPrinters.Count > 0;
				CLog.Instance.AppendDebug("Printers count = {0}", PrinterSettings.InstalledPrinters.Count);
				foreach (var printer in PrinterSettings.InstalledPrinters)
				{
					CLog.Instance.AppendDebug("Printer {0}", printer);
				}
			}
			catch (Exception ex)
			{
				CLog.Instance.AppendError(ex);
				btnPrint.Enabled = false;
			}
			ReportView.Instance.CurrentReport.TabView.RestoreReportTabs();
			GGUser.Current.GuiSettings.LoadForm(this);
			base.Show();
			// A window left minimized or maximized is returned to Normal after being shown.
			if (WindowState != FormWindowState.Normal)
				WindowState = FormWindowState.Normal;
		}

		public void HideView()
		{
			this.Hide();
		}

		public void CurrentReportChanged()
		{
			// Reload is disabled while a group report exists, and closing is disabled for a report
			// that belongs to a group.
			btnReloadReport.Enabled = !ReportView.Instance.HasGroupReport;
			ReportResult report = ReportView.Instance.CurrentReport;
			grdInfo.SelectedObject = report;
			CheckReportInMenu(report);
			WReportTabView tabView = report.TabView;
			// Each report's tab view is added to the panel once and reused; BringToFront makes it
			// the visible one among the docked views.
			if (!pnlReportViews.Controls.Contains(tabView))
			{
				pnlReportViews.Controls.Add(tabView);
				tabView.Dock = DockStyle.Fill;
			}
			tabView.BringToFront();
			WReportPanelBase panel = report.CurrentPanel;
			FillMenuPanel();
			if (panel == null)
			{
				// Deselecting and then reselecting forces SelectedIndexChanged even when item 0
				// was already selected, so the statistics panel is really activated.
				lstMenu.Items[0].Selected = false;
				lstMenu.Items[0].Selected = true;
			}
			else
				foreach (ListViewItem item in lstMenu.Items)
					if (item.Tag == report.CurrentPanel)
					{
						item.Selected = false;
						item.Selected = true;
						break;
					}
			if (report.Selection.Cursor == null)
				report.Selection.Cursor = report.FirstGPSCell;
			btnCloseReport.Enabled = report.GroupReport == null;
			// When the text differs, this raises txtComment_TextChanged, which writes the same
			// comment back to the request and schedules an update for non-group reports. The
			// comment bar is shown for a non-empty comment but is never hidden here.
			txtComment.Text = report.Request.Comment;
			if (!String.IsNullOrEmpty(report.Request.Comment))
				barComment.Visible = true;
		}

		/// <summary>
		/// Rebuilds the menu for the current report: it trims the dynamic items, rebinds the fixed
		/// items to this report's panels, then appends trip sheets to the statistics group and
		/// visible or, with show-all checked, every sensor chart to the sensor group.
		/// </summary>
		void FillMenuPanel()
		{
			// Removes from the end until MaxTabIndex + 1 items remain: with 12 items, ii runs 11,
			// 10, 9, 8, giving four removals and 8 items left. The fixed items are never removed,
			// so the index assignments below are always valid.
			for (Int32 ii = lstMenu.Items.Count - 1; ii > MaxTabIndex; ii--)
				lstMenu.Items.RemoveAt(lstMenu.Items.Count - 1);
			ReportResult report = ReportView.Instance.CurrentReport;
			lstMenu.Items[StatTabIndex].Tag = report.TotalStats;
			lstMenu.Items[HaltsTabIndex].Tag = report.HaltsView;
			lstMenu.Items[DriveTabIndex].Tag = report.DriveChart;
			lstMenu.Items[TachTabIndex].Tag = report.TachogramChart;
			lstMenu.Items[SpeedChartTabIndex].Tag = report.SpeedChart;
			lstMenu.Items[GsmChartTabIndex].Tag = report.GsmChart;
			lstMenu.Items[StabilityTabIndex].Tag = report.StabilityChart;
			lstMenu.Items[SensorUnionTabIndex].Tag = report.SensorUnionChart;
			foreach (WReportTripSheet tripSheet in report.TripSheets)
			{
				ListViewItem item = new ListViewItem(tripSheet.Text);
				item.Group = lstMenu.Groups["grpStats"];
				item.SubItems.Add(" ");
				item.Tag = tripSheet;
				// Image 7 is the waybill icon in imgMenuList.
				item.ImageIndex = 7;
				lstMenu.Items.Add(item);
			}
			foreach (WReportAdcChart adcChart in report.AdcCharts)
			{
				if (adcChart.Sensor.ChartVisible || mnuShowAllSensors.Checked)
				{
					ListViewItem item = new ListViewItem(adcChart.Sensor.Name);
					item.Group = lstMenu.Groups["grpSensors"];
					if (adcChart.Sensor.IsFuelSensor)
						item.ImageKey = "fuelingchart.png";
					else
						item.ImageKey = "sensoricon.png";
					item.SubItems.Add(" ");
					item.Tag = adcChart;
					lstMenu.Items.Add(item);
				}
			}
			foreach (WReportDigitalChart digitalChart in report.DigitalCharts)
			{
				if (digitalChart.Sensor.ChartVisible || mnuShowAllSensors.Checked)
				{
					ListViewItem item = new ListViewItem(digitalChart.Sensor.Name);
					item.Group = lstMenu.Groups["grpSensors"];
					if (digitalChart.Sensor.SensorType == GGExplorer.Common.EDigitalSensorType.Ignition)
						item.ImageKey = "ignintionkey.png";
					else
						item.ImageKey = "sensoricon.png";
					item.SubItems.Add(" ");
					item.Tag = digitalChart;
					lstMenu.Items.Add(item);
				}
			}
		}

		public void SelectionChanged()
		{
			mStatusBarController.SelectionChanged();
		}

		/// <summary>
		/// Reassigning SelectedObject makes the grid read the report's property values again.
		/// </summary>
		public void DepletionChanged()
		{
			grdInfo.SelectedObject = ReportView.Instance.CurrentReport;
		}

		public void ReportListChanged()
		{
			// Old items are unhooked and their Tags cleared before Clear so they do not keep
			// removed reports referenced; mCheckedReport is reset because the item it pointed to
			// is gone.
			foreach (ToolStripItem tsi in btnReportTitle.DropDownItems)
			{
				tsi.Click -= ReportItem_Click;
				tsi.Tag = null;
			}
			btnReportTitle.DropDownItems.Clear();
			mCheckedReport = null;
			foreach (ReportResult report in ReportView.Instance.ReportList)
			{
				// Only completed reports get a title menu entry.
				if (report.State == EReportState.Completed)
				{
					ToolStripMenuItem item = new ToolStripMenuItem();
					item.Text = String.Format("Звіт з авто {0} с {1} по {2}", report.Request.TransportSingle.DisplayName, report.Request.DateFrom, report.Request.DateTo);
					item.Tag = report;
					item.Click += ReportItem_Click;
					btnReportTitle.DropDownItems.Add(item);
				}
			}
			ReportResult actReport = ReportView.Instance.CurrentReport;
			if (actReport != null)
				FillMenuPanel();
			else
				foreach (ListViewItem lvi in lstMenu.Items)
					lvi.Tag = null;
			for (Int32 ii = 0; ii < pnlReportViews.Controls.Count; ii++)
			{
				Boolean forRemove = true;
				foreach (ReportResult report in ReportView.Instance.ReportList)
				{
					if (pnlReportViews.Controls[ii] == report.GetTabView())
						forRemove = false;
				}
				if (forRemove)
					pnlReportViews.Controls.RemoveAt(ii--);
			}
			if (pnlReportViews.Controls.Count == 0)
				grdInfo.SelectedObject = new Object();
			pnlReportViews.PerformLayout();
		}

		public void CursorChanged()
		{
			if (ReportView.Instance.CurrentReport == null)
				return;
			ReportSelection sel = ReportView.Instance.CurrentReport.Selection;
			mStatusBarController.CursorChanged();
		}

		private void btnDataTable_Click(object sender, EventArgs e)
		{
			ReportView.Instance.ShowDataTable();
		}

		private void FReportTrip_Resize(object sender, EventArgs e)
		{
			// The text box has AutoSize off, so it is sized by hand to fill the bar after the
			// label with 20 pixels spare: for a 790 pixel bar and a 135 pixel label that is 635.
			txtComment.Width = barComment.Width - lblComment.Width - 20;
		}

		private void FReportTrip_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancelling keeps the form alive for reuse; placement is saved, the window hidden,
			// and the reports closed through ReportView.
			e.Cancel = true;
			GGUser.Current.GuiSettings.SaveForm(this);
			Hide();
			ReportView.Instance.CloseAll(false);
		}

		private void btnReloadReport_Click(object sender, EventArgs e)
		{
			FSelectDateRange frmDraw = new FSelectDateRange();
			frmDraw.DateFrom = ReportView.Instance.CurrentReport.Request.DateFrom;
			frmDraw.DateTo = ReportView.Instance.CurrentReport.Request.DateTo;
			DialogResult res = frmDraw.ShowDialog();
			if (res == System.Windows.Forms.DialogResult.OK)
			{
				// An unchanged range rebuilds the current report in place; a new range starts a
				// separate report for the same transport and shows its progress window, leaving
				// the current one open.
				if (frmDraw.DateFrom == ReportView.Instance.CurrentReport.Request.DateFrom && frmDraw.DateTo == ReportView.Instance.CurrentReport.Request.DateTo)
				{
					ReportView.Instance.RebuildReport();
					return;
				}
				ReportResult report = new ReportResult(new GGReport(frmDraw.DateFrom, frmDraw.DateTo, ReportView.Instance.CurrentReport.Request.TransportSingle));
				report.Start();
				FReportProgress frm = new FReportProgress(report);
				frm.Show();
			}
		}

		private void grdInfo_SelectedGridItemChanged(Object sender, SelectedGridItemChangedEventArgs e)
		{
			// Only rows backed by a CustomPropertyDescriptor carry a tracking cell; selecting one
			// centres the map on it and issues the selection command.
			CustomPropertyDescriptor cpd = e.NewSelection.PropertyDescriptor as CustomPropertyDescriptor;
			if (cpd != null)
			{
				FMain.Instance.CurrentMap.CenterMap(cpd.PropertyValue.TrackingCell.Position);
				Cmd.Do(ECmd.TrackingDotSelected, cpd.PropertyValue.TrackingCell);
			}
		}

		private void mnuPrintPreview_Click(Object sender, EventArgs e)
		{
			ReportView.Instance.CurrentReport.TabView.PrintPreview();
		}

		private void mnuPrintReportInfo_Click(Object sender, EventArgs e)
		{
			PrintReportInfo(null);
		}

		private void mnuPrintAllReport_Click(Object sender, EventArgs e)
		{
			PrinterSettings settings = ReportView.Instance.CurrentReport.TabView.PrintAll();
			// When the tab view returns printer settings, the statistics table is printed with
			// them without showing the print dialog again.
			if (settings != null)
				PrintReportInfo(settings);
		}

		private void PrintReportInfo(PrinterSettings pSett)
		{
			if (pSett != null)
				docPrintInfo.PrinterSettings = pSett;
			// Reset before printing because docPrintInfo_PrintPage adds to this counter across
			// pages.
			mPropertiesPrinted = 0;
			docPrintInfo.DefaultPageSettings.Landscape = false;
			docPrintInfo.DefaultPageSettings.Margins = GGSettings.Instance.DefaultPrinterMargins;
			docPrintInfo.DocumentName = String.Format("Статистичні дані звіту з авто {0} с {1} по {2}", ReportView.Instance.CurrentReport.Request.TransportSingle.DisplayName, ReportView.Instance.CurrentReport.Request.DateFrom, ReportView.Instance.CurrentReport.Request.DateTo);
			// With settings supplied, the short-circuit skips the dialog; otherwise printing goes
			// ahead only on OK. Print errors are logged and shown to the user.
			if (pSett != null || dlgPrintInfo.ShowDialog() == DialogResult.OK)
			{
				try
				{
					docPrintInfo.Print();
				}
				catch (Exception ex)
				{
					CLog.Instance.AppendError(ex);
					GGMessageBox.PrinterError(ex);
				}
			}
		}
		/// <summary>
		/// Index of the next report property to print, shared by PrintReportInfo and
		/// docPrintInfo_PrintPage.
		/// </summary>
		Int32 mPropertiesPrinted;

		private void docPrintInfo_PrintPage(Object sender, PrintPageEventArgs e)
		{
			// PrintObject starts at the counter and returns how many properties fit on the page.
			// With 40 properties and 25 fitting, page one ends at 25 with more pages to come, and
			// page two prints 15, reaching 40, which ends the document.
			mPropertiesPrinted += PrinterTool.PrintObject(docPrintInfo.DocumentName, this.Font, e, ReportView.Instance.CurrentReport, mPropertiesPrinted);
			e.HasMorePages = mPropertiesPrinted < ReportView.Instance.CurrentReport.GetType().GetProperties().Length;
		}

		private void mnuPrintCurrent_Click(Object sender, EventArgs e)
		{
			ReportView.Instance.CurrentReport.TabView.Print();
		}

		private void btnShowShortInfo_Click(Object sender, EventArgs e)
		{
			// The new visibility is stored in user settings so the next report window opens the
			// same way.
			pnlShortInfo.Visible = !pnlShortInfo.Visible;
			GGUser.Current.GuiSettings.ReportShortInfoVisible = pnlShortInfo.Visible;
		}

		private void lstMenu_SelectedIndexChanged(Object sender, EventArgs e)
		{
			// Tags hold fixed panels, trip sheets or sensor charts, all cast to WReportPanelBase;
			// the status bar is refreshed even when nothing is selected.
			if (lstMenu.SelectedItems.Count > 0 && ReportView.Instance.CurrentReport != null)
				ReportView.Instance.CurrentReport.TabView.ActivatePanel((WReportPanelBase)lstMenu.SelectedItems[0].Tag);
			mStatusBarController.SelectionChanged();
		}

		private void grdInfo_Resize(Object sender, EventArgs e)
		{
			// A zero width is not saved, so a collapsed panel does not overwrite the stored width.
			if (pnlShortInfo.Width > 0)
				GGUser.Current.GuiSettings.ReportShortInfoWidth = pnlShortInfo.Width;
		}

		private void mnuShowAllSensors_CheckedChanged(Object sender, EventArgs e)
		{
			// Works incrementally: checking appends only charts whose sensor is hidden, since
			// visible ones are already listed; unchecking removes the first item tagged with each
			// hidden chart. Appended items land after all existing items, so their order can
			// differ from what FillMenuPanel builds.
			if (mnuShowAllSensors.Checked)
			{
				foreach (WReportAdcChart adcChart in ReportView.Instance.CurrentReport.AdcCharts)
				{
					if (!adcChart.Sensor.ChartVisible)
					{
						ListViewItem item = new ListViewItem(adcChart.Sensor.Name);
						item.Group = lstMenu.Groups["grpSensors"];
						if (adcChart.Sensor.IsFuelSensor)
							item.ImageKey = "fuelingchart.png";
						else
							item.ImageKey = "sensoricon.png";
						item.SubItems.Add(" ");
						item.Tag = adcChart;
						lstMenu.Items.Add(item);
					}
				}
				foreach (WReportDigitalChart digitalChart in ReportView.Instance.CurrentReport.DigitalCharts)
				{
					if (!digitalChart.Sensor.ChartVisible)
					{
						ListViewItem item = new ListViewItem(digitalChart.Sensor.Name);
						item.Group = lstMenu.Groups["grpSensors"];
						if (digitalChart.Sensor.SensorType == GGExplorer.Common.EDigitalSensorType.Ignition)
							item.ImageKey = "ignintionkey.png";
						else
							item.ImageKey = "sensoricon.png";
						item.SubItems.Add(" ");
						item.Tag = digitalChart;
						lstMenu.Items.Add(item);
					}
				}
			}
			else
			{
				foreach (WReportAdcChart adcChart in ReportView.Instance.CurrentReport.AdcCharts)
				{
					if (!adcChart.Sensor.ChartVisible)
					{
						for (Int32 ii = 0; ii < lstMenu.Items.Count; ii++)
							if (lstMenu.Items[ii].Tag == adcChart)
							{
								lstMenu.Items.RemoveAt(ii);
								break;
							}
					}
				}
				foreach (WReportDigitalChart digitalChart in ReportView.Instance.CurrentReport.DigitalCharts)
				{
					if (!digitalChart.Sensor.ChartVisible)
					{
						for (Int32 ii = 0; ii < lstMenu.Items.Count; ii++)
							if (lstMenu.Items[ii].Tag == digitalChart)
							{
								lstMenu.Items.RemoveAt(ii);
								break;
							}
					}
				}
			}
		}

		private void txtComment_TextChanged(Object sender, EventArgs e)
		{
			// Comments of reports that belong to a group are not written back.
			if (ReportView.Instance.CurrentReport.GroupReport == null)
			{
				ReportView.Instance.CurrentReport.Request.Comment = txtComment.Text;
				ReportView.Instance.CurrentReport.Request.ScheduleUpdate();
			}
		}

		private void btnShowCommentBar_Click(Object sender, EventArgs e)
		{
			// The chained assignment keeps the button's checked state equal to the bar's
			// visibility.
			btnShowCommentBar.Checked = barComment.Visible = !barComment.Visible;
		}

		private void btnExport_DropDownOpening(Object sender, EventArgs e)
		{
			// Re-evaluated every time the menu opens, because the current tab view can change
			// between openings.
			mnuExportExcel.Enabled = ReportView.Instance.CurrentReport.TabView.SupportFeature("xls");
		}

		private void btnMinimize_Click(Object sender, EventArgs e)
		{
			GGExplorer.Client.Report.ReportView.Instance.SwitchView();
		}

		private void btnCreateLink_Click(Object sender, EventArgs e)
		{
			var form = new FStoreReport(GGExplorer.Client.Report.ReportView.Instance.CurrentReport);
			form.ShowDialog();
		}
	}
}
