/*
 * Declares the callback signature for a period-bar selection change. It hands the handler a
 * DataGridViewPeriodBarValue and returns nothing.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using gartenix.Core;
using gartenix.Data;
using gartenix.Calc;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Controls.Button;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Network;

namespace GGExplorer.Client.Controls.Grid
{
	internal delegate void OnPeriodBarSelectionChanged(DataGridViewPeriodBarValue pValue);
}
