/*
 * Callback that hands a ReportResult to its handler.
 */
namespace GGExplorer.Client.Report
{
	internal delegate void ReportCompleteHandler(ReportResult pResult);
}
