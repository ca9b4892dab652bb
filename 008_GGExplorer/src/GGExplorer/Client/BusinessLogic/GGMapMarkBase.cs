/*
 * Wraps a map-mark row for the business layer. Label, Description, Location and Approved map
 * directly to row columns. Radius, MinRadiusPx and Color live as a small XML document in the row's
 * Additional column: LoadConfig parses it on the first read, and SaveConfig writes it back during
 * CheckFields and when Group or IsShared changes. DropCache clears the cached group and the loaded
 * flag, so the next read comes from the row again. Viewing depends on the mark being shared or
 * owned by the selected company, and on that company's access to the mark's group.
 */
using gartenix.Core;
using System;
using System.Collections.Generic;
using System.Text;
using GGExplorer.DataLib;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Collections.ObjectModel;
using gartenix.Calc;
using gartenix.Data;
using GGExplorer.Client.Map;
using GGExplorer.Client.Forms;
using System.IO;
using GGExplorer.Client.Forms.Object;

namespace GGExplorer.Client.BusinessLogic
{
    abstract class GGMapMarkBase : GGLogicBase<TMapMarkRow, GGMapMark>
    {
        /// <summary>
        /// Group resolved from mRow.GroupID on first read; GroupID 0 means no group and yields
        /// null.
        /// </summary>
        private GGMapMarkGroup mGroup;
        private int mRadius, mMinRadiusPx;
        private Color mColor;

        /// <summary>
        /// True once Additional has been parsed, including a parse that failed.
        /// </summary>
        private bool mConfigLoaded;

        #region Properties

        public GGMapMarkGroup Group
        {
            get
            {
                if (mGroup == null && mRow.GroupID != 0)
                    mGroup = GGLogicBase<TMapMarkGroupRow, GGMapMarkGroup>.GetByID(mRow.GroupID);
                return mGroup;
            }
            set
            {
                // Only the ID is stored; DropCache clears the cached group so the next read looks
                // it up again. The config goes into the row first, since DropCache makes the next
                // read parse it from there, and edits not yet saved would be lost.
                mRow.GroupID = value == null ? 0 : value.ID;
                SaveConfig();
                DropCache();
            }
        }

        public int Radius
        {
            get
            {
                if (!mConfigLoaded)
                    LoadConfig();
                return mRadius;
            }
            set { mRadius = value; }
        }

        public int MinRadiusPx
        {
            get
            {
                if (!mConfigLoaded)
                    LoadConfig();
                return mMinRadiusPx;
            }
            set { mMinRadiusPx = value; }
        }

        public Color Color
        {
            get
            {
                if (!mConfigLoaded)
                    LoadConfig();
                return mColor;
            }
            // The config is loaded before the new colour is assigned, so a later lazy load cannot
            // overwrite it.
            set { LoadConfig(); mColor = value; }
        }

        public string Label
        {
            get
            {
                return mRow.Label;
            }
            set
            {
                mRow.Label = value;
            }
        }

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

        public Vector2F Location
        {
            get
            {
                // X holds longitude and Y latitude.
                return new Vector2F(mRow.Lng, mRow.Lat);
            }
            set
            {
                mRow.Lat = value.Y;
                mRow.Lng = value.X;
            }
        }

        public bool Approved
        {
            get
            {
                return mRow.Approved;
            }
        }

        public bool IsShared
        {
            get
            {
                // A mark with no company is shared.
                return Company == null;
            }
            set
            {
                // Only a new row can change ownership: true stores CompanyID 0, and false stores
                // the selected company. For rows already saved, the setter does nothing.
                if (this.RowState == ERowState.New)
                {
                    mRow.CompanyID = value ? 0 : GGCompany.Selected.ID;
                    SaveConfig();
                    DropCache();
                }
            }
        }

        public override string DisplayName
        {
            get
            {
                return mInvalid ? "Невідомо" : Label;
            }
        }

