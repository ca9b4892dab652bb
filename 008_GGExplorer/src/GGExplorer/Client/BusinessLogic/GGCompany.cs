/*
 * Wraps a company data row and keeps a second set of settings as XML inside the row's Description
 * column. Row-backed properties read and write mRow directly, while most config-backed getters
 * first call LoadConf, which parses that XML once, fills the fields and applies defaults. Setters
 * change only the fields; SaveConf, run from CheckFields, serializes them back into
 * mRow.Description. DropCache clears the loaded flag and many fields so the next getter reparses.
 * Map-object access is a nested dictionary from map-object group ID to user group IDs, stored as
 * text in the same XML.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using gartenix.Core;
using gartenix.Calc;
using gartenix.Data;

using GGExplorer.DataLib;
using Newtonsoft.Json;


namespace GGExplorer.Client.BusinessLogic
{
	internal class GGCompany : GGLogicBase<TCompanyRow, GGCompany>
	{
		public object Tag = null;

		private GGIcon mIcon = null;
		/// <summary>
		/// NaN means the fee is not loaded yet; the Fee getter calls LoadConf only while it is NaN,
		/// and DropCache puts NaN back.
		/// </summary>
		private float mFee = float.NaN;
		private string mDescription;
		/// <summary>
		/// Negative means unset; MaxVisicomCalls computes a fallback when the config also leaves it
		/// negative.
		/// </summary>
		private int mMaxVisicomCalls = -1;
		private int mClientProjectID = 0;
		private int mClientDocProjectID = 0;
		/// <summary>
		/// Only a fresh instance starts with "B"; DropCache sets it to an empty string, and
		/// LoadConf overwrites it only when the XML has a Priority element.
		/// </summary>
		private string mPriority = "B";

		/// <summary>
		/// Lets LoadConf parse at most once until DropCache clears it; it is set before parsing, so
		/// a failed parse is not retried.
		/// </summary>
		private bool mConfLoaded = false;

		private GGServiceGroup mAgent = null;
		private string mFactName;
		private string mCompanyCode;
		private string mContractNumber;
		private string mContractDate;
		private string mBillingEmail;
		private string mINN;
		private string mChief;

		private BillingCompany mBilling = null;
		public BillingCompany Billing
		{
			// Created on first use and kept until DropCache drops it.
			get { if (mBilling == null) mBilling = new BillingCompany(this); return mBilling; }
		}

		private GGUser mManager = null;
		/// <summary>
		/// The config stores only this ID; the Manager getter resolves it to a user and caches that
		/// user in mManager.
		/// </summary>
		private long mManagerID = 0;
		private int mTaxGroup = 0;
		
		/// <summary>
		/// Null means not loaded. After LoadConf an empty map means no restrictions, which both
		/// access checks treat as allowed.
		/// </summary>
		private CDictionary<long, CDictionary<long, bool>> mMapObjectAccess = null;

		/// <summary>
		/// IDs parsed from a '|'-joined string, with zero entries dropped; LoadConf leaves an empty
		/// list rather than null.
		/// </summary>
		private List<long> mACL = null;

		public static GGCompany Selected
		{
			get { return GGUser.SelectedCompany; }
		}

		/// <summary>
		/// -1 marks "not read"; after LoadConf any remaining -1, including a stored value of
		/// exactly -1, becomes 0.
		/// </summary>
		private decimal mBalance = -1;
		private decimal mCredit = -1;

		private DateTime mOnlinePaymentTime;
		private decimal mOnlinePaymentSum;
		private decimal mServiceDebt;

		private bool mMultiCompany = false;
		private bool mVirtualCompany = false;

		private string mTransEuCreds = null;
		private bool mPublicContract;

		private string mLogistKey;
        private bool mExcludeSinkFromDepletion;

        #region props

        /// <summary>
        /// Config-backed setters do not touch the row; a value is persisted only when SaveConf runs
        /// during CheckFields.
        /// </summary>
        public string TransEuCreds
		{
			get { LoadConf(); return mTransEuCreds; }
			set { mTransEuCreds = value; }
		}

		public string FactName
		{
			get { LoadConf(); return mFactName; }
			set { mFactName = value; }
		}

		public bool MultiCompany
		{
			get { LoadConf(); return mMultiCompany; }
			set { mMultiCompany = value; }
		}

		public bool VirtualCompany
		{
			get { LoadConf(); return mVirtualCompany; }
			set { mVirtualCompany = value; }
		}

		public decimal OnlinePaymentSum
		{
			get { LoadConf(); return mOnlinePaymentSum; }
			set { mOnlinePaymentSum = value; }
		}

		public DateTime OnlinePaymentTime
		{
			get { LoadConf(); return mOnlinePaymentTime; }
			set { mOnlinePaymentTime = value; }
		}

		public decimal Balance
		{
			get { LoadConf(); return mBalance; }
			set { mBalance = value; }
		}

		public decimal ServiceDebt
		{
			get { LoadConf(); return mServiceDebt; }
			set { mServiceDebt = value; }
		}

		public decimal CreditLimit
		{
			get { LoadConf(); return mCredit; }
			set { mCredit = value; }
		}

		public string ContractNumber
		{
			get { LoadConf(); return mContractNumber; }
			set { mContractNumber = value; }
		}

		public List<long> ACL
		{
			get
			{
				LoadConf(); return mACL;
			}
			set
			{
				mACL = value;
			}
		}

		public string ContractDate
		{
			get { LoadConf(); return mContractDate; }
			set { mContractDate = value; }
		}

		public string BillingEmail
		{
			get { LoadConf(); return mBillingEmail; }
			set { mBillingEmail = value; }
		}

		public string Chief
		{
			get { LoadConf(); return mChief; }
			set { mChief = value; }
		}

		public string INN
		{
			get { LoadConf(); return mINN; }
			set { mINN = value; }
		}

		public string Priority
		{
			get { LoadConf(); return mPriority; }
			set { mPriority = value; }
		}

		public GGUser Manager
		{
			get
			{
				LoadConf();

				// Resolved lazily from mManagerID and cached; the setter clears the cache so the
				// next read looks the ID up again.
				if (mManager == null)
					mManager = GGLogicBase<TUserRow, GGUser>.GetByID(mManagerID);

				return mManager;
			}
			set
			{
				// A null manager is stored as ID 0.
				mManagerID = value == null ? 0 : value.ID;
				mManager = null;
			}
		}

		public GGServiceGroup Agent
		{
			get
			{
				LoadConf();
				// With no Agent in the config, the getter falls back to the first service group
				// from GetAll, so SaveConf writes that group's ID instead of "0" whenever any
				// service group exists.
				if (mAgent == null && GGLogicBase<TServiceGroupRow, GGServiceGroup>.GetAll().Count > 0)
					mAgent = GGLogicBase<TServiceGroupRow, GGServiceGroup>.GetAll()[0];
				return mAgent;
			}
			set { mAgent = value; }
		}

		public GGIcon Icon
		{
			// Decoded from the row's base64 text, with GGIcon.DefaultCompany as fallback; unlike
			// the config fields, the setter writes to the row at once, and null becomes an empty
			// string.
			get { if (mIcon == null) mIcon = GGIcon.FromBase64(mRow.IconTxt, GGIcon.DefaultCompany); return mIcon; }
			set { mIcon = value; mRow.IconTxt = mIcon == null ? "" : mIcon.ToString(); }
		}

		public override string DisplayName
		{
			get
			{
				if (mInvalid) return "Невідомо";
				return mRow.Name;
			}
		}

		public bool IsSelected
		{
			// && binds tighter than ||, so this is true for the selected company or for a company
			// whose manager is the current user; reading Manager triggers LoadConf.
			get { return Selected != null && Selected.ID == ID || Manager != null && Manager.IsCurrent; }
		}

		public double Cash
		{
			get { return mRow.Cash; }
			set { mRow.Cash = value; }
		}

		public string Name
		{
			get { return mRow.Name; }
			set { mRow.Name = value; }
		}

		public string Address
		{
			get { return mRow.Address; }
			set { mRow.Address = value; }
		}

		public string State
		{
			get { return mRow.State; }
			set { mRow.State = value; }
		}

		public string Region
		{
			get { return mRow.Region; }
			set { mRow.Region = value; }
		}

		public string Phones
		{
			get { return mRow.Phones; }
			set { mRow.Phones = value; }
		}

		public string Fax
		{
			get { return mRow.Fax; }
			set { mRow.Fax = value; }
		}

		public string Email
		{
			get { return mRow.Email; }
			set { mRow.Email = value; }
		}

		public string Description
		{
			// Null means not loaded; once LoadConf has run with no Description element, the field
			// stays null and SaveConf writes it as an empty string.
			get { if (mDescription == null) LoadConf(); return mDescription; }
			set { mDescription = value; }
		}

		public string LogistKey
		{
			get { LoadConf(); return mLogistKey; }
			set { mLogistKey = value; }
		}

        public bool ExcludeSinkFromDepletion
        {
            get { LoadConf(); return mExcludeSinkFromDepletion; }
            set { mExcludeSinkFromDepletion = value; }
        }

        public bool PublicContract
		{
			get { LoadConf(); return mPublicContract; }
			set { mPublicContract = value; }
		}

		public float Fee
		{
			// If the config has no Fee element, mFee stays NaN and every read calls LoadConf
			// again, which returns immediately after the first call.
			get { if (Single.IsNaN(mFee)) LoadConf(); return mFee; }
			set { mFee = value; }
		}

		public string Country
		{
			get { return mRow.Country; }
			set { mRow.Country = value; }
		}

		public string City
		{
			get { return mRow.City; }
			set { mRow.City = value; }
		}

		public string URL
		{
			get { return mRow.URL; }
			set { mRow.URL = value; }
		}

		public Vector2F Location
		{
			get { return new Vector2F(mRow.Lng, mRow.Lat); }
			set { mRow.Lat = value.Y; mRow.Lng = value.X; }
		}

		public bool ShareInfo
		{
			get { return mRow.ShareInfo; }
			set { mRow.ShareInfo = value; }
		}

		public ECompanyStatus Status
		{
			get { return mRow.Status; }
			set { mRow.Status = value; }
		}

		public int ClientProjectID
		{
			// A value of zero or less calls LoadConf, which runs only once, so a missing element
			// leaves 0.
			get { if (mClientProjectID <= 0) LoadConf(); return mClientProjectID; }
			set { mClientProjectID = value; }
		}

		public int ClientDocProjectID
		{
			get { if (mClientDocProjectID <= 0) LoadConf(); return mClientDocProjectID; }
			set { mClientDocProjectID = value; }
		}

		public int TaxGroup
		{
			get { if (mTaxGroup <= 0) LoadConf(); return mTaxGroup; }
			set { mTaxGroup = value; }
		}

		public string CompanyCode
		{
			get { if (mCompanyCode == null) LoadConf(); return mCompanyCode; }
			set { mCompanyCode = value; }
		}

		public int MaxVisicomCalls
		{
			get
			{
				if (mMaxVisicomCalls < 0)
					LoadConf();

				// Example: 5 transports and 2 users give 5*40/2 = 100 by integer division; with no
				// users the divisor becomes 1, giving 200. The result is cached in the field, so
				// SaveConf then persists it.
				if (mMaxVisicomCalls < 0)
				{
					int userCount = GGLogicBase<TUserRow, GGUser>.GetByCompany(this).Count;
					userCount = userCount == 0 ? 1 : userCount;
					mMaxVisicomCalls = GGLogicBase<TTransportRow, GGTransport>.GetByCompany(this).Count * 40 / userCount;
				}
				return mMaxVisicomCalls;
			}
			set { mMaxVisicomCalls = value; }
		}

		public override ETableID TableID
		{
			get { return ETableID.TCompany; }
		}

		public override bool CanUpdate
		{
			get { return base.CanUpdate || Company.IsSelected && GGUser.Current.Can(EGroupPermission.CompanyOwnEdit); }
		}

		public override bool CanView
		{
			// The base check must pass, plus one of these: the company is selected, it shares
			// info, or the current user has the list-edit or view-all permission.
			get { return base.CanView && (IsSelected || ShareInfo || (GGUser.Current.Can(EGroupPermission.CompanyListEdit) || GGUser.Current.Can(EGroupPermission.CompanyViewAll))); }
		}

		#endregion props

        /// <summary>
        /// Lower-cases both sides and returns the first cached company whose name matches, or null.
        /// A null argument throws on ToLower.
        /// </summary>
        public static GGCompany GetByName(String pCompanyName)
		{
			pCompanyName = pCompanyName.ToLower();
			foreach (GGCompany company in mRowCache.Values)
			{
				if (company.Name.ToLower() == pCompanyName)
				{
					return company;
				}
			}
			return null;
		}

        #region ctor

        public GGCompany(TCompanyRow pRow)
			: base(pRow, EGroupPermission.CompanyListEdit, EGroupPermission.CompanyListEdit, EGroupPermission.CompanyListEdit)
		{
		}
		/// <summary>
		/// A new row gets empty strings, so LoadConf on an unsaved company parses an empty
		/// Description. LoadXml then throws, and the catch leaves Description as "" and Fee as 90.
		/// </summary>
		public GGCompany()
			: base(new TCompanyRow(), EGroupPermission.CompanyListEdit, EGroupPermission.CompanyListEdit, EGroupPermission.CompanyListEdit)
		{
			mRow.CompanyID = ID;
			mRow.Country = "Україна";
			mRow.Name = mRow.Description = mRow.Phones = mRow.Fax = mRow.Email = mRow.URL = mRow.State = mRow.Region = mRow.City = mRow.Address = mRow.IconTxt = "";
			mRow.Status = ECompanyStatus.Normal;
		}

		#endregion ctor

		public override IGGLogicBase GetGroup() { return null; }

		public override void StartEdit(System.Windows.Forms.Form pParentForm, bool pAllowEditLocation)
		{
			CLog.Instance.AppendDebug("Going edit GGCompany ID={0}", this.ID);

			// Show is non-modal and returns at once.
			var lForm = new Forms.Admin.FCompanyEdit(this);
			lForm.Show();
		}

		/// <summary>
		/// Order matters: validation first, then the delete cascade, then SaveConf so the row
		/// carries the current config, then change notifications.
		/// </summary>
		public override void CheckFields(ETableAction pAction)
		{
			this.Name = CheckName(this.Name, "Назва", true, "Name");

			// RegDate is overwritten with the current UTC time on every call, whatever the action.
			mRow.RegDate = DateTime.Now.ToUniversalTime();

			// Compares the row's original Status with the current one; only users with
			// CompanyStatusChange may change it.
			if (!mRow.GetOriginalValue("Status").Equals(mRow.Status) && !GGUser.Current.Can(EGroupPermission.CompanyStatusChange))
				throw new Exception("Ви не можете змінити статус компанії!");

			// The company with ID 1 may only have Demo or Normal status.
			if (this.ID == 1 && this.Status != ECompanyStatus.Demo && this.Status != ECompanyStatus.Normal)
				throw new Exception("Ви не можете змінити статус компанії");

			// Dependent records go through one shared connection inside a transaction; if any
			// Delete throws, CommitTransaction is not reached. Trackers are deactivated, not
			// deleted, and that call receives no connection.
			if (pAction == ETableAction.Deleted)
			{
				using (var lCon = CConnectionSource.GetConnection(false))
				{
					lCon.BeginTransaction();

					foreach (GGFuelingStatus lFS in GGLogicBase<TFuelingStatusRow, GGFuelingStatus>.GetByCompany(this))
						lFS.Delete(lCon);

					foreach (GGGasStation lGS in GGLogicBase<TGasStationRow, GGGasStation>.GetByCompany(this))
						lGS.Delete(lCon);

					foreach (GGLogBook lLB in GGLogicBase<TLogBookRow, GGLogBook>.GetByCompany(this))
						lLB.Delete(lCon);

					foreach (GGMapMark lMM in GGLogicBase<TMapMarkRow, GGMapMark>.GetByCompany(this))
						lMM.Delete(lCon);

					foreach (GGOdometer lLO in GGLogicBase<TOdometerRow, GGOdometer>.GetByCompany(this))
						lLO.Delete(lCon);

					foreach (GGReport lRT in GGLogicBase<TReportRow, GGReport>.GetByCompany(this))
						lRT.Delete(lCon);

					foreach (GGRoute lRE in GGLogicBase<TRouteRow, GGRoute>.GetByCompany(this))
						lRE.Delete(lCon);

					foreach (GGRouteGroup lRG in GGLogicBase<TRouteGroupRow, GGRouteGroup>.GetByCompany(this))
						lRG.Delete(lCon);

					foreach (GGTracker lTR in GGLogicBase<TTrackerRow, GGTracker>.GetByCompany(this))
						lTR.Deactivate();

					foreach (GGTransport lTT in GGLogicBase<TTransportRow, GGTransport>.GetByCompany(this))
						lTT.Delete(lCon);

					foreach (GGTransportGroup lTG in GGLogicBase<TTransportGroupRow, GGTransportGroup>.GetByCompany(this))
						lTG.Delete(lCon);

					foreach (GGUser lUS in GGLogicBase<TUserRow, GGUser>.GetByCompany(this))
						lUS.Delete(lCon);

					foreach (GGUserGroup lUG in GGLogicBase<TUserGroupRow, GGUserGroup>.GetByCompany(this))
						lUG.Delete(lCon);

					foreach (GGZone lZ in GGLogicBase<TZoneRow, GGZone>.GetByCompany(this))
						lZ.Delete(lCon);

					foreach (GGZoneGroup lZG in GGLogicBase<TZoneGroupRow, GGZoneGroup>.GetByCompany(this))
						lZG.Delete(lCon);
						
					lCon.CommitTransaction();
				}
			}

			SaveConf();

			// Tells listeners that the company, transport and transport group tables changed.
			Cmd.Do(ECmd.DataTableChanged, ETableID.TCompany);
			Cmd.Do(ECmd.DataTableChanged, ETableID.TTransport);
			Cmd.Do(ECmd.DataTableChanged, ETableID.TTransportGroup);
		}

		/// <summary>
		/// Returns true for a null group, for root user groups or those with CompanyOwnEdit, and
		/// when no access map is stored. Otherwise the group's entry must hold the user group: with
		/// a map of {5: {12}}, group 5 and user group 12 give true.
		/// </summary>
		public bool HasMapObjectAccess(IGGLogicBase pMapObjectGroup, long pUserGroupID)
		{
			if (pMapObjectGroup == null) return true;

			var lUG = GGLogicBase<TUserGroupRow, GGUserGroup>.GetByID(pUserGroupID);
			if (lUG.IsRoot || lUG.Can(EGroupPermission.CompanyOwnEdit)) return true;

			if (mMapObjectAccess == null)
				LoadConf();

			if (mMapObjectAccess.Count == 0)
				return true;

			var lMOA = mMapObjectAccess[pMapObjectGroup.ID];

			return (lMOA != null && lMOA[pUserGroupID]);
		}

		/// <summary>
		/// Same lookup as HasMapObjectAccess but without the root and CompanyOwnEdit bypass, so it
		/// reports only the stored setting.
		/// </summary>
		public bool GetMapObjectAccess(IGGLogicBase pMapObjectGroup, long pUserGroupID)
		{
			if (pMapObjectGroup == null)
				return true;

			var lUG = GGLogicBase<TUserGroupRow, GGUserGroup>.GetByID(pUserGroupID);

			if (mMapObjectAccess == null)
				LoadConf();

			if (mMapObjectAccess.Count == 0)
				return true;

			var lMOA = mMapObjectAccess[pMapObjectGroup.ID];

			return lMOA != null && lMOA[pUserGroupID];
		}

		public bool HasMapObjectAccess(IGGLogicBase pMapObjectGroup)
		{
			// Checks the current user's group.
			return HasMapObjectAccess(pMapObjectGroup, GGUser.Current.Group.ID);
		}

		/// <summary>
		/// Overwrites the whole Description column with a &lt;Config&gt; element holding one child
		/// per setting. The visible description is only one of those children.
		/// </summary>
		private void SaveConf()
		{
			var lSB = new System.Text.StringBuilder();
			var lBW = System.Xml.XmlWriter.Create(lSB);

			lBW.WriteStartElement("Config");

			// Writing Description first matters: its getter calls LoadConf when nothing is loaded,
			// so the raw fields read below hold config values rather than defaults.
			lBW.WriteElementString("Description", this.Description ?? "");
			lBW.WriteElementString("Fee", this.Fee.ToString());
			lBW.WriteElementString("MaxVisicomCalls", mMaxVisicomCalls.ToString());
			lBW.WriteElementString("ClientProjectID", mClientProjectID.ToString());
			lBW.WriteElementString("ClientDocProjectID", mClientDocProjectID.ToString());
			lBW.WriteElementString("FactName", mFactName);
			lBW.WriteElementString("ContractNumber", mContractNumber);
			lBW.WriteElementString("Agent", this.Agent == null ? "0" : this.Agent.ID.ToString());
			lBW.WriteElementString("Priority", mPriority);
			lBW.WriteElementString("Manager", mManagerID.ToString());
			lBW.WriteElementString("MapObjectAccess", SaveMapObjectAccess());
			lBW.WriteElementString("CompanyCode", mCompanyCode);
			lBW.WriteElementString("TaxGroup", mTaxGroup.ToString());
			
			lBW.WriteElementString("ContractDate", mContractDate);
			lBW.WriteElementString("BillingEmail", mBillingEmail);
			lBW.WriteElementString("INN", mINN);
			lBW.WriteElementString("Chief", mChief);

			lBW.WriteElementString("Balance", mBalance.ToString());
			lBW.WriteElementString("Credit", mCredit.ToString());

			// Repeats the manager ID; LoadConf has no case for this element, so it is ignored on
			// read.
			lBW.WriteElementString("CompanyAccess", mManagerID.ToString());

			lBW.WriteElementString("OnlinePaymentTime", mOnlinePaymentTime.ToString());
			lBW.WriteElementString("OnlinePaymentSum", mOnlinePaymentSum.ToString());
			lBW.WriteElementString("ServiceDebt", mServiceDebt.ToString());

			lBW.WriteElementString("MultiCompany", mMultiCompany.ToString());
			lBW.WriteElementString("VirtualCompany", mVirtualCompany.ToString());

			lBW.WriteElementString("TransEuCreds", mTransEuCreds == null ? "" : mTransEuCreds);
			lBW.WriteElementString("LogistKey", mLogistKey == null ? "" : mLogistKey);

            lBW.WriteElementString("ExcludeSinkFromDepletion", mExcludeSinkFromDepletion.ToString());

            // Joined with a trailing '|', so [3, 8] becomes "3|8|"; on load, the empty last part
            // parses to 0 and is dropped.
            if (ACL != null)
			{
				var lACLTemp = "";
				foreach (long l in ACL)
				{
					lACLTemp += l + "|";
				}
				lBW.WriteElementString("ACL", lACLTemp);
			}
			
			lBW.WriteEndElement();

			// The writer buffers output, so it must be flushed and closed before lSB is read.
			lBW.Flush();
			lBW.Close();

			mRow.Description = lSB.ToString();
		}

		/// <summary>
		/// Produces "group:ug|ug|;" per entry, so {5: {12, 14}} becomes "5:12|14|;". Only the inner
		/// keys are written, and LoadMapObjectAccess sets every listed key to true.
		/// </summary>
		private string SaveMapObjectAccess()
		{
			var lSB = new System.Text.StringBuilder();
			foreach (long l in mMapObjectAccess)
			{
				lSB.Append(l).Append(':');
				foreach (long l2 in mMapObjectAccess[l])
				{
					lSB.Append(l2).Append('|');
				}
				lSB.Append(';');
			}
			return lSB.ToString();
		}

		/// <summary>
		/// Resets the loaded flag so the next getter reparses. Fields not reset here, such as
		/// MaxVisicomCalls, TaxGroup, CompanyCode, MultiCompany, VirtualCompany and LogistKey, keep
		/// their values unless the XML has their element. Also drops the caches of every zone, map
		/// mark and route.
		/// </summary>
		public override void DropCache()
		{
			base.DropCache();
			mIcon = null;
			mFee = float.NaN;
			mDescription = null;
			mClientDocProjectID = 0;
			mClientProjectID = 0;
			mConfLoaded = false;
			mAgent = null;
			mFactName = null;
			mContractNumber = "";
			mBilling = null;
			mPriority = "";
			mManager = null;
			mManagerID = 0;
			mMapObjectAccess = null;

			mBillingEmail = "";
			mContractDate = "";
			mINN = "";
			mChief = "";

			mACL = null;

			mBalance = -1;
			mCredit = -1;

			foreach (GGZone lZ in GGLogicBase<TZoneRow, GGZone>.GetAll())
				lZ.DropCache();
			foreach (GGMapMark lMM in GGLogicBase<TMapMarkRow, GGMapMark>.GetAll())
				lMM.DropCache();
			foreach (GGRoute lR in GGLogicBase<TRouteRow, GGRoute>.GetAll())
				lR.DropCache();
		}

		private void LoadConf()
		{
			if (mConfLoaded)
				return;

			mConfLoaded = true;

			try
			{
				var lXmlDoc = new System.Xml.XmlDocument();
				// With no resolver, LoadXml does not fetch external resources referenced by the
				// XML.
				lXmlDoc.XmlResolver = null;
				lXmlDoc.LoadXml(mRow.Description);
				// If the root is not Config, the indexer gives null and the foreach throws,
				// landing in the same catch as a parse error. Unknown elements are ignored, and
				// missing ones keep their current field values.
				foreach (System.Xml.XmlElement lElement in lXmlDoc["Config"])
				{
					switch (lElement.Name)
					{
						case "Description":
							mDescription = lElement.InnerText;
							break;
						case "Fee":
							mFee = CConvert.GetFloat(lElement.InnerText);
							break;
						case "MaxVisicomCalls":
							mMaxVisicomCalls = CConvert.GetInt(lElement.InnerText);
							break;
						case "ClientProjectID":
							mClientProjectID = CConvert.GetInt(lElement.InnerText);
							break;
						case "ClientDocProjectID":
							mClientDocProjectID = CConvert.GetInt(lElement.InnerText);
							break;
						case "TaxGroup":
							mTaxGroup = CConvert.GetInt(lElement.InnerText);
							break;
						case "Agent":
							mAgent = GGLogicBase<TServiceGroupRow, GGServiceGroup>.GetByID(CConvert.GetLong(lElement.InnerText));
							break;
						case "FactName":
							mFactName = lElement.InnerText;
							break;
						case "ContractNumber":
							mContractNumber = lElement.InnerText;
							break;
						case "CompanyCode":
							mCompanyCode = lElement.InnerText;
							break;
						case "Priority":
							mPriority = lElement.InnerText;
							break;
						case "BillingEmail":
							mBillingEmail = lElement.InnerText;
							break;
						case "ContractDate":
							mContractDate = lElement.InnerText;
							break;
						case "INN":
							mINN = lElement.InnerText;
							break;
						case "Chief":
							mChief = lElement.InnerText;
							break;
						case "Manager":
							mManagerID = CConvert.GetLong(lElement.InnerText);
							break;
						case "ACL":
							mACL = new List<long>();
							// "3|8|" splits into "3", "8" and "", and the empty part becomes 0 and
							// is skipped.
							var lACLString = lElement.InnerText.Split('|');
							foreach (string s in lACLString)
							{
								var lID = CConvert.GetLong(s, 0);
								if (lID != 0)
									mACL.Add(lID);
							}
							break;

						case "MapObjectAccess": LoadMapObjectAccess(lElement.InnerText); break;

						// Unparsable amounts become 0.
						case "Balance": mBalance = CConvert.GetDecimal(lElement.InnerText, 0); break;
						case "Credit": mCredit = CConvert.GetDecimal(lElement.InnerText, 0); break;

						case "OnlinePaymentTime": mOnlinePaymentTime = CConvert.GetDateTime(lElement.InnerText); break;
						case "OnlinePaymentSum": mOnlinePaymentSum = CConvert.GetDecimal(lElement.InnerText, 0); break;
						case "ServiceDebt": mServiceDebt = CConvert.GetDecimal(lElement.InnerText, 0); break;

						case "MultiCompany": mMultiCompany = CConvert.GetBoolean(lElement.InnerText); break;
						case "VirtualCompany": mVirtualCompany = CConvert.GetBoolean(lElement.InnerText); break;

						case "TransEuCreds": mTransEuCreds = lElement.InnerText; break;
						case "LogistKey": mLogistKey = lElement.InnerText; break;
                        case "ExcludeSinkFromDepletion": mExcludeSinkFromDepletion = CConvert.GetBoolean(lElement.InnerText); break;
                    }
				}
			}
			catch (Exception lEx)
			{
				// On any failure the whole raw column becomes the description and the fee becomes
				// 90; for example, plain non-XML text shows up unchanged as Description.
				CLog.Instance.AppendError(lEx);
				mDescription = mRow.Description;
				mFee = 90;
			}

			// Defaults apply after both success and failure.
			if (mBalance == -1)
				mBalance = 0;

			if (mCredit == -1)
				mCredit = 0;

			if (mACL == null)
				mACL = new List<long>();

			// Defaults to the company's current Name when the config has no FactName.
			if (mFactName == null)
				mFactName = this.Name;

			if (mCompanyCode == null)
				mCompanyCode = "";

			if (mMapObjectAccess == null)
				mMapObjectAccess = new CDictionary<long, CDictionary<long, bool>>();
		}
		/// <summary>
		/// "5:12|14|;" splits into "5:12|14|" and "". The empty part gives group 0 and is skipped,
		/// while group 5 gets the keys from "12", "14" and the trailing empty part. A part with a
		/// group above 0 and no ':' throws on lGroupData[1], which LoadConf catches as a parse
		/// failure.
		/// </summary>
		private void LoadMapObjectAccess(string pData)
		{
			mMapObjectAccess = new CDictionary<long, CDictionary<long, bool>>();
			foreach (string sGroup in pData.Split(';'))
			{
				var lGroupData = sGroup.Split(':');
				var lGroup = CConvert.GetLong(lGroupData[0], 0);
				if (lGroup > 0)
				{
					var lDictionary = new CDictionary<long, bool>();
					foreach (string sUserGroup in lGroupData[1].Split('|'))
					{
						lDictionary[CConvert.GetLong(sUserGroup)] = true;
					}
					mMapObjectAccess[lGroup] = lDictionary;
				}
			}
		}
		/// <summary>
		/// Sums the per-transport planned fee for the month and returns 0 when the company has no
		/// transport; the three methods below sum counted, switched-off and failed fees the same
		/// way.
		/// </summary>
		public float GetPlannedFee(DateTime pMonth)
		{
			float total = 0;
			foreach (GGTransport transport in GGLogicBase<TTransportRow, GGTransport>.GetByCompany(this))
			{
				total += transport.GetPlannedFeeForMonth(pMonth);
			}
			return total;
		}

		public float GetCountedFee(DateTime pMonth)
		{
			float total = 0;
			foreach (GGTransport transport in GGLogicBase<TTransportRow, GGTransport>.GetByCompany(this))
			{
				total += transport.GetCountedFeeForMonth(pMonth);
			}
			return total;
		}

		public float GetSwitchedOffFee(DateTime pMonth)
		{
			float total = 0;
			foreach (GGTransport transport in GGLogicBase<TTransportRow, GGTransport>.GetByCompany(this))
			{
				total += transport.GetSwitchedOffFeeForMonth(pMonth);
			}
			return total;
		}

		public float GetFailedFee(DateTime pMonth)
		{
			float total = 0;
			foreach (GGTransport transport in GGLogicBase<TTransportRow, GGTransport>.GetByCompany(this))
			{
				total += transport.GetFailedFeeForMonth(pMonth);
			}
			return total;
		}

		/// <summary>
		/// Counts vehicles whose fee status is NotCommissioned (the default) on every day of the
		/// month; pMonth is assumed to be the first day, since days are added from it.
		/// </summary>
		public int GetAccountedTransport(DateTime pMonth)
		{
			int total = 0;
			foreach (GGTransport transport in GGLogicBase<TTransportRow, GGTransport>.GetByCompany(this))
			{
				var notDefined = true;
				// A 30-day month checks offsets 0 to 29, and the loop stops at the first day with
				// any other status.
				for (var i = 0; i < DateTime.DaysInMonth(pMonth.Year, pMonth.Month); i++)
				{
					if (transport.GetFeeStatusForDay(pMonth.AddDays(i)) != EFeeDayStatus.NotCommissioned)
					{
						notDefined = false;
						break;
					}
				}
				if (notDefined)
					++total;
			}
			return total;
		}

		/// <summary>
		/// Replaces the reference without saving it; if LoadConf has not run yet, its later run
		/// replaces this map whenever the XML has a MapObjectAccess element.
		/// </summary>
		public void SetMapObjectAccess(CDictionary<long, CDictionary<long, bool>> access)
		{
			mMapObjectAccess = access;
		}
	}
}
