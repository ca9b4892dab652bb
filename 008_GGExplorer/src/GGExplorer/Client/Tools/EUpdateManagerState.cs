/*
 * Update manager states: Idle, Working, and two outcomes telling whether an update is needed.
 */
namespace GGExplorer.Client.Tools
{
	internal enum EUpdateManagerState
	{
		Idle,
		Working,
		NeedUpdate,
		NoUpdate
	}
}
