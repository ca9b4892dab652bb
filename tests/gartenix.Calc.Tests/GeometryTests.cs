/*
 * Checks the 2D float geometry types against small shapes whose answers can be worked out by hand.
 * It covers polygon direction and containment, piece collision and distance, polyline length,
 * centre and simplification, triangulation, rectangles, quadrangles and tolerant number
 * comparison. The helper shapes are rebuilt on each call, so a test that changes one cannot affect
 * another.
 */
using System;
using System.Linq;
using gartenix.Calc.Geometry2;
using Xunit;

namespace gartenix.Calc.Tests
{
	public class GeometryTests
	{
		static Vector2F V(float x, float y) { return new Vector2F(x, y); }

		// Counterclockwise with Y up.
		static Polygon2F Square() { return new Polygon2F(new[] { V(0, 0), V(1, 0), V(1, 1), V(0, 1) }); }

		// A square with a notch cut into its top edge down to (2, 1); area 10.
		static Polygon2F Concave() { return new Polygon2F(new[] { V(0, 0), V(4, 0), V(4, 4), V(2, 1), V(0, 4) }); }

		// Its first and last pieces cross at (1, 1).
		static Polyline2F Crossing() { return new Polyline2F { V(0, 0), V(2, 2), V(2, 0), V(0, 2) }; }

		[Fact]
		public void PolygonDirection()
		{
			// Reversing the vertex order of the same square must flip the direction to Clockwise.
			// Two points enclose no area, so they have no direction.
			Assert.Equal(EPolygonDirection.UnClockwise, Square().Direction);
			Assert.Equal(EPolygonDirection.Clockwise, new Polygon2F(Square().Reverse()).Direction);
			// The turn at (2, 1) is reflex, yet the outline as a whole still runs
			// counterclockwise.
			Assert.Equal(EPolygonDirection.UnClockwise, Concave().Direction);
			Assert.Equal(EPolygonDirection.NotDefined, new Polygon2F(new[] { V(0, 0), V(1, 1) }).Direction);
		}

		[Fact]
		public void PointInPolygon()
		{
			var polygon = Concave();
			// (2, 0.5) lies below the notch tip at (2, 1). (1, 2) is in the left lobe, whose inner
			// edge from (2, 1) to (0, 4) crosses y = 2 at x = 4/3. (2, 3) falls in the notch
			// itself.
			Assert.True(polygon.IsInside(V(2, 0.5f)));
			Assert.True(polygon.IsInside(V(1, 2)));
			Assert.False(polygon.IsInside(V(2, 3)));
			Assert.False(polygon.IsInside(V(5, 5)));
			// An empty polygon contains nothing, while a one-vertex polygon contains exactly its
			// own point.
			Assert.False(new Polygon2F().IsInside(V(0, 0)));
			Assert.True(new Polygon2F(new[] { V(1, 1) }).IsInside(V(1, 1)));
		}

		[Fact]
		public void PieceCollideTests()
		{
			var piece = new Piece2F(0, 0, 2, 0);
			// TouchBegin and TouchEnd tell which end of the other piece lies on this one: (1, 0,
			// 1, 2) starts on it, and the same piece reversed ends on it.
			Assert.Equal(ECollideTestResult.Intersect, piece.Test(new Piece2F(1, -1, 1, 1)));
			Assert.Equal(ECollideTestResult.TouchBegin, piece.Test(new Piece2F(1, 0, 1, 2)));
			Assert.Equal(ECollideTestResult.TouchEnd, piece.Test(new Piece2F(1, 2, 1, 0)));
			// The vertical line x = 3 would meet the extended line at (3, 0), past this piece's
			// end, so only the segment itself counts.
			Assert.Equal(ECollideTestResult.NotIntersect, piece.Test(new Piece2F(3, -1, 3, 1)));
			// Parallel pieces: apart, overlapping, this one lying within the other, and the other within this one.
			Assert.Equal(ECollideTestResult.NotIntersect, piece.Test(new Piece2F(0, 1, 2, 1)));
			Assert.Equal(ECollideTestResult.Intersect, piece.Test(new Piece2F(1, 0, 3, 0)));
			Assert.Equal(ECollideTestResult.Inside, piece.Test(new Piece2F(-1, 0, 3, 0)));
			Assert.Equal(ECollideTestResult.Intersect, piece.Test(new Piece2F(0.5f, 0, 1.5f, 0)));
			// Pieces of thousandths, as a zone's sides in degrees: parallel ones apart, crossing ones.
			Assert.Equal(ECollideTestResult.NotIntersect, new Piece2F(0.002f, 0.0005f, 0.006f, 0.0045f).Test(new Piece2F(0, 0, 0.004f, 0.004f)));
			// The diagonals of a 0.002 square cross at (0.001, 0.001).
			Assert.Equal(ECollideTestResult.Intersect, new Piece2F(0, 0, 0.002f, 0.002f).Test(new Piece2F(0, 0.002f, 0.002f, 0)));

			Assert.Equal(ECollideTestResult.TouchBegin, piece.IsOnPiece(V(0, 0)));
			Assert.Equal(ECollideTestResult.TouchEnd, piece.IsOnPiece(V(2, 0)));
			Assert.Equal(ECollideTestResult.Inside, piece.IsOnPiece(V(1, 0)));
			Assert.Equal(ECollideTestResult.Outside, piece.IsOnPiece(V(3, 0)));
			// (1, 3) projects inside the piece, so its distance is the perpendicular 3. (-1, 0)
			// projects before the begin point, so its distance is measured to (0, 0) and is 1.
			Assert.Equal(3f, piece.DistanceTo(V(1, 3)), 4);
			Assert.Equal(1f, piece.DistanceTo(V(-1, 0)), 4);
			Assert.Equal(V(1, 0), piece.IntersectPoint(new Piece2F(1, -1, 1, 1)));
			// Pieces that do not meet give a NaN point instead of throwing.
			Assert.True(piece.IntersectPoint(new Piece2F(3, -1, 3, 1)).IsNaN);
		}

