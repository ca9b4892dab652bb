/*
 * Business object for a user group over a TUserGroupRow, holding a set of permission bits and a
 * company link, with CompanyID 0 meaning a system group shared by all companies. Can answers
 * permission checks: the root group passes every check, and other groups need each requested bit
 * in both their own permissions and a mask that UpdatePermissionMask narrows for a limited
 * company. The Can* properties and CheckFields stop a user from changing system groups or other
 * companies' groups without the matching rights, and from giving a group rights that the user's
 * own group lacks.
 */
namespace GGExplorer.Client.BusinessLogic
{
    using System;
    using System.Collections.Generic;

    using GGExplorer.DataLib;

    using gartenix.Calc;
    using gartenix.Core;
    using System.Collections.ObjectModel;
    using GGExplorer.Client.Forms.Admin;

    class GGUserGroup : GGLogicBase<TUserGroupRow, GGUserGroup>
    {
        public override String DisplayName
        {
            get
            {
                if (mInvalid)
                    return "Невідомо";
                else
                    return this.mRow.Name;
            }
        }

        /// <summary>
        /// Starts as All, so nothing is masked until UpdatePermissionMask runs.
        /// </summary>
        private EGroupPermission mDisableMask = EGroupPermission.All;

        public Boolean IsSystem
        {
            get { return this.mRow.CompanyID == 0; }
        }

        public Boolean IsRoot
        {
            // ID 1 is the group GGData seeds with all permissions.
            get { return (this.ID == 1); }
        }

        public String Name
        {
            get { return mRow.Name; }
            set { mRow.Name = value; }
        }

        public String Description
        {
            get { return mRow.Description; }
            set { mRow.Description = value; }
        }

        public EGroupPermission Permissions
        {
            get { return mRow.Permissions; }
            set { mRow.Permissions = value; }
        }

        public ReadOnlyCollection<GGUser> Users
        {
            // Lists only users of the selected company, not every member of the group.
            get { return GGUser.GetByCompanyAndGroup(GGCompany.Selected, this); }
        }

        public override ETableID TableID
        {
            get { return ETableID.TUserGroup; }
        }

        public override Boolean CanInsert
        {
            // System group editors may insert groups even when the base insert right is missing.
            get { return (base.CanInsert || GGUser.Current.Can(EGroupPermission.UserGroupSystemEdit)); }
        }

        public override Boolean CanUpdate
        {
            get
            {
                if (!base.CanUpdate)
                    return false;

                // System groups need UserGroupSystemEdit; another company's group needs
                // UserAllCompaniesEdit. CanDelete below applies the same two rules.
                if (this.IsSystem && !GGUser.Current.Can(EGroupPermission.UserGroupSystemEdit))
                    return false;

                if (!this.IsSystem && !Company.IsSelected && !GGUser.Current.Can(EGroupPermission.UserAllCompaniesEdit))
                    return false;

                return true;
            }
        }

        public override Boolean CanDelete
        {
            get
            {
                if (!base.CanDelete)
                    return false;

                if (this.IsSystem && !GGUser.Current.Can(EGroupPermission.UserGroupSystemEdit))
                    return false;

                if (!this.IsSystem && !Company.IsSelected && !GGUser.Current.Can(EGroupPermission.UserAllCompaniesEdit))
                    return false;

                return true;
            }
        }

        public override Boolean CanView
        {
            get
            {
                return (
                            base.CanView &&
                            (
                                this.IsSystem || 
                                Company.IsSelected ||
                                GGUser.Current.Can(EGroupPermission.UserAllCompaniesEdit)
                            )
                        );
            }
        }



        public GGUserGroup(TUserGroupRow pRow)
            : base(pRow, EGroupPermission.UserGroupEdit, EGroupPermission.UserGroupEdit, EGroupPermission.UserGroupEdit)
        {

        }

        public GGUserGroup(GGCompany pCompany)
            : base(new TUserGroupRow(), EGroupPermission.UserGroupEdit, EGroupPermission.UserGroupEdit, EGroupPermission.UserGroupEdit)
        {
            mRow.CompanyID = (pCompany == null) ? 0 : pCompany.ID;
        }

        public override IGGLogicBase GetGroup()
        {
            return null;
        }

        public static GGUserGroup DriversGroup
        {
            get
            {
                // Null is returned until at least five groups are cached. The numbers passed to
                // the indexer match the IDs that GGData seeds for drivers (4), management (2) and
                // spectators (5).
                if (mRowCache.Count < 5)
                    return null;
                return mRowCache[4];
            }
        }

        public static GGUserGroup ManagementGroup
        {
            get
            {
                if (mRowCache.Count < 5)
                    return null;
                return mRowCache[2];
            }
        }

        public static GGUserGroup SpectatorsGroup
        {
            get
            {
                if (mRowCache.Count < 5)
                    return null;
                return mRowCache[5];
            }
        }

        public Boolean Can(EGroupPermission pPermission)
        {
            // Every bit of pPermission must be in both sets: with the mask narrowed to Login and
            // LoadMaps, a non-root group passes only those two rights even if its own permissions
            // hold more. The root group skips both sets.
            return this.IsRoot || ((pPermission & this.mRow.Permissions & this.mDisableMask) == pPermission);
        }

