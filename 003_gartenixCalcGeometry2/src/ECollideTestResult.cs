/*
 * Outcome codes for geometric collision tests, explicitly numbered 0 to 8.
 */
namespace gartenix.Calc.Geometry2
{
	public enum ECollideTestResult
	{
		Around = 0,
		Inside = 1,
		Outside = 2,
		Intersect = 3,
		NotIntersect = 4,
		Touch = 5,
		TouchBegin = 6,
		TouchEnd = 7,
		Collinear = 8
	}
}
