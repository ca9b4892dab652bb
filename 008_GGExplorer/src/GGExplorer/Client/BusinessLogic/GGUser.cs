/*
 * Wraps a user row with lazily cached group, photo and GUI settings, permission checks and
 * validation before save, and runs login. LoginProcess first tries the cached users and companies.
 * If that fails it falls back to an asynchronous RPC login, whose completion handler applies the
 * server's rows. Both paths finish in LoginProcessedPusher, which sets the static Current and
 * SelectedCompany and raises LoginProcessed. The Can* properties and CheckFields judge each edit
 * against Current's group, so they expect a user to be logged in.
 */
using System;
using System.Xml.Serialization;
using gartenix;
using gartenix.Core;
using gartenix.Data;
using gartenix.Calc;
using GGExplorer.DataLib;
using gartenix.Communication.RPC;
using System.IO;
using GGExplorer.Client.Network;
using GGExplorer.Client.Tools;
using GGExplorer.Common;
using System.Collections.Generic;
using gartenix.Communication.Client;
using System.Windows.Forms;
using GGExplorer.Client;
using GGExplorer.Client.Forms.Admin;
using System.Collections.ObjectModel;
namespace GGExplorer.Client.BusinessLogic
{
	/// <summary>
	/// Typed wrapper over a TUserRow: most properties read and write mRow directly, while Group,
	/// Photo and GuiSettings keep decoded copies that DropCache clears.
	/// </summary>
	class GGUser : GGLogicBase<TUserRow, GGUser>
	{
		public const int MinPassLength = 7;

        private GGUserGroup mGroup;
        private GGIcon mIcon;
        private UserGuiSettings mGuiSettings;

        public static GGUser Current { get; protected set; }
        public static GGCompany SelectedCompany { get; protected set; }
		public static event LoginHandler LoginProcessed;

