/*
 * Primitive kinds a figure is built from, stored as a byte and numbered from 1.
 */
using gartenix.Calc;

namespace GGExplorer.Client.Map.GGMap.MapProvider
{
	internal enum EFigureType : byte
	{
		Points = 1,
		Lines = 2,
		Triangles = 3,
		Quads = 4
	}
}
