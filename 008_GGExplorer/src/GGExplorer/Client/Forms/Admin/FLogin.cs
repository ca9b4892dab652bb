/*
 * A login dialog that collects login, password and organization, sends them through
 * GGUser.LoginProcess and reacts to the GGUser.LoginProcessed event. On success it saves the
 * last-used values, may force a password change, and can store credentials so a later start logs
 * in automatically. The stored password is kept XOR-encrypted in GGSettings under a key derived
 * from a folder's creation time. While the form is open, two timers poll the network state and the
 * update manager.
 */
namespace GGExplorer.Client.Forms.Admin
{
    using System;
    using System.Drawing;
    using System.Management;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.IO;

    using gartenix.Communication.RPC;
    using gartenix.Communication.Client;

    using GGExplorer.Client.BusinessLogic;
    using GGExplorer.Client.Tools;
    using GGExplorer.Client.Network;
    using GGExplorer.Client.Forms.Tool;
    using GGExplorer.Common;
    using GGExplorer.Client.Properties;
    using gartenix.Core;
    using System.Text;
    using System.Collections.Generic;
    using System.Data;
    using gartenix.Data;
    using System.Security.Cryptography;
    using gartenix.Core.EncryptionProviders;

    public class FLogin : Form
    {
        #region Designer

        private Label label1;
        private Label label2;
        private TextBox txtLogin;
        private TextBox txtPassword;
        private Button btnLogin;
        private PictureBox imgLogin;
        private CheckBox chkRemeberMe;
        private IContainer components;
        private ToolTip tipSafeMode;
        private LinkLabel lnkProxySetup;
        private TextBox txtCompany;
        private Label label3;
        private Button btnCancel;
        private Label lblNetwork;
        private Timer tmrNetworkCheck;
        private Timer tmrUpdateCheck;
        private LinkLabel lnkRestorePassword;

