/*
 * Enumerates the halt view modes: All, plus the three single-kind modes Halt, Fueling and Sink.
 * The members take the implicit values 0 to 3 in declaration order, so reordering them changes any
 * stored number.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using gartenix.Core;
using gartenix.Data;
using gartenix.Calc;
using gartenix.Communication;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Report;
using GGExplorer.Client.Controls.Panel;
using GGExplorer.Client.Controls.Editor;
using GGExplorer.Client.Controls.Grid;
using GGExplorer.Client.Controls.Button;
using GGExplorer.Client.Controls.Menu;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Forms.Tool;

namespace GGExplorer.Client.Controls.ReportPanel
{
	internal enum EHaltViewMode
	{
		All,
		Halt,
		Fueling,
		Sink,
	}
}
