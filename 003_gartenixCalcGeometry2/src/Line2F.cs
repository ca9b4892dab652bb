/*
 * Represents an unbounded line as A·x + B·y + C = 0, built from coefficients, two points or a
 * piece's endpoints, and answers distance, intersection and angle queries.
 */
using System;

namespace gartenix.Calc.Geometry2
{
internal class Piece2FCache
{
    public float Len = float.NaN;

    public Line2F? Line;
}

public struct Line2F
{
    public float A;
    public float B;
    public float C;

    public Line2F(float pA, float pB, float pC)
    {
        A = pA;
        B = pB;
        C = pC;
    }

    public Line2F(Vector2F pPointA, Vector2F pPointB)
    {
        // A and B form a normal to the direction from the first point to the second, and C makes
        // the first point satisfy the equation; for example, (0,0) and (1,1) give A = −1, B = 1, C
        // = 0, which is the line y = x.
        A = pPointA.Y - pPointB.Y;
        B = pPointB.X - pPointA.X;
        C = -(A * pPointA.X + B * pPointA.Y);
    }

    public Line2F(Piece2F pPiece)
    {
        A = pPiece.A.Y - pPiece.B.Y;
        B = pPiece.B.X - pPiece.A.X;
        C = -(A * pPiece.A.X + B * pPiece.A.Y);
    }

    public bool IsOnLine(Vector2F pPoint)
    {
        // The tolerance is on the distance from the line, so it is the same for a short piece as
        // for a long one.
        return DistanceTo(pPoint) <= 0.00001f;
    }

    public Vector2F IntersectPoint(Line2F pLine)
    {
        // Both coordinates use one shared denominator, so parallel lines divide by zero.
        return new Vector2F((B * pLine.C - pLine.B * C)/(A * pLine.B - pLine.A * B),
            (C * pLine.A - pLine.C * A)/(A * pLine.B - pLine.A * B));
    }

    public float DistanceTo(Vector2F pPoint)
    {
        return (float)(Math.Abs(A * pPoint.X + B * pPoint.Y + C) / Math.Sqrt(A * A + B * B));
    }

    public float AngleTo(Line2F pLine)
    {
        // Atan returns radians in (−π/2, π/2).
        return (float)Math.Atan((A * pLine.B - pLine.A * B) / (A * pLine.A + B * pLine.B));
    }
}
}
