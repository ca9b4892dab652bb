/*
 * Contract for a submenu that runs its own preparation through OnPreExpand.
 */
namespace GGExplorer.Client.Controls.Menu
{
	internal interface ISubMenu
	{
		void OnPreExpand();
	}
}