        public static string GetPassHash(string pPass)
        {
            // Applies CConvert.GetHash three times in a row, each round hashing the previous
            // round's output; the result is what GetByLoginPassCompany compares against the stored
            // Password.
            return CConvert.GetHash(CConvert.GetHash(CConvert.GetHash(pPass)));
        }
        /// <summary>
        /// Returns null when the local cache alone accepts the login, after LoginProcessed has
        /// already fired synchronously with Success. Otherwise it returns the started network
        /// request, and the outcome arrives later through LoginReq_Completed.
        /// </summary>
        public static RpcRequest<LoginResult> LoginProcess(string pLogin, string pPassHash, string pCompanyName)
        {
            CLog.Instance.AppendInfo("Attempting to login by {0}/{1}", pLogin, pCompanyName);
            GGCompany company = GGCompany.GetByName(pCompanyName);
            if (company == null)
            {
                CLog.Instance.AppendInfo("No local company {0}. Going to the network", pCompanyName);
                return NetworkLogin(pLogin, pPassHash, pCompanyName);
            }
            // Every local rejection below (no company, no matching user, deleted, blocked,
            // expired, no Login permission) falls through to the network rather than failing, so
            // the server has the final word.
            GGUser user = GetByLoginPassCompany(pLogin, pPassHash, company);
            if (user == null)
            {
                CLog.Instance.AppendInfo("No local user {0}. Going to the network", pLogin);
                return NetworkLogin(pLogin, pPassHash, pCompanyName);
            }

            if (user.Deleted)
            {
                CLog.Instance.AppendError("User {0} deleted. Going to the network", pLogin);
                return NetworkLogin(pLogin, pPassHash, pCompanyName);
            }
            if (user.Blocked)
            {
                CLog.Instance.AppendError("User {0} blocked. Going to the network", pLogin);
                return NetworkLogin(pLogin, pPassHash, pCompanyName);
            }
            if (user.LoginExpires < DateTime.Now)
            {
                CLog.Instance.AppendError("User {0} login expired. Going to the network", pLogin);
                return NetworkLogin(pLogin, pPassHash, pCompanyName);
            }
            // Current and SelectedCompany are assigned before the Login permission check; if that
            // check fails they stay set while the network login runs.
            Current = user;
            SelectedCompany = company;

            if (user.Can(EGroupPermission.Login))
            {
                LoginProcessedPusher(ELoginResult.Success, null);
            }
            else
            {
                CLog.Instance.AppendError("User {0} has no right to login", pLogin);
                return NetworkLogin(pLogin, pPassHash, pCompanyName);
            }
            return null;



        }
        private static RpcRequest<LoginResult> NetworkLogin(string pLogin, string pPassHash, string pCompanyName)
        {
            // The handler is attached after the request is created but before StartAsync, so
            // completion cannot be missed.
            RpcRequest<LoginResult> req = GGNetwork.Instance.Login(pLogin, pPassHash, pCompanyName, GGSettings.Instance.MachineID);
            req.Completed += LoginReq_Completed;                
            req.StartAsync();
            return req;

        }
        private static void LoginReq_Completed(RpcRequest<LoginResult> pRequest)
        {
            // Detaching first makes the handler one-shot for this request.
            pRequest.Completed -= LoginReq_Completed;
            // Stays Error when the request did not reach the Completed state; pRequest.Error is
            // then passed on to listeners.
            ELoginResult result = ELoginResult.Error;
            if (pRequest.State == ECommRequestState.Completed)
            {
                if (pRequest.Result.ProcessResult == ELoginResult.SuccessNetwork)
                {
                    CLog.Instance.AppendDebug("Applying login result");
                    // The server's user, group and company rows are stored and replayed locally
                    // before the statics are looked up again by ID, so Current and SelectedCompany
                    // refer to the refreshed cache objects.
                    pRequest.Result.User.Replace();
                    pRequest.Result.UserGroup.Replace();
                    pRequest.Result.Company.Replace();

                    GGCompany.ServerRowModification(CConnectionSource.GetConnection(false), pRequest.Result.Company);
                    // The server rows are replayed while the filter is ECmd.None, and it is set
                    // back to ECmd.All only after Current and SelectedCompany are reassigned.
                    Cmd.CommandFilter = ECmd.None;                    
                    GGUser.ServerRowModification(CConnectionSource.GetConnection(false), pRequest.Result.User);
                    GGUserGroup.ServerRowModification(CConnectionSource.GetConnection(false), pRequest.Result.UserGroup);
                    SelectedCompany = GGCompany.GetByID(pRequest.Result.Company.ID);
                    Current = GetByID(pRequest.Result.User.ID);
                    Cmd.CommandFilter = ECmd.All;        

                }
                result = pRequest.Result.ProcessResult;

            }
            LoginProcessedPusher(result, pRequest.Error);
        }
        private static void LoginProcessedPusher(ELoginResult pResult, Exception pError)
        {
            CLog.Instance.AppendInfo("LoginProcessed: {0}", pResult);
            // Both local and network success raise the UserLoggedIn command before the event, so
            // command handlers run before LoginProcessed subscribers.
            if (pResult == ELoginResult.Success || pResult == ELoginResult.SuccessNetwork)
            {
                Cmd.Do(ECmd.UserLoggedIn);
            }
            if (LoginProcessed != null)
            {
                LoginProcessed(pResult, pError);
            }
        }

        public static GGUser GetByLoginPassCompany(string pLogin, string pPassHash, GGCompany pCompany)
        {
            // The login match ignores case, but the password hash must match exactly and the
            // company must be the same object; the first matching cached user wins. A null pLogin
            // throws here.
            pLogin = pLogin.ToLower();

            foreach (GGUser user in mRowCache.Values)
            {
                if (user.Company == pCompany && user.Login.ToLower() == pLogin && user.Password == pPassHash)
                {
                    return user;
                }
            }
            return null;
        }
        public static ReadOnlyCollection<GGUser> GetByCompanyAndGroup(GGCompany pCompany, GGUserGroup pUserGroup)
        {
            List<GGUser> result = new List<GGUser>();
            foreach (GGUser user in mRowCache.Values)
            {
                // Users the current user may not view are left out, so the result depends on
                // Current.
                if (user.CanView && user.Company == pCompany && user.Group == pUserGroup)
                {
                    result.Add(user);
                }
            }
            return result.AsReadOnly();
        }
        public override string DisplayName
        {
            get
            {
                // An invalid wrapper shows a fixed placeholder text instead of reading the row.
                if (mInvalid)
                {
                    return "Невідомо";
                }
                return mRow.Name;
            }
        }
        public GGUserGroup Group { 
            get
            {
                // GroupID 0 means no group, and the getter then returns null; the looked-up group
                // is kept until DropCache.
                if (mGroup == null && mRow.GroupID != 0)
                {
                    mGroup = GGUserGroup.GetByID(mRow.GroupID); 
                }
                return mGroup;
            }
            set
            {                
                // A user cannot be given no group through this setter; the cached object and
                // GroupID are updated together.
                if (value == null)
                {
                    throw new ArgumentException();
                }
                mGroup = value;
                mRow.GroupID = mGroup.ID;
            }
        }
        public bool IsRoot { get { return ID == 1; } }
        public GGIcon Photo
        {
            get
            {
                if (mIcon == null)
                {
                    // Decoded once and cached; GGIcon.DefaultUser is supplied as the fallback for
                    // the stored text.
                    mIcon = GGIcon.FromBase64(mRow.PhotoTxt, GGIcon.DefaultUser);
                }
                return mIcon; 
            }
            set
            {
                mIcon = value;
                // Clearing the photo stores an empty string, and the next read after DropCache
                // decodes it again with the default fallback.
                mRow.PhotoTxt = (mIcon == null) ? "" : mIcon.ToString();
            }
        }
        public UserGuiSettings GuiSettings
        {
            get
            {
                if (mGuiSettings == null)
                {
                    // Deserialized on first access from the row's XML, or defaults if that fails.
                    LoadGuiSettings();
                }
                return mGuiSettings;
            }
        }

