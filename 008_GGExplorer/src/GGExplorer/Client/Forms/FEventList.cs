using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Forms
{
	/// <summary>
	/// Lists the events (table TEvent: the rules of Common/EventManager, kept in each row's
	/// settings) that the user may see, with their descriptions.
	/// </summary>
	internal partial class FEventList : FBase
	{
		public FEventList()
		{
			InitializeComponent();
			foreach (GGEvent ev in GGEvent.GetAll())
			{
				ListViewItem item = lstEvents.Items.Add(Convert.ToString(ev["Name"]));
				item.SubItems.Add(Convert.ToString(ev["Description"]));
			}
		}
	}
}
