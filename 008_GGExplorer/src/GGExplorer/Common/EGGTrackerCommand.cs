/*
 * Tracker commands with explicit codes: None is 0 and the commands run from 1 to 6.
 */
namespace GGExplorer.Common
{
	public enum EGGTrackerCommand
	{
		None = 0,
		Reboot = 1,
		ChangeServer = 2,
		SendLog = 3,
		DeleteLog = 4,
		SendAndTruncateLog = 5,
		SendSMS = 6
	}
}
