using System;

namespace gartenix.Calc.Geometry2
{
/// <summary>
/// Convex four-corner shape, corners in order A, B, C, D; unlike Bounds2F it may be rotated.
/// </summary>
public struct Quadrangle2F
{
    public Vector2F A;
    public Vector2F B;
    public Vector2F C;
    public Vector2F D;

    /// <summary>
    /// Takes the box corners: A left top, B right top, C right bottom, D left bottom.
    /// </summary>
    public Quadrangle2F(Bounds2F pBounds)
    {
        A = pBounds.A;
        B = pBounds.B;
        C = pBounds.C;
        D = pBounds.D;
    }

    public Bounds2F Bounds
    {
        get
        {
            return new Bounds2F(
                Math.Min(Math.Min(A.X, B.X), Math.Min(C.X, D.X)),
                Math.Max(Math.Max(A.X, B.X), Math.Max(C.X, D.X)),
                Math.Max(Math.Max(A.Y, B.Y), Math.Max(C.Y, D.Y)),
                Math.Min(Math.Min(A.Y, B.Y), Math.Min(C.Y, D.Y)));
        }
    }

    private Piece2F[] Edges
    {
        get { return new[] { new Piece2F(A, B), new Piece2F(B, C), new Piece2F(C, D), new Piece2F(D, A) }; }
    }

    /// <summary>
    /// Inside or on an edge; the shape is split into the triangles ABC and ACD.
    /// </summary>
    public bool IsInside(Vector2F pPoint)
    {
        return new Triangle2F(A, B, C).IsInside(pPoint) || new Triangle2F(A, C, D).IsInside(pPoint);
    }

    /// <summary>
    /// True when the shapes overlap: two edges cross, or one holds a corner of the other.
    /// </summary>
    public bool Intersect(Quadrangle2F pOther)
    {
        foreach (Piece2F edge in Edges)
            foreach (Piece2F otherEdge in pOther.Edges)
                if (edge.IsIntersect(otherEdge))
                    return true;
        return IsInside(pOther.A) || pOther.IsInside(A);
    }
}
}
