/*
 * Map-object access levels; FullAccess is 255, far above Edit's 2.
 */
namespace GGExplorer.Client.Common
{
	public enum EMapObjectAccess
	{
		NoAccess = 0,
		View = 1,
		Edit = 2,
		FullAccess = 255,
	}
}
