/*
 * Wraps a transport group row whose access rights per user group are stored as XML. Access parses
 * that XML lazily; CheckFields writes it back, and DropCache discards the parsed copy. Viewing,
 * updating and deleting need the base permission, the selected company or the all-company right,
 * and a matching access level. Deleting a group first detaches and updates every transport in it.
 */
using System.Collections.ObjectModel;
using GGExplorer.DataLib;
using System.Windows.Forms;
using GGExplorer.Client.Forms.Transport;
using GGExplorer.Common;
using gartenix.Core;

namespace GGExplorer.Client.BusinessLogic
{
    class GGTransportGroup : GGLogicBase<TTransportGroupRow, GGTransportGroup>
    {
        private TransportAccess mAccess;
        public TransportAccess Access
        {
            get
            {
                // Parsed once from the row's XML; DropCache resets it, so the next read parses the
                // stored XML again.
                if (this.mAccess == null)
                {
                    this.mAccess = new TransportAccess();
                    this.mAccess.Load(this.mRow.XmlPermissions);
                }
                return this.mAccess;
            }
        }

        public string Name
        {
            get { return mRow.Name; }
            set { mRow.Name = value; }
        }

        public string Description
        {
            get { return this.mRow.Description; }
            set { this.mRow.Description = value; }
        }

        #region Realisation of GGLogic

        public override string DisplayName
        {
            get { return mInvalid ? "Невідомо" : this.Name; }
        }

        public override bool CanDelete
        {
            get
            {
                if (!base.CanDelete) return false;
                // Groups of a company other than the selected one need the all-company permission.
                if (!this.Company.IsSelected && !GGUser.Current.Can(EGroupPermission.TransportGroupAllCompanyEdit)) return false;
                // Both delete and update need full access for the current user's group.
                return this.Access.Can(GGUser.Current.Group.ID, ETransportAccess.FullAccess);
            }
        }

        public override bool CanInsert
        {
            // Insert checks no group access, since a new group has only the default access set.
            get { return base.CanInsert && (this.Company.IsSelected || GGUser.Current.Can(EGroupPermission.TransportGroupAllCompanyEdit)); }
        }

        public override bool CanUpdate
        {
            get
            {
                if (!base.CanUpdate) return false;
                if (!this.Company.IsSelected && !GGUser.Current.Can(EGroupPermission.TransportGroupAllCompanyEdit)) return false;
                return this.Access.Can(GGUser.Current.Group.ID, ETransportAccess.FullAccess);
            }
        }

        public override ETableID TableID
        {
            get { return ETableID.TTransportGroup; }
        }

        public override bool CanView
        {
            get
            {
                if (base.CanView)
                    if (Company != null && Company.IsSelected || GGUser.Current.Can(EGroupPermission.TransportGroupAllCompanyEdit))
                        return this.Access.Can(GGUser.Current.Group.ID, ETransportAccess.ViewList);
                return false;
            }
        }
        #endregion

        public ReadOnlyCollection<GGTransport> Transport
        {
            // Queried again on each read; nothing is cached.
            get { return GGTransport.GetByCompanyAndGroup(Company, this); }
        }

        public GGTransportGroup(GGCompany pCompany) :
            base(new TTransportGroupRow(), EGroupPermission.TransportGroupEdit, EGroupPermission.TransportGroupEdit, EGroupPermission.TransportGroupEdit)
        {
            mRow.CompanyID = pCompany.ID;
            // A new group starts with a default access set saved as XML.
            mRow.XmlPermissions = new TransportAccess().Save();
        }

        public GGTransportGroup(TTransportGroupRow pRow) :
            base(pRow, EGroupPermission.TransportGroupEdit, EGroupPermission.TransportGroupEdit, EGroupPermission.TransportGroupEdit) { }

        public override IGGLogicBase GetGroup() { return null; }

        public override void DropCache()
        {
            base.DropCache();
            this.mAccess = null;
        }

        public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
            CLog.Instance.AppendDebug("Going edit GGTransportGroup ID={0}", ID);
            FTransportGroupEdit f = new FTransportGroupEdit(this);
            f.Show();
        }

        public override void CheckFields(ETableAction pAction)
        {
            this.Name = CheckName(this.Name, "Назва", true, "Name");
            // Only serialized when Access was read; otherwise the stored XML is left as it is.
            if (this.mAccess != null) this.mRow.XmlPermissions = this.mAccess.Save();
            if (pAction == ETableAction.Deleted)
            {
                // On delete, every transport in the group is detached and saved.
                foreach (GGTransport transport in Transport)
                {
                    transport.Group = null;
                    transport.Update();
                }
            }
        }
    }
}
