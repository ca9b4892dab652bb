/*
 * Two hooks a bar page receives on activation and deactivation.
 */
namespace GGExplorer.Client.Controls.Bar
{
	internal interface ILogbarPage
	{
		void Activated();
		void Deactivated();
	}
}
