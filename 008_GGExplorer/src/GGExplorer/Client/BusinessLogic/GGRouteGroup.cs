/*
 * Wraps a route group row, exposing its name, description and default colour, and decides who may
 * view, change or delete it. A group whose CompanyID is 0 is a system group. Changing or deleting
 * a system group also needs the RouteSystemGroupEdit permission, and CheckFields enforces that
 * rule again before saving. The group's routes are fetched from GGRouteBase on each access, and a
 * group cannot be deleted while it has any.
 */
namespace GGExplorer.Client.BusinessLogic
{
    using GGExplorer.Client;
    using GGExplorer.Client.Forms.Object;
    using GGExplorer.DataLib;
    using gartenix.Core;
    using gartenix.Data;
    using gartenix.GL;
    using System;
    using System.Collections.ObjectModel;
    using System.Windows.Forms;

    internal class GGRouteGroup : GGLogicBase<TRouteGroupRow, GGRouteGroup>
    {
        public string Name
        {
            get { return mRow.Name; }
            set { mRow.Name = value; }
        }

        public string Description
        {
            get { return mRow.Description; }
            set { mRow.Description = value; }
        }

        public bool IsSystem
        {
            // CompanyID 0 marks a system group. The bool constructor sets this.
            get { return mRow.CompanyID == 0; }
        }

        public ColorGL Color
        {
            // The row stores the colour as an integer ARGB value. The getter builds a new ColorGL
            // on every read.
            get { return new ColorGL(mRow.DefaultColor); }
            set { mRow.DefaultColor = value.IntARGB; }
        }

        public override string DisplayName
        {
            get
            {
                if (mInvalid) return "Невідомо";
                return Name;
            }
        }

        public override ETableID TableID
        {
            get { return ETableID.TRouteGroup; }
        }

        /// <summary>
        /// Recomputed on every access, so CanDelete and CheckFields always see the current
        /// membership.
        /// </summary>
        public ReadOnlyCollection<GGRouteBase> Routes { get { return GGRouteBase.GetByGroup(this); } }

        public override bool CanDelete
        {
            get { return base.CanDelete && Routes.Count == 0 && (!IsSystem || GGUser.Current.Can(EGroupPermission.RouteSystemGroupEdit)); }
        }

        public override bool CanUpdate
        {
            get { return base.CanUpdate && (!IsSystem || GGUser.Current.Can(EGroupPermission.RouteSystemGroupEdit)); }
        }

        public override bool CanInsert
        {
            get { return base.CanInsert; }
        }

        public override bool CanView
        {
            get
            {
                // Beyond the base permission, the group must be a system group or belong to the
                // selected company. The selected company must then also have map-object access to
                // it.
                if(base.CanView && (IsSystem || Company.IsSelected))
                {
                    return GGCompany.Selected.HasMapObjectAccess(this);
                }
                return false;
            }
        }

        public GGRouteGroup(TRouteGroupRow pRow)
            : base(pRow, EGroupPermission.RouteEdit, EGroupPermission.RouteEdit, EGroupPermission.RouteEdit)
        {

        }

        public GGRouteGroup(bool pIsSystem)
            : base(new TRouteGroupRow(), EGroupPermission.RouteEdit, EGroupPermission.RouteEdit, EGroupPermission.RouteEdit)
        {
            // A new group gets a random default colour. CompanyID is set to 0 only when a system
            // group is requested.
            Color = ColorGL.RandomColor();
            if (pIsSystem) { mRow.CompanyID = 0; }
        }

        public override void DropCache()
        {
            base.DropCache();
        }

        public override IGGLogicBase GetGroup()
        {
            // Groups themselves have no parent group.
            return null;
        }

        public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
            CLog.Instance.AppendDebug("Going edit GGRouteGroup ID={0}", ID); 
            FRouteGroupEdit frm = new FRouteGroupEdit(this);
            frm.ShowDialog();
        }

        public override void CheckFields(ETableAction pAction)
        {
            // Deletion is refused while the group still has routes. The system-group permission is
            // checked on every action. Finally, the name is passed through CheckName and the
            // result is written back.
            if(pAction == ETableAction.Deleted && Routes.Count > 0){ throw new Exception("Перед видаленням групи треба прибрати з неї всі маршрути!"); }
            if (IsSystem && !GGUser.Current.Can(EGroupPermission.RouteSystemGroupEdit)) { throw new AccessDeniedException(EGroupPermission.RouteSystemGroupEdit); }
            Name = CheckName(Name, "Назва");
        }
    }
}
