/*
 * Wraps a TZoneGroupRow as a zone group: a name, default colour and transparency flag shared by
 * its zones. The group is owned by the selected company or, when CompanyID is 0, is system-wide.
 * Its zone list is not stored but recomputed from the zone cache through GGZoneBase.GetByGroup.
 * The delete, update and validation rules build on that list and on the ZoneSystemGroupEdit
 * permission for system groups.
 */
using System;
using System.Windows.Forms;
using gartenix.Core;
using GGExplorer.Client.Forms.Object;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;
using GGExplorer.Client.Forms;
using gartenix.GL;
using System.Collections.ObjectModel;

namespace GGExplorer.Client.BusinessLogic
{
    #region GGZoneGroup
    class GGZoneGroup : GGLogicBase<TZoneGroupRow, GGZoneGroup>
    {
        #region Data edit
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

        public bool IsTransparent
        {
            get
            {
                return mRow.Transparent;
            }
            set
            {
                mRow.Transparent = value;
            }
        }

        public override string DisplayName
        {
            get
            {
                if (mInvalid)
                    return "Невідомо";
                return mRow.Name;
            }
        }

        /// <summary>
        /// Recomputed on every access by scanning the zone cache, and only zones the current user
        /// can view are included.
        /// </summary>
        public ReadOnlyCollection<GGZone> Zones
        {
            get
            {
                return GGZoneBase.GetByGroup(this);
            }
        }

        public ColorGL Color
        {
            get
            {
                return new ColorGL(mRow.DefaultColor);
            }
            set
            {
                mRow.DefaultColor = value.IntARGB;
            }
        }
        #endregion

        /// <summary>
        /// CompanyID 0 is the system marker; the zone's Group setter and the bool constructor both
        /// write it that way.
        /// </summary>
        public bool IsSystem
        {
            get { return mRow.CompanyID == 0; }
        }

        public override bool CanDelete
        {
            get
            {
                // Because Zones counts only zones visible to the current user, the zone test
                // passes whenever no such zone points at this group; CheckFields repeats the same
                // test on delete.
                return base.CanDelete
                    && Zones.Count == 0 
                    && (!IsSystem || GGUser.Current.Can(EGroupPermission.ZoneSystemGroupEdit));
            }
        }

        public override bool CanUpdate
        {
            get
            {
                return base.CanUpdate && (!IsSystem || GGUser.Current.Can(EGroupPermission.ZoneSystemGroupEdit));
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
                // A non-system group must belong to the selected company, and in every case the
                // selected company must have map object access to this group.
                return base.CanView 
                    && (IsSystem || Company.IsSelected)
                    && GGCompany.Selected.HasMapObjectAccess(this);
            }
        }

        public override ETableID TableID
        {
            get { return ETableID.TZoneGroup; }
        }

        #region Constructor
        public GGZoneGroup(TZoneGroupRow pRow)
            : base(pRow, EGroupPermission.ZoneEdit, EGroupPermission.ZoneEdit, EGroupPermission.ZoneEdit)
        {
        }

        public GGZoneGroup(bool pIsSystem)
            : base(new TZoneGroupRow(), EGroupPermission.ZoneEdit, EGroupPermission.ZoneEdit, EGroupPermission.ZoneEdit)
        {
            // True makes a system group with CompanyID 0; false binds the group to the selected
            // company, which must then be set. Each new group starts with a random default colour.
            mRow.CompanyID = pIsSystem ? 0 : GGCompany.Selected.ID;
            mRow.DefaultColor = ColorGL.RandomColor().IntARGB;
        }
        #endregion

        #region IGGLogicBase Members

        public override IGGLogicBase GetGroup()
        {
            return null;
        }

        public override void DropCache()
        {
            base.DropCache();
        }

        public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
            CLog.Instance.AppendDebug("Going edit GGZoneGroup ID={0}", ID);
            // Logs the ID, then opens FZoneGroupEdit modally, blocking until the form closes.
            FZoneGroupEdit form = new FZoneGroupEdit(this);
            form.ShowDialog();
        }

        public override void CheckFields(ETableAction pAction)
        {
            // Checks run in this order: deleting a group that still has zones is refused first,
            // then system groups need ZoneSystemGroupEdit for any action, and finally the name is
            // normalized by CheckName.
            if (pAction == ETableAction.Deleted && Zones.Count > 0)
                throw new Exception("Перед видаленням групи треба прибрати з неї всі зони!");
            if (IsSystem && !GGUser.Current.Can(EGroupPermission.ZoneSystemGroupEdit))
                throw new AccessDeniedException(EGroupPermission.ZoneSystemGroupEdit);
            Name = CheckName(Name, "Назва", true, "Name");
        }
        #endregion
    }
    #endregion
}
