using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Report;

namespace GGExplorer.Client.Forms.Report
{
	/// <summary>
	/// Builds a group report, one vehicle after another, showing each vehicle's state. When all
	/// are done the refusals are told and the group report window opens; closing this window
	/// before that cancels them.
	/// </summary>
	internal partial class FReportGroupProgress : FBase
	{
		private readonly ReportGroup mGroup;
		private bool mDone;

		public FReportGroupProgress(GGReport pRequest)
		{
			InitializeComponent();
			mGroup = new ReportGroup(pRequest);
			foreach (ReportResult result in mGroup.ReportList)
			{
				ListViewItem item = new ListViewItem(new string[] { result.Request.TransportSingle.DisplayName, result.StateString });
				item.Tag = result;
				lstReports.Items.Add(item);
			}
			mGroup.OnCompleted += new EventHandler(Group_Completed);
			mGroup.Start();
		}

		private void tmrProgress_Tick(object sender, EventArgs e)
		{
			int progress = 0;
			foreach (ListViewItem item in lstReports.Items)
			{
				ReportResult result = (ReportResult)item.Tag;
				item.SubItems[1].Text = result.StateString;
				progress += result.Progress;
			}
			if (lstReports.Items.Count > 0)
				prgReport.Value = Math.Min(prgReport.Maximum, progress / lstReports.Items.Count);
		}

		private void Group_Completed(object sender, EventArgs e)
		{
			mDone = true;
			mGroup.OnCompleted -= new EventHandler(Group_Completed);
			tmrProgress.Stop();
			Hide();
			// A vehicle whose services allow no reports is refused as its trip report is, and a
			// group refused for every vehicle opens no empty report.
			bool open = false;
			foreach (ReportResult result in mGroup.ReportList)
				if (result.Error is AccessDeniedException)
					GGExplorerMain.HandleException(result.Error);
				else
					open = true;
			if (open)
				new FReportGroup(mGroup).Show();
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			tmrProgress.Stop();
			if (!mDone)
			{
				mGroup.OnCompleted -= new EventHandler(Group_Completed);
				mGroup.Cancel();
			}
			base.OnFormClosed(e);
		}
	}
}
