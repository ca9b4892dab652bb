using System;

namespace gartenix.Calc
{
/// <summary>
/// Point or vector in space in single precision.
/// </summary>
public struct Vector3F
{
    public float X;
    public float Y;
    public float Z;

    public Vector3F(float pX, float pY, float pZ)
    {
        X = pX;
        Y = pY;
        Z = pZ;
    }

    public float Length()
    {
        return (float)Math.Sqrt(X * X + Y * Y + Z * Z);
    }

    /// <summary>
    /// Same direction with length 1.
    /// </summary>
    public Vector3F Normalize()
    {
        var length = Length();
        return new Vector3F(X / length, Y / length, Z / length);
    }

    public static Vector3F CrossProduct(Vector3F p1, Vector3F p2)
    {
        return new Vector3F(p1.Y * p2.Z - p1.Z * p2.Y, p1.Z * p2.X - p1.X * p2.Z, p1.X * p2.Y - p1.Y * p2.X);
    }
}
}
