/*
 * Stores a triangle fan as a base triangle plus extra points. GetTriangles expands it: with base
 * (A,B,C) and points [P,Q], it yields (A,B,C), (A,C,P) and (A,P,Q).
 */
using System.Collections.Generic;

namespace gartenix.Calc.Geometry2
{
public class TriangleFan2F
{
    public Triangle2F Base;

    public readonly List<Vector2F> Points = new List<Vector2F>();

    public TriangleFan2F()
    {
    }

    public TriangleFan2F(Triangle2F pBase)
    {
        Base = pBase;
    }

    public float Area()
    {
        return 0;
    }

    public float Perimeter()
    {
        return 0;
    }

    public Triangle2F[] GetTriangles()
    {
        var result = new Triangle2F[Points.Count + 1];

        // The working copy advances C, so Base itself is left unchanged.
        var temp = new Triangle2F(Base);
        result[0] = new Triangle2F(Base);
        var index = 1;
        foreach (var point in Points)
        {
            result[index] = new Triangle2F(temp.A, temp.C, point);
            index++;
            temp.C = point;
        }

        return result;
    }
}
}
