/*
 * Represents a named group of map marks. Groups with CompanyID 0 are system groups: every company
 * can see them, but updating or deleting one needs MapMarkSystemGroupEdit. A group can be deleted
 * only while GGMapMarkBase.GetByGroup finds no viewable marks in it, which both CanDelete and
 * CheckFields check. Viewing also needs the selected company's access to the group.
 */
using System;
using GGExplorer.DataLib;
using gartenix.Core;
using System.Windows.Forms;
using GGExplorer.Client.Forms.Object;
using System.Collections.ObjectModel;

namespace GGExplorer.Client.BusinessLogic
{
    class GGMapMarkGroup : GGLogicBase<TMapMarkGroupRow, GGMapMarkGroup>
    {
        #region Properties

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

        public bool IsSystem
        {
            get
            {
                return mRow.CompanyID == 0;
            }
            set
            {
                // true makes the group a system group with CompanyID 0; false gives it to the
                // selected company. The cache is dropped afterwards.
                mRow.CompanyID = value ? 0 : GGCompany.Selected.ID;
                DropCache();
            }
        }

        public override string DisplayName
        {
            get { return mInvalid ? "Невідомо" : Name; }
        }

        public override ETableID TableID
        {
            get { return ETableID.TMapMarkGroup; }
        }
        #endregion
        /// <summary>
        /// Recomputed on every read by scanning the cached marks, and it counts only the marks the
        /// current user can view.
        /// </summary>
        public ReadOnlyCollection<GGMapMarkBase> MapMarks
        {
            get
            {
                return GGMapMarkBase.GetByGroup(this);
            }
        }

        public override bool CanDelete
        {
            get { return base.CanDelete && MapMarks.Count == 0 && (!IsSystem || GGUser.Current.Can(EGroupPermission.MapMarkSystemGroupEdit)); }
        }

        public override bool CanUpdate
        {
            get { return base.CanUpdate && (!IsSystem || GGUser.Current.Can(EGroupPermission.MapMarkSystemGroupEdit)); }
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
                // The company check is skipped for system groups because || short-circuits.
                return base.CanView && (IsSystem || Company.IsSelected) && GGCompany.Selected.HasMapObjectAccess(this);
            }
        }

        #region Constructors

        public GGMapMarkGroup(TMapMarkGroupRow pRow)
            : base(pRow, EGroupPermission.MapMarkEdit, EGroupPermission.MapMarkEdit, EGroupPermission.MapMarkEdit)
        {
        }

        /// <summary>
        /// A system group is created with CompanyID 0; otherwise the new row's CompanyID is left as
        /// it was created.
        /// </summary>
        public GGMapMarkGroup(bool pIsSystem)
            : base(new TMapMarkGroupRow(), EGroupPermission.MapMarkEdit, EGroupPermission.MapMarkEdit, EGroupPermission.MapMarkEdit)
        {
            if (pIsSystem)
                mRow.CompanyID = 0;
        }
        #endregion

        public override void DropCache()
        {
            base.DropCache();
        }

        public override IGGLogicBase GetGroup()
        {
            // Groups belong to no parent group.
            return null;
        }

        public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
            CLog.Instance.AppendDebug("Going edit GGRouteGroup ID={0}", ID);
            var f = new FMapMarkGroupEdit(this) ;
            // Opens the edit dialog modally and returns only after it closes.
            f.ShowDialog();
        }

        public override void CheckFields(ETableAction pAction)
        {
            // Deletion is refused while the group holds marks. Any save of a system group needs
            // the system-group permission, and the name is validated last.
            if (pAction == ETableAction.Deleted && MapMarks.Count > 0)
                throw new Exception("Перед видаленням групи, треба забрати з неї всі мітки!");
            if (IsSystem && !GGUser.Current.Can(EGroupPermission.MapMarkSystemGroupEdit))
                throw new AccessDeniedException(EGroupPermission.MapMarkSystemGroupEdit);
            Name = CheckName(Name, "Назва");
        }

        #region Static methods

        /// <summary>
        /// Linear scan that returns the first group whose name matches exactly and
        /// case-sensitively, or null.
        /// </summary>
        public static GGMapMarkGroup GetByName(string pName)
        {
            foreach (var it in GetAll())
                if (it.Name == pName)
                    return it;
            return null;
        }
        #endregion
    }
}
