/*
 * Map interaction states with explicit values: Normal 0, Move 1, Zoom 2.
 */
namespace GGExplorer.Client.Map.GGMap
{
	internal enum EMapState
	{
		Normal = 0,
		Move = 1,
		Zoom = 2
	}
}
