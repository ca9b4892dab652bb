using System.Collections.Generic;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Report;

namespace GGExplorer.Client.Forms.Report
{
	/// <summary>
	/// Request of a group report: the trip request with several vehicles, built behind the group
	/// progress window.
	/// </summary>
	internal class FReportGroupRequest : FReportTripRequest
	{
		public FReportGroupRequest()
			: base(true)
		{
			Text = "GG-Explorer: Груповий звіт";
			pnlTransportList.BindData(new GGTransport[0]);
		}

		public FReportGroupRequest(GGReport pReport)
			: base(true)
		{
			Text = "GG-Explorer: Груповий звіт";
			Bind(pReport);
		}

		protected override GGReport CreateRequest()
		{
			return new GGReport(pnlTimeSpan.DateFrom, pnlTimeSpan.DateTo, (IEnumerable<GGTransport>)pnlTransportList.SelectedTransport, pnlTrips.SelectedTrips);
		}

		protected override void StartReport(GGReport pRequest)
		{
			// One group report at a time: the reports shown before are closed.
			ReportView.Instance.CloseAll(true);
			new FReportGroupProgress(pRequest).Show();
		}
	}
}
