namespace gartenix.Calc.Geometry2
{
/// <summary>
/// Axis-aligned box; Top is the largest Y and Bottom the smallest. The corners run A (left top),
/// B (right top), C (right bottom), D (left bottom).
/// </summary>
public struct Bounds2F
{
    public float Left;
    public float Right;
    public float Top;
    public float Bottom;

    public Bounds2F(float pLeft, float pRight, float pTop, float pBottom)
    {
        Left = pLeft;
        Right = pRight;
        Top = pTop;
        Bottom = pBottom;
    }

    /// <summary>
    /// Box with its left bottom corner at pCorner.
    /// </summary>
    public Bounds2F(Vector2F pCorner, float pWidth, float pHeight)
        : this(pCorner.X, pCorner.X + pWidth, pCorner.Y + pHeight, pCorner.Y)
    {
    }

    public Vector2F A
    {
        get { return new Vector2F(Left, Top); }
        set { Left = value.X; Top = value.Y; }
    }

    public Vector2F B { get { return new Vector2F(Right, Top); } }

    public Vector2F C { get { return new Vector2F(Right, Bottom); } }

    public Vector2F D { get { return new Vector2F(Left, Bottom); } }

    public float Width { get { return Right - Left; } }

    public float Height { get { return Top - Bottom; } }

    public bool IsEmpty { get { return Left == 0 && Right == 0 && Top == 0 && Bottom == 0; } }

    /// <summary>
    /// Grows the box so that it holds the point.
    /// </summary>
    public void Extend(Vector2F pPoint)
    {
        if (pPoint.X < Left) Left = pPoint.X;
        if (pPoint.X > Right) Right = pPoint.X;
        if (pPoint.Y < Bottom) Bottom = pPoint.Y;
        if (pPoint.Y > Top) Top = pPoint.Y;
    }

    public void Move(float pX, float pY)
    {
        Left += pX;
        Right += pX;
        Top += pY;
        Bottom += pY;
    }

    /// <summary>
    /// Moves the box, keeping its size, so that its centre is at the point.
    /// </summary>
    public void SetCenter(Vector2F pCenter)
    {
        Move(pCenter.X - (Left + Right) / 2, pCenter.Y - (Top + Bottom) / 2);
    }

    /// <summary>
    /// Copy with Top and Bottom swapped, for a box written with Y pointing down.
    /// </summary>
    public Bounds2F ReverseV()
    {
        return new Bounds2F(Left, Right, Bottom, Top);
    }

    public Polygon2F ToPolygon()
    {
        return new Polygon2F(new[] { A, B, C, D });
    }

    public bool IsInside(Vector2F pPoint)
    {
        return pPoint.X > Left && pPoint.X < Right && pPoint.Y > Bottom && pPoint.Y < Top;
    }

    /// <summary>
    /// True when both ends of the piece are inside.
    /// </summary>
    public bool IsInside(Piece2F pPiece)
    {
        return IsInside(pPiece.A) && IsInside(pPiece.B);
    }

    public bool IsInsideOrOnEdge(Vector2F pPoint)
    {
        return pPoint.X >= Left && pPoint.X <= Right && pPoint.Y >= Bottom && pPoint.Y <= Top;
    }

    /// <summary>
    /// True when this box lies within pBounds.
    /// </summary>
    public bool IsArround(Bounds2F pBounds)
    {
        return Left >= pBounds.Left && Right <= pBounds.Right && Bottom >= pBounds.Bottom && Top <= pBounds.Top;
    }

    /// <summary>
    /// True when the boxes overlap or touch.
    /// </summary>
    public bool IsInsideOrIntersect(Bounds2F pBounds)
    {
        return pBounds.Left <= Right && pBounds.Right >= Left && pBounds.Bottom <= Top && pBounds.Top >= Bottom;
    }
}
}
