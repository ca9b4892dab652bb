/*
 * Stores a closed polygon as a cycled linked list of vertices. Bounds, perimeter, edge pieces,
 * winding direction, vertex mean and triangulation are each computed on first read and kept in one
 * Polygon2FCache. OnListChanged drops the whole cache, so a list change forces every value to be
 * computed again. Triangulate clips ears from a second list of the vertices and groups consecutive
 * ears that share a vertex into triangle fans. IsInside and Intersect work directly on the vertex
 * nodes.
 */
using System.Collections.Generic;
using gartenix.Core;

namespace gartenix.Calc.Geometry2
{
/// <summary>
/// Each getter creates this holder on demand. Its zero, null, NaN or NotDefined field values mark
/// results that are not yet computed.
/// </summary>
internal class Polygon2FCache
{
    public Bounds2F Bounds;

    public float Perimeter;

    public TriangulatedPolygon2F Triangulated;

    public EPolygonDirection Direction;

    public Vector2F CenterDot = new Vector2F(float.NaN, float.NaN);

    public Piece2F[] Pieces;
}

public class Polygon2F : CycledLinkedList<Vector2F>
{
    /// <summary>
    /// This is null after construction and after every list change, so each getter first recreates
    /// it.
    /// </summary>
    private Polygon2FCache mCache;

    public Bounds2F Bounds
    {
        get
        {
            if (mCache == null)
                mCache = new Polygon2FCache();
            // A zero Width is read as "not computed", so a polygon whose vertices all share one X
            // rebuilds its bounds on every read.
            if (mCache.Bounds.Width == 0)
            {
                // The extremes start inverted so that the first vertex sets all four sides.
                mCache.Bounds = new Bounds2F(float.MaxValue, float.MinValue, float.MinValue, float.MaxValue);
                foreach (var dot in this)
                {
                    if (dot.X < mCache.Bounds.Left)
                        mCache.Bounds.Left = dot.X;
                    if (dot.X > mCache.Bounds.Right)
                        mCache.Bounds.Right = dot.X;
                    if (dot.Y < mCache.Bounds.Bottom)
                        mCache.Bounds.Bottom = dot.Y;
                    if (dot.Y > mCache.Bounds.Top)
                        mCache.Bounds.Top = dot.Y;
                }
            }

            return mCache.Bounds;
        }
    }

    public float Perimeter
    {
        get
        {
            if (mCache == null)
                mCache = new Polygon2FCache();
            // Zero means "not computed"; a polygon with fewer than three points recomputes its
            // zero perimeter on each read.
            if (mCache.Perimeter > 0)
                return mCache.Perimeter;
            mCache.Perimeter = 0;
            if (Count > 2)
            {
                var current = First;
                // The loop runs Count steps along the cyclic Next links, so the closing edge from
                // the last vertex to the first is included; a unit square gives 4.
                for (var i = 0; i < Count; i++)
                {
                    mCache.Perimeter += (current.Next.Value - current.Value).Length();
                    current = current.Next;
                }
            }
            return mCache.Perimeter;
        }
    }

    public Piece2F[] Pieces
    {
        get
        {
            if (mCache == null)
                mCache = new Polygon2FCache();
            if (mCache.Pieces == null)
            {
                // Piece i runs from vertex i to vertex i+1, and the last piece closes back to the
                // first vertex.
                mCache.Pieces = new Piece2F[Count];
                var cursor = First;
                for (var i = 0; i < Count; i++)
                {
                    mCache.Pieces[i] = new Piece2F(cursor.Value, cursor.Next.Value);
                    cursor = cursor.Next;
                }
            }
            return mCache.Pieces;
        }
    }

    public TriangulatedPolygon2F Triangulated
    {
        get
        {
            if (mCache == null)
                mCache = new Polygon2FCache();
            if (mCache.Triangulated == null) Triangulate();
            return mCache.Triangulated;
        }
    }

