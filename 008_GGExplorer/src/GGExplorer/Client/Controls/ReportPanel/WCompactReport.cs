using System;
using System.Windows.Forms;
using GGExplorer.Client.Controls.Bar;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Report;

namespace GGExplorer.Client.Controls.ReportPanel
{
	/// <summary>
	/// Compact report view in the main window's right bar: the report's summary, its selection in
	/// a short status bar, and the buttons that step through the reports or expand the full view.
	/// While it is shown, the bars take their report layout.
	/// </summary>
	internal partial class WCompactReport : UserControl, IReportView
	{
		private ReportStatusBarController mStatusBarController;

		public WCompactReport()
		{
			InitializeComponent();
			mStatusBarController = new ReportStatusBarController(barStatus, true);
		}

		public Control CurrentPanel
		{
			get { return grdInfo; }
		}

		public void ShowView()
		{
			Parent.Visible = true;
			FMain.Instance.SetBarReportSizes();
		}

		public void HideView()
		{
			Parent.Visible = false;
			FMain.Instance.InitBarLocation();
		}

		public void ReportListChanged()
		{
			int count = 0;
			foreach (ReportResult report in ReportView.Instance.ReportList)
				count++;
			btnPrevReport.Enabled = btnNextReport.Enabled = count > 1;
		}

		public void CurrentReportChanged()
		{
			ReportResult report = ReportView.Instance.CurrentReport;
			lblTitle.Text = String.Format("{0}\n{1} - {2}", report.Request.TransportSingle.DisplayName, report.Request.DateFrom, report.Request.DateTo);
			grdInfo.SelectedObject = report;
			btnCloseReport.Enabled = report.GroupReport == null;
			if (report.Selection.Cursor == null)
				report.Selection.Cursor = report.FirstGPSCell;
		}

		public void SelectionChanged()
		{
			mStatusBarController.SelectionChanged();
		}

		public void CursorChanged()
		{
			if (ReportView.Instance.CurrentReport != null)
				mStatusBarController.CursorChanged();
		}

		public void DepletionChanged()
		{
			grdInfo.SelectedObject = ReportView.Instance.CurrentReport;
		}

		private void btnExpand_Click(object sender, EventArgs e)
		{
			ReportView.Instance.SwitchView();
		}

		private void btnPrevReport_Click(object sender, EventArgs e)
		{
			ReportView.Instance.PrevReport();
		}

		private void btnNextReport_Click(object sender, EventArgs e)
		{
			ReportView.Instance.NextReport();
		}

		private void btnCloseReport_Click(object sender, EventArgs e)
		{
			ReportView.Instance.CloseReport();
		}
	}
}
