using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Report;

namespace GGExplorer.Client.Forms.Report
{
	/// <summary>
	/// Request of a trip report: one vehicle, the period with its daily interval and the control
	/// trips. Composing starts the report behind a progress window.
	/// </summary>
	internal partial class FReportTripRequest : FBase
	{
		/// <summary>
		/// Kept when the request is opened again from the previous reports.
		/// </summary>
		private GGReport mOriginalReport;

		public FReportTripRequest(GGTransport pTransport)
			: this(false)
		{
			pnlTransportList.BindData(pTransport == null ? new GGTransport[0] : new GGTransport[] { pTransport });
		}

		public FReportTripRequest(GGReport pReport)
			: this(false)
		{
			Bind(pReport);
		}

		protected FReportTripRequest(bool pMultiSelect)
		{
			InitializeComponent();
			// Set before any BindData, which reads it to check or select the given vehicles.
			pnlTransportList.MultiSelect = pMultiSelect;
		}

		protected void Bind(GGReport pReport)
		{
			mOriginalReport = pReport;
			pnlTransportList.BindData(pReport.TransportList);
			pnlTimeSpan.BindData(pReport);
			pnlTrips.SelectedTrips = pReport.ControlTrip;
		}

		protected virtual GGReport CreateRequest()
		{
			return new GGReport(pnlTimeSpan.DateFrom, pnlTimeSpan.DateTo, pnlTransportList.SelectedTransport[0], pnlTrips.SelectedTrips);
		}

		protected virtual void StartReport(GGReport pRequest)
		{
			ReportResult report = new ReportResult(pRequest);
			report.Start();
			new FReportProgress(report).Show();
		}

		private void btnCompose_Click(object sender, EventArgs e)
		{
			if (!pnlTransportList.Save() || !pnlTimeSpan.Save())
				return;
			GGReport request = CreateRequest();
			// The daily interval is kept as seconds after midnight.
			request.SetInterval((int)pnlTimeSpan.dtpIntervalFrom.Value.TimeOfDay.TotalSeconds, (int)pnlTimeSpan.dtpIntervalTo.Value.TimeOfDay.TotalSeconds);
			// An equal request reuses the stored one instead of the new object.
			if (mOriginalReport != null && request.Equals(mOriginalReport))
				request = mOriginalReport;
			StartReport(request);
			Close();
		}

		private void btnPrevious_Click(object sender, EventArgs e)
		{
			new FReportList(pnlTransportList.SelectedTransport.Count == 0 ? string.Empty : pnlTransportList.SelectedTransport[0].DisplayName).Show();
			Close();
		}

		private void FReportTripRequest_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
				Close();
		}
	}
}
