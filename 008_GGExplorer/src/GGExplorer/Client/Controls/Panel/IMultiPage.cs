/*
 * Contract for a page told by paired calls when it becomes active and when it stops being active.
 */
namespace GGExplorer.Client.Controls.Panel
{
	internal interface IMultiPage
	{
		void PageActivated();
		void PageDeactivated();
	}
}
