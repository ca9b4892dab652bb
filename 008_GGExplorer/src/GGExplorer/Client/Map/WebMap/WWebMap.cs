using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using gartenix.Calc;
using gartenix.Calc.Geometry2;
using gartenix.GL;
using GGExplorer.Client.Tools;
using GGExplorer.Common;

namespace GGExplorer.Client.Map.WebMap
{
	/// <summary>
	/// A web map (Google, OpenStreetMap, Yandex, Visicom): the page res/html/&lt;type&gt;.html shows
	/// the tiles in a browser and is the web-map side. It reports its events through
	/// window.external.MapEvent as a WebMapEvent record, fields in order and comma-separated,
	/// coordinates in longitude and latitude; it draws the map objects this class hands it as calls
	/// of its functions ggBeginDraw, ggDrawPolyline, ggDrawPolygon, ggDrawCircle, ggDrawPoint,
	/// ggDrawImage and ggEndDraw, and moves on ggSetCenter, ggSetZoom and ggShowAll. The pages need
	/// internet tile servers, so WSubMenuMap offers a web map only where its page exists.
	/// </summary>
	internal class WWebMap : MapBase
	{
		/// <summary>
		/// Key of the Google Maps key kept in the settings (FMain.GotGKey).
		/// </summary>
		public const string GMapHash = "GGExplorer.WWebMap";

		private readonly EMapType mType;
		private readonly WebBrowser mBrowser;
		/// <summary>
		/// The last view the page reported, in the map's Mercator degrees.
		/// </summary>
		private WebMapEvent mView;
		private bool mLoaded;
		private bool mIsDegreeMatrix = true;
		private ColorGL mColor = new ColorGL(255, 0, 0, 0);
		private int mLineWidth = 1;
		private ushort mBrushMask = 65535;

