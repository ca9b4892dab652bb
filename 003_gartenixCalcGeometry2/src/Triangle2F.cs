/*
 * Holds a triangle as three public vertices, with edge pieces, rotation, a point-inclusion test
 * and a three-point product used by polygon triangulation.
 */
using System;

namespace gartenix.Calc.Geometry2
{
public class Triangle2F
{
    public Vector2F A;
    public Vector2F B;
    public Vector2F C;

    public Piece2F AC { get { return new Piece2F(A, C); } }
    public Piece2F AB { get { return new Piece2F(A, B); } }
    public Piece2F BC { get { return new Piece2F(B, C); } }

    public Triangle2F()
    {
    }

    public Triangle2F(Vector2F pA, Vector2F pB, Vector2F pC)
    {
        A = pA;
        B = pB;
        C = pC;
    }

    public Triangle2F(Polygon2F pPolygon)
    {
        // Exactly three points are required; any other count throws ArgumentException.
        if (pPolygon.Count != 3)
            throw new ArgumentException("Polygon must have 3 points!");
        A = pPolygon.FirstValue;
        B = pPolygon.First.Next.Value;
        C = pPolygon.First.Next.Next.Value;
    }

    public Triangle2F(Triangle2F pCopy)
    {
        A = pCopy.A;
        B = pCopy.B;
        C = pCopy.C;
    }

    public void Rotate(float pDegree, Vector2F pCenter)
    {
        A.Rotate(pCenter, pDegree);
        B.Rotate(pCenter, pDegree);
        C.Rotate(pCenter, pDegree);
    }

    public bool IsInside(Vector2F pPoint)
    {
        // The point is inside or on an edge when all three products share a sign, and either sign
        // is accepted, so the test works for both windings.
        var d1 = Vector2F.DotProduct(pPoint, A, B);
        var d2 = Vector2F.DotProduct(pPoint, B, C);
        var d3 = Vector2F.DotProduct(pPoint, C, A);
        return (d1 <= 0 && d2 <= 0 && d3 <= 0) || (d1 >= 0 && d2 >= 0 && d3 >= 0);
    }

    public float DotProduct()
    {
        return Vector2F.DotProduct(A, B, C);
    }
}
}