        #region Props
        public string Name { get { return mRow.Name; } set { mRow.Name = value; } }
        public string Login { get { return mRow.Login; } set { mRow.Login = value; } }
        public string Password { get { return mRow.Password; } set { mRow.Password = value; } }
        public bool Blocked { get { return mRow.Blocked; } set { mRow.Blocked = value; } }
        public DateTime LoginExpires { get { return mRow.LoginExpires; } set { mRow.LoginExpires = value; } }
        public string Additional { get { return mRow.Additional; } set { mRow.Additional = value; } }
        public string Address { get { return mRow.Address; } set { mRow.Address = value; } }
        public string Department { get { return mRow.Department; } set { mRow.Department = value; } }
        public string Email { get { return mRow.Email; } set { mRow.Email = value; } }
        public string Phone { get { return mRow.Phone; } set { mRow.Phone = value; } }
        public string Position { get { return mRow.Position; } set { mRow.Position = value; } }
        public DateTime RegisterDate { get { return mRow.RegisterDate; } set { mRow.RegisterDate = value; } }
        public DateTime Birthday { get { return mRow.Birthday; } set { mRow.Birthday = value; } }
 
        public DateTime HiringDate { get { return mRow.HiringDate; } set { mRow.HiringDate = value; } }
        public short ExperienceTime { get { return mRow.ExperienceTime; } set { mRow.ExperienceTime = value; } }
        /// <summary>
        /// Whole years from a month count, truncated: an ExperienceTime of 30 gives 2.
        /// </summary>
        public int ExperienceYears { get { return mRow.ExperienceTime / 12; } }
        public bool MustChangePass { get { return mRow.MustChangePass; } set { mRow.MustChangePass = value; } }

        public override ETableID TableID { get { return ETableID.TUser; } }

        #endregion
		public bool IsCurrent { get { return (Current == this); } }
		public override bool CanInsert
		{
			get
			{
				// Any user holding UserAllCompaniesEdit may insert, even without the base
				// permission.
				return base.CanInsert || Current.Can(EGroupPermission.UserAllCompaniesEdit);
			}
		}
        public override bool CanUpdate
        {
            get
            {
                // The user with ID 1 can be edited only by itself. Any other user can't edit
                // someone whose group outranks their own. Past that, editing needs the base right
                // or must be of oneself. The target's company must also be selected, unless the
                // editor holds UserAllCompaniesEdit.
                if (IsRoot && (!IsCurrent))
                {
                    return false;
                }
                if (!IsCurrent && this.Group.IsGreaterThan(Current.Group))
                {
                    return false;
                }

                return (base.CanUpdate || IsCurrent) && (Company.IsSelected || Current.Can(EGroupPermission.UserAllCompaniesEdit));
            }
        }
        public override bool CanDelete
        {
            get
            {
                // Nobody can delete themselves or the ID 1 user, whatever their permissions.
                if (IsCurrent || IsRoot)
                {
                    return false;
                }
                if (this.Group.IsGreaterThan(Current.Group))
                {
                    return false;
                }
                // Unlike CanUpdate, this compares the target's company with Current's company
                // rather than checking Company.IsSelected.
                return base.CanDelete && (Company == Current.Company || Current.Can(EGroupPermission.UserAllCompaniesEdit));
            }
        }

