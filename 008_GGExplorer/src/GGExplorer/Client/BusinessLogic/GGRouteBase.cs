/*
 * Business object for a route, a polyline of map points with optional titles per point, built over
 * a TRouteRow through GGLogicBase. The points are kept in the row as text and parsed into mLine
 * and mTitles on first access. The edit methods change both and keep title keys in step with point
 * indexes, and CheckFields writes them back to the row before checking the point count. The length
 * in meters and the width in degrees are cached, with NaN meaning not yet computed. The Can*
 * properties add to the base permission checks the route group's system flag, the approval flag
 * and the selected company.
 */
namespace GGExplorer.Client.BusinessLogic
{
    using GGExplorer.Common;
    using GGExplorer.DataLib;
    using gartenix.Calc;
    using gartenix.Core;
    using gartenix.Calc.Geometry2;
    using gartenix.GL;
    using System;
    using System.Collections.Generic;
    using System.Text;

    abstract class GGRouteBase : GGLogicBase<TRouteRow, GGRoute>
    {
        public float Distance
        {
            get
            {
                // NaN marks the cached sum as empty, and DropCache and the point edits reset it.
                // An empty previous vector marks the first point, so a single point gives 0.
                if (Single.IsNaN(mDistance))
                {
                    mDistance = 0f;
                    Vector2F prev = default(Vector2F);
                    foreach (Vector2F v in Polyline)
                    {
                        if (!prev.IsEmpty)
                            mDistance += (Single)GeoTools.GetMeterDistance(prev, v, 0f, true);
                        prev = v;
                    }
                }
                return mDistance;
            }
        }

        public override String DisplayName
        {
            get
            {
                // mInvalid swaps the source-destination text for a fixed placeholder.
                if (mInvalid)
                    return "Невідомо";
                else
                    return this.Source + " - " + this.Destination;
            }
        }

        private Polyline2F mLine;
        public Polyline2F Polyline
        {
            get
            {
                // mLine is created before LoadPolyline runs because LoadPolyline adds straight to
                // mLine and uses its Count as the index for titles.
                if (mLine == null)
                {
                    mLine = new Polyline2F();
                    LoadPolyline();
                }
                return mLine;
            }
        }

        GGRouteGroup mGroup;

        public bool IsSystem
        {
            get
            {
                return this.Group != null && this.Group.IsSystem;
            }
        }

        public GGRouteGroup Group
        {
            get
            {
                // GroupID 0 means no group, so no lookup is made and null is returned; otherwise
                // the group is looked up once and kept.
                if ((mGroup == null) && (mRow.GroupID != 0))
                    mGroup = GGRouteGroup.GetByID(mRow.GroupID);
                return mGroup;
            }
            set
            {
                mGroup = value;
                // A system group moves the route to CompanyID 0, any other group or null to the
                // selected company, so GGCompany.Selected must be set when a non-system group is
                // assigned.
                mRow.GroupID = (mGroup == null) ? 0 : mGroup.ID;
                if (mGroup != null && mGroup.IsSystem)
                    mRow.CompanyID = 0;
                else
                    mRow.CompanyID = GGCompany.Selected.ID;
            }
        }

        public gartenix.GL.ColorGL Color
        {
            // The row stores the color as a packed ARGB integer.
            get { return new gartenix.GL.ColorGL(mRow.Color); }
            set { mRow.Color = value.IntARGB; }
        }

        public Boolean Approved
        {
            get { return mRow.Approved; }
        }

        public String Source
        {
            get { return mRow.Source; }
            set { mRow.Source = value; }
        }

        public String Destination
        {
            get { return mRow.Destination; }
            set { mRow.Destination = value; }
        }

        public String Description
        {
            get { return mRow.Description; }
            set { mRow.Description = value; }
        }

        public Int16 Width
        {
            get { return mRow.Width; }
            set
            {
                mRow.Width = value;
                // Resets the cached degree width so WidthDegree computes it again from the new
                // width.
                mWidthDegree = Single.NaN;
            }
        }

        float mWidthDegree = Single.NaN;

        public Single WidthDegree
        {
            get
            {
                if (!Single.IsNaN(mWidthDegree))
                    return mWidthDegree;
                else
                {
                    // With fewer than two points there is no segment to scale by, and NaN is
                    // returned without being cached.
                    if (Polyline.Count < 2)
                        return mWidthDegree;
                    else
                    {
                        double distDeg = (Polyline[0] - Polyline[1]).Length();
                        double distMeter = GeoTools.GetMeterDistance(Polyline[0], Polyline[1], 0f, true);
                        // Degrees per meter taken from the first segment alone: a segment of 0.01
                        // degrees that is 1000 m long gives 0.00001, so a width of 100 m becomes
                        // 0.001 degrees. The value is kept until Width is set or Trace runs.
                        double fac = distDeg / distMeter;
                        mWidthDegree = (Single)(Width * fac);
                        return mWidthDegree;
                    }
                }
            }
        }

