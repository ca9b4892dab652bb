/*
 * Collects one point in time and a set of transports for an edge report, starting either from the
 * user's last saved time of day or from an existing report. Compose checks the transport list,
 * calls ReportView's CloseAll, builds a report from the picked date plus the picked time of day,
 * and opens the progress form for it. Previous opens the report list, and Escape closes the form.
 */
using System;
using System.Windows.Forms;
using GGExplorer.Client.Controls.ReportRequest;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Report;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Forms.Report
{
    internal partial class FReportEdgeRequest : FBase
    {
        /// <summary>
        /// Зберігається, якщо звіт перерахований.
        /// </summary>
        private GGReport mOriginalReport = null;

        public FReportEdgeRequest()
        {
            InitializeComponent();

            DateTime time = GGUser.Current.GuiSettings.LastEdgeReportTime;
			// A saved time before 2015 is treated as unset and replaced by today at two hours
			// before the current hour; otherwise only its time of day is kept and moved onto
			// today. For example, at 14:30 with nothing saved, the pickers show today at 12:00.
			if (time.Year < 2015)
				time = DateTime.Now.Date.AddHours(DateTime.Now.Hour - 2);
			else
				time = DateTime.Now.Date.Add(time - time.Date);
            dtpDate.Value = time.Date;
            dtpTime.Value = time;
            pnlTransportList.BindData(new GGTransport[0]);
        }

        public FReportEdgeRequest(GGReport pReport)
        {
            InitializeComponent();

            // Kept so that Compose can pass this instance on when the rebuilt report equals it.
            mOriginalReport = pReport;
            pnlTransportList.BindData(mOriginalReport.TransportList);
            dtpDate.Value = pReport.EdgeDate.Date;
            dtpTime.Value = pReport.EdgeDate;
        }

        private void btnCompose_Click(object sender, EventArgs e)
        {
            if (!pnlTransportList.Save())
                return;

            ReportView.Instance.CloseAll(true);

            GGReport report = new GGReport(
                dtpDate.Value.Date.Add(dtpTime.Value.TimeOfDay),
                pnlTransportList.SelectedTransport);
            // If the rebuilt report equals the original, the original instance goes to the
            // progress form instead of the new one.
            if (mOriginalReport != null && report.Equals(mOriginalReport))
                report = mOriginalReport;
            // The whole picker value is saved, but the constructor later keeps only its time of
            // day.
            GGUser.Current.GuiSettings.LastEdgeReportTime = dtpTime.Value;

            FReportGroupProgress f = new FReportGroupProgress(report);
            f.Show();

            Close();
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            FReportList f = new FReportList(pnlTransportList.SelectedTransport.Count == 0 ? string.Empty : pnlTransportList.SelectedTransport[0].DisplayName);
            f.Show();
            Close();
        }

        private void FReportEdge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }

}
