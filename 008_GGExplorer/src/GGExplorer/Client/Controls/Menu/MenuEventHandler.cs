/*
 * Signature for menu events: the sending panel, the clicked button and a string for the menu item.
 */
using GGExplorer.Client.Controls.Button;

namespace GGExplorer.Client.Controls.Menu
{
	internal delegate void MenuEventHandler(WMenuPanel pSender, WMenuButton pButton, string pMenuClicked);
}