		public WWebMap(List<ICustomMapObject> pCustomObjects, EMapType pType)
			: base(pCustomObjects)
		{
			mType = pType;
			string page = GGExplorerMain.GGExplorerPath + "/res/html/" + pType + ".html";
			if (!File.Exists(page))
			{
				Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "Мапа недоступна: немає сторінки " + page });
				return;
			}
			mBrowser = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };
			mBrowser.ObjectForScripting = new WebMapScripting(OnMapEvent, Refresh);
			Controls.Add(mBrowser);
			mBrowser.Navigate(new Uri(Path.GetFullPath(page)));
		}

		/// <summary>
		/// Handles one event of the page; true tells the page that a map object took it.
		/// </summary>
		private bool OnMapEvent(WebMapEvent pEvent)
		{
			Vector2F dg = GeoTools.WorldToMercator(new Vector2F(pEvent.DgX, pEvent.DgY));
			Vector2F px = new Vector2F(pEvent.PxX, pEvent.PxY);
			Vector2F leftTop = GeoTools.WorldToMercator(new Vector2F(pEvent.LeftDegree, pEvent.TopDegree));
			Vector2F rightBottom = GeoTools.WorldToMercator(new Vector2F(pEvent.RightDegree, pEvent.BottomDegree));
			if (pEvent.DegreePerPixel > 0)
			{
				mView = pEvent;
				mView.LeftDegree = leftTop.X;
				mView.TopDegree = leftTop.Y;
				mView.RightDegree = rightBottom.X;
				mView.BottomDegree = rightBottom.Y;
			}
			switch (pEvent.Type)
			{
				case EWebMapEventType.MapLoaded:
					mLoaded = true;
					Init();
					return true;
				case EWebMapEventType.Draw:
					Refresh();
					return true;
				case EWebMapEventType.KeyDown:
					return PropagateEventToCustomObjects(typeof(ICustomMapObject).GetMethod("OnKeyDown"), pEvent.KeyWinForm);
				case EWebMapEventType.MouseClick:
				case EWebMapEventType.MouseDoubleClick:
				case EWebMapEventType.MouseMove:
				case EWebMapEventType.MouseDown:
				case EWebMapEventType.MouseUp:
					return PropagateEventToCustomObjects(typeof(ICustomMapObject).GetMethod("On" + pEvent.Type), dg, px, pEvent.ButtonWinForm);
			}
			return false;
		}

		/// <summary>
		/// Calls a function of the page; nothing happens before the page has loaded its map.
		/// </summary>
		private void Script(string pFunction, params object[] pArgs)
		{
			if (mLoaded && mBrowser.Document != null)
				mBrowser.Document.InvokeScript(pFunction, pArgs);
		}

		private Vector2F ToDegree(Vector2F pPoint)
		{
			return mIsDegreeMatrix ? pPoint : PixelToDegree(pPoint);
		}

		/// <summary>
		/// Points as "longitude latitude" pairs joined by ';'.
		/// </summary>
		private string Coords(IEnumerable<Vector2F> pPoints)
		{
			List<string> list = new List<string>();
			foreach (Vector2F p in pPoints)
			{
				Vector2F w = GeoTools.MercatorToWorld(ToDegree(p));
				list.Add(w.X.ToString(CultureInfo.InvariantCulture) + " " + w.Y.ToString(CultureInfo.InvariantCulture));
			}
			return string.Join(";", list.ToArray());
		}

		private string ColorScript
		{
			get { return string.Format(CultureInfo.InvariantCulture, "rgba({0},{1},{2},{3})", mColor.R, mColor.G, mColor.B, mColor.fA); }
		}

		/// <summary>
		/// The page covers the panel, which gets no paint of its own; each refresh (MapBase.Refresh
		/// invalidates the panel) hands the page the map objects again.
		/// </summary>
		protected override void OnInvalidated(InvalidateEventArgs e)
		{
			base.OnInvalidated(e);
			if (!mLoaded)
				return;
			Script("ggBeginDraw");
			DrawCustomObjects();
			Script("ggEndDraw");
		}

		public override EMapType Type
		{
			get { return mType; }
		}

		public override Vector2F CenterCoord
		{
			get { return new Vector2F((mView.LeftDegree + mView.RightDegree) / 2, (mView.TopDegree + mView.BottomDegree) / 2); }
		}

		/// <summary>
		/// The page's zoom scaled to [0, 1].
		/// </summary>
		public override float Zoom
		{
			get { return mView.Scale; }
			set { Script("ggSetZoom", value); }
		}

		public override bool CanMoveTo(Vector2F pVector)
		{
			return !pVector.IsEmpty && !pVector.IsNaN;
		}

		protected override void CenterDotOnScreen(Vector2F pDot)
		{
			Vector2F w = GeoTools.MercatorToWorld(pDot);
			Script("ggSetCenter", w.X, w.Y);
		}

		public override void CenterAllMap()
		{
			Script("ggShowAll");
		}

		/// <summary>
		/// Puts the view that the maps saved last (SaveMapViewPort) on the page.
		/// </summary>
		public override void Init()
		{
			var cfg = GGSettings.Instance.LastMapConfig;
			if (mLoaded && cfg.Scale >= 0 && !cfg.ViewCenter.IsEmpty)
			{
				Script("ggSetCenter", cfg.ViewCenter.X, cfg.ViewCenter.Y);
				Zoom = cfg.Scale;
			}
			Refresh();
		}

		public override void SaveMapViewPort()
		{
			if (mView.DegreePerPixel <= 0)
				return;
			GGSettings.Instance.LastMapConfig.Scale = Zoom;
			GGSettings.Instance.LastMapConfig.ViewCenter = GeoTools.MercatorToWorld(CenterCoord);
			GGSettings.Instance.Save();
		}

		/// <summary>
		/// The page searches no addresses and picks no map objects, so only the distance measure
		/// is offered.
		/// </summary>
		public override bool HasCaps(EMapCaps pCaps)
		{
			return (EMapCaps.DistanceMeasure & pCaps) == pCaps;
		}

		public override void StartSelectMapObject()
		{
		}

		public override void StopSelectMapObject()
		{
		}

		public override void SearchOnMap(string pInquiry)
		{
		}

		public override Bitmap TakeScreenShot()
		{
			Bitmap bmp = new Bitmap(Width, Height);
			DrawToBitmap(bmp, new Rectangle(0, 0, Width, Height));
			return bmp;
		}

		public override void Reload()
		{
			Refresh();
		}

		public override void CheckError()
		{
		}

		public override Bounds2F GetGeoBounds()
		{
			return new Bounds2F(mView.LeftDegree, mView.RightDegree, mView.TopDegree, mView.BottomDegree);
		}

		public override Vector2F DegreeToPixel(Vector2F pDegree)
		{
			return new Vector2F((pDegree.X - mView.LeftDegree) / mView.DegreePerPixel, (mView.TopDegree - pDegree.Y) / mView.DegreePerPixel);
		}

		public override Vector2F PixelToDegree(Vector2F pPixel)
		{
			return new Vector2F(mView.LeftDegree + pPixel.X * mView.DegreePerPixel, mView.TopDegree - pPixel.Y * mView.DegreePerPixel);
		}

		public override float PixelToDegree(float pPixelSize)
		{
			return pPixelSize * mView.DegreePerPixel;
		}

		public override float DegreeToPixel(float pDegreeSize)
		{
			return pDegreeSize / mView.DegreePerPixel;
		}

		public override void ApplyDegreeMatrix()
		{
			mIsDegreeMatrix = true;
		}

		public override void ApplyPixelMatrix()
		{
			mIsDegreeMatrix = false;
		}

		public override void DrawBitmap(Vector2F pLocation, MapImage pImage, float pAlpha, bool pCenter)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				pImage.Bitmap.Save(ms, ImageFormat.Png);
				Script("ggDrawImage", Coords(new[] { pLocation }), "data:image/png;base64," + Convert.ToBase64String(ms.ToArray()), pAlpha, pCenter);
			}
		}

		public override void DrawPolyline(Polyline2F pPolyline)
		{
			Script("ggDrawPolyline", Coords(pPolyline), ColorScript, mLineWidth, mBrushMask);
		}

		public override void DrawPolygon(Polygon2F pPolygon)
		{
			Script("ggDrawPolygon", Coords(pPolygon), ColorScript);
		}

		public override void DrawLine(Vector2F pFrom, Vector2F pTo)
		{
			Script("ggDrawPolyline", Coords(new[] { pFrom, pTo }), ColorScript, mLineWidth, mBrushMask);
		}

		public override void DrawCircle(Vector2F pCenter, float pRadius)
		{
			Script("ggDrawCircle", Coords(new[] { pCenter }), mIsDegreeMatrix ? DegreeToPixel(pRadius) : pRadius, ColorScript);
		}

		public override void DrawPoint(Vector2F pPoint, float pSizePx)
		{
			Script("ggDrawPoint", Coords(new[] { pPoint }), pSizePx, ColorScript);
		}

		public override void SetColor(ColorGL pColor)
		{
			mColor = pColor;
		}

		public override void SetBrushMask(ushort pMask)
		{
			mBrushMask = pMask;
		}

		public override void SetLineWidth(int pWidth)
		{
			mLineWidth = pWidth;
		}
	}

	/// <summary>
	/// window.external of the web-map page. MapEvent takes a WebMapEvent record, its fields in
	/// declaration order joined by commas; Redraw asks for the map objects to be drawn again.
	/// </summary>
	[ComVisible(true)]
	public class WebMapScripting
	{
		private readonly WebMapSyncCallbackHandler mEventHandler;
		private readonly WebMapCallbackHandler mRedrawHandler;

		internal WebMapScripting(WebMapSyncCallbackHandler pEventHandler, WebMapCallbackHandler pRedrawHandler)
		{
			mEventHandler = pEventHandler;
			mRedrawHandler = pRedrawHandler;
		}

		public bool MapEvent(string pRecord)
		{
			string[] f = pRecord.Split(',');
			Func<int, float> num = i => float.Parse(f[i], CultureInfo.InvariantCulture);
			WebMapEvent e = new WebMapEvent();
			e.MapIndex = (int)num(0);
			e.Type = (EWebMapEventType)(int)num(1);
			e.DgX = num(2);
			e.DgY = num(3);
			e.PxX = (int)num(4);
			e.PxY = (int)num(5);
			e.Button = (int)num(6);
			e.LeftDegree = num(7);
			e.TopDegree = num(8);
			e.RightDegree = num(9);
			e.BottomDegree = num(10);
			e.Scale = num(11);
			e.DegreePerPixel = num(12);
			e.ViewType = (EMapViewType)(int)num(13);
			return mEventHandler(e);
		}

		public void Redraw()
		{
			mRedrawHandler();
		}
	}
}
