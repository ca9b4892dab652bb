/*
 * Contract for a control that takes a filter as a string through ApplyFilter.
 */
namespace GGExplorer.Client.Controls.Panel
{
	internal interface IFilterControl
	{
		void ApplyFilter(string pFilter);
	}
}
