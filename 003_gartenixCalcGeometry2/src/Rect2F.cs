/*
 * Stores a quadrilateral as four corners A–D, with edges AB, BC, CD and DA built fresh on each
 * read. Bounds are cached on first read, and every corner setter drops the cache. AsPolygon turns
 * the corners into a Polygon2F in the same order.
 */
using System;

namespace gartenix.Calc.Geometry2
{
internal class Rect2FCache
{
    public Bounds2F? Bounds;
}

public struct Rect2F
{
    private Vector2F mA;
    private Vector2F mB;
    private Vector2F mC;
    private Vector2F mD;

    private Rect2FCache mCache;

    public Vector2F A
    {
        get { return mA; }
        set { mCache = null; mA = value; }
    }

    public Vector2F B
    {
        get { return mB; }
        set { mCache = null; mB = value; }
    }

    public Vector2F C
    {
        get { return mC; }
        set { mCache = null; mC = value; }
    }

    public Vector2F D
    {
        get { return mD; }
        set { mCache = null; mD = value; }
    }

    public Piece2F AB
    {
        get { return new Piece2F(A, B); }
    }

    public Piece2F BC
    {
        get { return new Piece2F(B, C); }
    }

    public Piece2F CD
    {
        get { return new Piece2F(C, D); }
    }

    public Piece2F DA
    {
        get { return new Piece2F(D, A); }
    }

    public Bounds2F Bounds
    {
        get
        {
            if (mCache == null)
                mCache = new Rect2FCache();
            // The four corners' extremes are passed in the order min X, max X, max Y, min Y, the
            // same order Polygon2F uses for left, right, top and bottom.
            if (!mCache.Bounds.HasValue)
                mCache.Bounds = new Bounds2F(
                    Math.Min(Math.Min(mA.X, mB.X), Math.Min(mC.X, mD.X)),
                    Math.Max(Math.Max(mA.X, mB.X), Math.Max(mC.X, mD.X)),
                    Math.Max(Math.Max(mA.Y, mB.Y), Math.Max(mC.Y, mD.Y)),
                    Math.Min(Math.Min(mA.Y, mB.Y), Math.Min(mC.Y, mD.Y)));

            return mCache.Bounds.Value;
        }
    }

    public Polygon2F AsPolygon()
    {
        var result = new Polygon2F();
        // The corners are added in order, so the polygon's edges match AB, BC, CD and DA.
        result.Add(A);
        result.Add(B);
        result.Add(C);
        result.Add(D);
        return result;
    }
}
}
