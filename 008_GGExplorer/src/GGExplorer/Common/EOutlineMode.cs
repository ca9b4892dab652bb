/*
 * Outline visibility stored as a byte: hidden, visible, or visible on the active report tab.
 */
namespace GGExplorer.Common
{
	internal enum EOutlineMode : byte
	{
		Hidden = 0,
		Visible = 1,
		VisibleOnActiveReportTab = 2,
	}
}
