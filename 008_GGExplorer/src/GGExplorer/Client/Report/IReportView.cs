/*
 * Contract for a report view that exposes its panel, can be shown or hidden, and takes five change
 * notifications.
 */
using System.Windows.Forms;

namespace GGExplorer.Client.Report
{
	internal interface IReportView
	{
		Control CurrentPanel { get; }

		void ShowView();
		void HideView();

		void ReportListChanged();
		void CurrentReportChanged();
		void SelectionChanged();
		void CursorChanged();
		void DepletionChanged();
	}
}
