/*
 * Chart control subclass that adds nothing to the base chart.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace GGExplorer.Client.Controls.ReportPanel
{
	public class WChartPanel : Chart
	{
		public WChartPanel()
		{
		}
	}
}
