/*
 * Nine states of a tracker flash run, numbered implicitly from 0 with Idle first.
 */
namespace GGExplorer.Common
{
	public enum EGGTrackerFlashStatus
	{
		Idle,
		Started,
		Sent,
		Retry,
		Fail,
		Success,
		Cancelled,
		AttemptFail,
		ResetSent
	}
}