        /// <summary>
        /// pUseAutoLogin only takes effect in FLogin_Load, and only if saved auto-login settings
        /// exist.
        /// </summary>
        public FLogin(bool pUseAutoLogin)
        {
            InitializeComponent();
            this.Icon = Resources.gg_tech;

            // Suggestions come from every organization added to CompanyHistory after a successful
            // login.
            txtCompany.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtCompany.AutoCompleteMode = AutoCompleteMode.Suggest;
            txtCompany.AutoCompleteCustomSource.AddRange(GGSettings.Instance.CompanyHistory.ToArray());
            txtCompany.Text = GGSettings.Instance.LastCompany;
            txtLogin.Text = GGSettings.Instance.LastLogin;

            mUseAutoLogin = pUseAutoLogin;
            // The handler is attached to a static event, so it runs for every login attempt that
            // GGUser reports, including auto-login.
            GGUser.LoginProcessed += GGUser_LoginProcessed;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// tmrNetworkCheck starts enabled with the default 100 ms interval; tmrUpdateCheck stays
        /// off until FLogin_Load starts it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FLogin));
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtLogin = new TextBox();
            this.txtPassword = new TextBox();
            this.btnLogin = new Button();
            this.imgLogin = new PictureBox();
            this.chkRemeberMe = new CheckBox();
            this.tipSafeMode = new ToolTip(this.components);
            this.lnkProxySetup = new LinkLabel();
            this.txtCompany = new TextBox();
            this.label3 = new Label();
            this.btnCancel = new Button();
            this.lblNetwork = new Label();
            this.tmrNetworkCheck = new Timer(this.components);
            this.tmrUpdateCheck = new Timer(this.components);
            this.lnkRestorePassword = new LinkLabel();
            ((ISupportInitialize)(this.imgLogin)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(127, 31);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Логін:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(120, 54);
            this.label2.Name = "label2";
            this.label2.Size = new Size(48, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Пароль:";
            // 
            // txtLogin
            // 
            this.txtLogin.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtLogin.Location = new Point(174, 28);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new Size(323, 20);
            this.txtLogin.TabIndex = 0;
            this.txtLogin.KeyUp += new KeyEventHandler(this.FLogin_KeyUp);
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPassword.Location = new Point(174, 51);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(323, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.KeyUp += new KeyEventHandler(this.FLogin_KeyUp);
            // 
            // btnLogin
            // 
            this.btnLogin.Anchor = AnchorStyles.Bottom;
            this.btnLogin.Location = new Point(187, 158);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(134, 23);
            this.btnLogin.TabIndex = 4;
            this.btnLogin.Text = "Вхід";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.btnLogin.KeyUp += new KeyEventHandler(this.FLogin_KeyUp);
            // 
            // imgLogin
            // 
            this.imgLogin.Image = Resources.login;
            this.imgLogin.Location = new Point(12, 21);
            this.imgLogin.Name = "imgLogin";
            this.imgLogin.Size = new Size(64, 64);
            this.imgLogin.TabIndex = 5;
            this.imgLogin.TabStop = false;
            // 
            // chkRemeberMe
            // 
            this.chkRemeberMe.AutoSize = true;
            this.chkRemeberMe.Location = new Point(174, 100);
            this.chkRemeberMe.Name = "chkRemeberMe";
            this.chkRemeberMe.Size = new Size(220, 17);
            this.chkRemeberMe.TabIndex = 3;
            this.chkRemeberMe.Text = "Запам'ятати мене на цьому комп'ютері";
            this.chkRemeberMe.UseVisualStyleBackColor = true;
            // 
            // tipSafeMode
            // 
            this.tipSafeMode.AutomaticDelay = 0;
            this.tipSafeMode.ShowAlways = true;
            this.tipSafeMode.ToolTipIcon = ToolTipIcon.Info;
            this.tipSafeMode.ToolTipTitle = "Безпечний режим";
            // 
            // lnkProxySetup
            // 
            this.lnkProxySetup.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lnkProxySetup.AutoSize = true;
            this.lnkProxySetup.Location = new Point(9, 163);
            this.lnkProxySetup.Name = "lnkProxySetup";
            this.lnkProxySetup.Size = new Size(101, 13);
            this.lnkProxySetup.TabIndex = 5;
            this.lnkProxySetup.TabStop = true;
            this.lnkProxySetup.Text = "Налаштування проксі";
            this.lnkProxySetup.VisitedLinkColor = Color.Blue;
            this.lnkProxySetup.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkProxySetup_LinkClicked);
            // 
            // txtCompany
            // 
            this.txtCompany.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCompany.Location = new Point(174, 74);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new Size(323, 20);
            this.txtCompany.TabIndex = 2;
            this.txtCompany.KeyUp += new KeyEventHandler(this.FLogin_KeyUp);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(91, 77);
            this.label3.Name = "label3";
            this.label3.Size = new Size(77, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Організація:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.Location = new Point(187, 158);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(134, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Відміна";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // lblNetwork
            // 
            this.lblNetwork.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblNetwork.Image = Resources.netconnecting;
            this.lblNetwork.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblNetwork.Location = new Point(365, 153);
            this.lblNetwork.Name = "lblNetwork";
            this.lblNetwork.Size = new Size(132, 32);
            this.lblNetwork.TabIndex = 13;
            this.lblNetwork.Text = "        Мережа підключається";
            this.lblNetwork.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tmrNetworkCheck
            // 
            this.tmrNetworkCheck.Enabled = true;
            this.tmrNetworkCheck.Tick += new EventHandler(this.tmrNetworkCheck_Tick);
            // 
            // tmrUpdateCheck
            // 
            this.tmrUpdateCheck.Interval = 1000;
            this.tmrUpdateCheck.Tick += new EventHandler(this.tmrUpdateCheck_Tick);
            // 
            // lnkRestorePassword
            // 
            this.lnkRestorePassword.AutoSize = true;
            this.lnkRestorePassword.Location = new Point(192, 120);
            this.lnkRestorePassword.Name = "lnkRestorePassword";
            this.lnkRestorePassword.Size = new Size(151, 13);
            this.lnkRestorePassword.TabIndex = 14;
            this.lnkRestorePassword.TabStop = true;
            this.lnkRestorePassword.Text = "Відновити логін/пароль";
            this.lnkRestorePassword.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkRestorePassword_LinkClicked);
            // 
            // FLogin
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(509, 193);
            this.Controls.Add(this.lnkRestorePassword);
            this.Controls.Add(this.lblNetwork);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lnkProxySetup);
            this.Controls.Add(this.chkRemeberMe);
            this.Controls.Add(this.imgLogin);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtLogin);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(517, 220);
            this.Name = "FLogin";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GG-Explorer: Вхід в систему";
            this.Load += new EventHandler(this.FLogin_Load);
            ((ISupportInitialize)(this.imgLogin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #endregion 

        #region MainChech

        /// <summary>
        /// Set by the constructor; FLogin_Load uses it only when GGSettings.AutoLogin is also
        /// non-empty.
        /// </summary>
        private bool mUseAutoLogin = false;
        /// <summary>
        /// Read by LoggedIn to decide whether the saved auto-login settings are cleared.
        /// </summary>
        private bool mLoggedAuto = false;
        /// <summary>
        /// The pending login request; btnCancel cancels it, and GGUser_LoginProcessed checks it for
        /// the Canceled state.
        /// </summary>
        private RpcRequest<LoginResult> mNetReq = null;
        /// <summary>
        /// The decrypted stored password, passed as the password hash argument without hashing
        /// again.
        /// </summary>
        private string mAutoPass = null;

        /// <summary>
        /// CheckAutoPass runs first so mAutoPass is ready before any auto-login.
        /// </summary>
        private void FLogin_Load(object sender, EventArgs e)
        {
            CheckAutoPass();
            if (mUseAutoLogin && !string.IsNullOrEmpty(GGSettings.Instance.AutoLogin))
            {
                mLoggedAuto = true;
                LoginProcess(GGSettings.Instance.AutoLogin, mAutoPass, GGSettings.Instance.AutoCompany);
            }
            else
            {
                mLoggedAuto = false;
                // The update check runs only on the manual path, not during auto-login.
                tmrUpdateCheck.Start();
            }
        }

        /// <summary>
        /// KeyPreview is true, so keys typed in any child control also reach the global hotkey
        /// handler.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs pArgs)
        {
            base.OnKeyUp(pArgs);
            FMain.HandleGlobalHotkey(pArgs, this);
        }


        #endregion

        #region Work with AutoPass

        /// <summary>
        /// A plain AutoPassword is moved into the encrypted AutoPasswordEx and blanked, and then
        /// the encrypted value is always loaded.
        /// </summary>
        private void CheckAutoPass()
        {
            // If we have old non-encrypted password
            if (!string.IsNullOrEmpty(GGSettings.Instance.AutoPassword))
                // Encrypt it and save
                SaveAutoPass(GGSettings.Instance.AutoPassword);

            LoadAutoPass();
        }

        /// <summary>
        /// Uses the same key steps as SaveAutoPass, so the value can be read back only while
        /// GetSaltTime returns the same time. Text that is not valid Base64 makes FromBase64String
        /// throw here, inside FLogin_Load.
        /// </summary>
        private void LoadAutoPass()
        {
            DateTime salt = GetSaltTime();
            string key = CConvert.GetHash(salt.Ticks.ToString());
            byte[] encTextBytes = Convert.FromBase64String(GGSettings.Instance.AutoPasswordEx);
            byte[] clearTextBytes = new CXorEncryption(System.Text.Encoding.UTF8.GetBytes(key)).DecryptBlock(encTextBytes);
            mAutoPass = System.Text.Encoding.UTF8.GetString(clearTextBytes);
        }

        /// <summary>
        /// The time's tick count is hashed and the hash's UTF-8 bytes form the XOR key. The result
        /// is stored as Base64.
        /// </summary>
        private void SaveAutoPass(string pPass)
        {
            DateTime salt = GetSaltTime();
            string key = CConvert.GetHash(salt.Ticks.ToString());
            byte[] clearTextBytes = System.Text.Encoding.UTF8.GetBytes(pPass);
            byte[] encTextBytes = new CXorEncryption(System.Text.Encoding.UTF8.GetBytes(key)).EncryptBlock(clearTextBytes);
            GGSettings.Instance.AutoPasswordEx = Convert.ToBase64String(encTextBytes);
            // Blanking the plain field stops CheckAutoPass from encrypting it again on the next
            // load.
            GGSettings.Instance.AutoPassword = "";
        }

        /// <summary>
        /// Returns the UTC creation time of the user's personal folder on Unix or macOS, and of the
        /// system folder elsewhere. It is public and static, so other code can derive the same key.
        /// </summary>
        public static DateTime GetSaltTime()
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX)
                return System.IO.Directory.GetCreationTimeUtc(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            else
                return System.IO.Directory.GetCreationTimeUtc(Environment.GetFolderPath(Environment.SpecialFolder.System));
        }


        #endregion

        #region Manual Login process

        private void btnLogin_Click(object sender, EventArgs e)
        {
            mLoggedAuto = false;
            // The manual path hashes the typed password; the auto path sends the already stored
            // value.
            LoginProcess(txtLogin.Text, GGUser.GetPassHash(txtPassword.Text), txtCompany.Text);
        }

        private void LoginProcess(string pLogin, string pPasswordHash, string pCompany)
        {
            // If any field is empty, the click does nothing and shows no message.
            if (string.IsNullOrEmpty(pLogin) || string.IsNullOrEmpty(pPasswordHash) || string.IsNullOrEmpty(pCompany))
                return;
                
            EnableControls(false);
            btnLogin.Visible = false;
            btnCancel.Visible = true;

            // While waiting, btnCancel replaces btnLogin in the same place.
            mNetReq = GGUser.LoginProcess(pLogin, pPasswordHash, pCompany);
        }

        /// <summary>
        /// Controls are restored before anything else, so a cancelled or failed attempt leaves the
        /// form usable again.
        /// </summary>
        void GGUser_LoginProcessed(ELoginResult pResult, Exception pError)
        {
            EnableControls(true);
            btnCancel.Visible = false;
            btnLogin.Visible = true;
            // After a cancel, mNetReq is not cleared and no message is shown.
            if (mNetReq != null && mNetReq.State == ECommRequestState.Canceled)
                return;
            mNetReq = null;
            if (pError != null)
            {
                MessageBox.Show("При спробі входу в систему сталася помилка: " + pError.Message);
                return;
            }

            switch (pResult)
            {
                case ELoginResult.Blocked:
                    MessageBox.Show("Користувача " + txtLogin.Text + " заблоковано", "Помилка", MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    break;

                case ELoginResult.Deleted:
                    MessageBox.Show("Користувача " + txtLogin.Text + " видалено", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;

                case ELoginResult.NotFound:
                    MessageBox.Show("Помилка входу до системи. Неправильний логін або пароль.", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;

                case ELoginResult.AccessDenied:
                    MessageBox.Show("Помилка входу до системи. Доступ заборонено.", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;

                case ELoginResult.NotConnected:
                    MessageBox.Show("Відсутнє підключення до сервера. Перевірте підключення до Інтернету.", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;

                case ELoginResult.Success:
                    // Success additionally starts an async network login with the current user's
                    // data; SuccessNetwork skips this and goes straight to LoggedIn.
                    GGNetwork.Instance.Login(GGUser.Current.Login, GGUser.Current.Password, GGCompany.Selected.Name, GGSettings.Instance.MachineID).StartAsync();
                    LoggedIn();
                    break;

                case ELoginResult.SuccessNetwork:
                    LoggedIn();
                    break;

                case ELoginResult.Expired:
                    MessageBox.Show("Помилка входу до системи. Обліковий запис прострочений.", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;

                default:
                    MessageBox.Show("невідома помилка (" + pResult.ToString() + ")", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
            }
        }

        /// <summary>
        /// The order matters: settings are saved, permissions are updated, a required password
        /// change is handled, stored credentials are updated, and only then does the dialog close.
        /// </summary>
        private void LoggedIn()
        {
            GGSettings.Instance.LastCompany = txtCompany.Text;
            GGSettings.Instance.LastLogin = txtLogin.Text;
            // Duplicates are skipped, so each organization appears once in the suggestions.
            if (!GGSettings.Instance.CompanyHistory.Contains(txtCompany.Text))
                GGSettings.Instance.CompanyHistory.Add(txtCompany.Text);
            GGSettings.Instance.Save();

            GGUser.Current.UpdatePermissionMask();

            if (GGUser.Current.MustChangePass)
            {
                GGUser.Current.MustChangePass = false;
                MessageBox.Show("Адміністратор наказав Вам обов'язкову зміну пароля. Зараз Вам буде показано вікно, де Ви зможете вказати новий пароль", "Увага", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                FChangePassword fChangePassword = new FChangePassword(GGUser.Current);
                if (fChangePassword.ShowDialog() != DialogResult.OK)
                {
                    // Declining the mandatory change exits the application without setting
                    // DialogResult.
                    System.Windows.Forms.Application.Exit();
                    return;
                }
            }

            // A manual login clears the saved auto-login fields. An automatic login keeps them
            // unless the box below is checked.
            if (!mLoggedAuto)
            {
                GGSettings.Instance.AutoLogin = "";
                GGSettings.Instance.AutoPassword = "";
                GGSettings.Instance.AutoCompany = "";
                GGSettings.Instance.Save();
            }

            if (chkRemeberMe.Checked)
            {
                GGSettings.Instance.AutoLogin = txtLogin.Text;
                GGSettings.Instance.AutoCompany = txtCompany.Text;
                // The value saved is the current user's password field, which later goes straight
                // to LoginProcess as the hash.
                SaveAutoPass(GGUser.Current.Password);
                GGSettings.Instance.Save();
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
            // Sync starts after the dialog has closed with OK.
            GGSync.StartSync();
        }


        #endregion

        /// <summary>
        /// btnCancel is left alone, so a pending login can still be cancelled.
        /// </summary>
        private void EnableControls(bool p)
        {
            txtLogin.Enabled = p;
            txtPassword.Enabled = p;
            btnLogin.Enabled = p;
            chkRemeberMe.Enabled = p;
            txtCompany.Enabled = p;
        }

        /// <summary>
        /// Wired to the text boxes and btnLogin: Return acts like clicking Вхід and Escape closes
        /// the form.
        /// </summary>
        private void FLogin_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnLogin.PerformClick();
            else if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// After the proxy settings are accepted, the network is restarted so the new settings are
        /// used.
        /// </summary>
        private void lnkProxySetup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FProxySettings f = new FProxySettings();
            if (f.ShowDialog() == DialogResult.OK)
            {
                GGNetwork.Instance.StopNetwork();
                GGNetwork.Instance.StartNetwork();
            }
        }

        /// <summary>
        /// Does nothing if no request is pending.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (mNetReq != null)
            {
                mNetReq.CancelAsync();
            }
        }

        /// <summary>
        /// Each tick shows the current network state; any state other than Connecting or Connected
        /// is shown as disconnected.
        /// </summary>
        private void tmrNetworkCheck_Tick(object sender, EventArgs e)
        {
            switch (GGNetwork.Instance.State)
            {
                case ERpcClientState.Connecting:
                    lblNetwork.Text = "        Мережа підключається";
                    lblNetwork.Image = Resources.netconnecting;
                    break;
                
                case ERpcClientState.Connected:
                    lblNetwork.Text = "        Мережа підключена";
                    lblNetwork.Image = Resources.netconnect;
                    break;
                
                default:
                    lblNetwork.Text = "        Мережа відключена";
                    lblNetwork.Image = Resources.netdisconnect;
                    break;
            }
        }

        /// <summary>
        /// Polls once a second until the update manager reports NeedUpdate or NoUpdate. Any other
        /// state keeps it polling.
        /// </summary>
        private void tmrUpdateCheck_Tick(object sender, EventArgs e)
        {
            switch (UpdateManager.Instance.State)
            {
                case EUpdateManagerState.NeedUpdate:
                    tmrUpdateCheck.Stop();
                    UpdateManager.Instance.WarnUpdate();
                    break;

                case EUpdateManagerState.NoUpdate:
                    tmrUpdateCheck.Stop();
                    break;
            }
        }

        /// <summary>
        /// Only non-empty values returned by the recovery dialog overwrite the organization and
        /// login fields.
        /// </summary>
        private void lnkRestorePassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FPasswordRecovery f = new FPasswordRecovery();
            f.ShowDialog();
            if (!string.IsNullOrEmpty(f.GGCompanyName))
                this.txtCompany.Text = f.GGCompanyName;
            if (!string.IsNullOrEmpty(f.GGUserLogin))
                this.txtLogin.Text = f.GGUserLogin;
        }
    }
}