        public Byte MinWidth
        {
            get { return mRow.MinWidth; }
            set { mRow.MinWidth = value; }
        }

        public override ETableID TableID
        {
            get { return ETableID.TRoute; }
        }

        public override Boolean CanDelete
        {
            get
            {
                // System routes need RouteSystemGroupEdit to be deleted, and approved system
                // routes also need RouteApprove; routes that are not system routes only need the
                // base check.
                return  base.CanDelete &&
                        (!this.IsSystem || GGUser.Current.Can(EGroupPermission.RouteSystemGroupEdit)) &&
                        (!this.IsSystem || !this.Approved || GGUser.Current.Can(EGroupPermission.RouteApprove));
            }
        }

        public override Boolean CanUpdate
        {
            get { return base.CanUpdate; }
        }

        public override Boolean CanInsert
        {
            get { return base.CanInsert; }
        }

        public override Boolean CanView
        {
            get
            {
                // Visible when the route is a system route or belongs to the selected company; an
                // unapproved system route is hidden unless the user can approve routes; and a
                // selected company with map access to the route's group is always required.
                return  base.CanView &&
                        (
                            this.IsSystem ||
                            (
                                (this.Company != null) && this.Company.IsSelected
                            )
                        ) &&
                        (this.Approved || GGUser.Current.Can(EGroupPermission.RouteApprove) || !this.IsSystem) &&
                        GGCompany.Selected != null &&
                        GGCompany.Selected.HasMapObjectAccess(this.Group);
            }
        }

        #region Функции для получения списка объектов

        public static System.Collections.ObjectModel.ReadOnlyCollection<GGRouteBase> GetByGroup(GGRouteGroup pGroup)
        {
            System.Collections.Generic.List<GGRouteBase> res = new System.Collections.Generic.List<GGRouteBase>();

            // Filters the whole route cache by visibility and by reference equality of groups, so
            // passing null returns the visible routes with no group.
            foreach (GGRouteBase r in GGLogicBase<TRouteRow, GGRoute>.mRowCache.Values)
                if (r.CanView && r.Group == pGroup)
                    res.Add(r);

            return res.AsReadOnly();
        }

        #endregion


        public GGRouteBase(TRouteRow pRow)
            : base(pRow, EGroupPermission.RouteEdit, EGroupPermission.RouteEdit, EGroupPermission.RouteEdit)
        {
            
        }

        public GGRouteBase(GGRouteGroup pGroup)
            : base(new TRouteRow(), EGroupPermission.RouteEdit, EGroupPermission.RouteEdit, EGroupPermission.RouteEdit)
        {
            // A new route takes its group's color, or a random one without a group. It starts 100
            // m wide with a minimum width of 3, and the group is set on the row and the field
            // directly, so the Group setter's CompanyID logic is not run here.
            this.Color = (pGroup == null) ? ColorGL.RandomColor() : pGroup.Color;
            mRow.Width = 100;
            mRow.MinWidth = 3;
            mRow.GroupID = (pGroup == null) ? 0 : pGroup.ID;
            mGroup = pGroup;
        }

        public override IGGLogicBase GetGroup()
        {
            return null;
        }

        Dictionary<Int32, String> mTitles = new Dictionary<Int32, String>();

        public String GetTitle(Int32 pIndex)
        {
            String res;
            // Returns null for a point without a title.
            mTitles.TryGetValue(pIndex, out res);
            return res;
        }

        public void RemovePoint(Int32 pIndex)
        {
            // Titles above the removed index move down by one: titles at {0, 2, 3} after removing
            // point 1 end up at {0, 1, 2}. The removed point's own title is dropped first so it is
            // not carried over.
            mTitles.Remove(pIndex);
            Polyline.RemoveAt(pIndex);
            mDistance = Single.NaN;
            Dictionary<Int32, String> newTitles = new Dictionary<Int32, String>();
            foreach (Int32 i in mTitles.Keys)
                if (i > pIndex)
                    newTitles[i - 1] = mTitles[i];
                else
                    newTitles[i] = mTitles[i];
            mTitles = newTitles;
        }

        public void Clear()
        {
            mTitles.Clear();
            Polyline.Clear();
            mDistance = Single.NaN;
        }

        public void AddPoint(Vector2F pV)
        {
            // Appending needs no title re-keying because no existing index moves.
            Polyline.Add(pV);
            mDistance = Single.NaN;
        }

        public void InsertPoint(Int32 pIndex, Vector2F pV)
        {
            Polyline.Insert(pIndex, pV);
            mDistance = Single.NaN;
            Dictionary<Int32, String> newTitles = new Dictionary<Int32, String>();
            foreach (Int32 i in mTitles.Keys)
                if (i >= pIndex)
                    newTitles[i + 1] = mTitles[i];
                else
                    newTitles[i] = mTitles[i];
            mTitles = newTitles;
        }

