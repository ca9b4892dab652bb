using System;
using System.Windows.Forms;
using GGExplorer.Client.Report;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Report
{
	/// <summary>
	/// Follows a started report while it loads and calculates. A completed report is shown, a
	/// failed one tells its error, and closing the window before the end cancels the report.
	/// </summary>
	internal partial class FReportProgress : FBase
	{
		private readonly ReportResult mReport;
		private bool mDone;

		public FReportProgress(ReportResult pReport)
		{
			InitializeComponent();
			mReport = pReport;
			lblTransport.Text = pReport.Request.TransportSingle.DisplayName;
			lblPeriod.Text = String.Format("{0} - {1}", pReport.Request.DateFrom, pReport.Request.DateTo);
			mReport.Completed += new ReportCompleteHandler(Report_Completed);
			tmrProgress_Tick(this, EventArgs.Empty);
		}

		private void tmrProgress_Tick(object sender, EventArgs e)
		{
			prgReport.Value = Math.Max(prgReport.Minimum, Math.Min(prgReport.Maximum, mReport.Progress));
			lblState.Text = mReport.StateString;
		}

		private void Report_Completed(ReportResult pResult)
		{
			mDone = true;
			mReport.Completed -= new ReportCompleteHandler(Report_Completed);
			tmrProgress.Stop();
			Hide();
			if (pResult.State == EReportState.Completed)
				ReportView.Instance.ShowReport(pResult);
			else if (pResult.State == EReportState.Error)
				GGMessageBox.Error(String.Format("Звіт з авто {0} не побудовано: {1}", pResult.Request.TransportSingle.DisplayName,
					pResult.Error == null ? pResult.StateString : pResult.Error.Message));
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			tmrProgress.Stop();
			// A report that has not completed yet is dropped with its window.
			if (!mDone)
			{
				mReport.Completed -= new ReportCompleteHandler(Report_Completed);
				mReport.Cancel();
			}
			base.OnFormClosed(e);
		}
	}
}
