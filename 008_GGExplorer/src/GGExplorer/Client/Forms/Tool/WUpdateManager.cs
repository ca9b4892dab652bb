/*
 * Defines the five states of an issue report and the change notification for them. The states run
 * from Idle through Sending to Error, Cancelled or Done, and the notification passes both the old
 * and the new state.
 */
using System.Windows.Forms;

using gartenix.Calc;
using GGExplorer.Client.Tools;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Network;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Controls.Button;
using GGExplorer.Common;
using gartenix.Core;

namespace GGExplorer.Client.Forms.Tool
{
	internal enum EIssueReportState
	{
		Idle,
		Sending,
		Error,
		Cancelled,
		Done,
	}

	/// <summary>
	/// Because both states are passed, a handler can react to one specific transition.
	/// </summary>
	internal delegate void IssueReportStateChanged(EIssueReportState pOldState, EIssueReportState pNewState);
}
