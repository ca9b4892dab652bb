/*
 * Callback that hands a ReportSelection to its handler.
 */
namespace GGExplorer.Client.Report
{
	internal delegate void ReportCursorHandler(ReportSelection pSelection);
}
