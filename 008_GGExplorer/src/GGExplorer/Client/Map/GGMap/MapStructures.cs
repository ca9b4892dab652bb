using System.Collections.Generic;
using System.Windows.Forms;

using gartenix.Calc;
using gartenix.Calc.Geometry2;
using gartenix.Core;
using GGExplorer.Common;
using GGExplorer.DataLib;
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Map.GGMap
{
	/// <summary>
	/// One grid cell of a map (MapDescriptor.FillZones). Objects holds the cell's objects per draw
	/// level; CachedObjects and CachedObjectsCount hold the indices of those the last frame drew.
	/// RealRight and RealBottom reach as far as the cell's objects do.
	/// </summary>
	internal class MapZone
	{
		public float Left, Right, Top, Bottom;
		public float RealRight, RealBottom;
		public float Width, Height;
		public int ObjectsCount;
		public MapObject[][] Objects;
		public List<MapObject>[] TempObjects;
		public int[][] CachedObjects;
		public int[] CachedObjectsCount;
	}

	/// <summary>
	/// The rendered label of a map object and where the last frame placed it: along a line
	/// (Rotated, TextQuad, TextDirection) or in an upright rectangle (TextRect).
	/// </summary>
	internal class TextLabel
	{
		public MapImage Texture;
		/// <summary>
		/// The pieces of a line object a label may run along, longest first.
		/// </summary>
		public readonly List<Piece2F> Lines = new List<Piece2F>();
		public bool Rotated;
		public float TextAlpha = 1;
		public Vector2F TextDirection;
		public Quadrangle2F TextQuad;
		public Bounds2F TextRect;
	}
}