		[Fact]
		public void ShapeCollideTests()
		{
			var square = Square();
			// Crosses only the closing edge, from the last point back to the first.
			Assert.True(square.Intersect(new Piece2F(-1, 0.5f, 0.5f, 0.5f)));
			Assert.False(square.Intersect(new Piece2F(2, 0, 2, 1)));
			// A one-vertex polygon intersects a piece that passes through that vertex.
			Assert.True(new Polygon2F(new[] { V(1, 0) }).Intersect(new Piece2F(0, 0, 2, 0)));

			var triangle = new Triangle2F(V(0, 0), V(2, 0), V(0, 2));
			Assert.True(triangle.IsInside(V(0.5f, 0.5f)));
			// Swapping B and C reverses the winding, and containment must not depend on it.
			Assert.True(new Triangle2F(triangle.A, triangle.C, triangle.B).IsInside(V(0.5f, 0.5f)));
			Assert.False(triangle.IsInside(V(2, 2)));
		}

		[Fact]
		public void PolylineLengthAndOperations()
		{
			var line = Crossing();
			Assert.Equal(3, line.Pieces.Count);
			// The pieces are (0,0)-(2,2), (2,2)-(2,0) and (2,0)-(0,2), with lengths √8, 2 and √8.
			Assert.Equal(2 + 2 * (float)Math.Sqrt(8), line.Pieces.Sum(p => p.Length), 4);
			Assert.Equal(ECollideTestResult.Intersect, line.Pieces[0].Test(line.Pieces[2]));
			Assert.Equal(V(1, 1), line.Pieces[0].IntersectPoint(line.Pieces[2]));
			Assert.Equal(V(1, 1), line.CenterDot);
			Assert.Equal(2f, line.Bounds.Width);

			line.Add(V(4, 1));
			Assert.Equal(4, line.Pieces.Count);
			Assert.Equal(4f, line.Bounds.Width);
			// The mean of the five points is (8/5, 5/5) = (1.6, 1), while the centre of the bounds
			// would be (2, 1). So CenterDot is the average of the points, and both it and Bounds
			// follow each Add.
			Assert.Equal(V(1.6f, 1), line.CenterDot);

			// First pass: (2, 0) lies |5·2 − 3·0| / √34 ≈ 1.71 from the line (0,0)-(3,5), which is
			// above 0.1, so it stays. Then (1, 0.01) lies 0.01 from (0,0)-(2,0) and is dropped.
			var simple = new Polyline2F { V(0, 0), V(1, 0.01f), V(2, 0), V(3, 5) }.SimplifyByDouglasPeucker(0.1f);
			Assert.Equal(new[] { V(0, 0), V(2, 0), V(3, 5) }, simple.ToArray());
			Assert.Empty(new Polyline2F().SimplifyByDouglasPeucker(0.1f));

			// Reversing the clone leaves the original in its old order, so the clone has its own
			// point list.
			var clone = line.Clone();
			clone.Reverse();
			Assert.Equal(V(4, 1), clone.First);
			Assert.Equal(V(0, 0), line.First);
		}

		/// <summary>
		/// Takes half the absolute value of DotProduct, so these asserts need that method to return
		/// twice the triangle's signed area.
		/// </summary>
		static float Area(Triangle2F pTriangle) { return Math.Abs(pTriangle.DotProduct()) / 2; }

