/*
 * Four popup states: two resting states, Hidden and Visible, and the two transitions between them.
 */
namespace GGExplorer.Client.Map
{
	internal enum EPopupState
	{
		Hidden,
		Appear,
		Visible,
		Disappear,
	}
}
