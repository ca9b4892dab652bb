/*
 * Polygon winding direction as a sign: 1, -1, or 0 when undetermined.
 */
namespace gartenix.Calc.Geometry2
{
	public enum EPolygonDirection
	{
		Clockwise = 1,
		UnClockwise = -1,
		NotDefined = 0
	}
}
