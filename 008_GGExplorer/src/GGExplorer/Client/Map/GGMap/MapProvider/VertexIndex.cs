/*
 * Pairs a Vector2F vertex position with an integer number.
 */
using gartenix.Calc;

namespace GGExplorer.Client.Map.GGMap.MapProvider
{
	internal struct VertexIndex
	{
		public int Number;
		public Vector2F Vector;
	}
}