        public void SetTitle(Int32 pIndex, String pTitle)
        {
            mTitles[pIndex] = pTitle;
        }

        private void LoadPolyline()
        {
            mTitles.Clear();

            // Entries are x;y or x;y;title separated by '|'; an empty or null text leaves the line
            // empty.
            if (String.IsNullOrEmpty(mRow.PolyLineTxt))
                return;

            foreach (String pair in mRow.PolyLineTxt.Split('|'))
            {
                // Skips the empty piece after the trailing '|' that SavePolyline writes. Each
                // non-empty entry needs at least two fields.
                if (String.IsNullOrEmpty(pair))
                    continue;

                String[] s = pair.Split(';');

                Vector2F v = new Vector2F(
                    CConvert.GetFloat(s[0]),
                    CConvert.GetFloat(s[1])
                );

                // The title is keyed by mLine.Count before the Add, which is the index the point
                // is about to get.
                if (s.Length > 2)
                    mTitles[mLine.Count] = s[2];

                mLine.Add(v);
            }
        }

        private void SavePolyline()
        {
            // The text is cleared first, so with no loaded line the row ends up with an empty
            // text.
            mRow.PolyLineTxt = String.Empty;

            if (mLine == null)
                return;

            StringBuilder sb = new StringBuilder(mLine.Count * 16);
            for (Int32 i = 0; i < Polyline.Count; i++)
            {
                Vector2F v = Polyline[i];
                sb.Append(v.X.ToString());
                sb.Append(";");
                sb.Append(v.Y.ToString());
                if (mTitles.ContainsKey(i))
                {
                    sb.Append(";");
                    // Separators inside a title are replaced so it cannot split the entry: point
                    // (1.5, 2) titled A;B is written as 1.5;2;A,B| .
                    sb.Append(mTitles[i].ToString().Replace(';', ',').Replace('|', '/'));
                }
                sb.Append("|");
            }
            mRow.PolyLineTxt = sb.ToString();
        }

        public override void DropCache()
        {
            base.DropCache();
            // Dropping mLine makes the next Polyline access parse the row text again.
            mLine = null;
            mTitles.Clear();
            mDistance = Single.NaN;
        }

        public override void CheckFields(ETableAction pAction)
        {
            if (this.IsSystem) mRow.CompanyID = 0;

            this.Source = CheckName(this.Source, "Пункт відправки");
            this.Destination = CheckName(this.Destination, "Пункт призначення");

            // Проверим линию
            if (mLine != null)
            {
                // The line is written to the row before the count checks, so a failing check
                // leaves the row text already updated; when the line was never loaded the row text
                // is left as it was.
                SavePolyline();

                if (mLine.Count > 10000)
                    throw new Exception("Маршрут не може містити понад 10000 точок");

                if (mLine.Count < 2)
                    throw new Exception("Маршрут не може містити менше 2-х точок");
            }

            // Every save sets approval to whether the current user may approve routes, so a save
            // by anyone without RouteApprove clears it.
            mRow.Approved = GGUser.Current.Can(EGroupPermission.RouteApprove);
        }

        Single mDistance = Single.NaN;

        public bool IsDotInside(Vector2F pDot)
        {
            // The half width in degrees is the tolerance: a dot counts as inside when it is within
            // that distance of any vertex or any segment of the line.
            Single mInfinity = WidthDegree / 2f;
            foreach (Vector2F v in Polyline)
            {
                Circle2F c = new Circle2F(v, mInfinity);
                if (c.IsInside(pDot))
                    return true;
            }
            foreach (Piece2F p in Polyline.Pieces)
            {
                if (p.DistanceTo(pDot) < mInfinity)
                    return true;
            }
            return false;
        }

        public void Trace(Polyline2F pLine, List<String> pPlaces)
        {
            // Waypoints are the first point of pLine, then the resolved places, then the rest of
            // pLine: [A,B,C] with places [P,Q] gives [A,P,Q,B,C]. The routed result replaces the
            // current line, with none of the old line's titles, length or width in degrees.
            List<Vector2F> t = new List<Vector2F>();
            List<Vector2F> p = GGExplorer.Client.Map.VisicomAPI.ResolvePlaces(pPlaces);
            if (pLine.Count > 0)
                t.Add(pLine[0]);
            t.AddRange(p);
            for (Int32 i = 1; i < pLine.Count; i++)
                t.Add(pLine[i]);

            mLine = new Polyline2F(GGExplorer.Client.Map.VisicomAPI.Route(t));
            mTitles.Clear();
            mDistance = Single.NaN;
            mWidthDegree = Single.NaN;
        }
    }
}
