/*
 * Loads the current user's reports, sorts them newest first and fills the list, keeping only rows
 * whose vehicle names or comment pass the filter. BindList rebuilds every row each time the filter
 * text changes. Opening a row, by button or by activating the item, picks the request form that
 * matches the report's type, shows it without blocking and closes this list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Forms.Report
{
	/// <summary>
	/// The current user's previous report requests, newest first, filtered by vehicle name or
	/// comment ('|' separates alternatives). Opening one brings back its request form.
	/// </summary>
	internal partial class FReportList : FBase
	{
		public FReportList(string pFilter)
		{
			InitializeComponent();
			txtFilter.Text = pFilter;
			BindList();
		}

		private void BindList()
		{
			List<GGReport> reports = new List<GGReport>(GGReport.GetByUser(GGUser.Current));
			// Comparing b against a, not a against b, reverses the order so the latest RequestDate
			// comes first.
			reports.Sort(delegate(GGReport a, GGReport b) { return b.RequestDate.CompareTo(a.RequestDate); });
			// Lowercased and split on '|': "Bus|Van" gives ["bus", "van"].
			List<string> filters = new List<string>(txtFilter.Text.ToLower().Split('|'));
			lstReports.BeginUpdate();
			lstReports.Items.Clear();
			foreach (GGReport report in reports)
			{
				List<string> names = new List<string>();
				foreach (GGTransport transport in report.TransportList)
					names.Add(transport.DisplayName);
				string transports = String.Join(", ", names.ToArray());
				// An empty filter keeps every report; otherwise a row stays when either the joined
				// vehicle names or the comment passes.
				if (txtFilter.Text.Length > 0 && !Format.PassFilter(filters, transports) && !Format.PassFilter(filters, report.Comment))
					continue;
				ListViewItem item = new ListViewItem(new string[] { report.RequestDate.ToString(), GetTypeName(report.Type),
					String.Format("{0} - {1}", report.DateFrom, report.DateTo), transports, report.Comment });
				// btnOpen_Click reads the report back from Tag.
				item.Tag = report;
				lstReports.Items.Add(item);
			}
			lstReports.EndUpdate();
		}

		private static string GetTypeName(EReportType pType)
		{
			switch (pType)
			{
				case EReportType.Group: return "Груповий";
				case EReportType.Edge: return "Зріз";
				// Any type other than Group or Edge is shown as a trip report; btnOpen_Click maps
				// types the same way.
				default: return "Рейсовий";
			}
		}

		private void txtFilter_TextChanged(object sender, EventArgs e)
		{
			BindList();
		}

		private void btnOpen_Click(object sender, EventArgs e)
		{
			// With no row selected, the button does nothing.
			if (lstReports.SelectedItems.Count == 0)
				return;
			GGReport report = (GGReport)lstReports.SelectedItems[0].Tag;
			Form request;
			switch (report.Type)
			{
				case EReportType.Group: request = new FReportGroupRequest(report); break;
				case EReportType.Edge: request = new FReportEdgeRequest(report); break;
				default: request = new FReportTripRequest(report); break;
			}
			request.Show();
			Close();
		}

		private void FReportList_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
				Close();
		}
	}
}