        public override bool CanView
        {
            get
            {
                // A user without a company is visible only to holders of UserAllCompaniesEdit.
                return base.CanView && ((Company != null && Company.IsSelected) || Current.Can(EGroupPermission.UserAllCompaniesEdit));
            }
        }
        public GGUser(TUserRow pRow)
            : base(pRow, EGroupPermission.UserEdit, EGroupPermission.UserEdit, EGroupPermission.UserEdit)
        {
        }
        /// <summary>
        /// Builds an unsaved user for pCompany. Every string field is set to empty, so later string
        /// operations (CheckName, GUISettings.Length) don't meet null. Login is set to expire two
        /// years from now.
        /// </summary>
        public GGUser(GGCompany pCompany)
            : base(new TUserRow(), EGroupPermission.UserEdit, EGroupPermission.UserEdit, EGroupPermission.UserEdit)
        {
            mRow.CompanyID = pCompany.ID;
            mRow.Name = mRow.Department = mRow.Position = mRow.Address = mRow.Phone = mRow.Email = mRow.Login = mRow.Password = mRow.Additional = mRow.GUISettings = mRow.PhotoTxt = "";
            mRow.Birthday = new DateTime(2000, 1, 1).ToUniversalTime();
            mRow.HiringDate = new DateTime(2000, 1, 1);
            mRow.LoginExpires = DateTime.Now.AddYears(2).ToUniversalTime();
            mRow.RegisterDate = DateTime.Now.ToUniversalTime();
            mRow.LastLogin = new DateTime(2000, 1, 1); 
        }
		public override IGGLogicBase GetGroup()
		{
			return null;
		}
		public bool Can(EGroupPermission pPermission)
		{
			// A user without a group has no permissions at all.
			return Group != null && Group.Can(pPermission);
		}
        public void UpdatePermissionMask()
        {
            this.Group.UpdatePermissionMask();
        }
		public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
		{
			CLog.Instance.AppendDebug("Going edit GGUser ID={0}", ID);
			FUserEdit fi = new FUserEdit(this);
			fi.Show();
		}
		public override void DropCache()
		{
			base.DropCache();
			mGroup = null;
            mIcon = null;
		}

		public override void CheckFields(ETableAction pAction)
		{
			// Checks run in order and the first failure throws, so later normalization of Name and
			// Login happens only if earlier checks pass.
			if (Group == null)
			{
				throw new Exception("Необхідно вказати групу користувача");
			}
			Name = CheckName(Name, "ПІБ");
			
			if (IsCurrent)
			{
				// When users edit themselves, the group may only narrow their rights. The original
				// group's permission mask is taken from the row's original GroupID and OR-ed with
				// the new one. Example: original A|B and new A|C give A|B|C, which differs from
				// A|B, so the save is rejected; a new group of just A passes.
				EGroupPermission origPerm = GGUserGroup.GetByID(((long)mRow.GetOriginalValue("GroupID"))).Permissions;

				if ((Group.Permissions | origPerm) != origPerm)
				{
					throw new Exception("Ви не можете створити/змінити користувача в цій групі. у запитаної групи права доступу ширші, ніж Ваші");
				}
			}
			else if (Group.IsGreaterThan(Current.Group))
			{
				throw new Exception("Ви не можете створити/змінити користувача в цій групі. у запитаної групи права доступу ширші, ніж Ваші");
			}			

			// Saving a user of an unselected company needs UserAllCompaniesEdit.
			if (!Company.IsSelected && !Current.Can(EGroupPermission.UserAllCompaniesEdit))
			{
				throw new AccessDeniedException(EGroupPermission.UserAllCompaniesEdit);
			}

			if (mRow.GetRowState() == ERowState.New)
			{				
                // RegisterDate is reset to the save time only for rows that have not been stored
                // yet.
                mRow.RegisterDate = DateTime.Now.ToUniversalTime();				
			}
			if (Can(EGroupPermission.Login))
			{
				Login = CheckName(Login, "Логін");
				// Uniqueness is checked within the company and, unlike GetByLoginPassCompany, is
				// case-sensitive; the user's own row is skipped by ID.
				foreach (GGUser user in GGUser.GetByCompany(this.Company))
				{
					if (user.ID != ID && user.Login == Login)
					{
						throw new Exception("Логін має бути унікальним у рамках компанії");
					}
				}
			}
			else
			{
				// Users whose group lacks Login permission are stored with empty credentials.
				Login = "";
				Password = "";
			}

            // The GUI settings are serialized into the row as the final step of validation, so any
            // save also records the current activity time and version.
            SaveGuiSettings();
		}

