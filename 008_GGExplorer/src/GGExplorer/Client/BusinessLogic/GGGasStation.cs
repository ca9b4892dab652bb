/*
 * Shows each gas station on the map as a coloured circle with an icon, and lets the user place,
 * drag, edit, hide or delete it. Init restores the station's visibility from the user's GUI
 * settings and registers it among the main form's custom map objects, through which it is drawn
 * and receives mouse and key events. While editing, OnMouseDown, OnMouseMove and OnMouseUp share
 * mMouseDown to drag Location, and IsInside hit-tests against the pixel radius of the last
 * DrawView. The right-click menu and its handler depend on a fixed item order.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using gartenix.Data;
using gartenix.Calc;
using GGExplorer.Client.Map;
using GGExplorer.Client.Forms.Object;
using GGExplorer.Common;
using GGExplorer.DataLib;
using gartenix.GL;
using Tao.OpenGl;
using Newtonsoft.Json;
using GGExplorer.Client.Tools;
using gartenix.Core;
using GGExplorer.Client.Forms;

namespace GGExplorer.Client.BusinessLogic
{
	class GGGasStation : GGGasStationBase, ICustomMapObject, IComparable
	{
		public bool Visible
		{
			get { return mVisible; }
			set
			{
				mVisible = value;
				// Each change is written to the user's GUI settings and an update is scheduled.
				GGUser.Current.GuiSettings.SetObjectVisibility(typeof(GGGasStation), ID, Visible);
				GGUser.Current.ScheduleUpdate();
			}
		}
		public float Alpha { get; set; }
		/// <summary>
		/// Fixed drawing order value, also used by CompareTo against other kinds of map objects.
		/// </summary>
		public int ZIndex { get { return 95; } }
		public bool CanDraw
		{
			get
			{
				// Outside editing, stations that are hidden, not viewable or outside the current
				// map bounds are skipped.
				return IsEditing || (Visible && CanView && FMain.Instance.CurrentMap.GetGeoBounds().IsInsideOrOnEdge(Location));
			}
		}
		public Vector2F CenterDot { get { return Location; } }

		bool mMouseDown;
		bool mVisible;
		/// <summary>
		/// Pixel radius of the last draw; IsInside uses it, so until the first draw only the exact
		/// centre counts as a hit.
		/// </summary>
		float mDrawnRadius;

		/// <summary>
		/// Highlight animation in progress, or null when none is running.
		/// </summary>
		IHighlighter mHighlighter;

		public GGGasStation( GGGasProvider pProvider )
			: base(pProvider) { }
		public GGGasStation(TGasStationRow pRow)
			: base(pRow) { }

		public override void Init()
		{
			base.Init();
			// Setting Visible here also writes the value back to the settings and schedules an
			// update.
			Visible = GGUser.Current.GuiSettings.GetObjectVisibility(GetType(), ID);
			Alpha = 1f;
			// Registration is what lets the map draw the station and pass it mouse and key events.
			FMain.Instance.CustomMapObjects.Add(this);
		}

		public void DrawView()
		{
			MapBase map = FMain.Instance.CurrentMap;
			map.ApplyPixelMatrix();
			map.SetColor(new gartenix.GL.ColorGL(MapSkin.Current.GasStationAlpha * Alpha, Color));
			Vector2F p = map.DegreeToPixel(Location);
			// The radius length is taken as the pixel X of the point lying RadiusDegree east of
			// the bounds corner A.
			Vector2F pRadius = map.DegreeToPixel(new Vector2F(RadiusDegree, 0) + map.GetGeoBounds().A);
			// Small circles are enlarged to MinRadiusPx so the station stays visible and
			// clickable; e.g. a computed 8 px with MinRadiusPx 15 draws at 15 px.
			mDrawnRadius = pRadius.X < MinRadiusPx ? MinRadiusPx : pRadius.X;
			map.DrawCircle(p, mDrawnRadius);
			map.DrawBitmap(p, MapSkin.Current.GasStation, Alpha, true);
			if (mHighlighter != null)
			{
				// The highlighter is drawn on each frame until Draw returns false, then dropped so
				// Highlight can start a new one.
				if (!mHighlighter.Draw())
					mHighlighter = null;
			}
		}

		public void DrawEdit()
		{
			DrawView();
		}

		public override void StartEdit(Form pParentForm, bool pAllowEditVisual)
		{
			// A new station follows the cursor until it is clicked into place, unless it was given
			// its place (the map's context menu, a fueling of a report).
			if (StartEditMapObject(pParentForm, pAllowEditVisual, new FGasStationEdit(this, pParentForm, pAllowEditVisual)))
				mMouseDown = RowState == ERowState.New && Location.IsEmpty;
		}

		public void CancelEdit()
		{
			CancelEditMapObject();
		}

		public void FinishEdit()
		{
			// Editing stops and the station is made visible only if the save succeeds.
			FMain.Instance.StartInvoke(new MethodInvoker(() =>
			{
				if(FinishEditMapObject())
					Visible = true;
			}));
		}

		public override void DropCache()
		{
			base.DropCache();
		}

		public void Focus()
		{
			FMain.Instance.CurrentMap.CenterMap(Location);
		}

		public void CenterOnMap()
		{
			FMain.Instance.CurrentMap.CenterMap(Location);
		}

		public void Highlight()
		{
			if (mHighlighter == null)
			{
				// Only one highlight runs at a time; a call while one is active does nothing.
				mHighlighter = IHighlighter.GetDefaultHighlighter(this);
				mHighlighter.Start();
			}
		}

		#region ICustomMapObject
		public bool IsInside(Vector2F pPixel, Vector2F pDegree)
		{
			return (pPixel - FMain.Instance.CurrentMap.DegreeToPixel(Location)).Length() <= mDrawnRadius;
		}

		public bool MouseOver { get; set; }

		public void OnMouseEnter(MapMouseEventArgs pArgs){}

		public void OnMouseLeave(MapMouseEventArgs pArgs){}

		public bool OnMouseClick(MapMouseEventArgs pArgs)
		{
			if (!IsEditing)
			{
				switch (pArgs.Buttons)
				{
					case MouseButtons.Right:
						ShowNormalContextMenu(pArgs);
						return true;
				}
			}
			else
			{
				switch (pArgs.Buttons)
				{
					case MouseButtons.Left:
						// A new station is fixed in place by the click that ends its edit; an
						// existing one jumps to the clicked point.
						if (RowState == ERowState.New)
							FinishEdit();
						else
						{
							Location = pArgs.CoordDg;
							FMain.Instance.CurrentMap.Refresh();
						}
						return true;
				}
			}
			return false;
		}

		public bool OnMouseDoubleClick(MapMouseEventArgs pArgs)
		{
			return false;
		}

		public bool OnMouseDown(MapMouseEventArgs pArgs)
		{
			// A drag starts only on a press inside the drawn circle.
			if (IsEditing && IsInside(pArgs.CoordPx, pArgs.CoordDg))
			{
				mMouseDown = true;
				FMain.Instance.CurrentMap.Refresh();
				return true;
			}
			return false;
		}

		public bool OnMouseUp(MapMouseEventArgs pArgs)
		{
			if (IsEditing && mMouseDown)
			{
				// Releasing ends the drag started in OnMouseDown or StartEdit.
				mMouseDown = false;
				FMain.Instance.CurrentMap.Refresh();
				return true;
			}
			return false;
		}

		public bool OnMouseMove(MapMouseEventArgs pArgs)
		{
			if (!IsEditing)
				return false;
			// The move cursor shows while dragging or while hovering over the circle.
			if (mMouseDown || IsInside(pArgs.CoordPx, pArgs.CoordDg))
				FMain.Instance.CurrentMap.SetCursor(Cursors.SizeAll);
			else
				FMain.Instance.CurrentMap.SetCursor(Cursors.Default);

			if(mMouseDown)
			{
				// The station follows the cursor, converted from pixels to degrees.
				Location = FMain.Instance.CurrentMap.PixelToDegree(pArgs.CoordPx);
				FMain.Instance.CurrentMap.Refresh();
				return true;
			}
			return false;
		}

		public bool OnKeyDown(MapKeyEventArgs pArgs)
		{
			// Return saves and Escape cancels; other keys return false as unhandled.
			switch (pArgs.KeyCode)
			{
				case Keys.Return:
					FinishEdit();
					return true;
				case Keys.Escape:
					CancelEdit();
					return true;
				default:
					return false;
			}
		}
		#endregion

		#region IComparable
		public int CompareTo(object pObj)
		{
			ICustomMapObject obj = pObj as ICustomMapObject;
			if (obj != null)
			{
				// Stations are ordered among themselves by ID and against other map objects by
				// ZIndex, and anything that is not a map object compares as equal; e.g. against an
				// object with ZIndex 100 the result is negative.
				if (obj is GGGasStation)
					return ID.CompareTo(((GGGasStation)obj).ID);
				return ZIndex.CompareTo(obj.ZIndex);
			}
			return 0;
		}
		#endregion

		private void ShowNormalContextMenu(MapMouseEventArgs pArgs)
		{
			ContextMenuStrip cms = new ContextMenuStrip();
			cms.ItemClicked += new ToolStripItemClickedEventHandler(NormalMenu_ItemClicked);
			
			// NormalMenu_ItemClicked picks the action by item index, so this order matters: 0 is
			// this disabled title, then 1 edit, 2 delete and 3 hide.
			ToolStripMenuItem miDisplayName = new ToolStripMenuItem("АЗС " + Address);
			miDisplayName.Enabled = false;
			miDisplayName.Font = new Font(miDisplayName.Font, FontStyle.Bold);
			cms.Items.Add(miDisplayName);

			ToolStripMenuItem mi = new ToolStripMenuItem("Змінити");
			mi.Enabled = CanUpdate;
			cms.Items.Add(mi);

			mi = new ToolStripMenuItem("Вилучити");
			mi.Enabled = CanDelete;
			cms.Items.Add(mi);

			mi = new ToolStripMenuItem("Сховати");
			cms.Items.Add(mi);

			FMain.Instance.CurrentMap.ShowContextMenu(cms, pArgs.CoordPx);
		}

		private void NormalMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			ContextMenuStrip cms = (ContextMenuStrip)sender;
			// The handler detaches itself, since a new menu is built for each right click.
			cms.ItemClicked -= NormalMenu_ItemClicked;

			switch (cms.Items.IndexOf(e.ClickedItem))
			{
				case 1:
					StartEdit(null, true);
					break;
				case 2:
					if (GGMessageBox.Confirm("Ви впевнені, що хочете видалити " + DisplayName + "?"))
						Delete();
					break;
				case 3:
					CLog.Instance.AppendDebug("Hide GGGasStation ID={0}", ID);
					// Hiding is stored through Visible, and a change of the station table is
					// announced.
					Visible = false;
					Cmd.Do(ECmd.DataTableChanged, ETableID.TGasStation);
					break;
				default:
					break;
			}
			FMain.Instance.CurrentMap.Refresh();
		}
	}
}
