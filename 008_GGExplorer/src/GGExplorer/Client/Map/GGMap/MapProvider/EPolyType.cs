/*
 * Geometry kind stored as a byte, with None as 0 for the absence of a shape.
 */
namespace GGExplorer.Client.Map.GGMap.MapProvider
{
	internal enum EPolyType : byte
	{
		None = 0,
		Point = 1,
		Polyline = 2,
		Polygon = 3
	}
}