		[Fact]
		public void Triangulation()
		{
			TriangulatedPolygon2F result;
			Assert.True(Concave().Triangulate(out result));
			// Plain triangles and those held in fans are counted together. Five vertices give 5 −
			// 2 = 3 triangles, and their areas must add up to the polygon's 10.
			var triangles = result.Triangles.Concat(result.TriangleFans.SelectMany(f => f.GetTriangles())).ToList();
			Assert.Equal(3, triangles.Count);
			Assert.Equal(10f, triangles.Sum(Area), 4);
			// (2, 3) is in the notch, so no triangle may cover it.
			Assert.DoesNotContain(triangles, t => t.IsInside(V(2, 3)));

			// Both ears of the square share a vertex, so they make one fan.
			var square = Square().Triangulated;
			Assert.Empty(square.Triangles);
			var fan = Assert.Single(square.TriangleFans).GetTriangles();
			Assert.Equal(2, fan.Length);
			Assert.Equal(1f, fan.Sum(Area), 4);
			// The two triangles share an edge: the first one's C is the second one's B.
			Assert.Equal(fan[0].C, fan[1].B);

			Assert.False(new Polygon2F().Triangulate(out result));
			// Two points still triangulate, into one degenerate triangle, while an empty polygon
			// does not.
			Assert.True(new Polygon2F(new[] { V(0, 0), V(1, 1) }).Triangulate(out result));
			Assert.Single(result.Triangles);
			// A self-crossing outline has no ear left to cut.
			Assert.False(new Polygon2F(Crossing()).Triangulate(out result));
		}

		[Fact]
		public void Rect()
		{
			var rect = new Rect2F { A = V(0, 1), B = V(1, 0), C = V(0, -1), D = V(-1, 0) };
			var bounds = rect.Bounds;
			// Top is the larger y, because Y points up.
			Assert.Equal(new[] { -1f, 1f, 1f, -1f }, new[] { bounds.Left, bounds.Right, bounds.Top, bounds.Bottom });
			Assert.True(rect.AsPolygon().IsInside(V(0, 0)));
			// Inside this diamond |x| + |y| ≤ 1, and (0.9, 0.9) gives 1.8.
			Assert.False(rect.AsPolygon().IsInside(V(0.9f, 0.9f)));
			// AB runs from (0, 1) to (1, 0) and meets y = x at (0.5, 0.5).
			Assert.Equal(V(0.5f, 0.5f), rect.AB.IntersectPoint(new Piece2F(V(0, 0), V(1, 1))));
			rect.A = V(0, 3);
			// Bounds picks up the moved corner, so it follows later changes to A.
			Assert.Equal(3f, rect.Bounds.Top);
		}

		[Fact]
		public void QuadranglesOverlap()
		{
			Quadrangle2F box = new Quadrangle2F(new Bounds2F(0, 2, 2, 0));
			// A diamond whose corners all lie outside the box, crossing only its edges.
			Quadrangle2F diamond = new Quadrangle2F { A = V(1, -0.5f), B = V(2.5f, 1), C = V(1, 2.5f), D = V(-0.5f, 1) };
			// Neither shape has a corner inside the other. For example, box corner (0, 0) gives |x
			// − 1| + |y − 1| = 2, beyond the diamond's 1.5, so the result rests on edge crossing
			// alone.
			Assert.True(box.Intersect(diamond));
			Assert.True(box.Intersect(new Quadrangle2F(new Bounds2F(0.5f, 1, 1, 0.5f)))); // held inside
			Assert.False(box.Intersect(new Quadrangle2F(new Bounds2F(3, 4, 4, 3))));
			// The bounds enclose the diamond's extreme corners: x and y both span −0.5 to 2.5.
			Assert.Equal(new Bounds2F(-0.5f, 2.5f, 2.5f, -0.5f), diamond.Bounds);
		}

		[Fact]
		public void FormulaEvaluation()
		{
			// A difference of 1e-8 counts as equal for doubles, and 1e-6 counts as equal for
			// floats, while 0.1 does not.
			Assert.Equal(0, Formula.DoubleCompare(1.00000001, 1.0));
			Assert.Equal(1, Formula.DoubleCompare(1.1, 1.0));
			Assert.Equal(-1, Formula.FloatCompare(1f, 1.1f));
			Assert.Equal(0, Formula.FloatCompare(1f, 1.000001f));
			Assert.Equal(0, Formula.DecimalCompare(1m, 1.00000001m));
			// With a tolerance of 0.5, a difference of exactly 0.5 already counts as different,
			// and 0.4 counts as equal.
			Assert.Equal(1, Formula.DecimalCompare(1.5m, 1m, 0.5m));
			Assert.Equal(0, Formula.DecimalCompare(1.4m, 1m, 0.5m));
			Assert.Equal(Math.PI, Formula.DegreeToRadian(180.0), 10);
			Assert.Equal(90f, Formula.RadianToDegree((float)Math.PI / 2), 4);
		}
	}
}