        public override ETableID TableID
        {
            get
            {
                return ETableID.TMapMark;
            }
        }

        public override bool CanView
        {
            get
            {
                // Company.IsSelected is evaluated only for marks that are not shared, because ||
                // short-circuits on a shared mark.
                return base.CanView && (IsShared || Company.IsSelected) && GGCompany.Selected != null && GGCompany.Selected.HasMapObjectAccess(Group);
            }
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Scans every cached mark and keeps the viewable ones in pGroup. Passing null returns the
        /// viewable marks that have no group.
        /// </summary>
        public static ReadOnlyCollection<GGMapMarkBase> GetByGroup(GGMapMarkGroup pGroup)
        {
            var tRes = new List<GGMapMarkBase>();
            foreach (var it in mRowCache.Values)
                if (it.CanView && it.Group == pGroup)
                    tRes.Add(it);
            return tRes.AsReadOnly();
        }
        #endregion

        #region Constructors

        public GGMapMarkBase(TMapMarkRow pRow)
            : base(pRow, EGroupPermission.MapMarkEdit, EGroupPermission.MapMarkEdit, EGroupPermission.MapMarkEdit)
        {
        }

        /// <summary>
        /// New marks are initialised and given a default label, an empty description and an empty
        /// icon text.
        /// </summary>
        public GGMapMarkBase()
            : base(new TMapMarkRow(), EGroupPermission.MapMarkEdit, EGroupPermission.MapMarkEdit, EGroupPermission.MapMarkEdit)
        {
            Init();
            Label = "Нова мітка";
            Description = "";
            mRow.IconTxt = "";
        }
        #endregion

        #region Methods

        public override IGGLogicBase GetGroup()
        {
            return Group;
        }

        public override void CheckFields(ETableAction pAction)
        {
            Label = CheckName(Label, "Підпис");
            // Approval is set again on every check from the current user's approve permission, and
            // the config is written to the row before saving.
            mRow.Approved = GGUser.Current.Can(EGroupPermission.MapMarkApprove);
            SaveConfig();
        }

        /// <summary>
        /// Reading MinRadiusPx, Color and Radius triggers LoadConfig if needed, so values not yet
        /// loaded are copied from the row and not from defaults. Colour is stored as a signed ARGB
        /// integer; for example, opaque red is written as -65536.
        /// </summary>
        private void SaveConfig()
        {
            var tSb = new StringBuilder();
            var tWriter = XmlWriter.Create(tSb);
            tWriter.WriteStartElement("Config");
            tWriter.WriteElementString("MinRadiusPx", MinRadiusPx.ToString());
            tWriter.WriteElementString("Color", Color.ToArgb().ToString());

            tWriter.WriteElementString("Radius", Radius.ToString());

            tWriter.WriteEndElement();
            tWriter.Flush();
            tWriter.Close();
            mRow.Additional = tSb.ToString();
        }

        public override void DropCache()
        {
            mGroup = null;
            mConfigLoaded = false;
            base.DropCache();
        }

        private void LoadConfig()
        {
            if (mConfigLoaded)
                return;
            // The flag is set before parsing so a bad document is not parsed again on every read.
            // On error it is logged, and fields not yet read keep their current values. Elements
            // with other names are ignored.
            mConfigLoaded = true;
            try
            {
                var tDoc = new XmlDocument();
                tDoc.LoadXml(mRow.Additional);
                foreach (XmlElement it in tDoc[@"Config"])
                    switch (it.Name)
                    {
                        case @"MinRadiusPx":
                            mMinRadiusPx = CConvert.GetInt(it.InnerText);
                            break;
                        case "Color":
                            mColor = Color.FromArgb(CConvert.GetInt(it.InnerText));
                            break;

                        case @"Radius":
                            mRadius = CConvert.GetInt(it.InnerText);
                            break;
                    }
            }
            catch (Exception e)
            {
                CLog.Instance.AppendError(e);
            }
        }

        #endregion
    }
}
