/*
 * Pairs a name with a Polygon2F outline.
 */
using gartenix.Calc;
using gartenix.Calc.Geometry2;

namespace GGExplorer.Client.Tools
{
	internal struct GeoObject
	{
		public string Name;
		public Polygon2F Polygon;
	}
}
