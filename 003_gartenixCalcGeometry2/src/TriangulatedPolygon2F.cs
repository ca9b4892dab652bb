/*
 * Holds a triangulation result as separate lists of triangle fans and single triangles.
 */
using System.Collections.Generic;

namespace gartenix.Calc.Geometry2
{
public class TriangulatedPolygon2F
{
    public readonly List<TriangleFan2F> TriangleFans = new List<TriangleFan2F>();

    public readonly List<Triangle2F> Triangles = new List<Triangle2F>();
}
}