    public EPolygonDirection Direction
    {
        get
        {
            if (mCache == null)
                mCache = new Polygon2FCache();
            // Left as NotDefined for fewer than three points.
            if (mCache.Direction == EPolygonDirection.NotDefined && Count >= 3)
            {
                // A vertex with the smallest X is taken as the pivot, and the sign of the product
                // of its previous, own and next values decides the winding: a positive sign means
                // Clockwise.
                var min = First;
                var cursor = First.Next;
                do
                {
                    if (cursor.Value.X < min.Value.X)
                        min = cursor;
                    cursor = cursor.Next;
                } 
                while (!cursor.IsFirst);
                mCache.Direction = Vector2F.DotProduct(min.Value, min.Prev.Value, min.Next.Value) > 0 ? 
                    EPolygonDirection.Clockwise : EPolygonDirection.UnClockwise;
            }

            return mCache.Direction;
        }
    }

    public Vector2F CenterDot
    {
        get
        {
            if (mCache == null)
                mCache = new Polygon2FCache();
            // A NaN X marks the value as not yet computed.
            if (float.IsNaN(mCache.CenterDot.X))
            {
                mCache.CenterDot = new Vector2F();
                foreach (var dot in this)
                {
                    mCache.CenterDot += dot;
                }
                // The result is the plain mean of the vertices, not the area centroid; for
                // example, (0,0), (2,0), (2,2), (0,2) give (1,1).
                mCache.CenterDot.X /= Count;
                mCache.CenterDot.Y /= Count;
            }
            return mCache.CenterDot;
        }
    }

    public Polygon2F()
    {
    }

    public Polygon2F(int pSize)
    {
        for (var i = 0; i < pSize; i++)
            Add(new Vector2F());
    }

    public Polygon2F(IEnumerable<Vector2F> pVectors)
    {
        foreach (var vector in pVectors)
            Add(vector);
    }

    public bool Triangulate()
    {
        if (mCache == null)
            mCache = new Polygon2FCache();
        // Passing the cache field as the out argument stores the result, even when the method
        // returns false.
        return Triangulate(out mCache.Triangulated);
    }

    public bool Triangulate(out TriangulatedPolygon2F pResult)
    {
        pResult = new TriangulatedPolygon2F();
        // Fewer than four points need no clipping: one or two points give a degenerate triangle,
        // and three give the polygon itself.
        switch (Count)
        {
            case 0:
                return false;

            case 1:
                pResult.Triangles.Add(new Triangle2F(FirstValue, FirstValue, FirstValue));
                return true;

            case 2:
                pResult.Triangles.Add(new Triangle2F(FirstValue, First.Next.Value, First.Next.Value));
                return true;

            case 3:
                pResult.Triangles.Add(new Triangle2F(this));
                return true;
        }
        
        // While an ear is clipped, currentDot stays put, so successive ears share it and grow one
        // fan until a rejected vertex closes the fan.
        TriangleFan2F fan = null;
        var triangle = new Triangle2F();
        var dots = new CycledLinkedList<Vector2F>((IEnumerable<Vector2F>)this);
        var currentDot = dots.First;
        // The guard is reset after each clipped ear; if 2·Count steps pass without clipping one,
        // the method gives up and returns false.
        var maxIteration = Count * 2;
        while (dots.Count > 2)
        {
            triangle.A = currentDot.Value;
            triangle.B = currentDot.Next.Value;
            triangle.C = currentDot.Next.Next.Value;

            // A triple is a candidate ear only when its product, multiplied by the integer value
            // of Direction, is negative, so the test follows the polygon's winding.
            if ((triangle.DotProduct() * (int)Direction) < 0)
            {
                var isTriangleFan = true;
                var innerDot = dots.First;
                do
                {
                    // Any remaining vertex other than the three corners that lies inside the
                    // triangle (edges included) rejects the ear; the pending fan is closed and the
                    // walk moves on.
                    if (innerDot != currentDot &&
                        innerDot != currentDot.Next &&
                        innerDot != currentDot.Next.Next &&
                        triangle.IsInside(innerDot.Value))
                    {
                        isTriangleFan = false;
                        TryMakeFan(ref fan, pResult);
                        currentDot = currentDot.Next;
                        break;
                    }
                    innerDot = innerDot.Next;
                } 
                while (!innerDot.IsFirst);
                
                if (isTriangleFan)
                {
                    maxIteration = Count * 2;
                    if (fan == null)
                    {
                        // A fresh Triangle2F is made because the fan keeps a reference to this one
                        // as its base.
                        fan = new TriangleFan2F(triangle);
                        triangle = new Triangle2F();
                    }
                    else
                    {
                        // A later ear shares currentDot and the previous far vertex, so only its
                        // new third vertex is added.
                        fan.Points.Add(currentDot.Next.Next.Value);
                    }
                    // Removing the middle vertex clips the ear and makes the former far vertex
                    // currentDot's new neighbour.
                    dots.Remove(currentDot.Next);
                }
            }
            else
            {
                TryMakeFan(ref fan, pResult);
                currentDot = currentDot.Next;
            }

            if (maxIteration-- <= 0)
                return false;
        }

        // This flushes a fan still open when the remaining points drop below three.
        TryMakeFan(ref fan, pResult);
        return true;
    }

