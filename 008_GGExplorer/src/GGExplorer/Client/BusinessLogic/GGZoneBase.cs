/*
 * Wraps a TZoneRow as a map zone: a named, coloured polygon with an optional zone group that
 * belongs to the selected company unless its group is system-wide. The polygon is kept in the row
 * as text. The Polygon getter parses it lazily into a cached Polygon2F, and CheckFields writes it
 * back through SavePolygon and enforces the 3 to 1000 point range. DropCache and the PolygonTxt
 * setter clear the group, polygon and Area caches. View and delete rights combine the base
 * permission with the group's system flag, the approval state and the selected company's access.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using gartenix.Calc;
using gartenix.Calc.Geometry2;
using gartenix.Core;
using gartenix.GL;
using GGExplorer.Client.Tools;
using GGExplorer.Common;
using GGExplorer.DataLib;

namespace GGExplorer.Client.BusinessLogic
{
    /// <summary>
    /// Базовий об'єкт зони
    /// </summary>
    internal abstract class GGZoneBase : GGLogicBase<TZoneRow, GGZone>
    {
        /// <summary>
        /// Cached group object, filled on the first read of Group from the row's GroupID and
        /// cleared by DropCache.
        /// </summary>
        private GGZoneGroup mGroup;
        /// <summary>
        /// Parsed polygon; null means not loaded yet, and SavePolygon treats null as nothing to
        /// write.
        /// </summary>
        private Polygon2F mPoly;

        #region Data
        /// <summary>
        /// Назва
        /// </summary>
        public string Name
        {
            get
            {
                return mRow.Name;
            }
            set
            {
                mRow.Name = value;
            }
        }

        /// <summary>
        /// Примітка
        /// </summary>
        public string Description
        {
            get
            {
                return mRow.Description;
            }
            set
            {
                mRow.Description = value;
            }
        }

        /// <summary>
        /// Колір
        /// </summary>
        public ColorGL Color
        {
            get
            {
                return new ColorGL(mRow.Color);
            }
            set
            {
                mRow.Color = value.IntARGB;
            }
        }

        /// <summary>
        /// Чи зона є системною, тобто чи знаходиться вона в глобальній групі
        /// </summary>
        public bool IsSystem
        {
            get { return Group != null && Group.IsSystem; }
        }

        /// <summary>
        /// Чи зона прозора, тобто чи прозора її група
        /// </summary>
        public bool IsTransparent
        {
            get { return Group != null && Group.IsTransparent; }
        }

        /// <summary>
        /// Група
        /// </summary>
        public GGZoneGroup Group
        {
            get
            {
                // A GroupID of 0 means no group; if the lookup returns null the field stays null
                // and the lookup repeats on the next read.
                if (mGroup == null && mRow.GroupID != 0)
                    mGroup = GGZoneGroup.GetByID(mRow.GroupID);
                return mGroup;
            }
            set
            {
                mGroup = value;
                mRow.GroupID = mGroup == null ? 0 : mGroup.ID;

                //Якщо це системна група, то компанія має бути порожня
                if (mGroup != null && mGroup.IsSystem)
                    mRow.CompanyID = 0;
                else
                    mRow.CompanyID = GGCompany.Selected.ID;

                // DropCache also clears mGroup and the cached area, so the next Group read reloads
                // the group by the new GroupID instead of returning the assigned object; the
                // polygon is saved and restored around it so unsaved point edits survive the group
                // change.
                Polygon2F oldPoly = mPoly;
                DropCache();
                mPoly = oldPoly;
            }
        }
        #endregion

        #region Object
        /// <summary>
        /// Точки полiгону зони
        /// </summary>
        public Polygon2F Polygon
        {
            get
            {
                // First access builds an empty polygon and fills it from PolygonTxt; empty text
                // leaves a zero-point polygon, which CheckFields later rejects.
                if (mPoly == null)
                {
                    mPoly = new Polygon2F();
                    LoadPolygon();
                }
                return mPoly;
            }
        }

        /// <summary>
        /// NaN marks the value as not yet computed; DropCache and the PolygonTxt setter reset it to
        /// NaN.
        /// </summary>
        private float mArea = float.NaN;
        public float Area
        {
            get
            {
                if (float.IsNaN(mArea))
                    mArea = GetArea();
                return mArea;
            }
        }

        /// <summary>
        /// Recomputed on every call, unlike Area: walks both the triangle fans and the loose
        /// triangles of Polygon.Triangulated, measures each edge with GeoTools.GetMeterDistance and
        /// adds one value per triangle.
        /// </summary>
        public float GetArea()
        {
            float ret = 0;

            foreach (TriangleFan2F fan in Polygon.Triangulated.TriangleFans)
            {
                foreach (Triangle2F tr in fan.GetTriangles())
                {
                    float a = (float)GeoTools.GetMeterDistance(tr.A, tr.C, 0, true);
                    float b = (float)GeoTools.GetMeterDistance(tr.B, tr.C, 0, true);
                    float c = (float)GeoTools.GetMeterDistance(tr.A, tr.B, 0, true);

                    float p = (a + b + c) / 2;
                    float s = (float)(a * b * c / (4 * Math.Sqrt(p * (p - a) * (p - b) * (p - c))));
                    float R = a * b * c / (4 * s);
                    ret += R;
                }
            }
            foreach (Triangle2F tr in Polygon.Triangulated.Triangles)
            {
                float a = (float)GeoTools.GetMeterDistance(tr.A, tr.C, 0, true);
                float b = (float)GeoTools.GetMeterDistance(tr.B, tr.C, 0, true);
                float c = (float)GeoTools.GetMeterDistance(tr.A, tr.B, 0, true);

                float p = (a + b + c) / 2;
                float s = (float)(a * b * c / (4 * Math.Sqrt(p * (p - a) * (p - b) * (p - c))));
                float R = a * b * c / (4 * s);
                ret += R;
            }

            return ret;
        }
        public bool Approved
        {
            get { return mRow.Approved; }
        }

        
        #endregion

        #region Base interface
        public override string DisplayName
        {
            get
            {
                if (mInvalid)
                    return "Невідомо";
                return mRow.Name;
            }
        }

        public override ETableID TableID
        {
            get { return ETableID.TZone; }
        }

        public override bool CanDelete
        {
            get
            {
                // A non-system zone needs only the base right; a system zone also needs
                // ZoneSystemGroupEdit, and an approved system zone additionally needs ZoneApprove.
                return base.CanDelete
                    && (!IsSystem || GGUser.Current.Can(EGroupPermission.ZoneSystemGroupEdit))
                    && (!IsSystem || !Approved || GGUser.Current.Can(EGroupPermission.ZoneApprove));
            }
        }

        public override bool CanUpdate
        {
            get
            {
                return base.CanUpdate;
            }
        }

        public override bool CanInsert
        {
            get
            {
                return base.CanInsert;
            }
        }

        public override bool CanView
        {
            get
            {
                // System zones skip the ownership test, while other zones must belong to the
                // selected company; the null check on GGCompany.Selected comes before
                // HasMapObjectAccess, so short-circuiting keeps it from being called on null.
                return base.CanView 
                    && (IsSystem || (Company != null && Company.IsSelected))
                    && GGCompany.Selected != null
                    && GGCompany.Selected.HasMapObjectAccess(Group);
            }
        }

        #endregion

        /// <summary>
        /// Scans every zone in the shared row cache and keeps those the current user can view whose
        /// Group is the very same object as pGroup, so a different instance with the same ID does
        /// not match; passing null returns the visible zones that have no group.
        /// </summary>
        public static ReadOnlyCollection<GGZone> GetByGroup(GGZoneGroup pGroup)
        {
            List<GGZone> ret = new List<GGZone>();
            foreach (GGZone zone in mRowCache.Values)
                if (zone.CanView && object.ReferenceEquals(zone.Group, pGroup))
                    ret.Add(zone);
            return ret.AsReadOnly();
        }

        #region Constructor
        public GGZoneBase(TZoneRow pRow)
            : base(pRow, EGroupPermission.ZoneEdit, EGroupPermission.ZoneEdit, EGroupPermission.ZoneEdit)
        {
        }

        /// <summary>
        /// A fresh zone without a group gets a random colour, and then Init is called.
        /// </summary>
        public GGZoneBase()
            : base(new TZoneRow(), EGroupPermission.ZoneEdit, EGroupPermission.ZoneEdit, EGroupPermission.ZoneEdit)
        {
            Color = ColorGL.RandomColor();
            Init();
        }

        public GGZoneBase(string pName, GGZoneGroup pGroup)
            : base(new TZoneRow(), EGroupPermission.ZoneEdit, EGroupPermission.ZoneEdit, EGroupPermission.ZoneEdit)
        {
            // Group is assigned first so its setter fills GroupID and CompanyID, and the colour
            // below can copy the group's default colour.
            Group = pGroup;
            mRow.Name = pName;
            Color = (Group == null) ? ColorGL.RandomColor() : Group.Color;
            Init();
        }
        #endregion
        #region IGGLogicBase Members

        private void SavePolygon()
        {
            // A polygon that was never loaded leaves the stored text untouched.
            if (mPoly == null)
                return;
            // Each point is written as X, ';', Y, '|', so two points give x1;y1|x2;y2| with a
            // trailing separator that LoadPolygon skips.
            mRow.PolygonTxt = String.Empty;
            StringBuilder sb = new StringBuilder(Polygon.Count * 16);
            foreach (Vector2F pt in Polygon)
            {
                sb.Append(pt.X);
                sb.Append(";");
                sb.Append(pt.Y);
                sb.Append("|");
            }
            mRow.PolygonTxt = sb.ToString();
        }

        public override void DropCache()
        {
            base.DropCache();
            // Clears the zone caches after the base ones; the next Polygon, Group or Area read
            // rebuilds them from the row.
            mPoly = null;
            mGroup = null;
            mArea = float.NaN;
        }

        public override void CheckFields(ETableAction pAction)
        {
            // System zones are forced to CompanyID 0 on every action, matching the Group setter.
            if (IsSystem)
                mRow.CompanyID = 0;

            if (pAction != ETableAction.Deleted)
            {
                Name = CheckName(Name, "Назва", false, "Name");
                // The polygon text is written to the row before the point-count checks, so a
                // rejected polygon is already serialized when the exception is thrown.
                SavePolygon();
                if(Polygon.Count > 1000)
                    throw new Exception("Зона не може містити понад 1000 точок");
                if (Polygon.Count < 3)
                    throw new Exception("Зона не може містити менше 3-х точок");                    
            }
            // Approved is reset on every check, deletes included, to whether the current user
            // holds ZoneApprove.
            mRow.Approved = GGUser.Current.Can(EGroupPermission.ZoneApprove);
        }

        private void LoadPolygon()
        {
            if (String.IsNullOrEmpty(mRow.PolygonTxt))
                return;
            // For example "1;2|3;4|" splits into "1;2", "3;4" and a trailing empty piece that is
            // skipped, giving two points.
            string[] plgs = mRow.PolygonTxt.Split('|');
            foreach (string plg in plgs)
            {
                if (String.IsNullOrEmpty(plg))
                    continue;
                string[] pts = plg.Split(';');
                mPoly.Add(new Vector2F(CConvert.GetFloat(pts[0]), CConvert.GetFloat(pts[1])));
            }
        }
        #endregion

        #region Data editing
        /// <summary>
        /// Current polygon in text form, when SET, drop mPoly cache
        /// </summary>
        public string PolygonTxt
        {
            get { return mRow.PolygonTxt; }
            set 
            { 
                mRow.PolygonTxt = value;
                // The polygon cache and the cached area are both cleared here.
                mPoly = null;
                mArea = float.NaN;
            }
        }
        #endregion        
        /// <summary>
        /// Чи знаходиться точка всередині області
        /// </summary>
        /// <param name="pDot"></param>
        /// <returns></returns>
        public bool IsDotInside(Vector2F pDot)
        {
            // Reading Polygon here loads it from the stored text on first use.
            return Polygon.IsInside(pDot);
        }
    }
}
