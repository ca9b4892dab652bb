/*
 * Parse outcomes: NoError is 0, and HeaderLength through IgnoreIt take 1 to 5.
 */
namespace GGExplorer.Common
{
	public enum EGGPackParseResult
	{
		NoError = 0,
		HeaderLength,
		CheckSumError,
		UnknownPackType,
		InvalidLength,
		IgnoreIt
	}
}