    /// <summary>
    /// A fan that gained no extra points is stored as a plain triangle. pFan is reset so that the
    /// next ear starts a new fan.
    /// </summary>
    private void TryMakeFan(ref TriangleFan2F pFan, TriangulatedPolygon2F pResult)
    {
        if (pFan != null)
        {
            if (pFan.Points.Count == 0)
                pResult.Triangles.Add(pFan.Base);
            else
                pResult.TriangleFans.Add(pFan);
            pFan = null;
        }
    }

    /// <summary>
    /// This is an even–odd test: it flips the result for each edge crossed by the horizontal line
    /// at pPoint.Y to the left of pPoint.
    /// </summary>
    public bool IsInside(Vector2F pPoint)
    {
        var result = false;
        if (Count == 0)
            return false;
        if (Count == 1)
            return pPoint == FirstValue;
        if (!Bounds.IsInsideOrOnEdge(pPoint))
            return false;

        var current1 = First;
        // current2 starts at the last vertex, so the first edge checked is the closing edge.
        var current2 = First.Prev;
        do
        {
            // The half-open Y range counts a shared vertex once and skips horizontal edges, which
            // keeps the division below nonzero.
            if ((current1.Value.Y <= pPoint.Y && pPoint.Y < current2.Value.Y) ||
                (current2.Value.Y <= pPoint.Y && pPoint.Y < current1.Value.Y))
            {
                if (pPoint.X > (current2.Value.X - current1.Value.X) * (pPoint.Y - current1.Value.Y) /
                    (current2.Value.Y - current1.Value.Y) + current1.Value.X) 
                    result = !result;
            }
            current1 = current1.Next;
            current2 = current2.Next;
        }
        while (!current1.IsFirst);

        return result;
    }

    public void Move(Vector2F pVector)
    {
        var cursor = First;
        do
        {
            cursor.Value += pVector;
            cursor = cursor.Next;
        } while (!cursor.IsFirst);
    }

    protected override void OnListChanged()
    {
        base.OnListChanged();
        mCache = null;
    }

    public bool Intersect(Piece2F pPiece)
    {
        if (Count == 0)
            return false;
        // A single vertex counts only when it lies strictly inside the piece, not on its ends.
        if (Count == 1)
            return pPiece.IsOnPiece(First.Value) == ECollideTestResult.Inside;

        var cursorOuter = First;
        do
        {
            var piece = new Piece2F(cursorOuter.Prev.Value, cursorOuter.Value);
            // Only a proper crossing counts; endpoint touches and collinear containment return
            // other results.
            if (piece.Test(pPiece) == ECollideTestResult.Intersect)
                return true;
            cursorOuter = cursorOuter.Next;
        } while (!cursorOuter.IsFirst);

        return false;
    }
}
}
