namespace GGExplorer.Client.Controls.List
{
    internal partial class WUserList
    {
        private global::System.ComponentModel.IContainer components = null;
        
        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserGroupName;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserGroupDescription;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserName;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserLogin;
        
        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserAddress;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserPhone;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserBirthday;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserEmail;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserDepartment;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserHiringDate;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserPosition;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserRegDate;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserInfoName;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserInfoAdditional;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserInfoAddress;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserInfoBirthday;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserInfoBlocked;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserInfoDepartment;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserInfoEmail;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserInfoExperienceTime;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserInfoHiringDate;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserInfoLogin;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserInfoPhone;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserInfoPosition;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserInfoRegisterDate;

        private global::GGExplorer.Client.Controls.Editor.WDataEditor wdeUsers;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserGGVersion;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserCollectionAccepted;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserCollectionDeclined;
        
        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserLastContact;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserCity;

        private global::GGExplorer.Client.Controls.Editor.DataEditorBindCell bindUserCompany;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            GGExplorer.Client.Controls.Editor.DataEditorAction dataeditoraction2 = new GGExplorer.Client.Controls.Editor.DataEditorAction();
            this.wdeUsers = new GGExplorer.Client.Controls.Editor.WDataEditor();
            this.bindUserName = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserLogin = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserAddress = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserPhone = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserBirthday = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserEmail = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserDepartment = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserHiringDate = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserPosition = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserCity = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserCompany = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserRegDate = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserGGVersion = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserCollectionAccepted = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserCollectionDeclined = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserLastContact = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserGroupName = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserGroupDescription = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserInfoName = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserInfoLogin = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserInfoAddress = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserInfoPhone = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserInfoEmail = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserInfoBlocked = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserInfoBirthday = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserInfoExperienceTime = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserInfoHiringDate = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserInfoRegisterDate = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserInfoDepartment = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserInfoPosition = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindUserInfoAdditional = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            ((System.ComponentModel.ISupportInitialize)(this.wdeUsers)).BeginInit();
            this.SuspendLayout();
            // 
            // wdeUsers
            // 
            dataeditoraction2.ActionName = "SendMessage";
            dataeditoraction2.Image = global::GGExplorer.Client.Properties.Resources.admin;
            dataeditoraction2.Text = "Надіслати повідомлення";
            this.wdeUsers.Actions.Add(dataeditoraction2);
            this.wdeUsers.AllowAllCompany = true;
            this.wdeUsers.AllowAllGroups = true;
            this.wdeUsers.AllowEditGroups = true;
            this.wdeUsers.AllowGroupChange = true;
            this.wdeUsers.AllowNoCompany = false;
            this.wdeUsers.AllowNoGroup = false;
            this.wdeUsers.CanAddEntity = true;
            this.wdeUsers.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.wdeUsers.EnableEntityLabelEdit = true;
            this.wdeUsers.EnableImportCSV = false;
            this.wdeUsers.EntityBind.Add(this.bindUserName);
            this.wdeUsers.EntityBind.Add(this.bindUserLogin);
            this.wdeUsers.EntityBind.Add(this.bindUserAddress);
            this.wdeUsers.EntityBind.Add(this.bindUserPhone);
            this.wdeUsers.EntityBind.Add(this.bindUserBirthday);
            this.wdeUsers.EntityBind.Add(this.bindUserEmail);
            this.wdeUsers.EntityBind.Add(this.bindUserDepartment);
            this.wdeUsers.EntityBind.Add(this.bindUserHiringDate);
            this.wdeUsers.EntityBind.Add(this.bindUserPosition);
            this.wdeUsers.EntityBind.Add(this.bindUserCity);
            this.wdeUsers.EntityBind.Add(this.bindUserCompany);
            this.wdeUsers.EntityBind.Add(this.bindUserRegDate);
            this.wdeUsers.EntityBind.Add(this.bindUserGGVersion);
            this.wdeUsers.EntityBind.Add(this.bindUserCollectionAccepted);
            this.wdeUsers.EntityBind.Add(this.bindUserCollectionDeclined);
            this.wdeUsers.EntityBind.Add(this.bindUserLastContact);
            this.wdeUsers.EntityDefaultView = global::System.Windows.Forms.View.Details;
            this.wdeUsers.EntityDeletePrompt = "Ви дійсно бажаєте видалити елемент(и)?";
            this.wdeUsers.EntityImageProperty = "Photo";
            this.wdeUsers.EntityImagesPrefix = "user";
            this.wdeUsers.EntityName = "користувача";
            this.wdeUsers.EntityTypeName = "GGExplorer.Client.BusinessLogic.GGUser";
            this.wdeUsers.GroupBind.Add(this.bindUserGroupName);
            this.wdeUsers.GroupBind.Add(this.bindUserGroupDescription);
            this.wdeUsers.GroupDefaultView = global::System.Windows.Forms.View.Tile;
            this.wdeUsers.GroupDeletePrompt = "Ви дійсно бажаєте видалити групу(и)?";
            this.wdeUsers.GroupImageProperty = null;
            this.wdeUsers.GroupImagesPrefix = "usergrp";
            this.wdeUsers.GroupName = "групу користувачів";
            this.wdeUsers.GroupPropertyName = "Group";
            this.wdeUsers.GroupTypeName = "GGExplorer.Client.BusinessLogic.GGUserGroup";
            this.wdeUsers.InfoBarBind.Add(this.bindUserInfoName);
            this.wdeUsers.InfoBarBind.Add(this.bindUserInfoLogin);
            this.wdeUsers.InfoBarBind.Add(this.bindUserInfoAddress);
            this.wdeUsers.InfoBarBind.Add(this.bindUserInfoPhone);
            this.wdeUsers.InfoBarBind.Add(this.bindUserInfoEmail);
            this.wdeUsers.InfoBarBind.Add(this.bindUserInfoBlocked);
            this.wdeUsers.InfoBarBind.Add(this.bindUserInfoBirthday);
            this.wdeUsers.InfoBarBind.Add(this.bindUserInfoExperienceTime);
            this.wdeUsers.InfoBarBind.Add(this.bindUserInfoHiringDate);
            this.wdeUsers.InfoBarBind.Add(this.bindUserInfoRegisterDate);
            this.wdeUsers.InfoBarBind.Add(this.bindUserInfoDepartment);
            this.wdeUsers.InfoBarBind.Add(this.bindUserInfoPosition);
            this.wdeUsers.InfoBarBind.Add(this.bindUserInfoAdditional);
            this.wdeUsers.InfoBarVisible = false;
            this.wdeUsers.LateInit = true;
            this.wdeUsers.Location = new global::System.Drawing.Point(0, 0);
            this.wdeUsers.Name = "wdeUsers";
            this.wdeUsers.NoGroupName = "Без групи";
            this.wdeUsers.PeriodSelectionField = "";
            this.wdeUsers.SelectedCompany = null;
            this.wdeUsers.ShowCompany = true;
            this.wdeUsers.ShowOnlyCompany = null;
            this.wdeUsers.ShowSelectButton = false;
            this.wdeUsers.Size = new global::System.Drawing.Size(647, 490);
            this.wdeUsers.TabIndex = 0;
            this.wdeUsers.GroupAdd += new global::GGExplorer.Client.Controls.Editor.DataEditorRowOperationHandler(this.wdeUsers_GroupAdd);
            this.wdeUsers.GroupEdit += new global::GGExplorer.Client.Controls.Editor.DataEditorRowOperationHandler(this.wdeUsers_GroupEdit);
            this.wdeUsers.EntityAdd += new global::GGExplorer.Client.Controls.Editor.DataEditorRowOperationHandler(this.wdeUsers_EntityAdd);
            this.wdeUsers.EntityEdit += new global::GGExplorer.Client.Controls.Editor.DataEditorRowOperationHandler(this.wdeUsers_EntityEdit);
            this.wdeUsers.EntityAction += new global::GGExplorer.Client.Controls.Editor.DataEditorActionHandler(this.wdeUsers_EntityAction);
            this.wdeUsers.EntityBindItem += new global::GGExplorer.Client.Controls.Editor.DataEditorBindItem(this.wdeUsers_EntityBindItem);
            this.wdeUsers.SelectedClick += new global::System.EventHandler(this.wdeUsers_SelectedClick);
            // 
            // bindUserName
            // 
            this.bindUserName.ColumnHeader = "ПІБ";
            this.bindUserName.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserName.DefaultVisible = true;
            this.bindUserName.DefaultWidth = 150;
            this.bindUserName.Filterable = true;
            this.bindUserName.Format = "{0}";
            this.bindUserName.NullText = "Невідомо";
            this.bindUserName.PropertyName = "Name";
            this.bindUserName.RefreshTime = 0;
            this.bindUserName.ShowEmpty = false;
            // 
            // bindUserLogin
            // 
            this.bindUserLogin.ColumnHeader = "Логін";
            this.bindUserLogin.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserLogin.DefaultVisible = true;
            this.bindUserLogin.DefaultWidth = 150;
            this.bindUserLogin.Filterable = true;
            this.bindUserLogin.Format = "{0}";
            this.bindUserLogin.NullText = "Невідомо";
            this.bindUserLogin.PropertyName = "Login";
            this.bindUserLogin.RefreshTime = 0;
            this.bindUserLogin.ShowEmpty = false;
            // 
            // bindUserAddress
            // 
            this.bindUserAddress.ColumnHeader = "Адреса";
            this.bindUserAddress.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserAddress.DefaultVisible = false;
            this.bindUserAddress.DefaultWidth = 150;
            this.bindUserAddress.Filterable = false;
            this.bindUserAddress.Format = "{0}";
            this.bindUserAddress.NullText = "Невідомо";
            this.bindUserAddress.PropertyName = "Address";
            this.bindUserAddress.RefreshTime = 0;
            this.bindUserAddress.ShowEmpty = false;
            // 
            // bindUserPhone
            // 
            this.bindUserPhone.ColumnHeader = "Телефон";
            this.bindUserPhone.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserPhone.DefaultVisible = true;
            this.bindUserPhone.DefaultWidth = 150;
            this.bindUserPhone.Filterable = true;
            this.bindUserPhone.Format = "{0}";
            this.bindUserPhone.NullText = "Телефон";
            this.bindUserPhone.PropertyName = "Phone";
            this.bindUserPhone.RefreshTime = 0;
            this.bindUserPhone.ShowEmpty = false;
            // 
            // bindUserBirthday
            // 
            this.bindUserBirthday.ColumnHeader = "Дата народження";
            this.bindUserBirthday.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserBirthday.DefaultVisible = false;
            this.bindUserBirthday.DefaultWidth = 150;
            this.bindUserBirthday.Filterable = false;
            this.bindUserBirthday.Format = "{0}";
            this.bindUserBirthday.NullText = "Невідомо";
            this.bindUserBirthday.PropertyName = "Birthday";
            this.bindUserBirthday.RefreshTime = 0;
            this.bindUserBirthday.ShowEmpty = false;
            // 
            // bindUserEmail
            // 
            this.bindUserEmail.ColumnHeader = "E-mail";
            this.bindUserEmail.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserEmail.DefaultVisible = true;
            this.bindUserEmail.DefaultWidth = 150;
            this.bindUserEmail.Filterable = true;
            this.bindUserEmail.Format = "{0}";
            this.bindUserEmail.NullText = "Невідомо";
            this.bindUserEmail.PropertyName = "Email";
            this.bindUserEmail.RefreshTime = 0;
            this.bindUserEmail.ShowEmpty = false;
            // 
            // bindUserDepartment
            // 
            this.bindUserDepartment.ColumnHeader = "Департамент";
            this.bindUserDepartment.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserDepartment.DefaultVisible = false;
            this.bindUserDepartment.DefaultWidth = 150;
            this.bindUserDepartment.Filterable = false;
            this.bindUserDepartment.Format = "{0}";
            this.bindUserDepartment.NullText = "Невідомо";
            this.bindUserDepartment.PropertyName = "Department";
            this.bindUserDepartment.RefreshTime = 0;
            this.bindUserDepartment.ShowEmpty = false;
            // 
            // bindUserHiringDate
            // 
            this.bindUserHiringDate.ColumnHeader = "Прийнятий на роботу";
            this.bindUserHiringDate.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserHiringDate.DefaultVisible = false;
            this.bindUserHiringDate.DefaultWidth = 150;
            this.bindUserHiringDate.Filterable = false;
            this.bindUserHiringDate.Format = "{0}";
            this.bindUserHiringDate.NullText = "Невідомо";
            this.bindUserHiringDate.PropertyName = "HiringDate";
            this.bindUserHiringDate.RefreshTime = 0;
            this.bindUserHiringDate.ShowEmpty = false;
            // 
            // bindUserPosition
            // 
            this.bindUserPosition.ColumnHeader = "Посада";
            this.bindUserPosition.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserPosition.DefaultVisible = false;
            this.bindUserPosition.DefaultWidth = 150;
            this.bindUserPosition.Filterable = false;
            this.bindUserPosition.Format = "{0}";
            this.bindUserPosition.NullText = "Невідомо";
            this.bindUserPosition.PropertyName = "Position";
            this.bindUserPosition.RefreshTime = 0;
            this.bindUserPosition.ShowEmpty = false;
            // 
            // bindUserCity
            // 
            this.bindUserCity.ColumnHeader = "Місто";
            this.bindUserCity.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserCity.DefaultVisible = true;
            this.bindUserCity.DefaultWidth = 150;
            this.bindUserCity.Filterable = false;
            this.bindUserCity.Format = "{0}";
            this.bindUserCity.NullText = "Невідомо";
            this.bindUserCity.PropertyName = "Company.City";
            this.bindUserCity.RefreshTime = 0;
            this.bindUserCity.ShowEmpty = false;
            // 
            // bindUserCompany
            // 
            this.bindUserCompany.ColumnHeader = "Компанія";
            this.bindUserCompany.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserCompany.DefaultVisible = false;
            this.bindUserCompany.DefaultWidth = 150;
            this.bindUserCompany.Filterable = false;
            this.bindUserCompany.Format = "{0}";
            this.bindUserCompany.NullText = "Невідомо";
            this.bindUserCompany.PropertyName = "Company.DisplayName";
            this.bindUserCompany.RefreshTime = 0;
            this.bindUserCompany.ShowEmpty = false;
            // 
            // bindUserRegDate
            // 
            this.bindUserRegDate.ColumnHeader = "Дата реєстрації";
            this.bindUserRegDate.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserRegDate.DefaultVisible = false;
            this.bindUserRegDate.DefaultWidth = 150;
            this.bindUserRegDate.Filterable = false;
            this.bindUserRegDate.Format = "{0}";
            this.bindUserRegDate.NullText = "Невідомо";
            this.bindUserRegDate.PropertyName = "RegisterDate";
            this.bindUserRegDate.RefreshTime = 0;
            this.bindUserRegDate.ShowEmpty = false;
            // 
            // bindUserGGVersion
            // 
            this.bindUserGGVersion.ColumnHeader = "Версія";
            this.bindUserGGVersion.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserGGVersion.DefaultVisible = false;
            this.bindUserGGVersion.DefaultWidth = 150;
            this.bindUserGGVersion.Filterable = false;
            this.bindUserGGVersion.Format = "{0}";
            this.bindUserGGVersion.NullText = "Невідомо";
            this.bindUserGGVersion.PropertyName = "GuiSettings.GGVersion";
            this.bindUserGGVersion.RefreshTime = 0;
            this.bindUserGGVersion.ShowEmpty = false;
            // 
            // bindUserCollectionAccepted
            // 
            this.bindUserCollectionAccepted.ColumnHeader = "Обробка даних";
            this.bindUserCollectionAccepted.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserCollectionAccepted.DefaultVisible = false;
            this.bindUserCollectionAccepted.DefaultWidth = 150;
            this.bindUserCollectionAccepted.Filterable = false;
            this.bindUserCollectionAccepted.Format = "{0:BOOL}";
            this.bindUserCollectionAccepted.NullText = "Невідомо";
            this.bindUserCollectionAccepted.PropertyName = "GuiSettings.AcceptedDataCollection";
            this.bindUserCollectionAccepted.RefreshTime = 0;
            this.bindUserCollectionAccepted.ShowEmpty = false;
            // 
            // bindUserCollectionDeclined
            // 
            this.bindUserCollectionDeclined.ColumnHeader = "Відхилення умов";
            this.bindUserCollectionDeclined.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserCollectionDeclined.DefaultVisible = false;
            this.bindUserCollectionDeclined.DefaultWidth = 150;
            this.bindUserCollectionDeclined.Filterable = false;
            this.bindUserCollectionDeclined.Format = "{0}";
            this.bindUserCollectionDeclined.NullText = "Невідомо";
            this.bindUserCollectionDeclined.PropertyName = "GuiSettings.DataCollectionDeclineCount";
            this.bindUserCollectionDeclined.RefreshTime = 0;
            this.bindUserCollectionDeclined.ShowEmpty = false;
            // 
            // bindUserLastContact
            // 
            this.bindUserLastContact.ColumnHeader = "Остання активність";
            this.bindUserLastContact.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserLastContact.DefaultVisible = false;
            this.bindUserLastContact.DefaultWidth = 150;
            this.bindUserLastContact.Filterable = false;
            this.bindUserLastContact.Format = "{0}";
            this.bindUserLastContact.NullText = "Невідомо";
            this.bindUserLastContact.PropertyName = "GuiSettings.LastActivity";
            this.bindUserLastContact.RefreshTime = 0;
            this.bindUserLastContact.ShowEmpty = false;
            // 
            // bindUserGroupName
            // 
            this.bindUserGroupName.ColumnHeader = "Групи";
            this.bindUserGroupName.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserGroupName.DefaultVisible = true;
            this.bindUserGroupName.DefaultWidth = 150;
            this.bindUserGroupName.Filterable = false;
            this.bindUserGroupName.Format = "{0}";
            this.bindUserGroupName.NullText = "Невідомо";
            this.bindUserGroupName.PropertyName = "Name";
            this.bindUserGroupName.RefreshTime = 0;
            this.bindUserGroupName.ShowEmpty = false;
            // 
            // bindUserGroupDescription
            // 
            this.bindUserGroupDescription.ColumnHeader = "Опис";
            this.bindUserGroupDescription.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserGroupDescription.DefaultVisible = true;
            this.bindUserGroupDescription.DefaultWidth = 150;
            this.bindUserGroupDescription.Filterable = false;
            this.bindUserGroupDescription.Format = "{0}";
            this.bindUserGroupDescription.NullText = "Невідомо";
            this.bindUserGroupDescription.PropertyName = "Description";
            this.bindUserGroupDescription.RefreshTime = 0;
            this.bindUserGroupDescription.ShowEmpty = false;
            // 
            // bindUserInfoName
            // 
            this.bindUserInfoName.ColumnHeader = "";
            this.bindUserInfoName.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserInfoName.DefaultVisible = true;
            this.bindUserInfoName.DefaultWidth = 150;
            this.bindUserInfoName.Filterable = false;
            this.bindUserInfoName.Format = "{0}";
            this.bindUserInfoName.NullText = "Невідомо";
            this.bindUserInfoName.PropertyName = "Name";
            this.bindUserInfoName.RefreshTime = 0;
            this.bindUserInfoName.ShowEmpty = false;
            // 
            // bindUserInfoLogin
            // 
            this.bindUserInfoLogin.ColumnHeader = "Логін:";
            this.bindUserInfoLogin.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserInfoLogin.DefaultVisible = true;
            this.bindUserInfoLogin.DefaultWidth = 150;
            this.bindUserInfoLogin.Filterable = false;
            this.bindUserInfoLogin.Format = "{0}";
            this.bindUserInfoLogin.NullText = "Невідомо";
            this.bindUserInfoLogin.PropertyName = "Login";
            this.bindUserInfoLogin.RefreshTime = 0;
            this.bindUserInfoLogin.ShowEmpty = false;
            // 
            // bindUserInfoAddress
            // 
            this.bindUserInfoAddress.ColumnHeader = "Адреса";
            this.bindUserInfoAddress.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserInfoAddress.DefaultVisible = true;
            this.bindUserInfoAddress.DefaultWidth = 150;
            this.bindUserInfoAddress.Filterable = false;
            this.bindUserInfoAddress.Format = "{0}";
            this.bindUserInfoAddress.NullText = "Невідомо";
            this.bindUserInfoAddress.PropertyName = "Address";
            this.bindUserInfoAddress.RefreshTime = 0;
            this.bindUserInfoAddress.ShowEmpty = false;
            // 
            // bindUserInfoPhone
            // 
            this.bindUserInfoPhone.ColumnHeader = "Телефон";
            this.bindUserInfoPhone.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserInfoPhone.DefaultVisible = true;
            this.bindUserInfoPhone.DefaultWidth = 150;
            this.bindUserInfoPhone.Filterable = false;
            this.bindUserInfoPhone.Format = "{0}";
            this.bindUserInfoPhone.NullText = "Невідомо";
            this.bindUserInfoPhone.PropertyName = "Phone";
            this.bindUserInfoPhone.RefreshTime = 0;
            this.bindUserInfoPhone.ShowEmpty = false;
            // 
            // bindUserInfoEmail
            // 
            this.bindUserInfoEmail.ColumnHeader = null;
            this.bindUserInfoEmail.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserInfoEmail.DefaultVisible = true;
            this.bindUserInfoEmail.DefaultWidth = 150;
            this.bindUserInfoEmail.Filterable = false;
            this.bindUserInfoEmail.Format = "{0:LINK}";
            this.bindUserInfoEmail.NullText = "Невідомо";
            this.bindUserInfoEmail.PropertyName = "Email";
            this.bindUserInfoEmail.RefreshTime = 0;
            this.bindUserInfoEmail.ShowEmpty = false;
            // 
            // bindUserInfoBlocked
            // 
            this.bindUserInfoBlocked.ColumnHeader = "Заблоковано";
            this.bindUserInfoBlocked.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserInfoBlocked.DefaultVisible = true;
            this.bindUserInfoBlocked.DefaultWidth = 150;
            this.bindUserInfoBlocked.Filterable = false;
            this.bindUserInfoBlocked.Format = "{0:BOOL}";
            this.bindUserInfoBlocked.NullText = "Невідомо";
            this.bindUserInfoBlocked.PropertyName = "Blocked";
            this.bindUserInfoBlocked.RefreshTime = 0;
            this.bindUserInfoBlocked.ShowEmpty = false;
            // 
            // bindUserInfoBirthday
            // 
            this.bindUserInfoBirthday.ColumnHeader = "Дата народження:";
            this.bindUserInfoBirthday.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserInfoBirthday.DefaultVisible = true;
            this.bindUserInfoBirthday.DefaultWidth = 150;
            this.bindUserInfoBirthday.Filterable = false;
            this.bindUserInfoBirthday.Format = "{0:d}";
            this.bindUserInfoBirthday.NullText = "Невідомо";
            this.bindUserInfoBirthday.PropertyName = "Birthday";
            this.bindUserInfoBirthday.RefreshTime = 0;
            this.bindUserInfoBirthday.ShowEmpty = false;
            // 
            // bindUserInfoExperienceTime
            // 
            this.bindUserInfoExperienceTime.ColumnHeader = "Досвід роботи";
            this.bindUserInfoExperienceTime.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserInfoExperienceTime.DefaultVisible = true;
            this.bindUserInfoExperienceTime.DefaultWidth = 150;
            this.bindUserInfoExperienceTime.Filterable = false;
            this.bindUserInfoExperienceTime.Format = "{0} років";
            this.bindUserInfoExperienceTime.NullText = "Невідомо";
            this.bindUserInfoExperienceTime.PropertyName = "ExperienceYears";
            this.bindUserInfoExperienceTime.RefreshTime = 0;
            this.bindUserInfoExperienceTime.ShowEmpty = false;
            // 
            // bindUserInfoHiringDate
            // 
            this.bindUserInfoHiringDate.ColumnHeader = "Прийнятий на роботу";
            this.bindUserInfoHiringDate.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserInfoHiringDate.DefaultVisible = true;
            this.bindUserInfoHiringDate.DefaultWidth = 150;
            this.bindUserInfoHiringDate.Filterable = false;
            this.bindUserInfoHiringDate.Format = "{0:d}";
            this.bindUserInfoHiringDate.NullText = "Невідомо";
            this.bindUserInfoHiringDate.PropertyName = "HiringDate";
            this.bindUserInfoHiringDate.RefreshTime = 0;
            this.bindUserInfoHiringDate.ShowEmpty = false;
            // 
            // bindUserInfoRegisterDate
            // 
            this.bindUserInfoRegisterDate.ColumnHeader = "Зареєстровано";
            this.bindUserInfoRegisterDate.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserInfoRegisterDate.DefaultVisible = true;
            this.bindUserInfoRegisterDate.DefaultWidth = 150;
            this.bindUserInfoRegisterDate.Filterable = false;
            this.bindUserInfoRegisterDate.Format = "{0:d}";
            this.bindUserInfoRegisterDate.NullText = "Невідомо";
            this.bindUserInfoRegisterDate.PropertyName = "RegisterDate";
            this.bindUserInfoRegisterDate.RefreshTime = 0;
            this.bindUserInfoRegisterDate.ShowEmpty = false;
            // 
            // bindUserInfoDepartment
            // 
            this.bindUserInfoDepartment.ColumnHeader = "Департамент";
            this.bindUserInfoDepartment.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserInfoDepartment.DefaultVisible = true;
            this.bindUserInfoDepartment.DefaultWidth = 150;
            this.bindUserInfoDepartment.Filterable = false;
            this.bindUserInfoDepartment.Format = "{0}";
            this.bindUserInfoDepartment.NullText = "Невідомо";
            this.bindUserInfoDepartment.PropertyName = "Department";
            this.bindUserInfoDepartment.RefreshTime = 0;
            this.bindUserInfoDepartment.ShowEmpty = false;
            // 
            // bindUserInfoPosition
            // 
            this.bindUserInfoPosition.ColumnHeader = "Посада";
            this.bindUserInfoPosition.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserInfoPosition.DefaultVisible = true;
            this.bindUserInfoPosition.DefaultWidth = 150;
            this.bindUserInfoPosition.Filterable = false;
            this.bindUserInfoPosition.Format = "{0}";
            this.bindUserInfoPosition.NullText = "Невідомо";
            this.bindUserInfoPosition.PropertyName = "Position";
            this.bindUserInfoPosition.RefreshTime = 0;
            this.bindUserInfoPosition.ShowEmpty = false;
            // 
            // bindUserInfoAdditional
            // 
            this.bindUserInfoAdditional.ColumnHeader = "";
            this.bindUserInfoAdditional.DefaultSort = global::System.Windows.Forms.SortOrder.None;
            this.bindUserInfoAdditional.DefaultVisible = true;
            this.bindUserInfoAdditional.DefaultWidth = 150;
            this.bindUserInfoAdditional.Filterable = false;
            this.bindUserInfoAdditional.Format = "{0}";
            this.bindUserInfoAdditional.NullText = "Невідомо";
            this.bindUserInfoAdditional.PropertyName = "Additional";
            this.bindUserInfoAdditional.RefreshTime = 0;
            this.bindUserInfoAdditional.ShowEmpty = false;
            // 
            // WUserList
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wdeUsers);
            this.Name = "WUserList";
            this.Size = new global::System.Drawing.Size(647, 490);
            ((System.ComponentModel.ISupportInitialize)(this.wdeUsers)).EndInit();
            this.ResumeLayout(false);
        }
    #endregion
    }
}
