/*
 * Draws a vector map with OpenGL inside a WinForms control and turns mouse and keyboard input into
 * panning, zooming, object picking and events for custom map objects. A map point (x, y) lands in
 * window pixels at x * mScale + mWorldOffset.X across and Height - (y * mScale + mWorldOffset.Y)
 * down, and every move or zoom goes through CheckNewWorldOffset, then DropZoneCache, then Refresh.
 * On paint, DrawScene loads that transform and recomputes the visible bounds. DrawMap then culls
 * zones and objects into per-zone index caches that later frames reuse until the next
 * DropZoneCache, draws the gathered indices from the map's vertex buffer, and places labels only
 * when the caches were rebuilt. A timer prebuilds label textures a few objects per tick, search
 * runs on a thread-pool thread and reports back through a command, and the public drawing helpers
 * let custom objects paint either in map units or in pixels with a top-left origin.
 */
using System;
using System.Collections.Generic;
using Tao.OpenGl;
using System.Drawing;
using gartenix.Calc;
using gartenix.Calc.Geometry2;
using gartenix.GL;
using GGExplorer.Common;
using gartenix.Core;
using System.Threading;
using System.Windows.Forms;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Tools;
using GGExplorer.Client.Forms.Tool;
using System.IO;
using System.Diagnostics;
using System.Xml.Serialization;
using GGExplorer.Client.Map.GGMap.MapProvider;
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Map.GGMap {
	/// <summary>
	/// Самостоятельная разработка
	/// Рисует карту с помощью OpenGL
	/// Может оперировать любыми геометрическими фигурами
	/// </summary>
	internal class WGGMap: MapBase, ICmdClient {
		/// <summary>
		/// Builds the child controls and wires the mouse wheel, which InitializeComponent does not
		/// do. It starts with nothing selected and creates the GL state last, because InitGL needs
		/// pnlGL to exist; a failure in InitGL propagates out of the constructor.
		/// </summary>
		public WGGMap (List<ICustomMapObject> pCustomObjects)
			:
			base (pCustomObjects) {
			InitializeComponent ();
			pnlGL.MouseWheel += new MouseEventHandler (pnlGL_MouseWheel);
			lblInfo1.Visible = false;
			lblInfo2.Visible = false;
			// Invalid is the marker that the selection, click and highlight code test for "nothing
			// picked".
			mSelectedObject.ObjectType = EMapObjectType.Invalid;
			pnlGL.AutoMakeCurrent = false;
			InitGL ();
		}
		/// <summary>
		/// Labels accepted by PlaceLabels for the current view; DrawLabels paints exactly this list
		/// every frame, and DropZoneCache empties it.
		/// </summary>
		protected List<TextLabel> mCachedLabels = new List<TextLabel> ();
		/// <summary>
		/// Zones that overlapped the viewport when DrawMap last rebuilt its caches. A non-empty
		/// list tells DrawMap to reuse each zone's CachedObjects lists instead of culling again.
		/// </summary>
		protected List<MapZone> mCachedZones = new List<MapZone> ();
		/// <summary>
		/// Initial length of both index caches, and the step by which CopyIndexes grows them when a
		/// short array no longer fits.
		/// </summary>
		const int IndexArraySize = 100000;
		/// <summary>
		/// When set, this object is offered mouse down, up, move and double-click first, and the
		/// rest of mCustomObjects only get the event if it declines; clicks go to it alone.
		/// </summary>
		protected ICustomMapObject mEventDestinationMapObject;
		/// <summary>
		/// Vertex indices gathered for one draw level: line and triangle objects append here before
		/// the buffer goes to glDrawElements. CopyIndexes may replace the array with a larger one.
		/// </summary>
		protected int[] mFirstPointCache = new int[IndexArraySize];
		/// <summary>
		/// Map units per screen pixel, derived from the horizontal viewport extent in
		/// CalcMeterSize; it converts pixel sizes of textures and line widths into map units.
		/// </summary>
		protected float mDegreePerPixel;
		protected float mFlyHeight;
		protected string mMapURL = "";
		/// <summary>
		/// Time of the last mouse press; MouseUp treats a release within 200 ms of it as a click.
		/// </summary>
		protected DateTime mPrevMouseDownTime;
		/// <summary>
		/// True while the left button is held after a press that no custom object consumed; the
		/// first move in that state starts a drag.
		/// </summary>
		protected bool mMouseDown;
		/// <summary>
		/// Screen position of the previous drag step; each move pans by the difference and then
		/// stores the new position.
		/// </summary>
		protected int mOldMouseX, mOldMouseY;
		protected float mPixelPerDegree;
		protected float mPixelPerMeter;
		/// <summary>
		/// Resume position of the label texture timer (draw level, zone, object), kept between
		/// ticks so each tick continues where the last one stopped.
		/// </summary>
		protected int mLabelRenderLevel, mLabelRenderObject, mLabelRenderZone;
		private EMapState mState;
		/// <summary>
		/// Pixel translation applied after scaling: screen x = map x * mScale + mWorldOffset.X, and
		/// the y counterpart is measured upward from the bottom edge.
		/// </summary>
		protected Vector2F mWorldOffset;
		/// <summary>
		/// Pixels per map unit. CheckNewWorldOffset keeps it between mMap.MinScale and
		/// mMap.MaxScale, except where RestoreMapView assigns it directly and checks afterwards.
		/// </summary>
		protected float mScale = 1f;
		/// <summary>
		/// Quad indices gathered for one draw level, kept apart because quads use four indices per
		/// face and are drawn as GL_QUADS.
		/// </summary>
		protected int[] mSecondPointCache = new int[IndexArraySize];
		/// <summary>
		/// Map-space rectangle visible on screen. It is recomputed at the start of every DrawScene,
		/// so between a move and the next paint it still describes the previous view.
		/// </summary>
		protected Bounds2F mViewPort;
		protected float mMaxLineWidth;
		protected MapDescriptor mMap;
		/// <summary>
		/// A negative value selects thin GL lines in DrawLine and DrawPolyline. A positive value,
		/// set only for widths above 3, makes them build quads that many pixels wide.
		/// </summary>
		protected float mLineWidth = -1;
		protected bool mSelectObjectMode;
		protected MapObject mSelectedObject;
		/// <summary>
		/// Labels already placed anywhere on screen during the current PlaceLabels run; only the
		/// keys matter, for the OnlyOneLabelOnScreen rule.
		/// </summary>
		private Dictionary<string, bool> mLabelDrawedStrings = new Dictionary<string, bool> ();
		/// <summary>
		/// Same as mLabelDrawedStrings but cleared at each draw level, for the
		/// OnlyOneLabelOnScreenByType rule.
		/// </summary>
		private Dictionary<string, bool> mLabelTypeDrawedStrings = new Dictionary<string, bool> ();
		/// <summary>
		/// Last blend state sent to GL, so EnableAlphaBlend can skip repeated calls; it starts
		/// false, matching GL's default of blending off.
		/// </summary>
		private bool mAlphaBlendEnabled;
		private bool mAntialiasEnabled;
		/// <summary>
		/// Colour last passed to SetColor; DrawBitmap reapplies it after drawing a texture.
		/// </summary>
		private ColorGL mDrawColor;
		/// <summary>
		/// Which modelview is loaded: true for map units (offset and scale), false for pixels with
		/// a top-left origin. ApplyDegreeMatrix and ApplyPixelMatrix return early when the flag
		/// already matches.
		/// </summary>
		private bool mIsDegreeMatrix = true;
		private System.ComponentModel.IContainer components;
		private OpenGLControl pnlGL;
		private Label lblInfo1;
		private Label lblInfo2;
		private System.Windows.Forms.Timer tmrZoom;
		private PictureBox imgTest;
		private System.Windows.Forms.Timer tmrLabelRender;
		/// <summary>
		/// Центр области видимости
		/// </summary>
		public override Vector2F CenterCoord {
			// Uses mViewPort as of the last paint.
			get { return new Vector2F (mViewPort.Left + mViewPort.Width / 2, mViewPort.Bottom + mViewPort.Height / 2); }
		}
		/// <summary>
		/// Масштаб отображения [0, 1]
		/// </summary>
		public override float Zoom {
			get {
				// Zoom is linear in log2 of the scale between MinScale and MaxScale. With MinScale
				// 1, MaxScale 1024 and mScale 32 the logs are 0, 10 and 5, giving 0.5.
				double scale = Math.Log (mScale, 2);
				double max = Math.Log (mMap.MaxScale, 2);
				double min = Math.Log (mMap.MinScale, 2);
				return (float)((scale - min) / (max - min));
			}
			set {
				double max = Math.Log (mMap.MaxScale, 2);
				double min = Math.Log (mMap.MinScale, 2);
				// Inverse of the getter: a value of 0.5 with the same bounds gives exponent 5, and
				// 2^5 plus 0.1 yields 32.1.
				float scl = (float)(value * (max - min) + min);
				scl = (float)Math.Pow (2, scl) + 0.1f;
				// The map point at the screen centre is read at the old and the new scale, and the
				// difference times the new scale is the offset change that keeps that point
				// centred. Going from scale 1 to 2 with offset 0 and centre x 100, the point reads
				// 100 then 50, so the offset changes by (50 - 100) * 2 = -100, and (100 + 100) / 2
				// is again 100.
				float longBefore = GetLongitudeByScreenX (Width / 2);
				float latBefore = GetLatitudeByScreenY (Height / 2);
				float longAfter = GetLongitudeByScreenX (Width / 2, scl);
				float latAfter = GetLatitudeByScreenY (Height / 2, scl);
				// If CheckNewWorldOffset rejects the new offset or scale, the view stays as it
				// was, but the caches are still dropped and the map is redrawn.
				MoveAndScaleMapBy ((longAfter - longBefore) * scl, (latAfter - latBefore) * scl, scl - mScale);
				DropZoneCache ();
				Refresh ();
			}
		}
		/// <summary>
		/// Смещение мира
		/// </summary>
		public Vector2F WorldOffset {
			get { return mWorldOffset; }
		}
		/// <summary>
		/// Pixel per meter coefficient (current)
		/// Is computed using diagonal of the screen
		/// </summary>
		public float PixelPerMeter {
			get { return mPixelPerMeter; }
		}
		/// <summary>
		/// градусов на 1 пиксель экрана
		/// </summary>
		public float DegreePerPixel {
			get { return mDegreePerPixel; }
		}
		public Bounds2F ViewPort {
			get { return mViewPort; }
		}
		private void pnlGL_KeyDown (object sender, KeyEventArgs e) {
			// The object being edited receives every key. The custom objects are then asked from
			// last to first, and the first that returns true stops the rest.
			MapKeyEventArgs me = new MapKeyEventArgs (e.KeyCode);

			// Передаем событие объекту, с которым мы работаем в данный момент
			if (mEditObject != null) {
				mEditObject.OnKeyDown (me);
			}
			for (int i = mCustomObjects.Count - 1; i >= 0; i--) {
				ICustomMapObject mo = mCustomObjects [i];
				if (mo != null
					&&
					mo.OnKeyDown (me)) {
					break;
				}
			}
		}
		private void pnlGL_KeyPress (object sender, KeyPressEventArgs e) {
			// Shortcut keys: 'q' and 'a' act like one wheel notch up or down at the cursor, 't'
			// toggles both info labels, and 'c' fits the whole map.
			if (e.KeyChar == 'q') {
				pnlGL_MouseWheel (sender, new MouseEventArgs (MouseButtons.Left, 0, PointToClient (Control.MousePosition).X, PointToClient (Control.MousePosition).Y, 120));
			} else if (e.KeyChar == 'a') {
				pnlGL_MouseWheel (sender, new MouseEventArgs (MouseButtons.Left, 0, PointToClient (Control.MousePosition).X, PointToClient (Control.MousePosition).Y, -120));
			} else if (e.KeyChar == 't') {
				lblInfo1.Visible = !lblInfo1.Visible;
				lblInfo2.Visible = !lblInfo2.Visible;
			} else if (e.KeyChar == 'c') {
				CenterAllMap ();
			}
		}
		private void pnlGL_MouseClick (object sender, MouseEventArgs e) {
			// Ignored while dragging or zooming. No handler for pnlGL.MouseClick is wired in
			// InitializeComponent or the constructor; MouseUp calls this after a short press.
			if (mState != EMapState.Normal) {
				return;
			}
			Vector2F vpt = ScreenCoordToGeoCoord (e.Location);
			Vector2F vp = (Vector2F)e.Location;
			// In select mode, a click over a hovered object publishes its label and polygon as a
			// MapObjectSelected command and leaves select mode. A click over empty space falls
			// through to normal routing.
			if (mSelectObjectMode && mSelectedObject.ObjectType != EMapObjectType.Invalid) {
				Cmd cmd = new Cmd (ECmd.MapObjectSelected);
				cmd.Params ["MapObjectName"] = mSelectedObject.Label;
				cmd.Params ["MapObjectPolygon"] = mSelectedObject.AsPolygon (mMap);
				cmd.Do ();

				StopSelectMapObject ();
			} else {
				// Передаем событие объекту, с которым мы работаем в данный момент
				if (mEventDestinationMapObject == null) {
					// Without a destination object, the click goes to
					// PropagateEventToCustomObjects, which is given the interface method by name
					// through reflection; with a destination object, only that object sees the
					// click.
					PropagateEventToCustomObjects (typeof (ICustomMapObject).GetMethod ("OnMouseClick"), vpt, vp, e.Button);
				} else {
					mEventDestinationMapObject.OnMouseClick (new MapMouseEventArgs (vpt, vp, e.Button));
				}
			}
		}
		private Vector2F ScreenCoordToGeoCoord (Point pScreenPoint) {
			return new Vector2F (GetLongitudeByScreenX (pScreenPoint.X), GetLatitudeByScreenY (pScreenPoint.Y));
		}
		/// <summary>
		/// Returns candidates by bounding box only, taken from zones that contain the point and
		/// only from each zone's cached index list, which DrawMap fills with what was visible.
		/// Exact polygon tests are left to the caller.
		/// </summary>
		private MapObject[] GetObjectsByCoord (float x, float y) {
			List<MapObject> ret = new List<MapObject> ();
			foreach (MapZone zone in mMap.Zones) {
				// Zones are tested with RealRight and RealBottom, the same far edges DrawMap culls
				// with.
				if (x <= zone.RealRight
					&&
					x >= zone.Left
					&&
					y <= zone.Top
					&&
					y >= zone.RealBottom) {
					for (int lvl = 0; lvl < MapDescriptor.DrawOrderLevelCount; lvl++) {
						if (zone.CachedObjectsCount [lvl] == 0) {
							continue;
						}
						int[] cahe = zone.CachedObjects [lvl];
						for (int i = 0; i < cahe.Length; i++) {
							MapObject mo = zone.Objects [lvl] [cahe [i]];
							if (x <= mo.Right
								&&
								x >= mo.Left
								&&
								y <= mo.Top
								&&
								y >= mo.Bottom) {
								ret.Add (mo);
							}
						}
					}
				}
			}
			return ret.ToArray ();
		}
		private void pnlGL_MouseDoubleClick (object sender, MouseEventArgs e) {
			if (mState != EMapState.Normal) {
				return;
			}
			Vector2F vpt = ScreenCoordToGeoCoord (e.Location);

			// Передаем событие объекту, с которым мы работаем в данный момент
			if (mEventDestinationMapObject != null
				&&
				mEventDestinationMapObject.OnMouseDoubleClick (new MapMouseEventArgs (vpt, (Vector2F)e.Location, e.Button))) {
			} else {
				PropagateEventToCustomObjects (typeof (ICustomMapObject).GetMethod ("OnMouseDoubleClick"), vpt, (Vector2F)e.Location, e.Button);
			}
		}
		private void pnlGL_MouseDown (object sender, MouseEventArgs e) {
			Vector2F vpt = ScreenCoordToGeoCoord (e.Location);

			// Передаем событие объекту, с которым мы работаем в данный момент
			if (mEventDestinationMapObject != null
				&&
				mEventDestinationMapObject.OnMouseDown (new MapMouseEventArgs (vpt, (Vector2F)e.Location, e.Button))) {
			} else {
				// Only a left press that nobody consumed arms panning; the press time is recorded
				// in every case for click detection.
				if (!PropagateEventToCustomObjects (typeof (ICustomMapObject).GetMethod ("OnMouseDown"), vpt, (Vector2F)e.Location, e.Button)) {
					if (e.Button == MouseButtons.Left) {
						mOldMouseX = e.X;
						mOldMouseY = e.Y;
						mMouseDown = true;
					}
				}
			}
			mPrevMouseDownTime = DateTime.Now;
		}
		private void pnlGL_MouseUp (object sender, MouseEventArgs e) {
			Vector2F vpt = ScreenCoordToGeoCoord (e.Location);

			// Передаем событие объекту, с которым мы работаем в данный момент
			if (mEventDestinationMapObject != null
				&&
				mEventDestinationMapObject.OnMouseUp (new MapMouseEventArgs (vpt, (Vector2F)e.Location, e.Button))) {
			} else {
				// An unconsumed release ends any drag or zoom state.
				if (!PropagateEventToCustomObjects (typeof (ICustomMapObject).GetMethod ("OnMouseUp"), vpt, (Vector2F)e.Location, e.Button)) {
					State = EMapState.Normal;
					mMouseDown = false;
				}
			}
			// A press and release within 200 ms counts as a click whether or not they were
			// consumed, so a custom object may see OnMouseUp followed by OnMouseClick.
			if ((DateTime.Now - mPrevMouseDownTime).TotalMilliseconds < 200) {
				pnlGL_MouseClick (sender, e);
			}
		}
		private void pnlGL_MouseMove (object sender, MouseEventArgs e) {
			Vector2F vpt = ScreenCoordToGeoCoord (e.Location);
			Vector2F vp = (Vector2F)e.Location;

			// Hover picking runs before routing, so the highlight follows the cursor even when a
			// custom object consumes the move.
			if (mSelectObjectMode) {
				MouseMoveInSelectObjectMode (vpt);
			}

			if (mEventDestinationMapObject != null
				&&
				mEventDestinationMapObject.OnMouseMove (new MapMouseEventArgs (vpt, (Vector2F)e.Location, e.Button))) {
			} else {
				if (!PropagateEventToCustomObjects (typeof (ICustomMapObject).GetMethod ("OnMouseMove"), vpt, vp, e.Button)) {
					// The first unconsumed move while the button is down switches to Move; from
					// then on, every move pans.
					if (mState != EMapState.Move && mMouseDown) {
						State = EMapState.Move;
					}
					if (mState == EMapState.Move) {
						DropZoneCache ();
						// Screen y grows downward while map y grows upward, hence the negated y
						// delta: dragging 10 px right and 5 px up gives MoveMapBy(10, 5).
						MoveMapBy (e.X - mOldMouseX, -(e.Y - mOldMouseY));
						Refresh ();
						mOldMouseX = e.X;
						mOldMouseY = e.Y;
					}
				}
				// Updated only when the destination object did not consume the move.
				lblInfo2.Text = "2DX=" + e.X + "; 2DY=" + e.Y + "; DegLng=" + vpt.X + "; DegLat=" + vpt.Y;
			}
		}
		private void MouseMoveInSelectObjectMode (Vector2F pVpt) {
			// Starts from "nothing picked" on every move, so the highlight disappears when the
			// cursor leaves all objects.
			mSelectedObject = new MapObject ();
			mSelectedObject.ObjectType = EMapObjectType.Invalid;
			MapObject[] objs = GetObjectsByCoord (pVpt.X, pVpt.Y);
			// Candidates are scanned from the end of the list, and the first whose triangles or
			// quads contain the point wins.
			for (int i = objs.Length - 1; i >= 0; i--) {
				MapObject o = objs [i];
				if (o.Triangles != null) {
					// Triangles holds three vertex indices per face into mMap.Vertexes; Quads
					// holds four, which are tested as a polygon.
					for (int j = 0; j < o.Triangles.Length; j += 3) {
						Triangle2F tri = new Triangle2F (mMap.Vertexes [o.Triangles [j]], mMap.Vertexes [o.Triangles [j + 1]], mMap.Vertexes [o.Triangles [j + 2]]);
						if (tri.IsInside (pVpt)) {
							mSelectedObject = o;
							break;
						}
					}
				}
				if (o.Quads != null) {
					for (int j = 0; j < o.Quads.Length; j += 4) {
						Polygon2F poly = new Polygon2F ();
						for (int k = j; k < j + 4; k++) {
							poly.Add (mMap.Vertexes [o.Quads [k]]);
						}
						if (poly.IsInside (pVpt)) {
							mSelectedObject = o;
							break;
						}
					}
				}
				// The inner breaks only leave the face loops; this one stops the candidate scan
				// once a hit is found.
				if (mSelectedObject.ObjectType != EMapObjectType.Invalid) {
					break;
				}
			}
			// Redraws so DrawMap paints the new highlight.
			Refresh ();
		}
		private void pnlGL_Resize (object sender, EventArgs e) {
			// A zero-size control, as when minimized, would produce a degenerate viewport and
			// projection.
			if (Width == 0 || Height == 0) {
				return;
			}
			Gl.glViewport (0, 0, pnlGL.Width, pnlGL.Height);
			Gl.glMatrixMode (Gl.GL_PROJECTION);
			Gl.glLoadIdentity ();
			// Pixel projection with y pointing up: the control's Top is the bottom edge and its
			// Bottom the top edge. For a control at its parent's origin this spans 0..Width by
			// 0..Height, matching the offset-plus-scale modelview.
			Glu.gluOrtho2D (Left, Right, Top, Bottom);
			Gl.glMatrixMode (Gl.GL_MODELVIEW);
			Gl.glLoadIdentity ();
		}
		private void pnlGL_MouseWheel (object sender, MouseEventArgs e) {
			// Restarting the timer keeps the Zoom state until 300 ms after the last wheel notch.
			tmrZoom.Stop ();
			float longBefore = GetLongitudeByScreenX (e.X);
			float latBefore = GetLatitudeByScreenY (e.Y);
			// The step is proportional to the current scale, so each notch changes it by the same
			// ratio: at mScale 10, one notch of 120 adds 0.01 * 120 = 1.2, giving 11.2. The offset
			// is corrected as in the Zoom setter, so the map point under the cursor stays put.
			float background_scale = 0.001f * mScale;
			float scl = mScale + background_scale * e.Delta;
			float longAfter = GetLongitudeByScreenX (e.X, scl);
			float latAfter = GetLatitudeByScreenY (e.Y, scl);
			MoveAndScaleMapBy ((longAfter - longBefore) * scl, (latAfter - latBefore) * scl, background_scale * e.Delta);
			State = EMapState.Zoom;
			DropZoneCache ();
			Refresh ();
			tmrZoom.Start ();
		}
		/// <summary>
		/// Ends the zoom state; while it lasted, clicks and double-clicks were ignored.
		/// </summary>
		private void tmrZoom_Tick (object pSender, EventArgs pArgs) {
			tmrZoom.Stop ();
			State = EMapState.Normal;
		}
		private void pnlGL_Paint (object sender, PaintEventArgs e) {
			DrawScene (e.ClipRectangle);
		}
		protected override void OnPaint (PaintEventArgs e) {
			// Skips painting while the main form is minimized.
			if (FMain.Instance.WindowState == FormWindowState.Minimized) {
				return;
			}
			base.OnPaint (e);
		}
		public MapDescriptor MapDescr {
			get { return mMap; }
		}
		public override void SaveMapViewPort () {
			if (mMap == null) {
				return;
			}
			// Stores the URL, the 0..1 zoom and the viewport centre. The centre is the midpoint of
			// corners A and C after MercatorToWorld, so it is saved in world coordinates, and
			// RestoreMapView converts it back.
			GGSettings.Instance.LastGGMapUrl = MapURL;
			GGSettings.Instance.LastMapConfig.Scale = Zoom;
			Vector2F t1 = GeoTools.MercatorToWorld (mViewPort.A);
			Vector2F t2 = GeoTools.MercatorToWorld (mViewPort.C);
			GGSettings.Instance.LastMapConfig.ViewCenter = new Vector2F (t1.X + (t2.X - t1.X) / 2, t2.Y + (t1.Y - t2.Y) / 2);
			GGSettings.Instance.Save ();
			CLog.Instance.AppendInfo ("GGMap: SaveMapViewPort. Scale={0} Center=({1}, {2})", GGSettings.Instance.LastMapConfig.Scale, GGSettings.Instance.LastMapConfig.ViewCenter.X, GGSettings.Instance.LastMapConfig.ViewCenter.Y);
		}
		/// <summary>
		/// Устанавливает масштаб и вид карты для просмотра в соответствии с
		/// сохраненным в глобальных настройках
		/// </summary>
		public void RestoreMapView () {
			if (mMap == null) {
				return;
			}
			CLog.Instance.AppendInfo ("GGMap: RestoreViewInfo. Scale={0} Center=({1}, {2})", GGSettings.Instance.LastMapConfig.Scale, GGSettings.Instance.LastMapConfig.ViewCenter.X, GGSettings.Instance.LastMapConfig.ViewCenter.Y);
			// The map is first fitted whole, so a missing, negative or NaN saved scale still
			// leaves a valid view.
			CenterAllMap ();
			float pPos = GGSettings.Instance.LastMapConfig.Scale;
			if (pPos < 0 || float.IsNaN (pPos)) {
				return;
			}
			// The viewport and units per pixel are recomputed at the fitted scale, and again after
			// the saved scale is applied, because CenterDotOnScreen converts the half-screen size
			// with mDegreePerPixel.
			CalcBorderPoints ();
			CalcMeterSize ();
			double max = Math.Log (mMap.MaxScale, 2);
			double min = Math.Log (mMap.MinScale, 2);
			double scale = pPos * (max - min) + min;
			// Same mapping as the Zoom setter. mScale is set directly, bypassing the range check;
			// CheckNewWorldOffset below applies it afterwards.
			mScale = (float)Math.Pow (2, scale) + 0.1f;
			CalcBorderPoints ();
			CalcMeterSize ();
			CenterDotOnScreen (GeoTools.WorldToMercator (GGSettings.Instance.LastMapConfig.ViewCenter));
			// If the restored offset and scale put the map off screen or out of the scale range,
			// the whole-map view is used instead.
			if (!CheckNewWorldOffset (mWorldOffset, mScale)) {
				CenterAllMap ();
			}
			Refresh ();
		}
		public string MapURL {
			get { return mMapURL; }
		}
		public virtual void LoadMap (string pURL) {
			// The view of the current map is saved first, while mMapURL still names it.
			SaveMapViewPort ();
			mMapURL = pURL;
			if (mMap != null) {
				// The old map is de-initialised and the caches that reference its zones are
				// dropped. A collection is then forced and the texture binding cleared before the
				// new map is loaded.
				mMap.DeInit ();
			}
			DropZoneCache ();
			mMap = null;
			GC.Collect ();
			Gl.glBindTexture (Gl.GL_TEXTURE_2D, 0);
			// The provider is chosen by file extension and throws for anything other than .mp or
			// .ggmap, which leaves mMap null.
			IMapProvider prov = GetProviderByExtension (mMapURL);
			mMap = prov.LoadMap (mMapURL);
			mMap.Init ();
			// Label textures start building in the background before the view is restored.
			StartLabelRender ();
			RestoreMapView ();
			DropZoneCache ();
			Refresh ();
			Refresh ();
			// Remembered as the last map so it can be reopened.
			GGSettings.Instance.LastGGMapUrl = pURL;
			GGSettings.Instance.Save ();
		}
		private void StartLabelRender () {
			// Resets the timer cursor to the first level, zone and object, so every object is
			// visited again.
			mLabelRenderLevel = 0;
			mLabelRenderObject = 0;
			mLabelRenderZone = 0;
			tmrLabelRender.Start ();
		}
		private IMapProvider GetProviderByExtension (string pURL) {
			string xURLExtension = Path.GetExtension (pURL);
			// The match is case-sensitive and includes the dot, so ".MP" also throws.
			switch (xURLExtension) {
				case ".mp":
					return new PolishProvider ();
				case ".ggmap":
					return new GGMapProvider ();
				default:
					throw new Exception ("This extension is not supported!");
			}
		}
		public virtual void SaveMap (string pURL) {
			// The format is picked from the target path, not from how the map was loaded.
			GetProviderByExtension (pURL).SaveMap (mMap, pURL);
		}
		public override void Init () {
			Refresh ();
			// Restore scale
			RestoreMapView ();
		}
		private void InitGL () {
			try {
				// The context must exist before any Gl call below.
				pnlGL.InitializeContexts ();
				// clear error bit
				while (Gl.glGetError () != Gl.GL_NO_ERROR);
				// OpenGL
				Gl.glShadeModel (Gl.GL_FLAT); // устанавливает режим закраски представлений системы изображения в OpenGL
				Gl.glClearColor (1.0f, 1.0f, 1.0f, 1.0f);
				Gl.glClearDepth (1.0f);
				// Устанавливает тип алгоритма, используемого для коррекции перспективы при изображении цветов и текстур. 
				Gl.glHint (Gl.GL_PERSPECTIVE_CORRECTION_HINT, Gl.GL_FASTEST); // Это прежде всего интересует систему изображения, учитывается перспектива. Коррекция они (система изображения) применяет в расчетах интерполяции значений цветов. 
				Gl.glHint (Gl.GL_POINT_SMOOTH_HINT, Gl.GL_FASTEST);
				Gl.glHint (Gl.GL_LINE_SMOOTH_HINT, Gl.GL_FASTEST);
				Gl.glHint (Gl.GL_POLYGON_SMOOTH_HINT, Gl.GL_NICEST);
				Gl.glHint (Gl.GL_FOG_HINT, Gl.GL_FASTEST);
				Gl.glEnable (Gl.GL_COLOR_MATERIAL);
				Gl.glEnable (Gl.GL_TEXTURE_2D);
				Gl.glPolygonMode (Gl.GL_FRONT_AND_BACK, Gl.GL_FILL);
				int[] lineWD = new int[2];
				// GL_LINE_WIDTH_RANGE fills two values, the smallest and the largest supported
				// width; only the largest is kept.
				Gl.glGetIntegerv (Gl.GL_LINE_WIDTH_RANGE, lineWD);
				mMaxLineWidth = lineWD [1];
				// DrawMap binds the map's vertex buffer with glBindBufferARB, so a driver without
				// the vertex buffer object extension is refused here.
				if (!Gl.glGetString (Gl.GL_EXTENSIONS).Contains ("vertex_buffer_object")) {
					throw new Exception ("OpenGL VBO is not supported");
				}
			} catch (Exception x) {
				CLog.Instance.AppendError (x);
				FVideoDriverError f = new FVideoDriverError ();
				f.ShowDialog ();
				throw;
			}
		}
		protected EMapState State {
			get { return mState; }
			// Logs only real transitions.
			set {
				if (mState == value) {
					return;
				}
				CLog.Instance.AppendDebug ("MapWidget state changed from {0} to {1}", mState, value);
				mState = value;
			}
		}
		/// <summary>
		/// возвращает координату по Y, соответствующую y-координате на экране
		/// </summary>
		public float GetLatitudeByScreenY (int pY) {
			// Inverse of the modelview: Height - pY turns the downward screen y into the upward GL
			// y. With Height 400, pY 100, offset 50 and scale 2 the result is (400 - 100 - 50) / 2
			// = 125.
			return (Height - pY - mWorldOffset.Y) / mScale;
		}
		/// <summary>
		/// Same conversion at a trial scale, used to work out the offset change a zoom needs before
		/// the zoom is applied.
		/// </summary>
		public float GetLatitudeByScreenY (int pY, float pScale) {
			return (Height - pY - mWorldOffset.Y) / pScale;
		}
		/// <summary>
		/// возвращает координату по X, соответствующую x-координате на экране
		/// </summary>
		public float GetLongitudeByScreenX (int pX) {
			// With offset -100 and scale 2, screen x 100 maps to (100 + 100) / 2 = 100.
			return (pX - mWorldOffset.X) / mScale;
		}
		public float GetLongitudeByScreenX (int pX, float pScale) {
			return (pX - mWorldOffset.X) / pScale;
		}
		public bool IsDotInScreen (Vector2F pDot) {
			return IsDotInScreen (pDot.X, pDot.Y);
		}
		public bool IsDotInScreen (float pX, float pY) {
			// The comparisons are strict, so points exactly on a viewport edge count as outside.
			return pX > mViewPort.Left && pX < mViewPort.Right && pY < mViewPort.Top && pY > mViewPort.Bottom;
		}
		public bool IsCircleInScreen (double pX, double pY, double pRadius) {
			// Tests against the viewport grown by the radius on every side. This box test also
			// accepts points near the corners that lie outside the circle.
			return pX > mViewPort.Left - pRadius && pX < mViewPort.Right + pRadius && pY < mViewPort.Top + pRadius && pY > mViewPort.Bottom - pRadius;
		}
		/// <summary>
		/// sдвигает точку-центр экрана
		/// </summary>
		public void MoveMapBy (Vector2F pWorldOffset) {
			// Relative pan in pixels; the whole move is dropped if the new view would not overlap
			// the map.
			Vector2F newWorldOffset = mWorldOffset + pWorldOffset;
			if (!CheckNewWorldOffset (newWorldOffset, mScale)) {
				return;
			}
			mWorldOffset = newWorldOffset;
		}
		public override bool CanMoveTo (Vector2F pVector) {
			// NaN is only logged here; CheckNewWorldOffset then rejects it.
			if (pVector.IsEmpty) {
				return false;
			}
			if (pVector.IsNaN) {
				CLog.Instance.AppendError ("WGGMap::CanMoveTo with NaN vector!");
				CLog.Instance.AppendStackTrace ();
			}
			// Gives the same offset CenterDotOnScreen would set. With mDegreePerPixel equal to 1 /
			// mScale, the point lands at Width / 2, computed with integer division, so a width of
			// 801 gives 400.
			return
				CheckNewWorldOffset (
					new Vector2F (
						-(pVector.X - Width / 2 * mDegreePerPixel) * mScale,
						-(pVector.Y - Height / 2 * mDegreePerPixel) * mScale),
					mScale);
		}
		/// <summary>
		/// Accepts a view that overlaps the map bounds even partly, with a scale within
		/// MinScale..MaxScale. With no map loaded it accepts nothing, which blocks every move.
		/// </summary>
		private bool CheckNewWorldOffset (Vector2F pNewWorldOffset, float pScale) {
			if (mMap == null) {
				return false;
			}
			if (pNewWorldOffset.IsNaN) {
				CLog.Instance.AppendError ("WGGMap::CheckNewWorldOffset set with NaN world offset!");
				CLog.Instance.AppendStackTrace ();
				return false;
			}
			Bounds2F newViewPort = CalcBorderPoints (pNewWorldOffset, pScale);
			// With map Left 0 and Right 10, a candidate view whose left edge is at 12 is rejected.
			if (newViewPort.Left > mMap.Right) {
				return false;
			}
			if (newViewPort.Right < mMap.Left) {
				return false;
			}
			if (newViewPort.Top < mMap.Bottom) {
				return false;
			}
			if (newViewPort.Bottom > mMap.Top) {
				return false;
			}
			if (pScale < mMap.MinScale || pScale > mMap.MaxScale) {
				return false;
			}
			return true;
		}
		public void MoveMapBy (float pWorldOffsetX, float pWorldOffsetY) {
			MoveMapBy (new Vector2F (pWorldOffsetX, pWorldOffsetY));
		}
		/// <summary>
		/// сместить экран к точке
		/// </summary>
		public void MoveMapTo (Vector2F pWorldOffset) {
			if (!CheckNewWorldOffset (pWorldOffset, mScale)) {
				return;
			}
			mWorldOffset = pWorldOffset;
		}
		public void MoveMapTo (float pWorldOffsetX, float pWorldOffsetY) {
			MoveMapTo (new Vector2F (pWorldOffsetX, pWorldOffsetY));
		}
		public void ScaleMap (float pScale) {
			if (!CheckNewWorldOffset (mWorldOffset, pScale)) {
				return;
			}
			mScale = pScale;
		}
		public void ScaleMapBy (float pScale) {
			if (!CheckNewWorldOffset (mWorldOffset, mScale + pScale)) {
				return;
			}
			mScale += pScale;
		}
		/// <summary>
		/// Offset and scale are checked together and applied together, so a zoom never
		/// half-applies.
		/// </summary>
		private void MoveAndScaleMapBy (float pOffsetX, float pOffsetY, float pScaleOffset) {
			Vector2F newWorldOffset = mWorldOffset + new Vector2F (pOffsetX, pOffsetY);
			if (!CheckNewWorldOffset (newWorldOffset, mScale + pScaleOffset)) {
				return;
			}
			mWorldOffset = newWorldOffset;
			mScale += pScaleOffset;
		}
		private void MoveAndScaleMapTo (Vector2F pNewWorldOffset, float pScale) {
			if (!CheckNewWorldOffset (pNewWorldOffset, pScale)) {
				return;
			}
			mWorldOffset = pNewWorldOffset;
			mScale = pScale;
		}
		/// <summary>
		/// масштабирует, чтобы карта влезла целиком
		/// </summary>
		public override void CenterAllMap () {
			// Fits the map height to the control height and pins the map's left and bottom edges
			// to the screen's left and bottom, so a wider map runs off the right side. A map with
			// zero height gives an infinite scale, which the range check rejects.
			float scale = Height / (mMap.Top - mMap.Bottom);
			MoveAndScaleMapTo (new Vector2F (-mMap.Left * scale, -mMap.Bottom * scale), scale);
			Refresh ();
			Refresh ();
		}
		private void CalcMeterSize () {
			// Pixels per meter is the screen diagonal divided by the ground length of the viewport
			// diagonal: a 300 by 400 control has a 500 px diagonal, and if that spans 1000 m the
			// result is 0.5.
			float meters = (float)GeoTools.GetMeterDistance (mViewPort.A, mViewPort.C, 0, true);
			mPixelPerMeter = new Vector2F (Width, Height).Length () / meters;
			// Both per-unit ratios use only the horizontal extent; with a uniform scale the
			// vertical ratio is the same.
			mPixelPerDegree = Width / (mViewPort.Right - mViewPort.Left);
			mDegreePerPixel = (mViewPort.Right - mViewPort.Left) / Width;
		}
		private void CalcBorderPoints () {
			mViewPort = CalcBorderPoints (mWorldOffset, mScale);
		}
		private Bounds2F CalcBorderPoints (Vector2F pWorldOffset, float pScale) {
			Bounds2F ret = new Bounds2F ();
			// Математика:
			// -1*x+Offset.x = ScreenPoint.x при extent = 1
			// -1*x+Offset.x = ScreenPoint.x / extent = 1
			// x = Offset.x - ScreenPoint.x
			// -1*y+Offset.y = ScreenPoint.y / extent = 1
			// y = Offset.y - ScreenPoint.y
			// Но Y обратен для экрана => x делим на Width y делим на Height
			// ATTENTION: Left=x1; Right=x2; Bottom=y1; Top=y2; A = [x1, y1]; B=[x2, y2];
			// Столбцы и строки обратны по вышеуказанным причинам
			ret.Left = -pWorldOffset.X / pScale;
			// The screen corners are mapped back through the modelview: with offset x -100, scale
			// 2 and Width 400, Left is 50 and Right is (400 + 100) / 2 = 250.
			ret.Bottom = -pWorldOffset.Y / pScale;
			ret.Right = -(pWorldOffset.X - Width) / pScale;
			ret.Top = -(pWorldOffset.Y - Height) / pScale;
			return ret;
		}
		/// <summary>
		/// Реализация интерфейса IMapWidgetBase
		/// </summary>
		protected void DrawScene (Rectangle pClipRect) {
			// While SuppressRedraw is set, the frame is left as it was.
			if (SuppressRedraw) {
				return;
			}
			Stopwatch sw = new Stopwatch ();
			sw.Start ();

			Gl.glClearColor (MapSkin.Current.MapBackColor.fR, MapSkin.Current.MapBackColor.fG, MapSkin.Current.MapBackColor.fB, MapSkin.Current.MapBackColor.fA);
			Gl.glClear (Gl.GL_COLOR_BUFFER_BIT);
			// Calling glTranslatef and then glScalef scales each vertex first, giving map * mScale
			// + offset, as in the screen conversions.
			Gl.glLoadIdentity ();	// Reset The View

			Gl.glTranslatef (mWorldOffset.X, mWorldOffset.Y, 0);
			Gl.glScalef (mScale, mScale, 1);
			// Recalc border points (for use widget size)
			CalcBorderPoints ();
			CalcMeterSize ();
			DrawMap ();
			// Custom objects are not drawn until an offset has been set.
			if (mWorldOffset.IsEmpty == false) {
				// Draw custom map objects if we have offsets already
				DrawCustomObjects ();
			}
			if (MapSkin.Current.ShowRulers) {
				DrawRulers ();
			}
			sw.Stop ();
			// The timing text is built only while the info label is shown.
			if (lblInfo1.Visible) {
				string s = string.Format ("W: X={0}; Y={1}; Scale={8}; Degree: L={3}; T={4}; R={5}; B={6}; OnPaint={2}", mWorldOffset.X, mWorldOffset.Y, sw.ElapsedMilliseconds, mViewPort.Left, mViewPort.Top, mViewPort.Right, mViewPort.Bottom, mPixelPerMeter, this.mScale);
				lblInfo1.Text = s;
			}
		}
		private void DrawRulers () {
			// Rulers work in minutes, converted back by dividing by 60 when the lines are emitted.
			float vpLeft = GeoTools.DegreeToMinutes (mViewPort.Left);
			float vpRight = GeoTools.DegreeToMinutes (mViewPort.Right);
			float vpTop = GeoTools.DegreeToMinutes (mViewPort.Top);
			float vpBottom = GeoTools.DegreeToMinutes (mViewPort.Bottom);
			// кол-во минут, которое попадет на 100 px
			int streak = (int)(100 / (this.Width / (vpRight - vpLeft)));
			// кол-во минут, которое попадет на 100 px
			int score = (int)(100 / (this.Height / (vpTop - vpBottom)));

			// The step is rounded up to the next multiple of 5 minutes, and an exact multiple
			// moves up by 5: 7 becomes 10 and 10 becomes 15, while a step of 1 or less stays 1.
			if (streak <= 1) {
				streak = 1;
			} else {
				streak = streak + 5 - (streak % 5);
			}
			// The first line is the next multiple of the step above the left edge: a left edge of
			// 123.4 with step 10 gives 123 + 10 - 3 = 130.
			int vert = (int)vpLeft + streak - (int)vpLeft % streak;

			// The horizontal step keeps 1 only when both steps are at most 1; otherwise it is
			// rounded like the vertical step, so 0 or 1 becomes 5.
			if (score <= 1 && streak == 1) {
				score = 1;
			} else {
				score = score + 5 - (score % 5);
			}
			int hor = (int)vpBottom + score - (int)vpBottom % score;
			Gl.glLineWidth (1);
			// цвет линейки
			Gl.glColor3f (0.9f, 0.9f, 0.9f);
			Gl.glBegin (Gl.GL_LINES);
			for (float f = vert; f < vpRight; f = f + streak) {
				Gl.glVertex2f (f / 60, mViewPort.Top);
				Gl.glVertex2f (f / 60, mViewPort.Bottom);
			}
			for (float f = hor; f < vpTop; f = f + score) {
				Gl.glVertex2f (mViewPort.Left, f / 60);
				Gl.glVertex2f (mViewPort.Right, f / 60);
			}
			Gl.glEnd ();
		}
		private void DrawMap () {
			if (mMap == null) {
				return;
			}
			// An empty zone cache means the view changed since the last frame. Zones are then
			// culled again and each visited zone's object lists are refilled during this pass;
			// otherwise the previous frame's lists are reused.
			bool zonesAreCached = mCachedZones.Count > 0;
			if (!zonesAreCached) {
				for (int i = 0; i < mMap.Zones.Length; i++) {
					MapZone z = mMap.Zones [i];
					if (z.ObjectsCount == 0) {
						continue;
					}
					// A zone with no overlap with the viewport is skipped, using RealRight and
					// RealBottom as its far edges.
					if (z.RealRight < mViewPort.Left
						||
						z.Left > mViewPort.Right
						||
						z.Top < mViewPort.Bottom
						||
						z.RealBottom > mViewPort.Top
						) {
						continue;
					}
					mCachedZones.Add (z);
					for (int j = 0; j < MapDescriptor.DrawOrderLevelCount; j++) {
						// Resets the counts that the object loop below increments while refilling
						// CachedObjects.
						z.CachedObjectsCount [j] = 0;
					}
				}
			}
			// Vertex positions come from the map's vertex buffer as two tightly packed floats
			// each. The index arrays stay in client memory and are passed with each draw call.
			Gl.glEnableClientState (Gl.GL_VERTEX_ARRAY);
			Gl.glBindBufferARB (Gl.GL_ARRAY_BUFFER, mMap.VBOBufferID);
			Gl.glVertexPointer (2, Gl.GL_FLOAT, 0, IntPtr.Zero);
			for (int pzc = 0; pzc < MapDescriptor.DrawOrderLevelCount; pzc++) {
				// Levels are drawn in DrawOrderTypes order, each with the skin settings for its
				// object type; a type without settings is not drawn.
				MapObjectColorSchema sett = MapSkin.Current.ObjectSettings [MapDescriptor.DrawOrderTypes [pzc]];
				if (sett == null) {
					continue;
				}
				// Drawn only within the type's scale window; a MaxVisibleScale of 0 means there is
				// no upper limit.
				if (mScale < sett.MinVisibleScale) {
					continue;
				}
				if (sett.MaxVisibleScale > 0 && mScale > sett.MaxVisibleScale) {
					continue;
				}

				// Хоть и некрасиво, но приходится переключать состояние перед отрисовкой каждого типа
				// иначе точки и линии сильно портятся
				if (sett.UseAntialiasing) {
					EnableAntiAlias (true);
				} else {
					EnableAntiAlias (false);
				}
				// backC takes the skin's ForeColor and foreC its BackColor. foreC paints the first
				// pass at BackLineWidth, and backC the second pass at ForeLineWidth.
				ColorGL backC = new ColorGL (sett.ForeColor.A, sett.ForeColor.R, sett.ForeColor.G, sett.ForeColor.B);
				ColorGL foreC = new ColorGL (sett.BackColor.A, sett.BackColor.R, sett.BackColor.G, sett.BackColor.B);
				float uglW = sett.BackLineWidth * (sett.UseAntialiasing ? sett.AntialiasScaleFactor : 1);
				// Pixel minimums are turned into map units, so 4 px at scale 2 is 2 units; smaller
				// objects are culled while the cache is rebuilt.
				float minWidth = sett.MinVisibleWidth / mScale;
				float minHeight = sett.MinVisibleHeight / mScale;
				if (sett.UseAlphaAppear) {
					// Fade-in above MinVisibleScale: with MinVisibleScale 10, mScale 12.5 and
					// AppearSpeed 2, the alpha is 2.5 / 12.5 * 2 = 0.4. Once that reaches 1 and a
					// MaxVisibleScale exists, the same formula measured toward the maximum fades
					// the type out again, capped at 1.
					float newVal = ((float)(mScale - sett.MinVisibleScale) / mScale) * sett.AppearSpeed;
					if (newVal >= 1) {
						if (sett.MaxVisibleScale > 0) {
							newVal = ((float)(sett.MaxVisibleScale - mScale) / mScale) * sett.AppearSpeed;
							if (newVal > 1) {
								newVal = 1;
							}
						} else {
							newVal = 1;
						}
					}
					// Near-zero alpha snaps to 0. CurrentAlpha is kept so PlaceLabels can fade the
					// type's labels with it.
					if (newVal < 0.01) {
						newVal = 0;
					}
					backC.fA = newVal;
					foreC.fA = newVal;
					sett.CurrentAlpha = newVal;
				}
				// Blending is switched on for translucent colours and stays on for later levels
				// unless EnableAntiAlias(false) turns it off.
				if (backC.A < 255 || foreC.A < 255) {
					EnableAlphaBlend (true);
				}
				// When both colours are below 10 of 255 the type is invisible, so no geometry is
				// gathered for it.
				if (backC.A < 10 && foreC.A < 10) {
					// Тип полностью прозрачный - дальше не рисуем
					continue;
				}
				// Сначала рисуем доп. линию (если она больше)
				Gl.glColor4f (foreC.fR, foreC.fG, foreC.fB, foreC.fA);
				Gl.glLineWidth (uglW);
				// The counts restart at every level; lines and triangles share the first cache.
				int p1IndexCount = 0, p2IndexCount = 0;
				bool hasLines = false;
				foreach (MapZone z in mCachedZones) {
					MapObject[] objs = z.Objects [pzc];
					int oc = objs.Length;
					if (oc <= 0) {
						continue;
					}
					int[] oi = z.CachedObjects [pzc];
					int j = 0;
					int ji = 0;
					// A reused cache walks only the stored count of indices. A rebuild walks every
					// object, and jc is then the capacity of the index array.
					int jc = zonesAreCached ? z.CachedObjectsCount [pzc] : oi.Length;
					// The body runs at least once; oc is known to be positive here.
					do {
						MapObject mo;
						if (zonesAreCached) {
							mo = objs [oi [ji++]];
						} else {
							mo = objs [j];
							if (mo.Right < mViewPort.Left || mo.Left > mViewPort.Right || mo.Top < mViewPort.Bottom || mo.Bottom > mViewPort.Top || mo.Width < minWidth || mo.Height < minHeight) {
								// continue in a do-while jumps to the condition, so j still
								// advances past the culled object.
								continue;
							}
							// Records the visible object for later frames, hit-testing and label
							// placement.
							oi [ji++] = j;
							z.CachedObjectsCount [pzc]++;
						}
						if (mo.Lines != null) {
							CopyIndexes (mo.Lines, ref mFirstPointCache, ref p1IndexCount);
							hasLines = true;
						}
						if (mo.Triangles != null) {
							CopyIndexes (mo.Triangles, ref mFirstPointCache, ref p1IndexCount);
						}
						if (mo.Quads != null) {
							CopyIndexes (mo.Quads, ref mSecondPointCache, ref p2IndexCount);
						}
						// Point objects are not batched: each point texture is drawn at once,
						// centred on its vertex and sized in map units through mDegreePerPixel.
						if (mo.Points != null && sett.Texture != null) {
							foreach (int idx in mo.Points) {
								sett.Texture.DrawCenter (MapDescr.Vertexes [idx], true, foreC.A, mDegreePerPixel, true);
							}
						}
					} while (++j < oc && ji < jc);
				}
				// Отрисовка линий происходит в первую очередь чтобы рисовать разрывы из второй секции МП
				if (hasLines) {
					// When the level contains any line object, the whole first cache is drawn as
					// GL_LINES; otherwise triangles and quads are drawn from their own caches.
					DrawElements (Gl.GL_LINES, p1IndexCount, mFirstPointCache);
				} else {
					if (p1IndexCount > 0) {
						DrawElements (Gl.GL_TRIANGLES, p1IndexCount, mFirstPointCache);
					}
					if (p2IndexCount > 0) {
						DrawElements (Gl.GL_QUADS, p2IndexCount, mSecondPointCache);
					}
				}
				// Потом ту же операцию показываем для передней линии, если
				// 1) её размер отличается от размера задней
				// 2) её цвет отличается от цвета задней
				if (sett.ForeLineWidth * (sett.UseAntialiasing ? sett.AntialiasScaleFactor : 1) != uglW && !(foreC == backC)) {
					Gl.glColor4f (backC.fR, backC.fG, backC.fB, backC.fA);
					Gl.glLineWidth (sett.ForeLineWidth * (sett.UseAntialiasing ? sett.AntialiasScaleFactor : 1));
					if (hasLines) {
						DrawElements (Gl.GL_LINES, p1IndexCount, mFirstPointCache);
					}
				}
			}
			// Labels are drawn with blending for their transparency.
			EnableAlphaBlend (true);
			// Labels are placed only on frames that rebuilt the zone cache, that is, after
			// DropZoneCache; other frames reuse mCachedLabels.
			if (!zonesAreCached) {
				PlaceLabels ();
			}
			DrawLabels ();
			EnableAntiAlias (true);
			if (mMap.Zones.Length != 0) {
				// Leaves no texture bound for later untextured drawing.
				Gl.glBindTexture (Gl.GL_TEXTURE_2D, 0);
			}
			// The highlight is drawn last, so it lies over the map and the labels.
			if (mSelectedObject.ObjectType != EMapObjectType.Invalid && mSelectObjectMode) {
				DrawSelectedObject ();
			}
		}
		private void DrawSelectedObject () {
			// Half-transparent red over the object's faces, relying on blending enabled earlier in
			// DrawMap.
			Gl.glColor4f (1, 0, 0, 0.5f);
			if (mSelectedObject.Triangles != null) {
				Gl.glBegin (Gl.GL_TRIANGLES);
				for (int i = 0; i < mSelectedObject.Triangles.Length; i++) {
					Vector2F vpt = mMap.Vertexes [mSelectedObject.Triangles [i]];
					Gl.glVertex2f (vpt.X, vpt.Y);
				}
				Gl.glEnd ();
			}
			if (mSelectedObject.Quads != null) {
				Gl.glBegin (Gl.GL_QUADS);
				for (int i = 0; i < mSelectedObject.Quads.Length; i++) {
					Vector2F vpt = mMap.Vertexes [mSelectedObject.Quads [i]];
					Gl.glVertex2f (vpt.X, vpt.Y);
				}
				Gl.glEnd ();
			}
		}
		public override void CheckError () {
		}
		/// <summary>
		/// The Conditional attribute removes every call to this method unless the GLDEBUG symbol is
		/// defined for the calling code's build.
		/// </summary>
		[System.Diagnostics.Conditional ("GLDEBUG")]
		public static void CheckGLError () {
			int err = Gl.glGetError ();
			if (err != Gl.GL_NO_ERROR) {
				Exception x = new Exception ("Gl error " + err + ". Stack trace:" + Environment.StackTrace);
				CLog.Instance.AppendError (x);
				FErrorReport f = new FErrorReport ();
				f.ShowError (x.Message, x);
			}
		}
		private void CopyIndexes (int[] pIndexes, ref int[] pCache, ref int pStartIndex) {
			// The cache grows only when the new indices would run past its end: by IndexArraySize
			// if the incoming array is shorter than that, otherwise to the exact total. A 100000
			// cache with 99990 used and 20 incoming becomes 200000; 150000 incoming at start 10
			// gives 150010. The caller's field receives the new array through ref.
			if (pCache.Length < pIndexes.Length + pStartIndex) {
				int[] newcache = new int[pIndexes.Length < IndexArraySize ? pCache.Length + IndexArraySize : pIndexes.Length + pStartIndex];
				// The old contents are copied in full before the new indices are appended behind
				// the used part.
				Buffer.BlockCopy (pCache, 0, newcache, 0, pCache.Length * sizeof (int));
				pCache = newcache;
				CLog.Instance.AppendDebug ("Index array size changed to {0}", pCache.Length);
			}
			Buffer.BlockCopy (pIndexes, 0, pCache, pStartIndex * sizeof (int), pIndexes.Length * sizeof (int));
			pStartIndex += pIndexes.Length;
		}
		private unsafe void DrawElements (int pFigure, int pVtxCount, int[] pIndexes) {
			try {
				// Pins the array so the collector cannot move it while GL reads the indices.
				fixed (int* indices = &pIndexes [0]) {
					Gl.glDrawElements (
						pFigure,
						pVtxCount,
						Gl.GL_UNSIGNED_INT,
						new IntPtr (indices));
				}
				CSystemTools.RestoreFPU ();
			} catch (Exception x) {
				CLog.Instance.AppendError (x);
				CLog.Instance.AppendDebug ("VtxCount={0}, Figure={1}", pVtxCount, pFigure);
				for (int i = pVtxCount - 4; i > 0; i -= 4) {
					try {
						fixed (int* indices = &pIndexes [0]) {
							Gl.glDrawElements (
							 pFigure,
							 i,
							 Gl.GL_UNSIGNED_INT,
							 new IntPtr (indices));
						}
						CSystemTools.RestoreFPU ();
						CLog.Instance.AppendDebug ("From {0} - no exception", i);
						break;
					} catch {
					}
				}
				for (int i = 0; i < pVtxCount; i++) {
					CLog.Instance.AppendDebug ("pIndexes[{0}] = {1}", i, pIndexes [i]);
				}
				throw;
			}
		}

		private void DrawLabels () {
			foreach (TextLabel tl in mCachedLabels) {
				// Rotated labels are drawn from quad corner A along TextDirection; the others from
				// the rectangle's corner A.
				if (tl.Rotated) {
					tl.Texture.Texture.Draw (tl.TextQuad.A, tl.TextDirection, true, tl.TextAlpha, mDegreePerPixel, false);
				} else {
					tl.Texture.Texture.Draw (tl.TextRect.A, false, tl.TextAlpha, mDegreePerPixel, false);
				}
			}
			Gl.glBindTexture (Gl.GL_TEXTURE_2D, 0);
		}
		// Надписи
		private void PlaceLabels () {
			// Labels are rebuilt from scratch each time, with line objects first so they claim
			// space before polygon and point labels.
			mLabelDrawedStrings.Clear ();
			mCachedLabels.Clear ();
			// Линии
			for (int pzc = 0; pzc < MapDescriptor.DrawOrderLevelCount; pzc++) {
				// Reset per level, so the per-type rule applies within one draw level.
				mLabelTypeDrawedStrings.Clear ();
				MapObjectColorSchema sett = MapSkin.Current.ObjectSettings [MapDescriptor.DrawOrderTypes [pzc]];
				if (sett == null || sett.DisableLabel) {
					continue;
				}
				foreach (MapZone z in mCachedZones) {
					int cc = z.CachedObjectsCount [pzc];
					int[] ci = z.CachedObjects [pzc];
					for (int i = 0; i < cc; i++) {
						MapObject mo = z.Objects [pzc] [ci [i]];
						if (mo.Lines == null) {
							// Если первый объект в этой зоне не линия - то это последний уровень с линиями
							// т.к. линии отсортированы по слоям
							break;
						}
						if (string.IsNullOrEmpty (mo.Label)) {
							continue;
						}
						if (sett.OnlyOneLabelOnScreen && mLabelDrawedStrings.ContainsKey (mo.Label)) {
							continue;
						}
						if (sett.OnlyOneLabelOnScreenByType && mLabelTypeDrawedStrings.ContainsKey (mo.Label)) {
							continue;
						}
						// Подготовить надпись
						TextLabel tl = mo.TextLabel;
						// A label whose texture the background timer has not yet built is rendered
						// on demand here.
						if (tl == null) {
							// Label texture is not cached, render
							mo.MakeLabelTexture (mMap, MapSkin.Current.ObjectSettings [mo.ObjectType]);
							// MapObject is handled as a value here: the local copy now carries its
							// TextLabel, so it is written back into the zone array.
							z.Objects [pzc] [z.CachedObjects [pzc] [i]] = mo;
							tl = mo.TextLabel;
						}
						// The texture size in pixels, converted to map units.
						Vector2F txs = tl.Texture.Texture.BitmapSize * mDegreePerPixel;
						for (int j = 0; j < tl.Lines.Count; j++) {
							Piece2F l = tl.Lines [j];
							if (!sett.LabelShowOnSmallLines && txs.X > l.Length) {
								// Недостаточная длина линии - пишем на первых объектах, т.к. они подлиннее
								break;
							}
							// Линия должна быть внутри экрана
							if (!mViewPort.IsInside (l)) {
								continue;
							}
							// Unit vector from B toward A; perpVec is that vector turned 90
							// degrees counter-clockwise.
							Vector2F vec = (l.A - l.B) / l.Length;
							Vector2F perpVec = new Vector2F (-vec.Y, vec.X);
							// Начальная точка в зависимости от центровки
							if (sett.LabelCenterOnLine) {
								// The start corner sits half the spare length in from A, so a
								// 4-unit label on a 10-unit segment starts 3 units from A. The
								// perpendicular shift of half the text height centres it across
								// the line.
								tl.TextQuad.A = l.A - vec * ((l.Length - txs.X) / 2.0f) - perpVec * (txs.Y / 2.0f);
							} else {
								// Otherwise the label sits beside the line, half the back line
								// width (in map units) away from it.
								tl.TextQuad.A = l.A - vec * ((l.Length - txs.X) / 2.0f) + perpVec * (sett.BackLineWidth * mDegreePerPixel / 2.0f);
							}
							// считаем остальную геометрию
							tl.TextQuad.B = tl.TextQuad.A - vec * txs.X;
							tl.TextQuad.C = tl.TextQuad.B + perpVec * txs.Y;
							tl.TextQuad.D = tl.TextQuad.A + perpVec * txs.Y;
							tl.TextRect = tl.TextQuad.Bounds;
							// Проверяем перекрытия
							bool isInt = false;
							for (int k = 0; k < mCachedLabels.Count; k++) {
								TextLabel tl1 = mCachedLabels [k];
								// Every label placed so far is checked, so placement is quadratic
								// in the number of labels; a collision moves on to the next
								// segment of the same label.
								if (tl.TextQuad.Intersect (tl1.TextQuad)) {
									isInt = true;
									break;
								}
							}
							// Перекрытий нет - добавляем
							if (!isInt) {
								// Rotated unless the direction is the zero vector.
								tl.Rotated = !vec.IsEmpty;
								// Fading labels follow the type's alpha computed in DrawMap.
								tl.TextAlpha = sett.LabelAlphaAppear ? sett.CurrentAlpha : 1;
								tl.TextDirection = vec;
								mCachedLabels.Add (tl);
								mLabelDrawedStrings [mo.Label] = false;
								mLabelTypeDrawedStrings [mo.Label] = false;
								// Only the first segment that fits is used.
								break;
							}
						}
					}
				}
			}
			// Полигоны
			for (int pzc = 0; pzc < MapDescriptor.DrawOrderLevelCount; pzc++) {
				mLabelTypeDrawedStrings.Clear ();
				MapObjectColorSchema sett = MapSkin.Current.ObjectSettings [MapDescriptor.DrawOrderTypes [pzc]];
				if (sett == null || sett.DisableLabel) {
					continue;
				}
				foreach (MapZone z in mCachedZones) {
					int cc = z.CachedObjectsCount [pzc];
					int[] ci = z.CachedObjects [pzc];
					for (int i = 0; i < cc; i++) {
						MapObject mo = z.Objects [pzc] [ci [i]];
						if (mo.Lines != null) {
							// Если первый объект - линия, то выходим
							break;
						}
						if (string.IsNullOrEmpty (mo.Label)) {
							continue;
						}
						if (sett.OnlyOneLabelOnScreen && mLabelDrawedStrings.ContainsKey (mo.Label)) {
							continue;
						}
						if (sett.OnlyOneLabelOnScreenByType && mLabelTypeDrawedStrings.ContainsKey (mo.Label)) {
							continue;
						}
						// Подготовить надпись
						TextLabel tl = mo.TextLabel;
						if (tl == null) {
							// Label texture is not cached, render
							mo.MakeLabelTexture (mMap, MapSkin.Current.ObjectSettings [mo.ObjectType]);
							z.Objects [pzc] [z.CachedObjects [pzc] [i]] = mo;
							tl = mo.TextLabel;
						}
						Vector2F txs = tl.Texture.Texture.BitmapSize * mDegreePerPixel;
						// Определяем положение надписи
						// Точки не важно где находятся
						if (mo.Points != null) {
							if (!PrepareLabelOnPoint (tl, mo, txs, sett)) {
								continue;
							}
						} else if (!PrepareLabelOnPolygon (tl, mo, txs, sett)) {
							continue;
						}
						// Проверяем перекрытия
						bool isInt = false;
						for (int k = 0; k < mCachedLabels.Count; k++) {
							TextLabel tl1 = mCachedLabels [k];
							// Polygon labels use axis-aligned rectangles, compared with every
							// label placed so far, including the bounds of rotated line labels.
							if (tl.TextRect.IsInsideOrIntersect (tl1.TextRect)) {
								isInt = true;
								break;
							}
						}
						// Перекрытий нет - добавляем
						if (!isInt) {
							// The quad form is stored as well for quad-based tests and drawing.
							tl.TextQuad = new Quadrangle2F (tl.TextRect);
							tl.TextAlpha = sett.LabelAlphaAppear ? sett.CurrentAlpha : 1;
							mCachedLabels.Add (tl);
							mLabelDrawedStrings [mo.Label] = false;
							mLabelTypeDrawedStrings [mo.Label] = false;
						}
					}
				}
			}
		}
		private bool PrepareLabelOnPolygon (TextLabel pLabel, MapObject pObj, Vector2F pTxtSz, MapObjectColorSchema pSett) {
			// The label is centred horizontally in the bounding box when it is narrower than the
			// box: Left 0, Width 10 and a text width of 4 give x = 3. A wider label is placed only
			// when LabelIgnorePolygonSize is set, then at the object's bottom and overhanging both
			// sides; otherwise false makes the caller skip it.
			if (pTxtSz.X < pObj.Width) {
				// Текст влезает в ширину ограничивающего квадрата
				pLabel.TextRect.A = new Vector2F (pObj.Left + (pObj.Width - pTxtSz.X) / 2, pObj.Top - (pObj.Height - pTxtSz.Y) / 2);
			} else if (pSett.LabelIgnorePolygonSize) {
				// Текст не влезает в ширину ограничивающего квадрата, но размер игнорируется
				pLabel.TextRect.A = new Vector2F (pObj.Left + (pObj.Width - pTxtSz.X) / 2, pObj.Bottom);
			} else {
				return false;
			}
			// Completes the rectangle from the text size.
			pLabel.TextRect.Right = pLabel.TextRect.Left + pTxtSz.X;
			pLabel.TextRect.Bottom = pLabel.TextRect.Top - pTxtSz.Y;
			return true;
		}
		private bool PrepareLabelOnPoint (TextLabel pLabel, MapObject pObj, Vector2F pTxtSz, MapObjectColorSchema pSett) {
			// Anchored at the object's first point; with LabelCenterOnLine the anchor moves left
			// by half the text width and up by half its height, in map units.
			pLabel.TextRect.A = mMap.Vertexes [pObj.Points [0]];
			if (pSett.LabelCenterOnLine) {
				pLabel.TextRect.A = new Vector2F (pLabel.TextRect.A.X - pLabel.Texture.Texture.BitmapSize.X / 2.0f * mDegreePerPixel, pLabel.TextRect.A.Y + pLabel.Texture.Texture.BitmapSize.Y / 2.0f * mDegreePerPixel);
			}
			return true;
		}
		private void EnableAlphaBlend (bool p) {
			// The cached flag avoids repeated state changes; blending mixes by source alpha over
			// the destination.
			if (p == mAlphaBlendEnabled) {
				return;
			}
			if (p) {
				Gl.glEnable (Gl.GL_ALPHA_TEST);
				Gl.glEnable (Gl.GL_BLEND);
				Gl.glBlendFunc (Gl.GL_SRC_ALPHA, Gl.GL_ONE_MINUS_SRC_ALPHA);	//Set the blend mode.
			} else {
				Gl.glDisable (Gl.GL_ALPHA_TEST);
				Gl.glDisable (Gl.GL_BLEND);
			}
			mAlphaBlendEnabled = p;
		}
		public void EnableAntiAlias (bool p) {
			if (p == mAntialiasEnabled) {
				return;
			}
			// Smoothing is enabled only when the skin's AntiAliasMask allows it, but the flag is
			// recorded as on either way, so a later call with true does nothing until false has
			// been passed.
			if (p) {
				if (MapSkin.Current.AntiAliasMask) {
					EnableAlphaBlend (true);
					Gl.glEnable (Gl.GL_LINE_SMOOTH);
					Gl.glEnable (Gl.GL_POLYGON_SMOOTH);
				}
			} else {
				// Turning antialiasing off also turns blending off.
				EnableAlphaBlend (false);
				Gl.glDisable (Gl.GL_LINE_SMOOTH);
				Gl.glDisable (Gl.GL_POLYGON_SMOOTH);
			}
			mAntialiasEnabled = p;
		}
		/// <summary>
		/// Forces DrawMap to cull again and PlaceLabels to rerun on the next paint; every move or
		/// zoom calls this.
		/// </summary>
		private void DropZoneCache () {
			mCachedZones.Clear ();
			mCachedLabels.Clear ();
		}
		/// <summary>
		/// Отрисовка подписей объектов
		/// </summary>
		private void tmrLabelRender_Tick (object sender, EventArgs e) {
			// Рисует объекты порциями, чтобы слегка снизить нагрузку на проц.
			if (mMap == null || mMap.Zones.Length == 0) {
				tmrLabelRender.Stop ();
				return;
			}
			// Builds at most 11 textures per tick, since the count is checked after it is
			// incremented. It returns without advancing the cursor, so the next tick rechecks that
			// object and skips it because its label now exists.
			int j = 0;
			// The loops start from the saved cursor instead of zero, which is what resumes the
			// walk.
			for (; mLabelRenderLevel < MapDescriptor.DrawOrderLevelCount; mLabelRenderLevel++) {
				for (; mLabelRenderZone < mMap.Zones.Length; mLabelRenderZone++) {
					MapZone z = mMap.Zones [mLabelRenderZone];
					for (; mLabelRenderObject < z.Objects [mLabelRenderLevel].Length; mLabelRenderObject++) {
						MapObject mo = z.Objects [mLabelRenderLevel] [mLabelRenderObject];
						if (mo.TextLabel == null && !string.IsNullOrEmpty (mo.Label)) {
							// Кэшируем
							mo.MakeLabelTexture (mMap, MapSkin.Current.ObjectSettings [mo.ObjectType]);
							// The object with its new texture is written back into the zone array,
							// as in PlaceLabels.
							z.Objects [mLabelRenderLevel] [mLabelRenderObject] = mo;
							j++;
							if (j > 10) {
								// Слишком долго
								return;
							}
						}
					}
					// The next zone starts at its first object; after the last zone, the walk
					// moves to the next level from zone 0.
					mLabelRenderObject = 0;
				}
				mLabelRenderZone = 0;
				mLabelRenderObject = 0;
			}
			// Every object has been visited, so the timer stays stopped until StartLabelRender is
			// called again.
			tmrLabelRender.Stop ();
			CLog.Instance.AppendInfo ("MapObject labels rendered");
		}
		/// <summary>
		/// Снимает скриншот экрана.
		/// </summary>
		public override Bitmap TakeScreenShot () {
			// The frame is drawn anew into the back buffer, which holds no defined picture after
			// the last paint swapped it.
			DrawScene (ClientRectangle);
			Bitmap ret = new Bitmap (Width, Height);
			System.Drawing.Imaging.BitmapData bd = ret.LockBits (new Rectangle (0, 0, Width, Height), System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			// GL_BGR matches the byte order of the 24-bit bitmap, and GL's default 4-byte row
			// alignment matches the bitmap's padded rows.
			Gl.glReadPixels (0, 0, Width, Height, Gl.GL_BGR, Gl.GL_UNSIGNED_BYTE, bd.Scan0);
			ret.UnlockBits (bd);
			// GL returns the bottom row first; rotating by 180 degrees and flipping horizontally
			// amounts to a vertical flip.
			ret.RotateFlip (RotateFlipType.Rotate180FlipX);
			return ret;
		}
		protected override void CenterDotOnScreen (Vector2F pDot) {
			if (pDot.IsEmpty) {
				return;
			}
			// NaN is only logged here; MoveMapTo's check then rejects the resulting offset.
			if (pDot.IsNaN) {
				CLog.Instance.AppendError ("WGGMap::CenterDotOnScreen with NaN vector!");
				CLog.Instance.AppendStackTrace ();
			}
			// Puts pDot at the screen centre using mDegreePerPixel from the last CalcMeterSize,
			// which must match mScale for the point to land exactly in the middle.
			MoveMapTo (-(pDot.X - Width / 2 * mDegreePerPixel) * mScale, -(pDot.Y - Height / 2 * mDegreePerPixel) * mScale);
			DropZoneCache ();
			Refresh ();
		}
		public override EMapType Type {
			get { return EMapType.GGMap; }
		}
		public override void StartSelectMapObject () {
			mSelectObjectMode = true;
		}
		public override void StopSelectMapObject () {
			mSelectObjectMode = false;
			mSelectedObject = new MapObject ();
			mSelectedObject.ObjectType = EMapObjectType.Invalid;
		}
		public override bool HasCaps (EMapCaps pCaps) {
			// Every capability is reported as supported.
			return true;
		}
		public override Vector2F DegreeToPixel (Vector2F pDegree) {
			// Pixel coordinates from the viewport's top-left, with y downward: with Left 10, Top
			// 50 and 0.1 units per pixel, the point (12, 45) becomes (20, 50).
			return new Vector2F ((pDegree.X - mViewPort.Left) / mDegreePerPixel, (mViewPort.Top - pDegree.Y) / mDegreePerPixel);
		}
		public override Vector2F PixelToDegree (Vector2F pPixel) {
			// Inverse of DegreeToPixel over the same viewport.
			return new Vector2F (mViewPort.Left + pPixel.X * mDegreePerPixel, mViewPort.Top - pPixel.Y * mDegreePerPixel);
		}
		public override float PixelToDegree (float pPixelSize) {
			return pPixelSize * mDegreePerPixel;
		}
		public override float DegreeToPixel (float pDegreeSize) {
			return pDegreeSize / mDegreePerPixel;
		}
		public override void ApplyDegreeMatrix () {
			if (mIsDegreeMatrix) {
				return;
			}
			mIsDegreeMatrix = true;
			// Reloads the same offset-and-scale transform that DrawScene uses.
			Gl.glLoadIdentity ();

			Gl.glTranslatef (mWorldOffset.X, mWorldOffset.Y, 0);
			Gl.glScalef (mScale, mScale, 1);
		}
		public override void ApplyPixelMatrix () {
			if (!mIsDegreeMatrix) {
				return;
			}
			mIsDegreeMatrix = false;
			Gl.glLoadIdentity ();
			// Vertices go through the translation first, giving y' = Height - y, so pixel y counts
			// down from the top like window coordinates.
			Gl.glScalef (1, -1, 1);
			Gl.glTranslatef (0, -Height, 0);
		}
		public override void DrawBitmap (Vector2F pLocation, MapImage pImage, float pAlpha, bool pCenter) {
			if (pCenter) {
				if (mIsDegreeMatrix) {
					// Under the map matrix, the texture size is scaled by map units per pixel.
					// Under the flipped pixel matrix, mirrored drawing at scale 1 keeps the image
					// upright.
					pImage.Texture.DrawCenter (pLocation, true, pAlpha, mDegreePerPixel, true);
				} else {
					// Если рисуем в пиксельной матрице - то нужно счситать высоту экрана
					// чтобы отображение все равно было верным
					pImage.Texture.DrawMirroredYCenter (pLocation, true, pAlpha, 1, true);
				}
			} else {
				if (mIsDegreeMatrix) {
					pImage.Texture.Draw (pLocation, true, pAlpha, mDegreePerPixel, true);
				} else {
					pImage.Texture.DrawMirroredY (pLocation, true, pAlpha, 1, true);
				}
			}
			// Restores the colour last given to SetColor after the texture call.
			mDrawColor.SetOpenGL4 ();
		}
		public override void SetColor (ColorGL pColor) {
			mDrawColor = pColor;
			pColor.SetOpenGL4 ();
		}
		public override void SetBrushMask (ushort pMask) {
			// All 16 bits set means a solid line, so stippling is turned off; the pattern is
			// loaded in both cases with a repeat factor of 1.
			if (pMask == 65535) {
				Gl.glDisable (Gl.GL_LINE_STIPPLE);
			} else {
				Gl.glEnable (Gl.GL_LINE_STIPPLE);
			}
			Gl.glLineStipple (1, pMask);
		}
		public override void SetLineWidth (int pWidth) {
			// Widths up to 3 go straight to GL, with 0 or less becoming 1, and mLineWidth returns
			// to -1. A larger width leaves glLineWidth untouched and is stored instead, so a width
			// of 5 makes DrawLine and DrawPolyline build 5-pixel quads.
			if (pWidth <= 3) {
				if (pWidth <= 0) {
					pWidth = 1;
				}
				Gl.glLineWidth (pWidth);
				mLineWidth = -1;
			} else {
				mLineWidth = pWidth;
			}
		}
		public override Bounds2F GetGeoBounds () {
			return mViewPort;
		}
		public override void Reload () {
		}
		public override void DrawPolygon (Polygon2F pPolygon) {
			// The polygon is drawn as its triangulation: each fan in its own GL_TRIANGLE_FAN, then
			// the loose triangles in one GL_TRIANGLES batch.
			TriangulatedPolygon2F np = pPolygon.Triangulated;
			for (int i = 0; i < np.TriangleFans.Count; i++) {
				Gl.glBegin (Gl.GL_TRIANGLE_FAN);
				TriangleFan2F f = np.TriangleFans [i];
				Gl.glVertex2f (f.Base.A.X, f.Base.A.Y);
				Gl.glVertex2f (f.Base.B.X, f.Base.B.Y);
				Gl.glVertex2f (f.Base.C.X, f.Base.C.Y);
				for (int j = 0; j < f.Points.Count; j++) {
					Vector2F vpt = f.Points [j];
					Gl.glVertex2f (vpt.X, vpt.Y);
				}
				Gl.glEnd ();
			}
			if (np.Triangles.Count > 0) {
				Gl.glBegin (Gl.GL_TRIANGLES);
				for (int i = 0; i < np.Triangles.Count; i++) {
					Triangle2F tri = np.Triangles [i];
					Gl.glVertex2f (tri.A.X, tri.A.Y);
					Gl.glVertex2f (tri.B.X, tri.B.Y);
					Gl.glVertex2f (tri.C.X, tri.C.Y);
				}
				Gl.glEnd ();
			}
		}
		public override void DrawLine (Vector2F pFrom, Vector2F pTo) {
			if (mLineWidth > 0) {
				// Under the map matrix, the pixel width becomes map units: 6 px at 0.01 units per
				// pixel is 0.06, which puts 0.03 on each side of the line.
				float lineWidth = mIsDegreeMatrix ? mLineWidth * mDegreePerPixel : mLineWidth;
				// Draw line using quads
				// (x1, y1) (x2, y2)
				Vector2F dir = pTo - pFrom;
				dir = dir.Normalize ();
				// The counter-clockwise normal, scaled to half the width, offsets both ends to the
				// two sides to form the quad.
				Vector2F lw = dir.Rotate90CCW () * (lineWidth / 2);
				Gl.glBegin (Gl.GL_QUADS);
				Gl.glVertex2f (pFrom.X + lw.X, pFrom.Y + lw.Y);
				Gl.glVertex2f (pTo.X + lw.X, pTo.Y + lw.Y);
				Gl.glVertex2f (pTo.X - lw.X, pTo.Y - lw.Y);
				Gl.glVertex2f (pFrom.X - lw.X, pFrom.Y - lw.Y);
				Gl.glEnd ();
			} else {
				Gl.glBegin (Gl.GL_LINES);
				Gl.glVertex2f (pFrom.X, pFrom.Y);
				Gl.glVertex2f (pTo.X, pTo.Y);
				Gl.glEnd ();
			}
		}
		public override void DrawPolyline (Polyline2F pPolyline) {
			// Native lines when mLineWidth is negative, quads otherwise.
			if (mLineWidth < 0) {
				DrawPolylineByLines (pPolyline);
			} else {
				DrawPolylineByQuads (pPolyline);
			}
		}
		private void DrawPolylineByLines (Polyline2F pLine) {
			if (pLine.Count < 2) {
				return;
			}
			Vector2F prev = new Vector2F ();
			// The first pass only checks that at least two distinct consecutive points exist; the
			// second pass emits the strip, skipping repeated points.
			int uniqs = 0;
			for (int i = 0; i < pLine.Count; i++) {
				Vector2F v = pLine [i];
				if (v == prev) {
					continue;
				}
				prev = v;
				if (++uniqs >= 2) {
					break;
				}
			}
			if (uniqs < 2) {
				return;
			}
			prev = new Vector2F ();
			Gl.glBegin (Gl.GL_LINE_STRIP);
			for (int i = 0; i < pLine.Count; i++) {
				Vector2F v = pLine [i];
				if (v.IsNaN) {
					throw new Exception ("Vector has NaN");
				}
				if (v == prev) {
					continue;
				}
				Gl.glVertex2f (v.X, v.Y);
				prev = v;
			}
			Gl.glEnd ();
		}
		/// <summary>
		/// Corners are subject to remove
		/// </summary>
		private void DrawPolylineByQuads (Polyline2F pPolyline) {
			if (pPolyline.Count < 2) {
				return;
			}
			List<Rect2F> rects = new List<Rect2F> ();
			List<Vector2F> points = new List<Vector2F> ();
			// rects[i] is the segment from points[i] to points[i + 1], so points has one more
			// entry than rects.
			DrawPolylineCreateRects (pPolyline, rects, points);
			if (rects.Count == 0) {
				return;
			}
			// A single segment is drawn as one quad, without round caps.
			if (rects.Count == 1) {
				Rect2F r = rects [0];
				Gl.glBegin (Gl.GL_QUADS);
				Gl.glVertex2f (r.A.X, r.A.Y);
				Gl.glVertex2f (r.B.X, r.B.Y);
				Gl.glVertex2f (r.C.X, r.C.Y);
				Gl.glVertex2f (r.D.X, r.D.Y);
				Gl.glEnd ();
				return;
			}
			// prevAI is the joint point found for the previous segment, and prevIntD says which
			// side it lies on; the next segment uses it in place of its own start corner on that
			// side.
			Vector2F prevAI = new Vector2F ();
			Vector2F I = new Vector2F ();
			bool prevIntA = false, prevIntD = false;
			Polygon2F poly = new Polygon2F ();
			// прямоугольники рисуем по два треугольника --- на самом деле
			// эти треугольники получаем проверкой на пересечение линий текущего и следующего прямоугольника
			for (int i = 0, c = rects.Count; i < c; ++i) {
				bool isLast = i == c - 1;
				bool needDrawJunct = true;
				Rect2F curr = rects [i];
				Rect2F next = isLast ? new Rect2F () : rects [i + 1];
				// Each segment's polygon starts at its centre-line start point and goes around the
				// rectangle, with the corners at joints replaced by edge intersection points.
				poly.Add (points [i]);

				if (!prevIntD || i == 0) {
					poly.Add (curr.A);
				} else {
					poly.Add (prevAI);
				}
				if (isLast) {
					poly.Add (curr.B);
					poly.Add (curr.C);
				} else {
					// Внутренняя линия
					I = curr.AB.IntersectPoint (next.AB);
					if (float.IsNaN (I.X)) {
						// точка пересечения лежит за пределами экрана + линии паралельны
						// ищем для противоположной линии
						I = curr.CD.IntersectPoint (next.CD);
						if (float.IsNaN (I.X)) {
							// линии паралледьны и расположены друг за другом
							poly.Add (curr.B);
							poly.Add (curr.C);
							prevIntA = true;
							I = curr.B;
							needDrawJunct = false;
						} else {
							prevIntA = false;
							poly.Add (curr.B);
							poly.Add (points [i + 1]);
							poly.Add (I);
						}
					} else {
						prevIntA = true;
						poly.Add (I);
						poly.Add (points [i + 1]);
						poly.Add (curr.C);
					}
				}
				if (prevIntD || i == 0) {
					poly.Add (curr.D);
				} else {
					poly.Add (prevAI);
				}

				// рисуем сочленение прямоугольников треугольниками
				// если угол - просто чтоб не было разрывов; если гладкое - круг
				if (!isLast && needDrawJunct) {
					// Fills the outer side of the bend with an arc around the joint point.
					DrawPolylineJunction (curr, next, points [i + 1], prevIntA);
				}

				// Carried over to the next segment.
				prevAI = I;
				prevIntD = prevIntA;

				// рисуем прямоугольник полигоном
				Gl.glBegin (Gl.GL_POLYGON);
				foreach (Vector2F t in poly) {
					Gl.glVertex2f (t.X, t.Y);
				}
				Gl.glEnd ();
				poly.Clear ();
			}
			// Начальная точка
			Rect2F firstRect = rects [0];
			// Round caps at both ends, each sweeping from one side corner to the other around the
			// end point.
			DrawArc (firstRect.A, firstRect.D, points [0]);
			// Конечная точка
			Rect2F lastRect = rects [rects.Count - 1];
			DrawArc (lastRect.C, lastRect.B, points [points.Count - 1]);
		}
		/// <summary>
		/// Рисует сочленение прямоугольников треугольниками
		/// если угол - просто чтоб не было разрывов; если гладкое - круг
		/// </summary>
		private void DrawPolylineJunction (Rect2F pCurr, Rect2F pNext, Vector2F pCenter, bool pAbIntersect) {
			Vector2F startV, endV;
			// The arc goes on the side opposite the intersection: from curr.C to next.D when the
			// A-B sides met, and from next.A to curr.B otherwise.
			if (pAbIntersect) {
				endV = pNext.D;
				startV = pCurr.C;
			} else {
				startV = pNext.A;
				endV = pCurr.B;
			}
			DrawArc (startV, endV, pCenter);
		}
		private void DrawArc (Vector2F pFrom, Vector2F pTo, Vector2F pCenter) {
			Gl.glBegin (Gl.GL_TRIANGLE_FAN);
			Gl.glVertex2f (pCenter.X, pCenter.Y);
			// The radius is taken from pFrom; pTo only supplies the end angle.
			float radius = (pFrom - pCenter).Length ();
			float angle = (pFrom - pCenter).AngleToOX ();
			float angleEnd = (pTo - pCenter).AngleToOX ();
			float grade = Formula.DegreeToRadian (10);
			// The sweep is counter-clockwise: a start of 350 degrees and an end of 10 degrees
			// becomes an end of 370, covering 20 degrees.
			if (angle > angleEnd) {
				angleEnd += (float)Math.PI * 2;
			}
			// Steps of 10 degrees, then the exact end angle, so small sweeps still end on pTo's
			// direction.
			for (float a = angle; a < angleEnd; a += grade) {
				pFrom = new Vector2F (radius * Math.Cos (a), radius * Math.Sin (a)) + pCenter;
				Gl.glVertex2f (pFrom.X, pFrom.Y);
			}
			pFrom = new Vector2F (radius * Math.Cos (angleEnd), radius * Math.Sin (angleEnd)) + pCenter;
			Gl.glVertex2f (pFrom.X, pFrom.Y);
			Gl.glEnd ();
		}
		/// <summary>
		/// Создает список прямоугольников из линии (используется только при DrawPolylineByQuads)
		/// </summary>
		private void DrawPolylineCreateRects (Polyline2F pLine, List<Rect2F> pRects, List<Vector2F> pPoints) {
			// Width in map units under the map matrix, as in DrawLine.
			float lineWidth = mIsDegreeMatrix ? mLineWidth * mDegreePerPixel : mLineWidth;
			Vector2F prev = pLine [0];
			pPoints.Add (prev);
			// Preprocessing
			Gl.glPointSize (5);
			Gl.glBegin (Gl.GL_POINTS);
			// Points nearer than the line width (3 px when none is set) to the last kept point are
			// dropped; the distance is measured in map units through mDegreePerPixel.
			float minDist = mLineWidth <= 0 ? 3 : mLineWidth;
			minDist *= mDegreePerPixel;
			for (int i = 1; i < pLine.Count; i++) {
				Vector2F curr = pLine [i];
				if ((prev - curr).Length () < minDist) {
					// удаляем точки препятствующие качественному отображению поворотов
					continue;
				}
				// Есть два типа поворотов - резкие и гладкие
				// Самый простой тип отображения резких поворотов - небольшая линия от одного прямоугольника к другому
				// перпендикулярно векторз, которым идет текущий
				Vector2F vec = (curr - prev).Normalize ();
				// A and B lie on the counter-clockwise side of the segment and C and D on the
				// other, each half the width away.
				Vector2F lw = vec.Rotate90CCW () * (lineWidth / 2);
				Rect2F rect = new Rect2F ();
				rect.A = new Vector2F (prev.X + lw.X, prev.Y + lw.Y);
				rect.B = new Vector2F (curr.X + lw.X, curr.Y + lw.Y);
				rect.C = new Vector2F (curr.X - lw.X, curr.Y - lw.Y);
				rect.D = new Vector2F (prev.X - lw.X, prev.Y - lw.Y);
				pRects.Add (rect);
				pPoints.Add (curr);
				prev = curr;
			}
			Gl.glEnd ();
		}
		public override void DrawCircle (Vector2F pCenter, float pRadius) {
			Gl.glBegin (Gl.GL_TRIANGLE_FAN);
			// The radius as a share of the viewport width sets the angle step. At 0.1 of the width
			// the step is 0.005 / 0.1 = 0.05 rad, about 126 vertices, so larger circles get
			// smoother outlines; a zero radius makes the step infinite and emits a single rim
			// vertex.
			double r = mIsDegreeMatrix ? pRadius : pRadius * mDegreePerPixel;
			r = r / mViewPort.Width;
			double min_angle = 0.005 / r;
			Gl.glVertex2f (pCenter.X, pCenter.Y);
			for (double angle = 0; angle <= Math.PI * 2; angle += min_angle) {
				Gl.glVertex2f ((float)(pRadius * Math.Cos (angle) + pCenter.X), (float)(pRadius * Math.Sin (angle) + pCenter.Y));
			}
			// Closes the fan at angle 0.
			Gl.glVertex2f (pRadius + pCenter.X, pCenter.Y);
			Gl.glEnd ();
		}
		public override void SearchOnMap (string pInquiry) {
			// Runs on a thread-pool thread; the result comes back as a MapSearchFinished command.
			ThreadPool.QueueUserWorkItem (new WaitCallback (SearchProc), pInquiry);
		}
		private void SearchProc (object pState) {
			Cmd ret = new Cmd (ECmd.MapSearchFinished);
			try {
				string inquiry = pState as string;
				List<MapSearchResult> result = new List<MapSearchResult> ();
				// Case-insensitive substring match through ToLower; a null or empty query yields
				// an empty result list.
				if (!string.IsNullOrEmpty (inquiry)) {
					inquiry = inquiry.ToLower ();
					foreach (MapZone z in mMap.Zones) {
						for (int i = 0; i < MapDescriptor.DrawOrderLevelCount; i++) {
							foreach (MapObject o in z.Objects [i]) {
								if (string.IsNullOrEmpty (o.Label)) {
									continue;
								}
								if (o.Label.ToLower ().Contains (inquiry)) {
									MapSearchResult res = GetSearchResult (o);
									if (res != null) {
										result.Add (res);
									}
								}
							}
						}
					}
				}
				// On success the list goes under SearchResult; any exception is logged and sent
				// under Error instead, and the command is issued in both cases.
				ret.Params ["SearchResult"] = result;
			} catch (Exception x) {
				CLog.Instance.AppendError (x);
				ret.Params ["Error"] = x;
			}
			ret.Do ();
		}
		private MapSearchResult GetSearchResult (MapObject pObj) {
			MapSearchResult res = new MapSearchResult ();
			// The listed area, border, railway and invalid types return null and are left out of
			// the results; types without a case keep a null Address but are still returned.
			res.PointCoords = pObj.GetCenterCoord (mMap);
			switch (pObj.ObjectType) {
				case EMapObjectType.Reserved:
				case EMapObjectType.BorderRegion:
				case EMapObjectType.BorderProvince:
				case EMapObjectType.BorderState:
				case EMapObjectType.BorderCity:
				case EMapObjectType.RailwayTrain:
				case EMapObjectType.RailwayTram:
				case EMapObjectType.RailwayMetro:
				case EMapObjectType.NatureWood:
				case EMapObjectType.NatureScrub:
				case EMapObjectType.CityQuarterArea:
				case EMapObjectType.IndustrialArea:
				case EMapObjectType.Invalid:
					return null;
				// Строения
				case EMapObjectType.BuildingHouse: {
						// A house gets an address only when a town polygon contains its centre.
						string town = GetUnderlyingTown (res.PointCoords);
						if (town != null) {
							res.Address = "дім " + pObj.Label + ", " + town;
						}
					}
					break;
				// Парки
				case EMapObjectType.NaturePark:
				case EMapObjectType.NatureCityPark:
					res.Address = "парк " + pObj.Label;
					break;
				// Улицы
				case EMapObjectType.RoadAlleyWay: {
						string town = GetUnderlyingTown (res.PointCoords);
						res.Address = "провулок " + pObj.Label;
						if (!string.IsNullOrEmpty (town)) {
							res.Address += ", " + town;
						}
					}
					break;
				// Трассы
				case EMapObjectType.RoadRegion:
				case EMapObjectType.RoadProvince:
				case EMapObjectType.RoadState:
				case EMapObjectType.RoadInternational:
					res.Address = "траса " + pObj.Label;
					break;
				// Улицы
				case EMapObjectType.RoadUnpaved:
				case EMapObjectType.RoadStreetSmall:
				case EMapObjectType.RoadStreetBig:
				case EMapObjectType.RoadTownArterial:
				case EMapObjectType.RoadStreetMain: {
						string town = GetUnderlyingTown (res.PointCoords);
						res.Address = "вулиця " + pObj.Label;
						if (!string.IsNullOrEmpty (town)) {
							res.Address += ", " + town;
						}
					}
					break;
				// Столицы
				case EMapObjectType.UrbanCapital:
				case EMapObjectType.UrbanCapitalDot:
					res.Address = "столиця " + pObj.Label;
					break;
				// Города
				case EMapObjectType.UrbanState:
				case EMapObjectType.UrbanRegion:
				case EMapObjectType.UrbanStateDot:
				case EMapObjectType.UrbanRegionDot:
				case EMapObjectType.UrbanTown:
				case EMapObjectType.UrbanTownDot: {
						// Towns and villages add the region that GeoRegions finds at the centre,
						// converted to world coordinates.
						string region = FMain.Instance.GeoRegions.GetObjectByPoint (GeoTools.MercatorToWorld (res.PointCoords)).Name;
						res.Address = "місто " + pObj.Label;
						if (!string.IsNullOrEmpty (region)) {
							res.Address += ", " + region + " район";
						}
					}
					break;
				// Села
				case EMapObjectType.UrbanVillage:
				case EMapObjectType.UrbanVillageDot: {
						string region = FMain.Instance.GeoRegions.GetObjectByPoint (GeoTools.MercatorToWorld (res.PointCoords)).Name;
						res.Address = "село " + pObj.Label;
						if (!string.IsNullOrEmpty (region)) {
							res.Address += ", " + region + " район";
						}
					}
					break;
				// Озера
				case EMapObjectType.WaterLake:
					res.Address = "озеро " + pObj.Label;
					break;
				// Океан
				case EMapObjectType.WaterOcean:
					res.Address = "океан " + pObj.Label;
					break;
				// Реки и города
				case EMapObjectType.WaterRiverLarge:
				case EMapObjectType.WaterRiverMedium:
				case EMapObjectType.WaterTown:
				case EMapObjectType.WaterTownBig:
					res.Address = "річка " + pObj.Label;
					break;
				// Море
				case EMapObjectType.WaterSea:
					res.Address = "море " + pObj.Label;
					break;
				// Вода
				case EMapObjectType.WaterStream:
					res.Address = "струмок " + pObj.Label;
					break;
			}
			return res;
		}
		private string GetUnderlyingTown (Vector2F pCoord) {
			return GetUnderlyingPolygon (pCoord, new EMapObjectType[] {
				EMapObjectType.UrbanCapital,
				EMapObjectType.UrbanRegion,
				EMapObjectType.UrbanState,
				EMapObjectType.UrbanTown,
				EMapObjectType.UrbanVillage
			});
		}
		/// <summary>
		/// Returns the label of the first labelled object of the given types that contains the
		/// point, scanning zone by zone and, within a zone, in the order of pTypes; null if there
		/// is none.
		/// </summary>
		private string GetUnderlyingPolygon (Vector2F pCoord, EMapObjectType[] pTypes) {
			foreach (MapZone z in mMap.Zones) {
				foreach (EMapObjectType pT in pTypes) {
					// DrawOrder maps an object type to its draw level index.
					int i = MapDescriptor.DrawOrder [(int)pT];
					foreach (MapObject o in z.Objects [i]) {
						if (string.IsNullOrEmpty (o.Label)) {
							continue;
						}
						if (o.IsInside (pCoord, mMap)) {
							return o.Label;
						}
					}
				}
			}
			return null;
		}
		public override void DrawPoint (Vector2F pPoint, float pSize) {
			Gl.glPointSize (pSize);
			Gl.glBegin (Gl.GL_POINTS);
			Gl.glVertex2f (pPoint.X, pPoint.Y);
			Gl.glEnd ();
		}
		public override void Command (Cmd pCmd) {
			base.Command (pCmd);
			// A new skin brings new label fonts and colours, so the labels are rendered again.
			if (pCmd.Command == ECmd.MapSkinChanged && mMap != null) {
				foreach (MapZone z in mMap.Zones) {
					foreach (MapObject[] level in z.Objects) {
						for (int i = 0; i < level.Length; i++) {
							// Clearing TextLabel on each element in place makes PlaceLabels and
							// the label timer build the textures again.
							level [i].TextLabel = null;
						}
					}
				}
				DropZoneCache ();
				StartLabelRender ();
				Refresh ();
			}
		}

		public override ECmd AcceptedCommands {
			get {
				// The accepted commands form a flag combination; MapSkinChanged is added so that
				// Command receives it.
				return base.AcceptedCommands | ECmd.MapSkinChanged;
			}
		}
		protected override void Dispose (bool disposing) {
			// components owns the two timers created with it, so they are disposed along with it.
			if (disposing && components != null) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}
		private void InitializeComponent () {
			this.components = new System.ComponentModel.Container ();
			this.pnlGL = new OpenGLControl ();
			this.lblInfo1 = new Label ();
			this.lblInfo2 = new Label ();
			this.tmrZoom = new System.Windows.Forms.Timer (this.components);
			this.imgTest = new PictureBox ();
			this.tmrLabelRender = new System.Windows.Forms.Timer (this.components);
			((System.ComponentModel.ISupportInitialize)(this.imgTest)).BeginInit ();
			this.SuspendLayout ();
			// 
			// pnlGL
			// 
			this.pnlGL.AccumBits = ((byte)(0));
			this.pnlGL.AutoCheckErrors = false;
			this.pnlGL.AutoFinish = true;
			this.pnlGL.AutoMakeCurrent = true;
			this.pnlGL.AutoSwapBuffers = true;
			this.pnlGL.BackColor = Color.Black;
			this.pnlGL.ColorBits = ((byte)(32));
			// There is no depth buffer; the 2D map relies on drawing order instead.
			this.pnlGL.DepthBits = ((byte)(0));
			this.pnlGL.Dock = DockStyle.Fill;
			this.pnlGL.Location = new Point (0, 0);
			this.pnlGL.Margin = new Padding (0);
			this.pnlGL.Name = "pnlGL";
			this.pnlGL.Size = new Size (698, 365);
			this.pnlGL.StencilBits = ((byte)(0));
			this.pnlGL.TabIndex = 0;
			// MouseWheel is wired in the constructor and MouseClick not at all; clicks come from
			// the timing check in MouseUp.
			this.pnlGL.Paint += new PaintEventHandler (this.pnlGL_Paint);
			this.pnlGL.MouseMove += new MouseEventHandler (this.pnlGL_MouseMove);
			this.pnlGL.MouseDoubleClick += new MouseEventHandler (this.pnlGL_MouseDoubleClick);
			this.pnlGL.MouseDown += new MouseEventHandler (this.pnlGL_MouseDown);
			this.pnlGL.Resize += new EventHandler (this.pnlGL_Resize);
			this.pnlGL.KeyPress += new KeyPressEventHandler (this.pnlGL_KeyPress);
			this.pnlGL.KeyDown += new KeyEventHandler (this.pnlGL_KeyDown);
			this.pnlGL.MouseUp += new MouseEventHandler (this.pnlGL_MouseUp);
			// 
			// lblInfo1
			// 
			this.lblInfo1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.lblInfo1.BackColor = Color.White;
			this.lblInfo1.Location = new Point (0, 0);
			this.lblInfo1.Margin = new Padding (0);
			this.lblInfo1.Name = "lblInfo1";
			this.lblInfo1.Size = new Size (698, 15);
			this.lblInfo1.TabIndex = 1;
			this.lblInfo1.Text = "label1";
			this.lblInfo1.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblInfo2
			// 
			this.lblInfo2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.lblInfo2.BackColor = Color.White;
			this.lblInfo2.Location = new Point (230, 15);
			this.lblInfo2.Margin = new Padding (0);
			this.lblInfo2.Name = "lblInfo2";
			this.lblInfo2.Size = new Size (468, 15);
			this.lblInfo2.TabIndex = 2;
			this.lblInfo2.Text = "label2";
			this.lblInfo2.TextAlign = ContentAlignment.MiddleRight;
			// 
			// tmrZoom
			// 
			this.tmrZoom.Interval = 300;
			this.tmrZoom.Tick += new EventHandler (this.tmrZoom_Tick);
			// 
			// imgTest
			// 
			this.imgTest.Location = new Point (0, 3);
			this.imgTest.Name = "imgTest";
			this.imgTest.Size = new Size (129, 41);
			this.imgTest.TabIndex = 3;
			this.imgTest.TabStop = false;
			this.imgTest.Visible = false;
			// 
			// tmrLabelRender
			// 
			this.tmrLabelRender.Interval = 1;
			this.tmrLabelRender.Tick += new EventHandler (this.tmrLabelRender_Tick);
			// 
			// MapWidget
			// 
			this.Controls.Add (this.imgTest);
			this.Controls.Add (this.lblInfo2);
			this.Controls.Add (this.lblInfo1);
			// The GL panel is added last, so it sits lowest in the z-order and the info labels and
			// test image appear above it.
			this.Controls.Add (this.pnlGL);
			this.Font = new Font ("Nina", 8F);
			this.Margin = new Padding (0);
			this.Name = "MapWidget";
			this.Size = new Size (698, 365);
			((System.ComponentModel.ISupportInitialize)(this.imgTest)).EndInit ();
			this.ResumeLayout (false);
		}
	}
}
