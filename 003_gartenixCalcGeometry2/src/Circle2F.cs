namespace gartenix.Calc.Geometry2
{
public struct Circle2F
{
    public Vector2F Center;
    public float Radius;

    public Circle2F(Vector2F pCenter, float pRadius)
    {
        Center = pCenter;
        Radius = pRadius;
    }

    /// <summary>
    /// True when the point lies inside the circle or on it.
    /// </summary>
    public bool IsInside(Vector2F pPoint)
    {
        return (pPoint - Center).Length() <= Radius;
    }
}
}