        public Boolean IsGreaterThan(GGUserGroup pUserGroup)
        {
            return IsGreaterThan(pUserGroup.Permissions);
        }

        private Boolean IsGreaterThan(EGroupPermission pPermission)
        {
            // This is true when this set holds any right outside pPermission. Equal sets and
            // subsets are not greater, while {A,C} is greater than {A,B} and {A,B} than {A,C}.
            return ((mRow.Permissions | pPermission) != pPermission);
        }

        public static ReadOnlyCollection<GGUserGroup> GetByCompany(GGCompany pCompany, Boolean pIncludeSystemGroup)
        {
            List<GGUserGroup> res = new List<GGUserGroup>();

            // Groups whose Company is null count as system groups here, and only groups visible to
            // the current user are returned.
            foreach (GGUserGroup r in mRowCache.Values)
                if (r.CanView)
                    if (r.Company == pCompany || (pIncludeSystemGroup && r.Company == null))
                        res.Add(r);
            return res.AsReadOnly();
        }

        public void MoveUsers(GGUserGroup pNewGroup)
        {
            if (!GGUser.Current.Can(EGroupPermission.UserEdit))
                throw new AccessDeniedException(EGroupPermission.UserEdit);

            // The target group may not hold any right that the current user's group lacks.
            if (pNewGroup.IsGreaterThan(GGUser.Current.Group))
                throw new AccessDeniedException("Права обраної групи ширші за Ваші.");

            CLog.Instance.AppendDebug("Moving users from group ID={0} to ID={1}", this.ID, pNewGroup.ID);

            // Only users of the selected company are moved, each saved with its own Update call.
            foreach (GGUser u in this.Users)
            {
                u.Group = pNewGroup;
                u.Update();
            }
        }

        public void UpdatePermissionMask()
        {
            CLog.Instance.AppendDebug("UpdatePermissionMask GGUserGroup ID={0}", this.ID);

            // GGCompany.Selected must be set; a limited company narrows the mask to login and map
            // loading, and any other status lifts it.
            if (GGCompany.Selected.Status == ECompanyStatus.Limited)
            {
                mDisableMask = EGroupPermission.Login | EGroupPermission.LoadMaps;
            }
            else
            {
                mDisableMask = EGroupPermission.All;
            }
        }

        public override void DropCache()
        {
            base.DropCache();
        }

        public override void StartEdit(System.Windows.Forms.Form pParentForm, Boolean pAllowEditLocation)
        {
            CLog.Instance.AppendDebug("Going edit GGUserGroup ID={0}", this.ID);

            FUserGroupEdit frm = new FUserGroupEdit(this);
            frm.Show();
        }

        public override void CheckFields(ETableAction pAction)
        {
            // For the user's own group, the new permissions are compared with the row's original
            // value so they can shrink but not grow: going from {A, B} to {A} passes, while going
            // to {A, C} fails.
            if (this == GGUser.Current.Group)
            {
                // Если мы редактируем собственную группу, то можно сужать ее параметры
                // но нельзя добавлять

                EGroupPermission oldPermissions = (EGroupPermission)mRow.GetOriginalValue("Permissions");
                if (((this.Permissions | oldPermissions)) != oldPermissions)
                    throw new Exception($"Ви не можете створити/змінити цю групу, т.к. її права доступу ширші, ніж Ваші");
            }
            else
            {
                // Если мы редактируем другую группу, то право доступа не должно быть уже, чем
                // у нас
                if (this.IsGreaterThan(GGUser.Current.Group))
                    throw new Exception($"Ви не можете створити/змінити цю групу, т.к. її права доступу ширші, ніж Ваші");
            }

            // Если мы трогаем системную группу, то мы должны иметь и соответствующие права
            if (this.IsSystem && !GGUser.Current.Can(EGroupPermission.UserGroupSystemEdit))
                throw new AccessDeniedException(EGroupPermission.UserGroupSystemEdit);

            // Groups of another company need UserAllCompaniesEdit; system groups have no company
            // and skip this check.
            if (this.Company != null && !this.Company.IsSelected && !GGUser.Current.Can(EGroupPermission.UserAllCompaniesEdit))
                throw new AccessDeniedException(EGroupPermission.UserAllCompaniesEdit);

            Name = CheckName(Name, "Група користувачів", true, "Name");

            // Deletion is refused while any user, of any company, is still a member.
            if ((pAction == ETableAction.Deleted) && GGUser.GetByField("GroupID", this.ID.ToString(), false).Count > 0)
                throw new Exception("Неможливо видалити групу, тому що в ній є користувачі. Перенесіть їх до іншої групи");
            
        }

        public static IEnumerable<GGUserGroup> GetByCompanyWithSystem(GGCompany pCompany)
        {
            List<GGUserGroup> res = new List<GGUserGroup>();

            // Unlike GetByCompany, this applies no visibility filter and tests IsSystem instead of
            // a null company.
            foreach (GGUserGroup gr in GGUserGroup.GetAll())
                if (gr.IsSystem || gr.Company == pCompany)
                    res.Add(gr);

            return res.AsReadOnly();
        }
    }
}
