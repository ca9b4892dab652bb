/*
 * Map display styles stored as a uint and numbered from 1, so a default value of 0 matches no
 * member.
 */
namespace GGExplorer.Client.Map
{
	public enum EMapViewType : uint
	{
		Map = 1,
		Sattelite = 2,
		Hybrid = 3,
		Landscape = 4
	}
}
