/*
 * Callback that hands a ReportDataLoader to its handler.
 */
namespace GGExplorer.Client.Report
{
	internal delegate void DataLoaderHandler(ReportDataLoader pLoader);
}