        private void SaveGuiSettings()
        {
            if (mGuiSettings == null)
            {
                mGuiSettings = new UserGuiSettings();
            }
            mGuiSettings.LastActivity = DateTime.Now;
            mGuiSettings.GGVersion = GGExplorerMain.Version;
            // Up to 10 attempts. Only errors that GGExplorerMain.IsFileBusyError recognizes are
            // retried; any other exception is rethrown. The trailing break ends the loop after the
            // first success. If all 10 attempts hit busy errors, the row keeps its previous XML.
            for (int i = 0; i < 10; i++)
            {
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(UserGuiSettings));
                    StringWriter sw = new StringWriter();
                    mGuiSettings.OnPreSerialize();
                    serializer.Serialize(sw, mGuiSettings);
                    mRow.GUISettings = sw.ToString();
                }
                catch (Exception e)
                {
                    if (GGExplorerMain.IsFileBusyError(e))
                    {
                        continue;
                    }
                    throw;
                } break;
            }

        }
        private void LoadGuiSettings()
        {
            // Same retry scheme as saving, but a non-busy failure (for example empty or malformed
            // XML) is logged and replaced by default settings instead of propagating.
            for (int i = 0; i < 10; i++)
            {
                try
                {
                    StringReader sr = new StringReader(mRow.GUISettings);
                    XmlSerializer serializer = new XmlSerializer(typeof(UserGuiSettings));
                    mGuiSettings = (UserGuiSettings)serializer.Deserialize(sr);
                    mGuiSettings.OnDeserialized();
                }
                catch (Exception e)
                {
                    if (GGExplorerMain.IsFileBusyError(e))
                    {
                        continue;
                    }
                    CLog.Instance.AppendError(e);
                    mGuiSettings = new UserGuiSettings();
                    mGuiSettings.FillDefault();
                } break;
            }
            // Gives the settings object a back-reference to its owning user.
            mGuiSettings.User = this;
        }

        public int GuiSettingsLength
        {
            get { return mRow.GUISettings.Length;}
        }
        Timer mSheduleTimer;
        public void ScheduleUpdate()
        {
            ScheduleUpdate(5000);
        }
        /// <summary>
        /// Debounces saves: each call restarts the timer, so Update runs once, pTime milliseconds
        /// after the most recent call. With the default 5000, calls at 0 s and 3 s trigger one
        /// Update at 8 s. The timer is the Windows Forms one, so the tick runs on the UI thread.
        /// </summary>
        public void ScheduleUpdate(int pTime)
        {
            if (mSheduleTimer == null)
            {
                mSheduleTimer = new Timer();
                mSheduleTimer.Tick += mSheduleTimer_Tick;
                mSheduleTimer.Interval = pTime;
                mSheduleTimer.Start();
            }
            else
            {
                mSheduleTimer.Stop();
                mSheduleTimer.Interval = pTime;
                mSheduleTimer.Start();
            }
        }

        void mSheduleTimer_Tick(object sender, EventArgs e)
        {
            // The timer is torn down before Update, so the tick is one-shot and a ScheduleUpdate
            // made during Update creates a fresh timer.
            mSheduleTimer.Stop();
            mSheduleTimer.Tick -= mSheduleTimer_Tick;
            mSheduleTimer.Dispose();
            mSheduleTimer = null;
            Update();
        }
        public static ReadOnlyCollection<GGUser> GetManagers()
        {
            // Takes the users of the company with ID 1 and drops blocked ones. After a RemoveAt,
            // i-- makes the same index be checked again, since the next user has shifted into it.
            List<GGUser> users = new List<GGUser>(GetByCompany(GGCompany.GetByID(1)));
            for (int i = 0; i < users.Count; i++)
            {
                if (users[i].Blocked)
                {
                    users.RemoveAt(i--);
                }
            }
            return users.AsReadOnly();
        }
        public static string GetDisplayName(long pID)
        {
            GGUser user = GetByID(pID);
            // An unknown ID yields an empty string rather than null.
            return user == null ? "" : user.DisplayName;
        }
	}
}
