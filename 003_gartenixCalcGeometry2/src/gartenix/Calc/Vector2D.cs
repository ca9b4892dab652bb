/*
 * Holds a mutable pair of double coordinates with componentwise addition and subtraction and
 * division of both coordinates by one scalar; each operator returns a new value and leaves its
 * operands unchanged.
 */
namespace gartenix.Calc
{
/// <summary>
/// Point or vector on a plane in double precision.
/// </summary>
public struct Vector2D
{
    public double X;
    public double Y;

    public Vector2D(double pX, double pY)
    {
        X = pX;
        Y = pY;
    }

    public Vector2D(Vector2F pVector)
    {
        X = pVector.X;
        Y = pVector.Y;
    }

    public void Clear()
    {
        X = 0;
        Y = 0;
    }

    public static Vector2D operator +(Vector2D p1, Vector2D p2)
    {
        return new Vector2D(p1.X + p2.X, p1.Y + p2.Y);
    }

    public static Vector2D operator -(Vector2D p1, Vector2D p2)
    {
        return new Vector2D(p1.X - p2.X, p1.Y - p2.Y);
    }

    /// <summary>
    /// Division by zero follows double rules, giving infinity or NaN rather than an exception.
    /// </summary>
    public static Vector2D operator /(Vector2D pVector, double pScale)
    {
        return new Vector2D(pVector.X / pScale, pVector.Y / pScale);
    }
}
}
