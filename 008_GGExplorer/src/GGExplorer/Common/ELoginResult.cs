/*
 * Login outcomes with explicit codes 0 to 9. Only the first two, 0 and 1, have names that start
 * with Success.
 */
namespace GGExplorer.Common
{
	internal enum ELoginResult
	{
		Success			= 0,
		SuccessNetwork	= 1,
		NotConnected	= 2,
		NotFound		= 3,
		Blocked			= 4,
		Deleted			= 5,
		AccessDenied	= 6,
		Error			= 7,
        Expired         = 8,
        ExpirationWarning = 9
	}
}
