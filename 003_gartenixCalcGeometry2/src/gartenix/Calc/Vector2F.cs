using System;
using System.Drawing;

namespace gartenix.Calc
{
/// <summary>
/// Point or vector on a plane in single precision.
/// </summary>
public struct Vector2F
{
    public static readonly Vector2F NaN = new Vector2F(float.NaN, float.NaN);

    public float X;
    public float Y;

    public Vector2F(float pX, float pY)
    {
        X = pX;
        Y = pY;
    }

    public Vector2F(double pX, double pY)
    {
        X = (float)pX;
        Y = (float)pY;
    }

    public Vector2F(Vector2F pCopy)
    {
        X = pCopy.X;
        Y = pCopy.Y;
    }

    public Vector2F(Vector2D pVector)
        : this(pVector.X, pVector.Y)
    {
    }

    public bool IsEmpty { get { return X == 0 && Y == 0; } }

    public bool IsNaN { get { return float.IsNaN(X) || float.IsNaN(Y); } }

    public float Length()
    {
        return (float)Math.Sqrt(X * X + Y * Y);
    }

    /// <summary>
    /// Same direction with length 1.
    /// </summary>
    public Vector2F Normalize()
    {
        return this / Length();
    }

    /// <summary>
    /// The vector turned by 90 degrees counterclockwise when Y points up.
    /// </summary>
    public Vector2F Rotate90CCW()
    {
        return new Vector2F(-Y, X);
    }

    /// <summary>
    /// Angle in radians from the X axis to the vector, counterclockwise, within (-pi, pi].
    /// </summary>
    public float AngleToOX()
    {
        return (float)Math.Atan2(Y, X);
    }

    public void SwapCoords()
    {
        var x = X;
        X = Y;
        Y = x;
    }

    /// <summary>
    /// Turns the point around pCenter by pDegree degrees, counterclockwise when Y points up.
    /// </summary>
    public void Rotate(Vector2F pCenter, float pDegree)
    {
        var radians = Formula.DegreeToRadian(pDegree);
        var cos = (float)Math.Cos(radians);
        var sin = (float)Math.Sin(radians);
        var dx = X - pCenter.X;
        var dy = Y - pCenter.Y;
        X = pCenter.X + dx * cos - dy * sin;
        Y = pCenter.Y + dx * sin + dy * cos;
    }

    public static float DotProduct(Vector2F p1, Vector2F p2)
    {
        return p1.X * p2.X + p1.Y * p2.Y;
    }

    /// <summary>
    /// Cross product of (p2 - p1) and (p3 - p1): positive when p1, p2, p3 turn counterclockwise
    /// with Y up, zero when they lie on one line.
    /// </summary>
    public static float DotProduct(Vector2F p1, Vector2F p2, Vector2F p3)
    {
        return (p2.X - p1.X) * (p3.Y - p1.Y) - (p2.Y - p1.Y) * (p3.X - p1.X);
    }

    /// <summary>
    /// Signed angle in radians from p1 to p2, within (-pi, pi].
    /// </summary>
    public static float Angle(Vector2F p1, Vector2F p2)
    {
        return (float)Math.Atan2(p1.X * p2.Y - p1.Y * p2.X, DotProduct(p1, p2));
    }

    public static Vector2F operator +(Vector2F p1, Vector2F p2)
    {
        return new Vector2F(p1.X + p2.X, p1.Y + p2.Y);
    }

    public static Vector2F operator -(Vector2F p1, Vector2F p2)
    {
        return new Vector2F(p1.X - p2.X, p1.Y - p2.Y);
    }

    /// <summary>
    /// Adds the number to both coordinates.
    /// </summary>
    public static Vector2F operator +(Vector2F pVector, float pValue)
    {
        return new Vector2F(pVector.X + pValue, pVector.Y + pValue);
    }

    public static Vector2F operator -(Vector2F pVector, float pValue)
    {
        return new Vector2F(pVector.X - pValue, pVector.Y - pValue);
    }

    public static Vector2F operator *(Vector2F pVector, float pScale)
    {
        return new Vector2F(pVector.X * pScale, pVector.Y * pScale);
    }

    public static Vector2F operator /(Vector2F pVector, float pScale)
    {
        return new Vector2F(pVector.X / pScale, pVector.Y / pScale);
    }

    public static bool operator ==(Vector2F p1, Vector2F p2)
    {
        return p1.X == p2.X && p1.Y == p2.Y;
    }

    public static bool operator !=(Vector2F p1, Vector2F p2)
    {
        return !(p1 == p2);
    }

    public static explicit operator Vector2F(Point pPoint)
    {
        return new Vector2F(pPoint.X, pPoint.Y);
    }

    public static explicit operator Point(Vector2F pVector)
    {
        return new Point((int)pVector.X, (int)pVector.Y);
    }

    public override bool Equals(object pObject)
    {
        return pObject is Vector2F && this == (Vector2F)pObject;
    }

    public override int GetHashCode()
    {
        return X.GetHashCode() ^ Y.GetHashCode();
    }

    public override string ToString()
    {
        return String.Format("({0}; {1})", X, Y);
    }
}
}
