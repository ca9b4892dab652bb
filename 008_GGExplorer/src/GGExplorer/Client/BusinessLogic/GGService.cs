/*
 * Wraps a service row: name, cost, action flags, its group and an optional dependency on another
 * service. Code is not a row column; it lives in the row's XML Config string, is parsed on first
 * read and is written back by CheckFields. Before saving, CheckFields requires a group, a name
 * that is unique within that group, and a dependency from the same group. Lookups by group, by
 * name and of dependents scan every service on each call.
 */
namespace GGExplorer.Client.BusinessLogic
{
    using GGExplorer.Client;
    using GGExplorer.Client.Forms.Object;
    using GGExplorer.Common;
    using GGExplorer.DataLib;
    using gartenix.Core;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    internal class GGService : GGLogicBase<TServiceRow, GGService>
    {
        /// <summary>
        /// Filled on the first read of Group. CheckFields clears it so that validation uses the
        /// group for the current GroupID.
        /// </summary>
        private GGServiceGroup mGroup;
        /// <summary>
        /// Null means Config has not been parsed yet. DropCache resets it to null, which makes the
        /// next read parse again.
        /// </summary>
        private string mCode;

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

        public double Cost
        {
            get { return mRow.Cost; }
            set { mRow.Cost = value; }
        }

        public EApplicationAction Action
        {
            // Stored as a byte and used as a set of flags by HasAction.
            get { return (EApplicationAction)mRow.Action; }
            set { mRow.Action = (byte)value; }
        }

        public GGServiceGroup Group
        {
            get
            {
                if (mGroup != null) return mGroup;
                return mGroup = GGLogicBase<TServiceGroupRow, GGServiceGroup>.GetByID(mRow.GroupID);
            }
            // Assigning null stores GroupID 0.
            set { mRow.GroupID = value == null ? 0 : value.ID; }
        }

        public GGService DependOn
        {
            // Looked up by ID on every read. 0 means there is no dependency.
            get { return GGLogicBase<TServiceRow, GGService>.GetByID(mRow.DependOn); }
            set { mRow.DependOn = value == null ? 0 : value.ID; }
        }

        public bool IsRequired
        {
            get { return mRow.IsRequired; }
            set { mRow.IsRequired = value; }
        }

        public string Code
        {
            get
            {
                if (mCode == null) { LoadConfig(); }
                return mCode;
            }
            set { mCode = value; }
        }

        /// <summary>
        /// For example, Name "X" with Cost 12.5 gives "X; 12.50", with the decimal separator taken
        /// from the current culture.
        /// </summary>
        public string NameWithCost { get { return Name + "; " + Cost.ToString("f2"); } }

        public override string DisplayName
        {
            get { return mRow.Name; }
        }

        public override bool CanView
        {
            get
            {
                return base.CanView;
            }
        }

        public override ETableID TableID { get { return ETableID.TService; } }

        public new static ReadOnlyCollection<GGService> GetByGroup(GGServiceGroup pGrp)
        {
            var res = new List<GGService>();
            foreach (GGService serv in GGService.GetAll())
            {
                // Groups are matched by reference against the cached group instances.
                if (serv.Group == pGrp) { res.Add(serv); }
            }
            return res.AsReadOnly();
        }

        /// <summary>
        /// Существующий
        /// </summary>
        public GGService(TServiceRow pRow)
            : base(pRow, EGroupPermission.RequestApprove, EGroupPermission.RequestApprove, EGroupPermission.RequestApprove)
        {
        }

        /// <summary>
        /// Новый
        /// </summary>
        public GGService(GGServiceGroup pGroup)
            : base(new TServiceRow(), EGroupPermission.RequestApprove, EGroupPermission.RequestApprove, EGroupPermission.RequestApprove)
        {
            mRow.GroupID = pGroup == null ? 0 : pGroup.ID;
            // A new service always starts with CompanyID 0, and CheckFields sets it to 0 again.
            mRow.CompanyID = 0;
        }

        public override IGGLogicBase GetGroup()
        {
            return Group;
        }

        public override void DropCache()
        {
            mCode = null;
            base.DropCache();
        }

        public override void CheckFields(ETableAction pAction)
        {
            // The checks run in this order: normalize the name, refresh the group, check that the
            // name is unique within the group, require a group, check that any dependency is in
            // the same group, then reset CompanyID and serialize Config.
            Name = CheckName(Name, "Назва", false, "Name");
            mGroup = null;
            foreach (var serv in GGService.GetByGroup(Group))
            {
                if (serv.ID == ID) { continue; } // это же самый сервис
                if (Name == serv.Name) { throw new Exception(string.Format("Назва '{0}' вже використовується у рамках цього агента. Виберіть іншу назву", Name)); }
            }

            if (Group == null) { throw new Exception("Сервіси обов'язково повинен мати агента!"); }
            if (DependOn != null && DependOn.Group != Group) { throw new Exception("Залежні сервіс повинні належати одному агенту!"); }
            mRow.CompanyID = 0;
            // SaveConfig reads Code, which parses the existing Config if Code was never read, so
            // an untouched code survives the rewrite.
            SaveConfig();
        }

        public ReadOnlyCollection<GGService> GetDependent()
        {
            List<GGService> lst = new List<GGService>();
            foreach (var serv in GGService.GetAll())
            {
                // This is the reverse of DependOn, matched by reference. Every check looks the
                // dependency up by ID again.
                if (serv.DependOn == this) { lst.Add(serv); }
            }
            return lst.AsReadOnly();
        }

        private void LoadConfig()
        {
            try
            {
                // mCode is set to "" before parsing, so an empty Config or any failure leaves a
                // non-null value and the parse is not retried.
                mCode = "";
                if (string.IsNullOrEmpty(mRow.Config)) { return; }
                XmlDocument doc = new XmlDocument();
                // With no resolver set, external resources referenced by the XML are not loaded.
                doc.XmlResolver = null;
                doc.LoadXml(mRow.Config);
                // Only the Code child of a root named Config is read, and other elements are
                // ignored. A differently named root makes doc["Config"] null, which throws here;
                // the exception is logged and mCode stays "".
                foreach (XmlElement ele in doc["Config"])
                {
                    string eleName = ele.Name;
                    switch (eleName)
                    {
                        case "Code":
                            mCode = ele.InnerText;
                            break;
                    }
                }
            }
            catch (Exception ex) { CLog.Instance.AppendError(ex); }
        }

        private void SaveConfig()
        {
            StringBuilder sb = new StringBuilder();
            // XmlWriter over a StringBuilder writes an XML declaration by default, followed by a
            // Config element holding a single Code element. The result replaces the row's Config.
            XmlWriter w = XmlWriter.Create(sb);
            w.WriteStartElement("Config");
            w.WriteElementString("Code", Code);
            w.WriteEndElement();
            w.Flush();
            w.Close();
            mRow.Config = sb.ToString();
        }

        public bool HasAction(EApplicationAction pAction)
        {
            // True only when every bit of pAction is set. For example, asking for two flags
            // together needs both. A pAction of 0 is always true.
            return (Action & pAction) == pAction;
        }

        public static GGService GetByName(string pName, GGServiceGroup pGrp)
        {
            // Matches the group by reference and the name exactly. Throws if no service in that
            // group has that name.
            foreach (GGService serv in GGLogicBase<TServiceRow, GGService>.GetAll())
            {
                if (serv.Group == pGrp && serv.Name == pName) { return serv; }
            }
            throw new Exception("GGService '" + pName + "' for '" + pGrp.Name + "' not found");
        }
    }
}
