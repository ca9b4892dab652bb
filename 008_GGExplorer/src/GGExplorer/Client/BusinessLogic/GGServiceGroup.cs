/*
 * Wraps a service-group row as a business object whose extra settings live as XML in the row's
 * Config column. The first read of any config property parses that XML once into cached fields
 * through LoadConfig, and DropCache sets them back to null so the next read parses again.
 * CheckFields blocks deleting a group that still has services, validates the name, then calls
 * SaveConfig, which writes the cached values back into Config as XML. Edits to config properties
 * reach the row only through that CheckFields call.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Xml;
using GGExplorer.DataLib;
using gartenix.Core;
using gartenix.Data;

namespace GGExplorer.Client.BusinessLogic
{
    class GGServiceGroup : GGLogicBase<TServiceGroupRow, GGServiceGroup>
    {
        #region Config section

        /// <summary>
        /// Filled only by LoadConfig. Null means the XML has not been parsed since construction or
        /// the last DropCache.
        /// </summary>
        private CDictionary<string, string> mTemplates;
        private CDictionary<string, string> mDocs;
        private string mOKPO;
        private string mBankAccount;
        private string mCity;
        private string mResponsive;
        /// <summary>
        /// Nullable so that "not loaded yet" can be told apart from a parsed false.
        /// </summary>
        private bool? mCanPayOnline;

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
        public string OKPO
        {
            get 
            { 
                if (mOKPO == null) LoadConfig();
                return mOKPO; 
            }
            set { mOKPO = value; }
        }
        public string BankAccount
        {
            get
            {
                if (mBankAccount == null) LoadConfig();
                return mBankAccount;
            }
            set { mBankAccount = value; }
        }
        public string Responsive
        {
            get
            {
                if (mResponsive == null) LoadConfig();
                return mResponsive;
            }
            set { mResponsive = value; }
        }
                public string City
        {
            get
            {
                if (mCity == null) LoadConfig();
                return mCity;
            }
            set { mCity = value; }
        }
                public bool CanPayOnline
        {
            get
            {
                if (!mCanPayOnline.HasValue) LoadConfig();
                return mCanPayOnline.Value;
            }
            set { mCanPayOnline = value; }
        }

        public CDictionary<string, string> Templates
        {
            get 
            {
                if (mTemplates == null) LoadConfig();
                return mTemplates; 
            }
        }
        public CDictionary<string, string> Docs
        {
            get 
            {
                if (mDocs == null) LoadConfig();
                return mDocs; 
            }
        }

        /// <summary>
        /// Parses mRow.Config into every cached config field at once, so whichever property
        /// triggers it also fills the others. For example,
        /// "&lt;Config&gt;&lt;City&gt;Kyiv&lt;/City&gt;&lt;/Config&gt;" yields City "Kyiv", empty
        /// OKPO, BankAccount and Responsive, empty collections and CanPayOnline false.
        /// </summary>
        private void LoadConfig()
        {
            try
            {
                // Collections, strings and the flag get defaults before parsing. If the XML is empty or
                // malformed, the exception is logged and these defaults stand, so
                // CanPayOnline.Value never reads an empty nullable.
                mTemplates = new CDictionary<string, string>();
                mDocs = new CDictionary<string, string>();
                mCanPayOnline = false;
                mOKPO = "";
                mBankAccount = "";
                mResponsive = "";
                mCity = "";
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // A new group has Config "", which LoadXml rejects. The exception is logged and
                // the defaults above are what the properties return.
                doc.LoadXml(mRow.Config);

                // If there is no Config root element, root is null and the loop below throws. That
                // is caught the same way, leaving the defaults.
                XmlElement root = doc["Config"];

                mOKPO = "";
                mBankAccount = "";
                // Only direct children of Config are read, and unknown element names are ignored.
                // If a scalar element appears twice, the later one wins.
                foreach (XmlElement el in root)
                {
                    switch (el.Name)
                    {
                        case "Templates":
                            // Each child's element name becomes a key and its text the value. This
                            // is why SaveConfig can write keys back as element names.
                            foreach (XmlElement childEl in el)
                                mTemplates[childEl.Name] = childEl.InnerText;
                            break;
                        case "Docs":
                            foreach (XmlElement childEl in el)
                                mDocs[childEl.Name] = childEl.InnerText;
                            break;
                        case "OKPO":
                            mOKPO = el.InnerText;
                            break;
                        case "BankAccount":
                            mBankAccount = el.InnerText;
                            break;
                        case "Responsive":
                            mResponsive = el.InnerText;
                            break;
                        case "City":
                            mCity = el.InnerText;
                            break;
                        case "CanPayOnline":
                            // The text is turned into a bool by CConvert.GetBoolean.
                            mCanPayOnline = CConvert.GetBoolean(el.InnerText);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Instance.AppendError(ex);
            }
        }

        #endregion

        #region Public props and methods

        public override string DisplayName
        {
            get { return mRow.Name; }
        }
        /// <summary>
        /// Queried anew on each access rather than cached here.
        /// </summary>
        public ReadOnlyCollection<GGService> Services
        {
            get { return GGService.GetByGroup(this); }
        }
        public override bool CanView
        {
            get { return base.CanView; }
        }
        public override ETableID TableID
        {
            get { return ETableID.TServiceGroup; }
        }
        #endregion

        #region Construcors

        /// <summary>
        /// Wraps an existing row and leaves its fields as they are.
        /// </summary>
        public GGServiceGroup(TServiceGroupRow pRow)
            : base(pRow, EGroupPermission.RequestApprove, EGroupPermission.RequestApprove, EGroupPermission.RequestApprove)
	    {
	    }
        /// <summary>
        /// Builds a blank group with empty text fields and CompanyID 0. The empty Config falls back
        /// to defaults on first read.
        /// </summary>
        public GGServiceGroup()
            : base(new TServiceGroupRow(), EGroupPermission.RequestApprove, EGroupPermission.RequestApprove, EGroupPermission.RequestApprove)
        {
            mRow.CompanyID = 0;
            mRow.Config = "";
            mRow.Description = "";
            mRow.Name = "";
        }
        #endregion

        public override IGGLogicBase GetGroup()
        {
            return null;
        }
        /// <summary>
        /// Clears every cached config field so the next property read reparses mRow.Config. Any
        /// unsaved config edits are lost unless CheckFields ran first.
        /// </summary>
        public override void DropCache()
        {
            base.DropCache();
            mTemplates = null;
            mDocs = null;
            
            mOKPO = null;
            mBankAccount = null;
            mResponsive = null;
            mCity = null;
            mCanPayOnline = null;
        }

        public override void CheckFields(ETableAction pAction)
        {
            // Deletion is refused while any service still belongs to this group. The message asks
            // the user to remove all services from the group first.
            if (pAction == ETableAction.Deleted && Services.Count > 0)
                throw new Exception("Перед видаленням групи, треба прибрати з неї всі сервіси!");

            // Name is replaced by whatever CheckName returns, labelled "Назва" for the user.
            Name = CheckName(Name, "Назва", true, "Name");
            // Runs for every action, including deletion, so Config always reflects the current
            // cached values.
            SaveConfig();
        }
        /// <summary>
        /// Serialises the config back into mRow.Config in a fixed order: scalars first, then
        /// Templates, then Docs. Reading through the properties triggers LoadConfig if nothing is
        /// cached yet, so settings that were never touched are carried over unchanged.
        /// </summary>
        private void SaveConfig()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            XmlWriter writer = XmlWriter.Create(sb);
            writer.WriteStartElement("Config");

            writer.WriteElementString("OKPO", OKPO);
            writer.WriteElementString("BankAccount", BankAccount);
            writer.WriteElementString("City", City);
            writer.WriteElementString("Responsive", Responsive);
            // bool.ToString writes "True" or "False".
            writer.WriteElementString("CanPayOnline", CanPayOnline.ToString());

            writer.WriteStartElement("Templates");
            // Keys are written as element names, so each key must be a valid XML name.
            foreach (string key in Templates)
                writer.WriteElementString(key, mTemplates[key]);
            writer.WriteEndElement();

            writer.WriteStartElement("Docs");
            foreach (string key in Docs)
                writer.WriteElementString(key, mDocs[key]);
            writer.WriteEndElement();

            writer.WriteEndElement();
            writer.Flush();
            writer.Close();

            // With default writer settings, the string begins with an XML declaration, which
            // LoadXml accepts on the next parse.
            mRow.Config = sb.ToString();
        }
    }
}
