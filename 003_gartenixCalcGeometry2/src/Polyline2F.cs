/*
 * Holds an open polyline as a List of points exposed through IList. Center, pieces, bounds and the
 * point array are cached in one Polyline2FCache. Every mutating member nulls that cache, so reads
 * after a change recompute. SimplifyByDouglasPeucker marks points to keep through recursive
 * splitting and then copies the marked points into a new polyline.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace gartenix.Calc.Geometry2
{
internal class Polyline2FCache
{
    /// <summary>
    /// IsEmpty marks the center as not computed.
    /// </summary>
    public Vector2F CenterDot;

    public Bounds2F Bounds;

    public System.Collections.ObjectModel.ReadOnlyCollection<Piece2F> Pieces;

    public Vector2F[] Array;
}

/// <summary>
/// Ломанная линия, представляет собой кусочно-линейную функцию.
/// В отличии от Polygon разумеется не замкнута.
/// </summary>
public class Polyline2F : IList<Vector2F>
{
    private readonly List<Vector2F> mPoints;

    private Polyline2FCache mCache;

    /// <summary>
    /// Среднее точек ломаной (Вычисляется при первом обращении)
    /// </summary>
    public Vector2F CenterDot
    {
        get
        {
            if (mCache == null)
                mCache = new Polyline2FCache();
            if (mCache.CenterDot.IsEmpty && Count > 0)
            {
                mCache.CenterDot.X = 0;
                mCache.CenterDot.Y = 0;
                foreach (var v in this)
                {
                    mCache.CenterDot += v;
                }
                // The result is the mean of the points; for example, (0,0) and (4,2) give (2,1).
                mCache.CenterDot /= Count;
            }

            return mCache.CenterDot;
        }
    }

    /// <summary>
    /// Список отрезков ломаной
    /// </summary>
    public System.Collections.ObjectModel.ReadOnlyCollection<Piece2F> Pieces
    {
        get
        {
            if (mCache == null)
                mCache = new Polyline2FCache();
            if (mCache.Pieces != null)
            {
                return mCache.Pieces;
            }

            // n points give n−1 pieces, and fewer than two points give an empty collection.
            var pieces = new List<Piece2F>();
            for (var i = 1; i < mPoints.Count; i++)
            {
                pieces.Add(new Piece2F(mPoints[i - 1], mPoints[i]));
            }

            mCache.Pieces = pieces.AsReadOnly();

            return mCache.Pieces;
        }
    }

    public Vector2F this[int pIndex]
    {
        get { return mPoints[pIndex]; }
        set
        {
            mPoints[pIndex] = value;
            mCache = null;
        }
    }

    public Vector2F First
    {
        // An empty polyline yields a default vector rather than throwing.
        get { return mPoints.Count > 0 ? mPoints[0] : new Vector2F(); }
    }

    public Vector2F Last
    {
        get { return mPoints.Count > 0 ? mPoints[mPoints.Count - 1] : new Vector2F(); }
        set
        {
            // On an empty list only the cache is cleared.
            if (mPoints.Count > 0)
                mPoints[mPoints.Count - 1] = value;
            mCache = null;
        }
    }

    public int Count { get { return mPoints.Count; } }

    public bool IsReadOnly { get { return false; } }

    public Bounds2F Bounds
    {
        get
        {
            if (mCache == null)
                mCache = new Polyline2FCache();
            if (mCache.Bounds.IsEmpty && mPoints.Count > 0)
            {
                // Bounds start as a zero-size box at the first point and grow to cover each later
                // point.
                mCache.Bounds = new Bounds2F(mPoints[0], 0, 0);
                for (var i = 1; i < mPoints.Count; i++)
                {
                    mCache.Bounds.Extend(mPoints[i]);
                }
            }

            return mCache.Bounds;
        }
    }

    public Polyline2F()
    {
        mPoints = new List<Vector2F>();
    }

    public Polyline2F(int pCapacity)
    {
        mPoints = new List<Vector2F>(pCapacity);
    }

    public Polyline2F(List<Vector2F> pDots)
    {
        // The caller's list is stored as is, so later changes made through pDots do not clear the
        // cache.
        mPoints = pDots;
    }

    public int IndexOf(Vector2F pItem)
    {
        return mPoints.IndexOf(pItem);
    }

    public void Insert(int pIndex, Vector2F pItem)
    {
        mPoints.Insert(pIndex, pItem);
        mCache = null;
    }

    public void RemoveAt(int pIndex)
    {
        mPoints.RemoveAt(pIndex);
        mCache = null;
    }

    public void Add(Vector2F pItem)
    {
        mPoints.Add(pItem);
        mCache = null;
    }

    public void Clear()
    {
        mPoints.Clear();
        mCache = null;
    }

    public bool Contains(Vector2F pItem)
    {
        return mPoints.Contains(pItem);
    }

    public void CopyTo(Vector2F[] pArray, int pFromIndex)
    {
        mPoints.CopyTo(pArray, pFromIndex);
    }

    public bool Remove(Vector2F pItem)
    {
        // The cache is cleared even when the item is not found.
        mCache = null;
        return mPoints.Remove(pItem);
    }

    public IEnumerator<Vector2F> GetEnumerator()
    {
        return mPoints.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return mPoints.GetEnumerator();
    }

    /// <summary>
    /// Tests against each segment, so points beyond a segment's ends do not match.
    /// </summary>
    public bool IsOnPolyLine(Vector2F pPoint)
    {
        // A point matches a segment when it is within the line tolerance and its projection lies
        // between 0 and the squared length. For a = (0,0), b = (2,0) and p = (3,0), the projection
        // is 6, which exceeds 4, so the point is rejected.
        for (var i = 0; i < mPoints.Count - 1; i++)
        {
            var pline = new Line2F(mPoints[i], mPoints[i + 1]);
            var a = mPoints[i];
            var b = mPoints[i + 1];
            var proj = (pPoint.X - a.X) * (b.X - a.X) + (pPoint.Y - a.Y) * (b.Y - a.Y);
            var lenSq = (b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y);
            if (pline.IsOnLine(pPoint) && proj >= 0 && proj <= lenSq)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Уменьшает количество точек полилинии по алгоритму Дугласа-Пекера
    /// </summary>
    public Polyline2F SimplifyByDouglasPeucker(float pTolerance)
    {
        // An empty polyline returns itself, not a copy.
        if (Count == 0) return this;

        // Endpoints are always kept, and interior points are kept only when the recursion marks
        // them.
        var result = new bool[mPoints.Count];
        result[0] = true;
        result[mPoints.Count - 1] = true;
        SimplifyProcDP(0, mPoints.Count - 1, pTolerance, result);
        var pl = new Polyline2F();
        for (var i = 0; i < mPoints.Count; i++)
        {
            if (result[i])
            {
                pl.Add(mPoints[i]);
            }
        }

        return pl;
    }

    /// <summary>
    /// Finds the interior point farthest from the chord from pFrom to pTo, using the cross product
    /// divided by the chord length. If that distance exceeds pTolerance, the point is kept and both
    /// halves are split again. For the points (0,0), (1,1), (2,0) with tolerance 0.5, the middle
    /// point's distance is 1, so it is kept.
    /// </summary>
    private void SimplifyProcDP(int pFrom, int pTo, float pTolerance, bool[] pMarkers)
    {
        // A range with no interior point has nothing to test.
        if (pTo - pFrom <= 1) return;
        var maxDist = 0f;
        var furthest = 0;
        var s = mPoints[pFrom];
        var f = mPoints[pTo];
        for (var i = pFrom + 1; i < pTo; i++)
        {
            var p = mPoints[i];
            var dist = (float)(Math.Abs((p.X - s.X) * (f.Y - s.Y) - (p.Y - s.Y) * (f.X - s.X)) /
                Math.Sqrt((f.X - s.X) * (f.X - s.X) + (f.Y - s.Y) * (f.Y - s.Y)));
            if (dist > maxDist)
            {
                maxDist = dist;
                furthest = i;
            }
        }

        if (maxDist > pTolerance)
        {
            pMarkers[furthest] = true;
            SimplifyProcDP(pFrom, furthest, pTolerance, pMarkers);
            SimplifyProcDP(furthest, pTo, pTolerance, pMarkers);
        }
    }

    public Vector2F[] ToArray()
    {
        if (mCache == null)
            mCache = new Polyline2FCache();
        // The same array is returned to every caller until the next change clears the cache.
        if (mCache.Array == null)
            mCache.Array = mPoints.ToArray();
        return mCache.Array;
    }

    public void Reverse()
    {
        mPoints.Reverse();
        mCache = null;
    }

    public Polyline2F Clone()
    {
        // The points are put into a new List, so the clone and this polyline change independently.
        var result = new Polyline2F(new List<Vector2F>(mPoints));
        return result;
    }
}
}
