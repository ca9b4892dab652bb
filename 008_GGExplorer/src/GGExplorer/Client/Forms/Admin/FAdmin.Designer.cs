using GGExplorer.Client.Controls.Editor;
using GGExplorer.Client.Controls.List;

namespace GGExplorer.Client.Forms.Admin
{
    partial class FAdmin
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataEditorAction actionSendMessage = new DataEditorAction();
            DataEditorAction actionTR = new DataEditorAction();
            DataEditorAction actionSimChange = new DataEditorAction();
            DataEditorAction actionSimHistory = new DataEditorAction();
            DataEditorAction actionReSend = new DataEditorAction();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabUsers = new System.Windows.Forms.TabPage();
            this.pnlUsers = new WUserList();
            this.tabCompanies = new System.Windows.Forms.TabPage();
            this.wdeCompanies = new WDataEditor();
            this.bindCompanyName = new DataEditorBindCell();
            this.bindCompanyDescription = new DataEditorBindCell();
            this.bindCompanyPhone = new DataEditorBindCell();
            this.bindCompanyFax = new DataEditorBindCell();
            this.bindCompanyCountry = new DataEditorBindCell();
            this.bindCompanyState = new DataEditorBindCell();
            this.bindCompanyRegion = new DataEditorBindCell();
            this.bindCompanyCity = new DataEditorBindCell();
            this.bindCompanyAddress = new DataEditorBindCell();
            this.bindCompanyEmail = new DataEditorBindCell();
            this.bindCompanyShared = new DataEditorBindCell();
            this.bindCompanyStatus = new DataEditorBindCell();
            this.bindCompanyClientProjectID = new DataEditorBindCell();
            this.bindCompanyClientDocProjectID = new DataEditorBindCell();
            this.bindCompanyPriority = new DataEditorBindCell();
            this.bindCompanyManager = new DataEditorBindCell();
            this.bindCompanyContractID = new DataEditorBindCell();
            this.bindCompanyFactName = new DataEditorBindCell();
            this.bindCompanyAgent = new DataEditorBindCell();
            this.bindCompanyCreditLimit = new DataEditorBindCell();
            this.bindCompanyBalance = new DataEditorBindCell();
            this.bindCompanyBillingEmail = new DataEditorBindCell();
            this.bindCompanyInfoName = new DataEditorBindCell();
            this.bindCompanyInfoDescription = new DataEditorBindCell();
            this.bindCompanyInfoPhone = new DataEditorBindCell();
            this.bindCompanyInfoFax = new DataEditorBindCell();
            this.bindCompanyInfoEmail = new DataEditorBindCell();
            this.bindCompanyInfoURL = new DataEditorBindCell();
            this.bindCompanyInfoAddress = new DataEditorBindCell();
            this.bindCompanyInfoRegion = new DataEditorBindCell();
            this.bindCompanyInfoCity = new DataEditorBindCell();
            this.bindCompanyInfoState = new DataEditorBindCell();
            this.bindCompanyInfoCountry = new DataEditorBindCell();
            this.bindCompanyInfoShared = new DataEditorBindCell();
            this.tabTracker = new System.Windows.Forms.TabPage();
            this.pnlTrackerList = new WTrackerList();
            this.tabSimCard = new System.Windows.Forms.TabPage();
            this.wdeSimCard = new WDataEditor();
            this.bindSimCardNumber = new DataEditorBindCell();
            this.bindSimCardPhoneNumber = new DataEditorBindCell();
            this.bindSimCardAccount = new DataEditorBindCell();
            this.bindSimCardPin1 = new DataEditorBindCell();
            this.bindSimCardPin2 = new DataEditorBindCell();
            this.bindSimCardTarif = new DataEditorBindCell();
            this.bindSimCardCompany = new DataEditorBindCell();
            this.bindSimCardTransport = new DataEditorBindCell();
            this.bindSimCardModifyTime = new DataEditorBindCell();
            this.bindSimCardLocation = new DataEditorBindCell();
            this.bindSimCardComment = new DataEditorBindCell();
            this.bindSimCardStatus = new DataEditorBindCell();
            this.bindSimCardInfoNumber = new DataEditorBindCell();
            this.bindSimCardInfoPhoneNumber = new DataEditorBindCell();
            this.bindSimCardInfoAccount = new DataEditorBindCell();
            this.bindSimCardInfoPin1 = new DataEditorBindCell();
            this.bindSimCardInfoPin2 = new DataEditorBindCell();
            this.bindSimCardInfoTarif = new DataEditorBindCell();
            this.bindSimCardInfoCompany = new DataEditorBindCell();
            this.bindSimCardInfoTransport = new DataEditorBindCell();
            this.bindSimCardInfoModifyTime = new DataEditorBindCell();
            this.bindSimCardInfoLocation = new DataEditorBindCell();
            this.bindSimCardInfoComment = new DataEditorBindCell();
            this.bindSimCardInfoStatus = new DataEditorBindCell();
            this.tabClientKey = new System.Windows.Forms.TabPage();
            this.wdeClientKey = new WDataEditor();
            this.bindClientKeyDestination = new DataEditorBindCell();
            this.bindClientKeyEnabled = new DataEditorBindCell();
            this.bindClientKeyDateFrom = new DataEditorBindCell();
            this.bindClientKeyDateTo = new DataEditorBindCell();
            this.bindClientKeyNotes = new DataEditorBindCell();
            this.tabMessages = new System.Windows.Forms.TabPage();
            this.wdeMessages = new WDataEditor();
            this.bindMessageTopic = new DataEditorBindCell();
            this.bindMessageCreateDate = new DataEditorBindCell();
            this.bindMessageDateFrom = new DataEditorBindCell();
            this.bindMessageDateTo = new DataEditorBindCell();
            this.bindMessageUnread = new DataEditorBindCell();
            this.bindMessageInfoTopic = new DataEditorBindCell();
            this.bindMessageInfoCreateDate = new DataEditorBindCell();
            this.tabServices = new System.Windows.Forms.TabPage();
            this.wdeServices = new WDataEditor();
            this.bindServiceName = new DataEditorBindCell();
            this.bindServiceCost = new DataEditorBindCell();
            this.bindServiceDescription = new DataEditorBindCell();
            this.bindServiceRequired = new DataEditorBindCell();
            this.bindServiceDependOn = new DataEditorBindCell();
            this.bindServiceGroupName = new DataEditorBindCell();
            this.bindServiceGroupDescription = new DataEditorBindCell();
            this.tabApplications = new System.Windows.Forms.TabPage();
            this.wdeApplications = new WDataEditor();
            this.bindApplicationNumber = new DataEditorBindCell();
            this.bindApplicationType = new DataEditorBindCell();
            this.bindApplicationService = new DataEditorBindCell();
            this.bindApplicationServiceGroup = new DataEditorBindCell();
            this.bindApplicationCost = new DataEditorBindCell();
            this.bindApplicationCompany = new DataEditorBindCell();
            this.bindApplicationPeriodFrom = new DataEditorBindCell();
            this.bindApplicationPeriodTo = new DataEditorBindCell();
            this.bindApplicationText = new DataEditorBindCell();
            this.bindApplicationCreatedBy = new DataEditorBindCell();
            this.bindApplicationCreatedAt = new DataEditorBindCell();
            this.bindApplicationApprovedBy = new DataEditorBindCell();
            this.bindApplicationApprovedAt = new DataEditorBindCell();
            this.bindApplicationPaperizedBy = new DataEditorBindCell();
            this.bindApplicationPaperizedAt = new DataEditorBindCell();
            this.bindRequestType = new DataEditorBindCell();
            this.bindRequestCreateDate = new DataEditorBindCell();
            this.bindRequestRequestor = new DataEditorBindCell();
            this.bindRequestCompany = new DataEditorBindCell();
            this.bindRequestDateFrom = new DataEditorBindCell();
            this.bindRequestDateTo = new DataEditorBindCell();
            this.bindRequestApprover = new DataEditorBindCell();
            this.bindRequestApproveDate = new DataEditorBindCell();
            this.bindRequestPaperized = new DataEditorBindCell();
            this.bindRequestTransportCompany = new DataEditorBindCell();
            this.bindRequestBarRequestor = new DataEditorBindCell();
            this.bindRequestBarCompany = new DataEditorBindCell();
            this.bindRequestBarDateFrom = new DataEditorBindCell();
            this.bindRequestBarDateTo = new DataEditorBindCell();
            this.bindRequestBarApprover = new DataEditorBindCell();
            this.bindRequestBarApproveDate = new DataEditorBindCell();
            this.bindRequestBarCreateDate = new DataEditorBindCell();
            this.bindRequestBarType = new DataEditorBindCell();
            this.bindRequestBarPaperized = new DataEditorBindCell();
            this.bindPropertyName = new DataEditorBindCell();
            this.bindPropertyType = new DataEditorBindCell();
            this.bindPropertyGroup = new DataEditorBindCell();
            this.bindPropertyEntity = new DataEditorBindCell();
            this.bindPropertyMinimum = new DataEditorBindCell();
            this.bindPropertyMaximum = new DataEditorBindCell();
            this.bindPropertyVariants = new DataEditorBindCell();
            this.barStatus = new System.Windows.Forms.StatusStrip();
            this.bindCompanyVirtual = new DataEditorBindCell();
            this.bindCompanyTaxNumber = new DataEditorBindCell();
            this.tabMain.SuspendLayout();
            this.tabUsers.SuspendLayout();
            this.tabCompanies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wdeCompanies)).BeginInit();
            this.tabTracker.SuspendLayout();
            this.tabSimCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wdeSimCard)).BeginInit();
            this.tabClientKey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wdeClientKey)).BeginInit();
            this.tabMessages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wdeMessages)).BeginInit();
            this.tabServices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wdeServices)).BeginInit();
            this.tabApplications.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wdeApplications)).BeginInit();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.Controls.Add(this.tabUsers);
            this.tabMain.Controls.Add(this.tabCompanies);
            this.tabMain.Controls.Add(this.tabTracker);
            this.tabMain.Controls.Add(this.tabSimCard);
            this.tabMain.Controls.Add(this.tabClientKey);
            this.tabMain.Controls.Add(this.tabMessages);
            this.tabMain.Controls.Add(this.tabServices);
            this.tabMain.Controls.Add(this.tabApplications);
            this.tabMain.ItemSize = new System.Drawing.Size(150, 18);
            this.tabMain.Location = new System.Drawing.Point(4, 5);
            this.tabMain.Margin = new System.Windows.Forms.Padding(15);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1294, 675);
            this.tabMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabMain.TabIndex = 0;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tabUsers
            // 
            this.tabUsers.Controls.Add(this.pnlUsers);
            this.tabUsers.Location = new System.Drawing.Point(4, 22);
            this.tabUsers.Name = "tabUsers";
            this.tabUsers.Size = new System.Drawing.Size(1286, 649);
            this.tabUsers.TabIndex = 0;
            this.tabUsers.Text = "Користувачі";
            this.tabUsers.UseVisualStyleBackColor = true;
            // 
            // pnlUsers
            // 
            this.pnlUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUsers.Location = new System.Drawing.Point(0, 0);
            this.pnlUsers.Name = "pnlUsers";
            this.pnlUsers.ShowSelectButton = false;
            this.pnlUsers.Size = new System.Drawing.Size(1286, 649);
            this.pnlUsers.TabIndex = 0;
            // 
            // tabCompanies
            // 
            this.tabCompanies.Controls.Add(this.wdeCompanies);
            this.tabCompanies.Location = new System.Drawing.Point(4, 22);
            this.tabCompanies.Name = "tabCompanies";
            this.tabCompanies.Size = new System.Drawing.Size(1286, 649);
            this.tabCompanies.TabIndex = 1;
            this.tabCompanies.Text = "Компанії";
            this.tabCompanies.UseVisualStyleBackColor = true;
            // 
            // wdeCompanies
            // 
            actionSendMessage.ActionName = "SendMessage";
            actionSendMessage.Image = GGExplorer.Client.Properties.Resources.message16;
            actionSendMessage.Text = "Надіслати повідомлення";
            actionTR.ActionName = "TR";
            actionTR.Image = GGExplorer.Client.Properties.Resources.carmark16;
            actionTR.Text = "Властивості TR";
            this.wdeCompanies.Actions.Add(actionSendMessage);
            this.wdeCompanies.Actions.Add(actionTR);
            this.wdeCompanies.AllowAllCompany = false;
            this.wdeCompanies.AllowAllGroups = true;
            this.wdeCompanies.AllowEditGroups = true;
            this.wdeCompanies.AllowGroupChange = true;
            this.wdeCompanies.AllowNoCompany = false;
            this.wdeCompanies.AllowNoGroup = true;
            this.wdeCompanies.CanAddEntity = true;
            this.wdeCompanies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wdeCompanies.EnableEntityLabelEdit = true;
            this.wdeCompanies.EnableImportCSV = false;
            this.wdeCompanies.EntityBind.Add(this.bindCompanyName);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyDescription);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyPhone);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyFax);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyCountry);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyState);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyRegion);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyCity);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyAddress);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyEmail);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyShared);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyStatus);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyClientProjectID);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyClientDocProjectID);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyPriority);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyManager);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyContractID);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyFactName);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyAgent);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyCreditLimit);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyBalance);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyBillingEmail);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyVirtual);
            this.wdeCompanies.EntityBind.Add(this.bindCompanyTaxNumber);
            this.wdeCompanies.EntityDefaultView = System.Windows.Forms.View.Details;
            this.wdeCompanies.EntityDeletePrompt = "Ви дійсно хочете видалити елемент(и)?";
            this.wdeCompanies.EntityImageProperty = "Icon";
            this.wdeCompanies.EntityImagesPrefix = "company";
            this.wdeCompanies.EntityName = "компанію";
            this.wdeCompanies.EntityTypeName = "GGExplorer.Client.BusinessLogic.GGCompany";
            this.wdeCompanies.GroupDefaultView = System.Windows.Forms.View.Tile;
            this.wdeCompanies.GroupDeletePrompt = "Ви дійсно бажаєте видалити групу(и)?";
            this.wdeCompanies.GroupImageProperty = null;
            this.wdeCompanies.GroupImagesPrefix = null;
            this.wdeCompanies.GroupName = null;
            this.wdeCompanies.GroupPropertyName = "Group";
            this.wdeCompanies.GroupTypeName = "";
            this.wdeCompanies.InfoBarBind.Add(this.bindCompanyInfoName);
            this.wdeCompanies.InfoBarBind.Add(this.bindCompanyInfoDescription);
            this.wdeCompanies.InfoBarBind.Add(this.bindCompanyInfoPhone);
            this.wdeCompanies.InfoBarBind.Add(this.bindCompanyInfoFax);
            this.wdeCompanies.InfoBarBind.Add(this.bindCompanyInfoEmail);
            this.wdeCompanies.InfoBarBind.Add(this.bindCompanyInfoURL);
            this.wdeCompanies.InfoBarBind.Add(this.bindCompanyInfoAddress);
            this.wdeCompanies.InfoBarBind.Add(this.bindCompanyInfoRegion);
            this.wdeCompanies.InfoBarBind.Add(this.bindCompanyInfoCity);
            this.wdeCompanies.InfoBarBind.Add(this.bindCompanyInfoState);
            this.wdeCompanies.InfoBarBind.Add(this.bindCompanyInfoCountry);
            this.wdeCompanies.InfoBarBind.Add(this.bindCompanyInfoShared);
            this.wdeCompanies.InfoBarVisible = false;
            this.wdeCompanies.LateInit = true;
            this.wdeCompanies.Location = new System.Drawing.Point(0, 0);
            this.wdeCompanies.Name = "wdeCompanies";
            this.wdeCompanies.NoGroupName = "Без групи";
            this.wdeCompanies.PeriodSelectionField = "";
            this.wdeCompanies.SelectedCompany = null;
            this.wdeCompanies.ShowCompany = false;
            this.wdeCompanies.ShowOnlyCompany = null;
            this.wdeCompanies.ShowSelectButton = false;
            this.wdeCompanies.Size = new System.Drawing.Size(1286, 649);
            this.wdeCompanies.TabIndex = 0;
            this.wdeCompanies.EntityAdd += new DataEditorRowOperationHandler(this.wdeCompanies_EntityAdd);
            this.wdeCompanies.EntityEdit += new DataEditorRowOperationHandler(this.wdeCompanies_EntityEdit);
            this.wdeCompanies.EntityAction += new DataEditorActionHandler(this.wdeCompanies_EntityAction);
            this.wdeCompanies.EntityBindItem += new DataEditorBindItem(this.wdeCompanies_EntityBindItem);
            // 
            // bindCompanyName
            // 
            this.bindCompanyName.ColumnHeader = "Назва";
            this.bindCompanyName.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyName.DefaultVisible = true;
            this.bindCompanyName.DefaultWidth = 150;
            this.bindCompanyName.Filterable = true;
            this.bindCompanyName.Format = "{0}";
            this.bindCompanyName.NullText = "Невідомо";
            this.bindCompanyName.PropertyName = "Name";
            this.bindCompanyName.RefreshTime = 0;
            this.bindCompanyName.ShowEmpty = false;
            // 
            // bindCompanyDescription
            // 
            this.bindCompanyDescription.ColumnHeader = "Опис";
            this.bindCompanyDescription.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyDescription.DefaultVisible = false;
            this.bindCompanyDescription.DefaultWidth = 150;
            this.bindCompanyDescription.Filterable = false;
            this.bindCompanyDescription.Format = "{0}";
            this.bindCompanyDescription.NullText = "Невідомо";
            this.bindCompanyDescription.PropertyName = "Description";
            this.bindCompanyDescription.RefreshTime = 0;
            this.bindCompanyDescription.ShowEmpty = false;
            // 
            // bindCompanyPhone
            // 
            this.bindCompanyPhone.ColumnHeader = "Телефон";
            this.bindCompanyPhone.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyPhone.DefaultVisible = true;
            this.bindCompanyPhone.DefaultWidth = 150;
            this.bindCompanyPhone.Filterable = true;
            this.bindCompanyPhone.Format = "{0}";
            this.bindCompanyPhone.NullText = "Невідомо";
            this.bindCompanyPhone.PropertyName = "Phones";
            this.bindCompanyPhone.RefreshTime = 0;
            this.bindCompanyPhone.ShowEmpty = false;
            // 
            // bindCompanyFax
            // 
            this.bindCompanyFax.ColumnHeader = "Документ";
            this.bindCompanyFax.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyFax.DefaultVisible = false;
            this.bindCompanyFax.DefaultWidth = 150;
            this.bindCompanyFax.Filterable = false;
            this.bindCompanyFax.Format = "{0}";
            this.bindCompanyFax.NullText = "Невідомо";
            this.bindCompanyFax.PropertyName = "Fax";
            this.bindCompanyFax.RefreshTime = 0;
            this.bindCompanyFax.ShowEmpty = false;
            // 
            // bindCompanyCountry
            // 
            this.bindCompanyCountry.ColumnHeader = "Країна";
            this.bindCompanyCountry.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyCountry.DefaultVisible = false;
            this.bindCompanyCountry.DefaultWidth = 150;
            this.bindCompanyCountry.Filterable = false;
            this.bindCompanyCountry.Format = "{0}";
            this.bindCompanyCountry.NullText = "Невідомо";
            this.bindCompanyCountry.PropertyName = "Country";
            this.bindCompanyCountry.RefreshTime = 0;
            this.bindCompanyCountry.ShowEmpty = false;
            // 
            // bindCompanyState
            // 
            this.bindCompanyState.ColumnHeader = "Область";
            this.bindCompanyState.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyState.DefaultVisible = false;
            this.bindCompanyState.DefaultWidth = 150;
            this.bindCompanyState.Filterable = false;
            this.bindCompanyState.Format = "{0}";
            this.bindCompanyState.NullText = "Невідомо";
            this.bindCompanyState.PropertyName = "State";
            this.bindCompanyState.RefreshTime = 0;
            this.bindCompanyState.ShowEmpty = false;
            // 
            // bindCompanyRegion
            // 
            this.bindCompanyRegion.ColumnHeader = "Район";
            this.bindCompanyRegion.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyRegion.DefaultVisible = false;
            this.bindCompanyRegion.DefaultWidth = 150;
            this.bindCompanyRegion.Filterable = false;
            this.bindCompanyRegion.Format = "{0}";
            this.bindCompanyRegion.NullText = "Невідомо";
            this.bindCompanyRegion.PropertyName = "Region";
            this.bindCompanyRegion.RefreshTime = 0;
            this.bindCompanyRegion.ShowEmpty = false;
            // 
            // bindCompanyCity
            // 
            this.bindCompanyCity.ColumnHeader = "Місто";
            this.bindCompanyCity.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyCity.DefaultVisible = false;
            this.bindCompanyCity.DefaultWidth = 150;
            this.bindCompanyCity.Filterable = false;
            this.bindCompanyCity.Format = "{0}";
            this.bindCompanyCity.NullText = "Невідомо";
            this.bindCompanyCity.PropertyName = "City";
            this.bindCompanyCity.RefreshTime = 0;
            this.bindCompanyCity.ShowEmpty = false;
            // 
            // bindCompanyAddress
            // 
            this.bindCompanyAddress.ColumnHeader = "Адреса";
            this.bindCompanyAddress.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyAddress.DefaultVisible = false;
            this.bindCompanyAddress.DefaultWidth = 150;
            this.bindCompanyAddress.Filterable = false;
            this.bindCompanyAddress.Format = "{0}";
            this.bindCompanyAddress.NullText = "Невідомо";
            this.bindCompanyAddress.PropertyName = "Address";
            this.bindCompanyAddress.RefreshTime = 0;
            this.bindCompanyAddress.ShowEmpty = false;
            // 
            // bindCompanyEmail
            // 
            this.bindCompanyEmail.ColumnHeader = "E-mail";
            this.bindCompanyEmail.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyEmail.DefaultVisible = true;
            this.bindCompanyEmail.DefaultWidth = 150;
            this.bindCompanyEmail.Filterable = false;
            this.bindCompanyEmail.Format = "{0}";
            this.bindCompanyEmail.NullText = "Невідомо";
            this.bindCompanyEmail.PropertyName = "Email";
            this.bindCompanyEmail.RefreshTime = 0;
            this.bindCompanyEmail.ShowEmpty = false;
            // 
            // bindCompanyShared
            // 
            this.bindCompanyShared.ColumnHeader = "Опубліковано";
            this.bindCompanyShared.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyShared.DefaultVisible = false;
            this.bindCompanyShared.DefaultWidth = 150;
            this.bindCompanyShared.Filterable = false;
            this.bindCompanyShared.Format = "{0:BOOL}";
            this.bindCompanyShared.NullText = "Невідомо";
            this.bindCompanyShared.PropertyName = "ShareInfo";
            this.bindCompanyShared.RefreshTime = 0;
            this.bindCompanyShared.ShowEmpty = false;
            // 
            // bindCompanyStatus
            // 
            this.bindCompanyStatus.ColumnHeader = "Статус";
            this.bindCompanyStatus.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyStatus.DefaultVisible = true;
            this.bindCompanyStatus.DefaultWidth = 150;
            this.bindCompanyStatus.Filterable = false;
            this.bindCompanyStatus.Format = "{0:ENUM}";
            this.bindCompanyStatus.NullText = "Неизвестно";
            this.bindCompanyStatus.PropertyName = "Status";
            this.bindCompanyStatus.RefreshTime = 0;
            this.bindCompanyStatus.ShowEmpty = false;
            // 
            // bindCompanyClientProjectID
            // 
            this.bindCompanyClientProjectID.ColumnHeader = "ID Проекту";
            this.bindCompanyClientProjectID.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyClientProjectID.DefaultVisible = true;
            this.bindCompanyClientProjectID.DefaultWidth = 150;
            this.bindCompanyClientProjectID.Filterable = false;
            this.bindCompanyClientProjectID.Format = "{0}";
            this.bindCompanyClientProjectID.NullText = "Невідомо";
            this.bindCompanyClientProjectID.PropertyName = "ClientProjectID";
            this.bindCompanyClientProjectID.RefreshTime = 0;
            this.bindCompanyClientProjectID.ShowEmpty = false;
            // 
            // bindCompanyClientDocProjectID
            // 
            this.bindCompanyClientDocProjectID.ColumnHeader = "ID Документообігу";
            this.bindCompanyClientDocProjectID.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyClientDocProjectID.DefaultVisible = true;
            this.bindCompanyClientDocProjectID.DefaultWidth = 150;
            this.bindCompanyClientDocProjectID.Filterable = false;
            this.bindCompanyClientDocProjectID.Format = "{0}";
            this.bindCompanyClientDocProjectID.NullText = "Невідомо";
            this.bindCompanyClientDocProjectID.PropertyName = "ClientDocProjectID";
            this.bindCompanyClientDocProjectID.RefreshTime = 0;
            this.bindCompanyClientDocProjectID.ShowEmpty = false;
            // 
            // bindCompanyPriority
            // 
            this.bindCompanyPriority.ColumnHeader = "Пріоритет";
            this.bindCompanyPriority.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyPriority.DefaultVisible = true;
            this.bindCompanyPriority.DefaultWidth = 150;
            this.bindCompanyPriority.Filterable = false;
            this.bindCompanyPriority.Format = "{0}";
            this.bindCompanyPriority.NullText = "Невідомо";
            this.bindCompanyPriority.PropertyName = "Priority";
            this.bindCompanyPriority.RefreshTime = 0;
            this.bindCompanyPriority.ShowEmpty = false;
            // 
            // bindCompanyManager
            // 
            this.bindCompanyManager.ColumnHeader = "Менеджер";
            this.bindCompanyManager.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyManager.DefaultVisible = true;
            this.bindCompanyManager.DefaultWidth = 150;
            this.bindCompanyManager.Filterable = false;
            this.bindCompanyManager.Format = "{0}";
            this.bindCompanyManager.NullText = "Невідомо";
            this.bindCompanyManager.PropertyName = "Manager.DisplayName";
            this.bindCompanyManager.RefreshTime = 0;
            this.bindCompanyManager.ShowEmpty = false;
            // 
            // bindCompanyContractID
            // 
            this.bindCompanyContractID.ColumnHeader = "Номер договору";
            this.bindCompanyContractID.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyContractID.DefaultVisible = false;
            this.bindCompanyContractID.DefaultWidth = 150;
            this.bindCompanyContractID.Filterable = false;
            this.bindCompanyContractID.Format = "{0}";
            this.bindCompanyContractID.NullText = "Невідомо";
            this.bindCompanyContractID.PropertyName = "ContractNumber";
            this.bindCompanyContractID.RefreshTime = 0;
            this.bindCompanyContractID.ShowEmpty = false;
            // 
            // bindCompanyFactName
            // 
            this.bindCompanyFactName.ColumnHeader = "Підприємство";
            this.bindCompanyFactName.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyFactName.DefaultVisible = false;
            this.bindCompanyFactName.DefaultWidth = 150;
            this.bindCompanyFactName.Filterable = true;
            this.bindCompanyFactName.Format = "{0}";
            this.bindCompanyFactName.NullText = "Невідомо";
            this.bindCompanyFactName.PropertyName = "FactName";
            this.bindCompanyFactName.RefreshTime = 0;
            this.bindCompanyFactName.ShowEmpty = false;
            // 
            // bindCompanyAgent
            // 
            this.bindCompanyAgent.ColumnHeader = "Агент";
            this.bindCompanyAgent.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyAgent.DefaultVisible = false;
            this.bindCompanyAgent.DefaultWidth = 150;
            this.bindCompanyAgent.Filterable = false;
            this.bindCompanyAgent.Format = "{0}";
            this.bindCompanyAgent.NullText = "Невідомо";
            this.bindCompanyAgent.PropertyName = "Agent.DisplayName";
            this.bindCompanyAgent.RefreshTime = 0;
            this.bindCompanyAgent.ShowEmpty = false;
            // 
            // bindCompanyCreditLimit
            // 
            this.bindCompanyCreditLimit.ColumnHeader = "Кредит";
            this.bindCompanyCreditLimit.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyCreditLimit.DefaultVisible = false;
            this.bindCompanyCreditLimit.DefaultWidth = 150;
            this.bindCompanyCreditLimit.Filterable = false;
            this.bindCompanyCreditLimit.Format = "{0:C}";
            this.bindCompanyCreditLimit.NullText = "Невідомо";
            this.bindCompanyCreditLimit.PropertyName = "CreditLimit";
            this.bindCompanyCreditLimit.RefreshTime = 0;
            this.bindCompanyCreditLimit.ShowEmpty = false;
            // 
            // bindCompanyBalance
            // 
            this.bindCompanyBalance.ColumnHeader = "Баланс";
            this.bindCompanyBalance.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyBalance.DefaultVisible = false;
            this.bindCompanyBalance.DefaultWidth = 150;
            this.bindCompanyBalance.Filterable = false;
            this.bindCompanyBalance.Format = "{0:C}";
            this.bindCompanyBalance.NullText = "Невідомо";
            this.bindCompanyBalance.PropertyName = "Balance";
            this.bindCompanyBalance.RefreshTime = 0;
            this.bindCompanyBalance.ShowEmpty = false;
            // 
            // bindCompanyBillingEmail
            // 
            this.bindCompanyBillingEmail.ColumnHeader = "Білінгова пошта";
            this.bindCompanyBillingEmail.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyBillingEmail.DefaultVisible = false;
            this.bindCompanyBillingEmail.DefaultWidth = 150;
            this.bindCompanyBillingEmail.Filterable = true;
            this.bindCompanyBillingEmail.Format = "{0}";
            this.bindCompanyBillingEmail.NullText = "Невідомо";
            this.bindCompanyBillingEmail.PropertyName = "BillingEmail";
            this.bindCompanyBillingEmail.RefreshTime = 0;
            this.bindCompanyBillingEmail.ShowEmpty = false;
            // 
            // bindCompanyInfoName
            // 
            this.bindCompanyInfoName.ColumnHeader = null;
            this.bindCompanyInfoName.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyInfoName.DefaultVisible = true;
            this.bindCompanyInfoName.DefaultWidth = 150;
            this.bindCompanyInfoName.Filterable = false;
            this.bindCompanyInfoName.Format = "{0}";
            this.bindCompanyInfoName.NullText = "Невідомо";
            this.bindCompanyInfoName.PropertyName = "Name";
            this.bindCompanyInfoName.RefreshTime = 0;
            this.bindCompanyInfoName.ShowEmpty = false;
            // 
            // bindCompanyInfoDescription
            // 
            this.bindCompanyInfoDescription.ColumnHeader = null;
            this.bindCompanyInfoDescription.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyInfoDescription.DefaultVisible = true;
            this.bindCompanyInfoDescription.DefaultWidth = 150;
            this.bindCompanyInfoDescription.Filterable = false;
            this.bindCompanyInfoDescription.Format = "{0}";
            this.bindCompanyInfoDescription.NullText = "Невідомо";
            this.bindCompanyInfoDescription.PropertyName = "Description";
            this.bindCompanyInfoDescription.RefreshTime = 0;
            this.bindCompanyInfoDescription.ShowEmpty = false;
            // 
            // bindCompanyInfoPhone
            // 
            this.bindCompanyInfoPhone.ColumnHeader = "Телефон";
            this.bindCompanyInfoPhone.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyInfoPhone.DefaultVisible = true;
            this.bindCompanyInfoPhone.DefaultWidth = 150;
            this.bindCompanyInfoPhone.Filterable = false;
            this.bindCompanyInfoPhone.Format = "{0}";
            this.bindCompanyInfoPhone.NullText = "Невідомо";
            this.bindCompanyInfoPhone.PropertyName = "Phones";
            this.bindCompanyInfoPhone.RefreshTime = 0;
            this.bindCompanyInfoPhone.ShowEmpty = false;
            // 
            // bindCompanyInfoFax
            // 
            this.bindCompanyInfoFax.ColumnHeader = "Документ";
            this.bindCompanyInfoFax.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyInfoFax.DefaultVisible = true;
            this.bindCompanyInfoFax.DefaultWidth = 150;
            this.bindCompanyInfoFax.Filterable = false;
            this.bindCompanyInfoFax.Format = "{0}";
            this.bindCompanyInfoFax.NullText = "Невідомо";
            this.bindCompanyInfoFax.PropertyName = "Fax";
            this.bindCompanyInfoFax.RefreshTime = 0;
            this.bindCompanyInfoFax.ShowEmpty = false;
            // 
            // bindCompanyInfoEmail
            // 
            this.bindCompanyInfoEmail.ColumnHeader = null;
            this.bindCompanyInfoEmail.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyInfoEmail.DefaultVisible = true;
            this.bindCompanyInfoEmail.DefaultWidth = 150;
            this.bindCompanyInfoEmail.Filterable = false;
            this.bindCompanyInfoEmail.Format = "{0:LINK}";
            this.bindCompanyInfoEmail.NullText = "Невідомо";
            this.bindCompanyInfoEmail.PropertyName = "Email";
            this.bindCompanyInfoEmail.RefreshTime = 0;
            this.bindCompanyInfoEmail.ShowEmpty = false;
            // 
            // bindCompanyInfoURL
            // 
            this.bindCompanyInfoURL.ColumnHeader = null;
            this.bindCompanyInfoURL.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyInfoURL.DefaultVisible = true;
            this.bindCompanyInfoURL.DefaultWidth = 150;
            this.bindCompanyInfoURL.Filterable = false;
            this.bindCompanyInfoURL.Format = "{0:LINK}";
            this.bindCompanyInfoURL.NullText = "Невідомо";
            this.bindCompanyInfoURL.PropertyName = "URL";
            this.bindCompanyInfoURL.RefreshTime = 0;
            this.bindCompanyInfoURL.ShowEmpty = false;
            // 
            // bindCompanyInfoAddress
            // 
            this.bindCompanyInfoAddress.ColumnHeader = null;
            this.bindCompanyInfoAddress.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyInfoAddress.DefaultVisible = true;
            this.bindCompanyInfoAddress.DefaultWidth = 150;
            this.bindCompanyInfoAddress.Filterable = false;
            this.bindCompanyInfoAddress.Format = "{0}";
            this.bindCompanyInfoAddress.NullText = "Невідомо";
            this.bindCompanyInfoAddress.PropertyName = "Address";
            this.bindCompanyInfoAddress.RefreshTime = 0;
            this.bindCompanyInfoAddress.ShowEmpty = false;
            // 
            // bindCompanyInfoRegion
            // 
            this.bindCompanyInfoRegion.ColumnHeader = null;
            this.bindCompanyInfoRegion.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyInfoRegion.DefaultVisible = true;
            this.bindCompanyInfoRegion.DefaultWidth = 150;
            this.bindCompanyInfoRegion.Filterable = false;
            this.bindCompanyInfoRegion.Format = "{0}";
            this.bindCompanyInfoRegion.NullText = "Невідомо";
            this.bindCompanyInfoRegion.PropertyName = "Region";
            this.bindCompanyInfoRegion.RefreshTime = 0;
            this.bindCompanyInfoRegion.ShowEmpty = false;
            // 
            // bindCompanyInfoCity
            // 
            this.bindCompanyInfoCity.ColumnHeader = null;
            this.bindCompanyInfoCity.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyInfoCity.DefaultVisible = true;
            this.bindCompanyInfoCity.DefaultWidth = 150;
            this.bindCompanyInfoCity.Filterable = false;
            this.bindCompanyInfoCity.Format = "{0}";
            this.bindCompanyInfoCity.NullText = "Невідомо";
            this.bindCompanyInfoCity.PropertyName = "City";
            this.bindCompanyInfoCity.RefreshTime = 0;
            this.bindCompanyInfoCity.ShowEmpty = false;
            // 
            // bindCompanyInfoState
            // 
            this.bindCompanyInfoState.ColumnHeader = null;
            this.bindCompanyInfoState.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyInfoState.DefaultVisible = true;
            this.bindCompanyInfoState.DefaultWidth = 150;
            this.bindCompanyInfoState.Filterable = false;
            this.bindCompanyInfoState.Format = "{0}";
            this.bindCompanyInfoState.NullText = "Невідомо";
            this.bindCompanyInfoState.PropertyName = "State";
            this.bindCompanyInfoState.RefreshTime = 0;
            this.bindCompanyInfoState.ShowEmpty = false;
            // 
            // bindCompanyInfoCountry
            // 
            this.bindCompanyInfoCountry.ColumnHeader = null;
            this.bindCompanyInfoCountry.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyInfoCountry.DefaultVisible = true;
            this.bindCompanyInfoCountry.DefaultWidth = 150;
            this.bindCompanyInfoCountry.Filterable = false;
            this.bindCompanyInfoCountry.Format = "{0}";
            this.bindCompanyInfoCountry.NullText = "Невідомо";
            this.bindCompanyInfoCountry.PropertyName = "Country";
            this.bindCompanyInfoCountry.RefreshTime = 0;
            this.bindCompanyInfoCountry.ShowEmpty = false;
            // 
            // bindCompanyInfoShared
            // 
            this.bindCompanyInfoShared.ColumnHeader = "Опубліковано";
            this.bindCompanyInfoShared.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyInfoShared.DefaultVisible = true;
            this.bindCompanyInfoShared.DefaultWidth = 150;
            this.bindCompanyInfoShared.Filterable = false;
            this.bindCompanyInfoShared.Format = "{0:BOOL}";
            this.bindCompanyInfoShared.NullText = "Невідомо";
            this.bindCompanyInfoShared.PropertyName = "ShareInfo";
            this.bindCompanyInfoShared.RefreshTime = 0;
            this.bindCompanyInfoShared.ShowEmpty = false;
            // 
            // tabTracker
            // 
            this.tabTracker.Controls.Add(this.pnlTrackerList);
            this.tabTracker.Location = new System.Drawing.Point(4, 22);
            this.tabTracker.Name = "tabTracker";
            this.tabTracker.Size = new System.Drawing.Size(1286, 649);
            this.tabTracker.TabIndex = 2;
            this.tabTracker.Text = "Трасери";
            this.tabTracker.UseVisualStyleBackColor = true;
            // 
            // pnlTrackerList
            // 
            this.pnlTrackerList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTrackerList.Location = new System.Drawing.Point(0, 0);
            this.pnlTrackerList.Name = "pnlTrackerList";
            this.pnlTrackerList.Size = new System.Drawing.Size(1286, 649);
            this.pnlTrackerList.TabIndex = 0;
            // 
            // tabSimCard
            // 
            this.tabSimCard.Controls.Add(this.wdeSimCard);
            this.tabSimCard.Location = new System.Drawing.Point(4, 22);
            this.tabSimCard.Name = "tabSimCard";
            this.tabSimCard.Padding = new System.Windows.Forms.Padding(3);
            this.tabSimCard.Size = new System.Drawing.Size(1286, 649);
            this.tabSimCard.TabIndex = 6;
            this.tabSimCard.Text = "SIM-картки";
            this.tabSimCard.UseVisualStyleBackColor = true;
            // 
            // wdeSimCard
            // 
            actionSimChange.ActionName = "Change";
            actionSimChange.Image = null;
            actionSimChange.Text = "Заміна SIM-картки";
            actionSimHistory.ActionName = "History";
            actionSimHistory.Image = null;
            actionSimHistory.Text = "Історія мапи";
            this.wdeSimCard.Actions.Add(actionSimChange);
            this.wdeSimCard.Actions.Add(actionSimHistory);
            this.wdeSimCard.AllowAllCompany = true;
            this.wdeSimCard.AllowAllGroups = true;
            this.wdeSimCard.AllowEditGroups = true;
            this.wdeSimCard.AllowGroupChange = true;
            this.wdeSimCard.AllowNoCompany = true;
            this.wdeSimCard.AllowNoGroup = true;
            this.wdeSimCard.CanAddEntity = true;
            this.wdeSimCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wdeSimCard.EnableEntityLabelEdit = true;
            this.wdeSimCard.EnableImportCSV = false;
            this.wdeSimCard.EntityBind.Add(this.bindSimCardNumber);
            this.wdeSimCard.EntityBind.Add(this.bindSimCardPhoneNumber);
            this.wdeSimCard.EntityBind.Add(this.bindSimCardAccount);
            this.wdeSimCard.EntityBind.Add(this.bindSimCardPin1);
            this.wdeSimCard.EntityBind.Add(this.bindSimCardPin2);
            this.wdeSimCard.EntityBind.Add(this.bindSimCardTarif);
            this.wdeSimCard.EntityBind.Add(this.bindSimCardCompany);
            this.wdeSimCard.EntityBind.Add(this.bindSimCardTransport);
            this.wdeSimCard.EntityBind.Add(this.bindSimCardModifyTime);
            this.wdeSimCard.EntityBind.Add(this.bindSimCardLocation);
            this.wdeSimCard.EntityBind.Add(this.bindSimCardComment);
            this.wdeSimCard.EntityBind.Add(this.bindSimCardStatus);
            this.wdeSimCard.EntityDefaultView = System.Windows.Forms.View.Details;
            this.wdeSimCard.EntityDeletePrompt = "Ви дійсно хочете видалити елемент(и)?";
            this.wdeSimCard.EntityImageProperty = null;
            this.wdeSimCard.EntityImagesPrefix = "request";
            this.wdeSimCard.EntityName = "SIM-картку";
            this.wdeSimCard.EntityTypeName = "GGExplorer.Client.BusinessLogic.GGSimCard";
            this.wdeSimCard.GroupDefaultView = System.Windows.Forms.View.Tile;
            this.wdeSimCard.GroupDeletePrompt = "Ви дійсно хочете видалити групу)?";
            this.wdeSimCard.GroupImageProperty = null;
            this.wdeSimCard.GroupImagesPrefix = null;
            this.wdeSimCard.GroupName = null;
            this.wdeSimCard.GroupPropertyName = "Group";
            this.wdeSimCard.GroupTypeName = null;
            this.wdeSimCard.InfoBarBind.Add(this.bindSimCardInfoNumber);
            this.wdeSimCard.InfoBarBind.Add(this.bindSimCardInfoPhoneNumber);
            this.wdeSimCard.InfoBarBind.Add(this.bindSimCardInfoAccount);
            this.wdeSimCard.InfoBarBind.Add(this.bindSimCardInfoPin1);
            this.wdeSimCard.InfoBarBind.Add(this.bindSimCardInfoPin2);
            this.wdeSimCard.InfoBarBind.Add(this.bindSimCardInfoTarif);
            this.wdeSimCard.InfoBarBind.Add(this.bindSimCardInfoCompany);
            this.wdeSimCard.InfoBarBind.Add(this.bindSimCardInfoTransport);
            this.wdeSimCard.InfoBarBind.Add(this.bindSimCardInfoModifyTime);
            this.wdeSimCard.InfoBarBind.Add(this.bindSimCardInfoLocation);
            this.wdeSimCard.InfoBarBind.Add(this.bindSimCardInfoComment);
            this.wdeSimCard.InfoBarBind.Add(this.bindSimCardInfoStatus);
            this.wdeSimCard.InfoBarVisible = false;
            this.wdeSimCard.LateInit = true;
            this.wdeSimCard.Location = new System.Drawing.Point(3, 3);
            this.wdeSimCard.Name = "wdeSimCard";
            this.wdeSimCard.NoGroupName = "Без групи";
            this.wdeSimCard.PeriodSelectionField = "";
            this.wdeSimCard.SelectedCompany = null;
            this.wdeSimCard.ShowCompany = true;
            this.wdeSimCard.ShowOnlyCompany = null;
            this.wdeSimCard.ShowSelectButton = false;
            this.wdeSimCard.Size = new System.Drawing.Size(1280, 643);
            this.wdeSimCard.TabIndex = 0;
            this.wdeSimCard.EntityAdd += new DataEditorRowOperationHandler(this.wdeSimCard_EntityAdd);
            this.wdeSimCard.EntityEdit += new DataEditorRowOperationHandler(this.wdeSimCard_EntityEdit);
            this.wdeSimCard.EntityAction += new DataEditorActionHandler(this.wdeSimCard_EntityAction);
            // 
            // bindSimCardNumber
            // 
            this.bindSimCardNumber.ColumnHeader = "Номер картки";
            this.bindSimCardNumber.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardNumber.DefaultVisible = true;
            this.bindSimCardNumber.DefaultWidth = 150;
            this.bindSimCardNumber.Filterable = true;
            this.bindSimCardNumber.Format = "{0}";
            this.bindSimCardNumber.NullText = "Невідомо";
            this.bindSimCardNumber.PropertyName = "Number";
            this.bindSimCardNumber.RefreshTime = 0;
            this.bindSimCardNumber.ShowEmpty = false;
            // 
            // bindSimCardPhoneNumber
            // 
            this.bindSimCardPhoneNumber.ColumnHeader = "Номер телефона";
            this.bindSimCardPhoneNumber.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardPhoneNumber.DefaultVisible = true;
            this.bindSimCardPhoneNumber.DefaultWidth = 150;
            this.bindSimCardPhoneNumber.Filterable = true;
            this.bindSimCardPhoneNumber.Format = "{0}";
            this.bindSimCardPhoneNumber.NullText = "Невідомо";
            this.bindSimCardPhoneNumber.PropertyName = "PhoneNumber";
            this.bindSimCardPhoneNumber.RefreshTime = 0;
            this.bindSimCardPhoneNumber.ShowEmpty = false;
            // 
            // bindSimCardAccount
            // 
            this.bindSimCardAccount.ColumnHeader = "Особовий рахунок";
            this.bindSimCardAccount.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardAccount.DefaultVisible = true;
            this.bindSimCardAccount.DefaultWidth = 150;
            this.bindSimCardAccount.Filterable = false;
            this.bindSimCardAccount.Format = "{0}";
            this.bindSimCardAccount.NullText = "Невідомо";
            this.bindSimCardAccount.PropertyName = "Account";
            this.bindSimCardAccount.RefreshTime = 0;
            this.bindSimCardAccount.ShowEmpty = false;
            // 
            // bindSimCardPin1
            // 
            this.bindSimCardPin1.ColumnHeader = "PIN1";
            this.bindSimCardPin1.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardPin1.DefaultVisible = true;
            this.bindSimCardPin1.DefaultWidth = 150;
            this.bindSimCardPin1.Filterable = false;
            this.bindSimCardPin1.Format = "{0:BOOL}";
            this.bindSimCardPin1.NullText = "Невідомо";
            this.bindSimCardPin1.PropertyName = "Pin1Set";
            this.bindSimCardPin1.RefreshTime = 0;
            this.bindSimCardPin1.ShowEmpty = false;
            // 
            // bindSimCardPin2
            // 
            this.bindSimCardPin2.ColumnHeader = "PIN2";
            this.bindSimCardPin2.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardPin2.DefaultVisible = true;
            this.bindSimCardPin2.DefaultWidth = 150;
            this.bindSimCardPin2.Filterable = false;
            this.bindSimCardPin2.Format = "{0:BOOL}";
            this.bindSimCardPin2.NullText = "Невідомо";
            this.bindSimCardPin2.PropertyName = "Pin2Set";
            this.bindSimCardPin2.RefreshTime = 0;
            this.bindSimCardPin2.ShowEmpty = false;
            // 
            // bindSimCardTarif
            // 
            this.bindSimCardTarif.ColumnHeader = "Тариф";
            this.bindSimCardTarif.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardTarif.DefaultVisible = true;
            this.bindSimCardTarif.DefaultWidth = 150;
            this.bindSimCardTarif.Filterable = false;
            this.bindSimCardTarif.Format = "{0}";
            this.bindSimCardTarif.NullText = "Невідомо";
            this.bindSimCardTarif.PropertyName = "Tarif";
            this.bindSimCardTarif.RefreshTime = 0;
            this.bindSimCardTarif.ShowEmpty = false;
            // 
            // bindSimCardCompany
            // 
            this.bindSimCardCompany.ColumnHeader = "Компанія";
            this.bindSimCardCompany.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardCompany.DefaultVisible = true;
            this.bindSimCardCompany.DefaultWidth = 150;
            this.bindSimCardCompany.Filterable = false;
            this.bindSimCardCompany.Format = "{0}";
            this.bindSimCardCompany.NullText = "Невідомо";
            this.bindSimCardCompany.PropertyName = "Company.DisplayName";
            this.bindSimCardCompany.RefreshTime = 0;
            this.bindSimCardCompany.ShowEmpty = false;
            // 
            // bindSimCardTransport
            // 
            this.bindSimCardTransport.ColumnHeader = "Транспорт";
            this.bindSimCardTransport.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardTransport.DefaultVisible = true;
            this.bindSimCardTransport.DefaultWidth = 150;
            this.bindSimCardTransport.Filterable = false;
            this.bindSimCardTransport.Format = "{0}";
            this.bindSimCardTransport.NullText = "Невідомо";
            this.bindSimCardTransport.PropertyName = "Tracker.Transport.DisplayName";
            this.bindSimCardTransport.RefreshTime = 0;
            this.bindSimCardTransport.ShowEmpty = false;
            // 
            // bindSimCardModifyTime
            // 
            this.bindSimCardModifyTime.ColumnHeader = "дата зміни";
            this.bindSimCardModifyTime.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardModifyTime.DefaultVisible = true;
            this.bindSimCardModifyTime.DefaultWidth = 150;
            this.bindSimCardModifyTime.Filterable = false;
            this.bindSimCardModifyTime.Format = "{0}";
            this.bindSimCardModifyTime.NullText = "Невідомо";
            this.bindSimCardModifyTime.PropertyName = "ModifyTime";
            this.bindSimCardModifyTime.RefreshTime = 0;
            this.bindSimCardModifyTime.ShowEmpty = false;
            // 
            // bindSimCardLocation
            // 
            this.bindSimCardLocation.ColumnHeader = "Місцезнаходження";
            this.bindSimCardLocation.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardLocation.DefaultVisible = true;
            this.bindSimCardLocation.DefaultWidth = 150;
            this.bindSimCardLocation.Filterable = false;
            this.bindSimCardLocation.Format = "{0}";
            this.bindSimCardLocation.NullText = "Невідомо";
            this.bindSimCardLocation.PropertyName = "Location";
            this.bindSimCardLocation.RefreshTime = 0;
            this.bindSimCardLocation.ShowEmpty = false;
            // 
            // bindSimCardComment
            // 
            this.bindSimCardComment.ColumnHeader = "Коментарі";
            this.bindSimCardComment.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardComment.DefaultVisible = true;
            this.bindSimCardComment.DefaultWidth = 150;
            this.bindSimCardComment.Filterable = false;
            this.bindSimCardComment.Format = "{0}";
            this.bindSimCardComment.NullText = "Невідомо";
            this.bindSimCardComment.PropertyName = "Comment";
            this.bindSimCardComment.RefreshTime = 0;
            this.bindSimCardComment.ShowEmpty = false;
            // 
            // bindSimCardStatus
            // 
            this.bindSimCardStatus.ColumnHeader = "Білінговий стан";
            this.bindSimCardStatus.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardStatus.DefaultVisible = true;
            this.bindSimCardStatus.DefaultWidth = 150;
            this.bindSimCardStatus.Filterable = false;
            this.bindSimCardStatus.Format = "{0}";
            this.bindSimCardStatus.NullText = "Невідомо";
            this.bindSimCardStatus.PropertyName = "Tracker.Transport.CurrentBillingStatus";
            this.bindSimCardStatus.RefreshTime = 0;
            this.bindSimCardStatus.ShowEmpty = false;
            // 
            // bindSimCardInfoNumber
            // 
            this.bindSimCardInfoNumber.ColumnHeader = "Номер картки";
            this.bindSimCardInfoNumber.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardInfoNumber.DefaultVisible = true;
            this.bindSimCardInfoNumber.DefaultWidth = 150;
            this.bindSimCardInfoNumber.Filterable = false;
            this.bindSimCardInfoNumber.Format = "{0}";
            this.bindSimCardInfoNumber.NullText = "Невідомо";
            this.bindSimCardInfoNumber.PropertyName = "Number";
            this.bindSimCardInfoNumber.RefreshTime = 0;
            this.bindSimCardInfoNumber.ShowEmpty = false;
            // 
            // bindSimCardInfoPhoneNumber
            // 
            this.bindSimCardInfoPhoneNumber.ColumnHeader = "Номер телефону";
            this.bindSimCardInfoPhoneNumber.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardInfoPhoneNumber.DefaultVisible = true;
            this.bindSimCardInfoPhoneNumber.DefaultWidth = 150;
            this.bindSimCardInfoPhoneNumber.Filterable = false;
            this.bindSimCardInfoPhoneNumber.Format = "{0}";
            this.bindSimCardInfoPhoneNumber.NullText = "Невідомо";
            this.bindSimCardInfoPhoneNumber.PropertyName = "PhoneNumber";
            this.bindSimCardInfoPhoneNumber.RefreshTime = 0;
            this.bindSimCardInfoPhoneNumber.ShowEmpty = false;
            // 
            // bindSimCardInfoAccount
            // 
            this.bindSimCardInfoAccount.ColumnHeader = "Особовий рахунок";
            this.bindSimCardInfoAccount.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardInfoAccount.DefaultVisible = true;
            this.bindSimCardInfoAccount.DefaultWidth = 150;
            this.bindSimCardInfoAccount.Filterable = false;
            this.bindSimCardInfoAccount.Format = "{0}";
            this.bindSimCardInfoAccount.NullText = "Невідомо";
            this.bindSimCardInfoAccount.PropertyName = "Account";
            this.bindSimCardInfoAccount.RefreshTime = 0;
            this.bindSimCardInfoAccount.ShowEmpty = false;
            // 
            // bindSimCardInfoPin1
            // 
            this.bindSimCardInfoPin1.ColumnHeader = "PIN1";
            this.bindSimCardInfoPin1.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardInfoPin1.DefaultVisible = true;
            this.bindSimCardInfoPin1.DefaultWidth = 150;
            this.bindSimCardInfoPin1.Filterable = false;
            this.bindSimCardInfoPin1.Format = "{0:BOOL}";
            this.bindSimCardInfoPin1.NullText = "Невідомо";
            this.bindSimCardInfoPin1.PropertyName = "Pin1Set";
            this.bindSimCardInfoPin1.RefreshTime = 0;
            this.bindSimCardInfoPin1.ShowEmpty = false;
            // 
            // bindSimCardInfoPin2
            // 
            this.bindSimCardInfoPin2.ColumnHeader = "PIN2";
            this.bindSimCardInfoPin2.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardInfoPin2.DefaultVisible = true;
            this.bindSimCardInfoPin2.DefaultWidth = 150;
            this.bindSimCardInfoPin2.Filterable = false;
            this.bindSimCardInfoPin2.Format = "{0:BOOL}";
            this.bindSimCardInfoPin2.NullText = "Невідомо";
            this.bindSimCardInfoPin2.PropertyName = "Pin2Set";
            this.bindSimCardInfoPin2.RefreshTime = 0;
            this.bindSimCardInfoPin2.ShowEmpty = false;
            // 
            // bindSimCardInfoTarif
            // 
            this.bindSimCardInfoTarif.ColumnHeader = "Тариф";
            this.bindSimCardInfoTarif.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardInfoTarif.DefaultVisible = true;
            this.bindSimCardInfoTarif.DefaultWidth = 150;
            this.bindSimCardInfoTarif.Filterable = false;
            this.bindSimCardInfoTarif.Format = "{0}";
            this.bindSimCardInfoTarif.NullText = "Невідомо";
            this.bindSimCardInfoTarif.PropertyName = "Tarif";
            this.bindSimCardInfoTarif.RefreshTime = 0;
            this.bindSimCardInfoTarif.ShowEmpty = false;
            // 
            // bindSimCardInfoCompany
            // 
            this.bindSimCardInfoCompany.ColumnHeader = "Компанія";
            this.bindSimCardInfoCompany.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardInfoCompany.DefaultVisible = true;
            this.bindSimCardInfoCompany.DefaultWidth = 150;
            this.bindSimCardInfoCompany.Filterable = false;
            this.bindSimCardInfoCompany.Format = "{0}";
            this.bindSimCardInfoCompany.NullText = "Невідомо";
            this.bindSimCardInfoCompany.PropertyName = "Tracker.Company.DisplayName";
            this.bindSimCardInfoCompany.RefreshTime = 0;
            this.bindSimCardInfoCompany.ShowEmpty = false;
            // 
            // bindSimCardInfoTransport
            // 
            this.bindSimCardInfoTransport.ColumnHeader = "Транспорт";
            this.bindSimCardInfoTransport.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardInfoTransport.DefaultVisible = true;
            this.bindSimCardInfoTransport.DefaultWidth = 150;
            this.bindSimCardInfoTransport.Filterable = false;
            this.bindSimCardInfoTransport.Format = "{0}";
            this.bindSimCardInfoTransport.NullText = "Невідомо";
            this.bindSimCardInfoTransport.PropertyName = "Tracker.Transport.DisplayName";
            this.bindSimCardInfoTransport.RefreshTime = 0;
            this.bindSimCardInfoTransport.ShowEmpty = false;
            // 
            // bindSimCardInfoModifyTime
            // 
            this.bindSimCardInfoModifyTime.ColumnHeader = "дата зміни";
            this.bindSimCardInfoModifyTime.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardInfoModifyTime.DefaultVisible = true;
            this.bindSimCardInfoModifyTime.DefaultWidth = 150;
            this.bindSimCardInfoModifyTime.Filterable = false;
            this.bindSimCardInfoModifyTime.Format = "{0}";
            this.bindSimCardInfoModifyTime.NullText = "Невідомо";
            this.bindSimCardInfoModifyTime.PropertyName = "ModifyTime";
            this.bindSimCardInfoModifyTime.RefreshTime = 0;
            this.bindSimCardInfoModifyTime.ShowEmpty = false;
            // 
            // bindSimCardInfoLocation
            // 
            this.bindSimCardInfoLocation.ColumnHeader = "Місцезнаходження";
            this.bindSimCardInfoLocation.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardInfoLocation.DefaultVisible = true;
            this.bindSimCardInfoLocation.DefaultWidth = 150;
            this.bindSimCardInfoLocation.Filterable = false;
            this.bindSimCardInfoLocation.Format = "{0}";
            this.bindSimCardInfoLocation.NullText = "Невідомо";
            this.bindSimCardInfoLocation.PropertyName = "Location";
            this.bindSimCardInfoLocation.RefreshTime = 0;
            this.bindSimCardInfoLocation.ShowEmpty = false;
            // 
            // bindSimCardInfoComment
            // 
            this.bindSimCardInfoComment.ColumnHeader = "Коментарі";
            this.bindSimCardInfoComment.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardInfoComment.DefaultVisible = true;
            this.bindSimCardInfoComment.DefaultWidth = 150;
            this.bindSimCardInfoComment.Filterable = false;
            this.bindSimCardInfoComment.Format = "{0}";
            this.bindSimCardInfoComment.NullText = "Невідомо";
            this.bindSimCardInfoComment.PropertyName = "Comment";
            this.bindSimCardInfoComment.RefreshTime = 0;
            this.bindSimCardInfoComment.ShowEmpty = false;
            // 
            // bindSimCardInfoStatus
            // 
            this.bindSimCardInfoStatus.ColumnHeader = "Білінговий стан";
            this.bindSimCardInfoStatus.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindSimCardInfoStatus.DefaultVisible = true;
            this.bindSimCardInfoStatus.DefaultWidth = 150;
            this.bindSimCardInfoStatus.Filterable = false;
            this.bindSimCardInfoStatus.Format = "{0}";
            this.bindSimCardInfoStatus.NullText = "Невідомо";
            this.bindSimCardInfoStatus.PropertyName = "Tracker.Transport.CurrentBillingStatus";
            this.bindSimCardInfoStatus.RefreshTime = 0;
            this.bindSimCardInfoStatus.ShowEmpty = false;
            // 
            // tabClientKey
            // 
            this.tabClientKey.Controls.Add(this.wdeClientKey);
            this.tabClientKey.Location = new System.Drawing.Point(4, 22);
            this.tabClientKey.Name = "tabClientKey";
            this.tabClientKey.Size = new System.Drawing.Size(1286, 649);
            this.tabClientKey.TabIndex = 3;
            this.tabClientKey.Text = "Клієнтські ключі";
            this.tabClientKey.UseVisualStyleBackColor = true;
            // 
            // wdeClientKey
            // 
            this.wdeClientKey.AllowAllCompany = false;
            this.wdeClientKey.AllowAllGroups = true;
            this.wdeClientKey.AllowEditGroups = false;
            this.wdeClientKey.AllowGroupChange = false;
            this.wdeClientKey.AllowNoCompany = false;
            this.wdeClientKey.AllowNoGroup = false;
            this.wdeClientKey.CanAddEntity = true;
            this.wdeClientKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wdeClientKey.EnableEntityLabelEdit = true;
            this.wdeClientKey.EnableImportCSV = false;
            this.wdeClientKey.EntityBind.Add(this.bindClientKeyDestination);
            this.wdeClientKey.EntityBind.Add(this.bindClientKeyEnabled);
            this.wdeClientKey.EntityBind.Add(this.bindClientKeyDateFrom);
            this.wdeClientKey.EntityBind.Add(this.bindClientKeyDateTo);
            this.wdeClientKey.EntityBind.Add(this.bindClientKeyNotes);
            this.wdeClientKey.EntityDefaultView = System.Windows.Forms.View.Details;
            this.wdeClientKey.EntityDeletePrompt = "Ви дійсно хочете видалити елемент(и)?";
            this.wdeClientKey.EntityImageProperty = null;
            this.wdeClientKey.EntityImagesPrefix = "clientkey";
            this.wdeClientKey.EntityName = "ключ";
            this.wdeClientKey.EntityTypeName = "GGExplorer.Client.BusinessLogic.GGClientKey";
            this.wdeClientKey.GroupDefaultView = System.Windows.Forms.View.Tile;
            this.wdeClientKey.GroupDeletePrompt = "Ви дійсно хочете видалити групу(и)?";
            this.wdeClientKey.GroupImageProperty = null;
            this.wdeClientKey.GroupImagesPrefix = null;
            this.wdeClientKey.GroupName = null;
            this.wdeClientKey.GroupPropertyName = "Group";
            this.wdeClientKey.GroupTypeName = null;
            this.wdeClientKey.InfoBarVisible = false;
            this.wdeClientKey.LateInit = true;
            this.wdeClientKey.Location = new System.Drawing.Point(0, 0);
            this.wdeClientKey.Name = "wdeClientKey";
            this.wdeClientKey.NoGroupName = "Без групи";
            this.wdeClientKey.PeriodSelectionField = "";
            this.wdeClientKey.SelectedCompany = null;
            this.wdeClientKey.ShowCompany = false;
            this.wdeClientKey.ShowOnlyCompany = null;
            this.wdeClientKey.ShowSelectButton = false;
            this.wdeClientKey.Size = new System.Drawing.Size(1286, 649);
            this.wdeClientKey.TabIndex = 0;
            this.wdeClientKey.EntityAdd += new DataEditorRowOperationHandler(this.wdeClientKey_EntityAdd);
            this.wdeClientKey.EntityEdit += new DataEditorRowOperationHandler(this.wdeClientKey_EntityEdit);
            // 
            // bindClientKeyDestination
            // 
            this.bindClientKeyDestination.ColumnHeader = "Для кого";
            this.bindClientKeyDestination.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindClientKeyDestination.DefaultVisible = true;
            this.bindClientKeyDestination.DefaultWidth = 150;
            this.bindClientKeyDestination.Filterable = true;
            this.bindClientKeyDestination.Format = "{0}";
            this.bindClientKeyDestination.NullText = "Невідомо";
            this.bindClientKeyDestination.PropertyName = "Destination";
            this.bindClientKeyDestination.RefreshTime = 0;
            this.bindClientKeyDestination.ShowEmpty = false;
            // 
            // bindClientKeyEnabled
            // 
            this.bindClientKeyEnabled.ColumnHeader = "Включено";
            this.bindClientKeyEnabled.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindClientKeyEnabled.DefaultVisible = true;
            this.bindClientKeyEnabled.DefaultWidth = 150;
            this.bindClientKeyEnabled.Filterable = false;
            this.bindClientKeyEnabled.Format = "{0:BOOL}";
            this.bindClientKeyEnabled.NullText = "Невідомо";
            this.bindClientKeyEnabled.PropertyName = "Enabled";
            this.bindClientKeyEnabled.RefreshTime = 0;
            this.bindClientKeyEnabled.ShowEmpty = false;
            // 
            // bindClientKeyDateFrom
            // 
            this.bindClientKeyDateFrom.ColumnHeader = "Діє від";
            this.bindClientKeyDateFrom.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindClientKeyDateFrom.DefaultVisible = true;
            this.bindClientKeyDateFrom.DefaultWidth = 150;
            this.bindClientKeyDateFrom.Filterable = false;
            this.bindClientKeyDateFrom.Format = "{0}";
            this.bindClientKeyDateFrom.NullText = "Невідомо";
            this.bindClientKeyDateFrom.PropertyName = "DateFrom";
            this.bindClientKeyDateFrom.RefreshTime = 0;
            this.bindClientKeyDateFrom.ShowEmpty = false;
            // 
            // bindClientKeyDateTo
            // 
            this.bindClientKeyDateTo.ColumnHeader = "Діє до";
            this.bindClientKeyDateTo.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindClientKeyDateTo.DefaultVisible = true;
            this.bindClientKeyDateTo.DefaultWidth = 150;
            this.bindClientKeyDateTo.Filterable = false;
            this.bindClientKeyDateTo.Format = "{0}";
            this.bindClientKeyDateTo.NullText = "Невідомо";
            this.bindClientKeyDateTo.PropertyName = "DateTo";
            this.bindClientKeyDateTo.RefreshTime = 0;
            this.bindClientKeyDateTo.ShowEmpty = false;
            // 
            // bindClientKeyNotes
            // 
            this.bindClientKeyNotes.ColumnHeader = "нотатки";
            this.bindClientKeyNotes.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindClientKeyNotes.DefaultVisible = true;
            this.bindClientKeyNotes.DefaultWidth = 150;
            this.bindClientKeyNotes.Filterable = false;
            this.bindClientKeyNotes.Format = "{0}";
            this.bindClientKeyNotes.NullText = "Невідомо";
            this.bindClientKeyNotes.PropertyName = "Notes";
            this.bindClientKeyNotes.RefreshTime = 0;
            this.bindClientKeyNotes.ShowEmpty = false;
            // 
            // tabMessages
            // 
            this.tabMessages.Controls.Add(this.wdeMessages);
            this.tabMessages.Location = new System.Drawing.Point(4, 22);
            this.tabMessages.Name = "tabMessages";
            this.tabMessages.Size = new System.Drawing.Size(1286, 649);
            this.tabMessages.TabIndex = 4;
            this.tabMessages.Text = "Повідомлення";
            this.tabMessages.UseVisualStyleBackColor = true;
            // 
            // wdeMessages
            // 
            actionReSend.ActionName = "ReSend";
            actionReSend.Image = GGExplorer.Client.Properties.Resources.arrowright;
            actionReSend.Text = "Перенаправити";
            this.wdeMessages.Actions.Add(actionReSend);
            this.wdeMessages.AllowAllCompany = false;
            this.wdeMessages.AllowAllGroups = true;
            this.wdeMessages.AllowEditGroups = false;
            this.wdeMessages.AllowGroupChange = false;
            this.wdeMessages.AllowNoCompany = false;
            this.wdeMessages.AllowNoGroup = false;
            this.wdeMessages.CanAddEntity = true;
            this.wdeMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wdeMessages.EnableEntityLabelEdit = true;
            this.wdeMessages.EnableImportCSV = false;
            this.wdeMessages.EntityBind.Add(this.bindMessageTopic);
            this.wdeMessages.EntityBind.Add(this.bindMessageCreateDate);
            this.wdeMessages.EntityBind.Add(this.bindMessageDateFrom);
            this.wdeMessages.EntityBind.Add(this.bindMessageDateTo);
            this.wdeMessages.EntityBind.Add(this.bindMessageUnread);
            this.wdeMessages.EntityDefaultView = System.Windows.Forms.View.Details;
            this.wdeMessages.EntityDeletePrompt = "Ви дійсно хочете видалити елемент(и)?";
            this.wdeMessages.EntityImageProperty = null;
            this.wdeMessages.EntityImagesPrefix = "message";
            this.wdeMessages.EntityName = null;
            this.wdeMessages.EntityTypeName = "GGExplorer.Client.BusinessLogic.GGMessage";
            this.wdeMessages.GroupDefaultView = System.Windows.Forms.View.Tile;
            this.wdeMessages.GroupDeletePrompt = "Ви дійсно хочете видалити групу(и)?";
            this.wdeMessages.GroupImageProperty = null;
            this.wdeMessages.GroupImagesPrefix = null;
            this.wdeMessages.GroupName = null;
            this.wdeMessages.GroupPropertyName = "";
            this.wdeMessages.GroupTypeName = null;
            this.wdeMessages.InfoBarBind.Add(this.bindMessageInfoTopic);
            this.wdeMessages.InfoBarBind.Add(this.bindMessageInfoCreateDate);
            this.wdeMessages.InfoBarVisible = false;
            this.wdeMessages.LateInit = true;
            this.wdeMessages.Location = new System.Drawing.Point(0, 0);
            this.wdeMessages.Name = "wdeMessages";
            this.wdeMessages.NoGroupName = "Без групи";
            this.wdeMessages.PeriodSelectionField = "";
            this.wdeMessages.SelectedCompany = null;
            this.wdeMessages.ShowCompany = false;
            this.wdeMessages.ShowOnlyCompany = null;
            this.wdeMessages.ShowSelectButton = false;
            this.wdeMessages.Size = new System.Drawing.Size(1286, 649);
            this.wdeMessages.TabIndex = 0;
            this.wdeMessages.EntityAdd += new DataEditorRowOperationHandler(this.wdeMessages_EntityAdd);
            this.wdeMessages.EntityEdit += new DataEditorRowOperationHandler(this.wdeMessages_EntityEdit);
            this.wdeMessages.EntityAction += new DataEditorActionHandler(this.wdeMessages_EntityAction);
            this.wdeMessages.EntityBindItem += new DataEditorBindItem(this.wdeMessages_EntityBindItem);
            // 
            // bindMessageTopic
            // 
            this.bindMessageTopic.ColumnHeader = "Тема";
            this.bindMessageTopic.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindMessageTopic.DefaultVisible = true;
            this.bindMessageTopic.DefaultWidth = 150;
            this.bindMessageTopic.Filterable = true;
            this.bindMessageTopic.Format = "{0}";
            this.bindMessageTopic.NullText = "Невідомо";
            this.bindMessageTopic.PropertyName = "Topic";
            this.bindMessageTopic.RefreshTime = 0;
            this.bindMessageTopic.ShowEmpty = false;
            // 
            // bindMessageCreateDate
            // 
            this.bindMessageCreateDate.ColumnHeader = "Надіслано";
            this.bindMessageCreateDate.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindMessageCreateDate.DefaultVisible = true;
            this.bindMessageCreateDate.DefaultWidth = 150;
            this.bindMessageCreateDate.Filterable = false;
            this.bindMessageCreateDate.Format = "{0}";
            this.bindMessageCreateDate.NullText = "Невідомо";
            this.bindMessageCreateDate.PropertyName = "CreateDate";
            this.bindMessageCreateDate.RefreshTime = 0;
            this.bindMessageCreateDate.ShowEmpty = false;
            // 
            // bindMessageDateFrom
            // 
            this.bindMessageDateFrom.ColumnHeader = "Показувати від";
            this.bindMessageDateFrom.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindMessageDateFrom.DefaultVisible = true;
            this.bindMessageDateFrom.DefaultWidth = 150;
            this.bindMessageDateFrom.Filterable = false;
            this.bindMessageDateFrom.Format = "{0}";
            this.bindMessageDateFrom.NullText = "Невідомо";
            this.bindMessageDateFrom.PropertyName = "DateFrom";
            this.bindMessageDateFrom.RefreshTime = 0;
            this.bindMessageDateFrom.ShowEmpty = false;
            // 
            // bindMessageDateTo
            // 
            this.bindMessageDateTo.ColumnHeader = "Показувати до";
            this.bindMessageDateTo.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindMessageDateTo.DefaultVisible = true;
            this.bindMessageDateTo.DefaultWidth = 150;
            this.bindMessageDateTo.Filterable = false;
            this.bindMessageDateTo.Format = "{0}";
            this.bindMessageDateTo.NullText = "Невідомо";
            this.bindMessageDateTo.PropertyName = "DateTo";
            this.bindMessageDateTo.RefreshTime = 0;
            this.bindMessageDateTo.ShowEmpty = false;
            // 
            // bindMessageUnread
            // 
            this.bindMessageUnread.ColumnHeader = "Не прочитано";
            this.bindMessageUnread.DefaultSort = System.Windows.Forms.SortOrder.Ascending;
            this.bindMessageUnread.DefaultVisible = true;
            this.bindMessageUnread.DefaultWidth = 150;
            this.bindMessageUnread.Filterable = false;
            this.bindMessageUnread.Format = "{0:BOOL}";
            this.bindMessageUnread.NullText = "Невідомо";
            this.bindMessageUnread.PropertyName = "Unread";
            this.bindMessageUnread.RefreshTime = 0;
            this.bindMessageUnread.ShowEmpty = false;
            // 
            // bindMessageInfoTopic
            // 
            this.bindMessageInfoTopic.ColumnHeader = null;
            this.bindMessageInfoTopic.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindMessageInfoTopic.DefaultVisible = true;
            this.bindMessageInfoTopic.DefaultWidth = 150;
            this.bindMessageInfoTopic.Filterable = false;
            this.bindMessageInfoTopic.Format = "{0}";
            this.bindMessageInfoTopic.NullText = "Невідомо";
            this.bindMessageInfoTopic.PropertyName = "Topic";
            this.bindMessageInfoTopic.RefreshTime = 0;
            this.bindMessageInfoTopic.ShowEmpty = false;
            // 
            // bindMessageInfoCreateDate
            // 
            this.bindMessageInfoCreateDate.ColumnHeader = null;
            this.bindMessageInfoCreateDate.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindMessageInfoCreateDate.DefaultVisible = true;
            this.bindMessageInfoCreateDate.DefaultWidth = 150;
            this.bindMessageInfoCreateDate.Filterable = false;
            this.bindMessageInfoCreateDate.Format = "{0}";
            this.bindMessageInfoCreateDate.NullText = "Невідомо";
            this.bindMessageInfoCreateDate.PropertyName = "CreateDate";
            this.bindMessageInfoCreateDate.RefreshTime = 0;
            this.bindMessageInfoCreateDate.ShowEmpty = false;
            // 
            // tabServices
            // 
            this.tabServices.Controls.Add(this.wdeServices);
            this.tabServices.Location = new System.Drawing.Point(4, 22);
            this.tabServices.Name = "tabServices";
            this.tabServices.Padding = new System.Windows.Forms.Padding(3);
            this.tabServices.Size = new System.Drawing.Size(1286, 649);
            this.tabServices.TabIndex = 7;
            this.tabServices.Text = "Сервіси";
            this.tabServices.UseVisualStyleBackColor = true;
            // 
            // wdeServices
            // 
            this.wdeServices.AllowAllCompany = false;
            this.wdeServices.AllowAllGroups = false;
            this.wdeServices.AllowEditGroups = true;
            this.wdeServices.AllowGroupChange = true;
            this.wdeServices.AllowNoCompany = false;
            this.wdeServices.AllowNoGroup = false;
            this.wdeServices.CanAddEntity = true;
            this.wdeServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wdeServices.EnableEntityLabelEdit = true;
            this.wdeServices.EnableImportCSV = false;
            this.wdeServices.EntityBind.Add(this.bindServiceName);
            this.wdeServices.EntityBind.Add(this.bindServiceCost);
            this.wdeServices.EntityBind.Add(this.bindServiceDescription);
            this.wdeServices.EntityBind.Add(this.bindServiceRequired);
            this.wdeServices.EntityBind.Add(this.bindServiceDependOn);
            this.wdeServices.EntityDefaultView = System.Windows.Forms.View.Details;
            this.wdeServices.EntityDeletePrompt = "Ви дійсно хочете видалити елемент(и)?";
            this.wdeServices.EntityImageProperty = null;
            this.wdeServices.EntityImagesPrefix = "request";
            this.wdeServices.EntityName = "Сервіс";
            this.wdeServices.EntityTypeName = "GGExplorer.Client.BusinessLogic.GGService";
            this.wdeServices.GroupBind.Add(this.bindServiceGroupName);
            this.wdeServices.GroupBind.Add(this.bindServiceGroupDescription);
            this.wdeServices.GroupDefaultView = System.Windows.Forms.View.Tile;
            this.wdeServices.GroupDeletePrompt = "Ви дійсно бажаєте видалити групу(и)?";
            this.wdeServices.GroupImageProperty = "";
            this.wdeServices.GroupImagesPrefix = "carmark";
            this.wdeServices.GroupName = "Агент";
            this.wdeServices.GroupPropertyName = "Group";
            this.wdeServices.GroupTypeName = "GGExplorer.Client.BusinessLogic.GGServiceGroup";
            this.wdeServices.InfoBarVisible = false;
            this.wdeServices.LateInit = true;
            this.wdeServices.Location = new System.Drawing.Point(3, 3);
            this.wdeServices.Name = "wdeServices";
            this.wdeServices.NoGroupName = "Без групи";
            this.wdeServices.PeriodSelectionField = "";
            this.wdeServices.SelectedCompany = null;
            this.wdeServices.ShowCompany = false;
            this.wdeServices.ShowOnlyCompany = null;
            this.wdeServices.ShowSelectButton = false;
            this.wdeServices.Size = new System.Drawing.Size(1280, 643);
            this.wdeServices.TabIndex = 0;
            this.wdeServices.GroupAdd += new DataEditorRowOperationHandler(this.wdeServices_GroupAdd);
            this.wdeServices.GroupEdit += new DataEditorRowOperationHandler(this.wdeServices_GroupEdit);
            this.wdeServices.EntityAdd += new DataEditorRowOperationHandler(this.wdeServices_EntityAdd);
            this.wdeServices.EntityEdit += new DataEditorRowOperationHandler(this.wdeServices_EntityEdit);
            this.wdeServices.EntityActivate += new DataEditorRowOperationHandler(this.wdeServices_EntityActivate);
            // 
            // bindServiceName
            // 
            this.bindServiceName.ColumnHeader = "Назва";
            this.bindServiceName.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindServiceName.DefaultVisible = true;
            this.bindServiceName.DefaultWidth = 150;
            this.bindServiceName.Filterable = true;
            this.bindServiceName.Format = "{0}";
            this.bindServiceName.NullText = "Невідомо";
            this.bindServiceName.PropertyName = "Name";
            this.bindServiceName.RefreshTime = 0;
            this.bindServiceName.ShowEmpty = false;
            // 
            // bindServiceCost
            // 
            this.bindServiceCost.ColumnHeader = "Вартість";
            this.bindServiceCost.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindServiceCost.DefaultVisible = true;
            this.bindServiceCost.DefaultWidth = 150;
            this.bindServiceCost.Filterable = false;
            this.bindServiceCost.Format = "{0:f2}";
            this.bindServiceCost.NullText = "Невідомо";
            this.bindServiceCost.PropertyName = "Cost";
            this.bindServiceCost.RefreshTime = 0;
            this.bindServiceCost.ShowEmpty = false;
            // 
            // bindServiceDescription
            // 
            this.bindServiceDescription.ColumnHeader = "Опис";
            this.bindServiceDescription.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindServiceDescription.DefaultVisible = true;
            this.bindServiceDescription.DefaultWidth = 150;
            this.bindServiceDescription.Filterable = false;
            this.bindServiceDescription.Format = "{0}";
            this.bindServiceDescription.NullText = "Невідомо";
            this.bindServiceDescription.PropertyName = "Description";
            this.bindServiceDescription.RefreshTime = 0;
            this.bindServiceDescription.ShowEmpty = false;
            // 
            // bindServiceRequired
            // 
            this.bindServiceRequired.ColumnHeader = "За замовчуванням";
            this.bindServiceRequired.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindServiceRequired.DefaultVisible = true;
            this.bindServiceRequired.DefaultWidth = 150;
            this.bindServiceRequired.Filterable = false;
            this.bindServiceRequired.Format = "{0:BOOL}";
            this.bindServiceRequired.NullText = "Невідомо";
            this.bindServiceRequired.PropertyName = "IsRequired";
            this.bindServiceRequired.RefreshTime = 0;
            this.bindServiceRequired.ShowEmpty = false;
            // 
            // bindServiceDependOn
            // 
            this.bindServiceDependOn.ColumnHeader = "Залежить від";
            this.bindServiceDependOn.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindServiceDependOn.DefaultVisible = true;
            this.bindServiceDependOn.DefaultWidth = 150;
            this.bindServiceDependOn.Filterable = false;
            this.bindServiceDependOn.Format = "{0}";
            this.bindServiceDependOn.NullText = "Ні";
            this.bindServiceDependOn.PropertyName = "DependOn.Name";
            this.bindServiceDependOn.RefreshTime = 0;
            this.bindServiceDependOn.ShowEmpty = false;
            // 
            // bindServiceGroupName
            // 
            this.bindServiceGroupName.ColumnHeader = "Назва";
            this.bindServiceGroupName.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindServiceGroupName.DefaultVisible = true;
            this.bindServiceGroupName.DefaultWidth = 150;
            this.bindServiceGroupName.Filterable = false;
            this.bindServiceGroupName.Format = "{0}";
            this.bindServiceGroupName.NullText = "Невідомо";
            this.bindServiceGroupName.PropertyName = "Name";
            this.bindServiceGroupName.RefreshTime = 0;
            this.bindServiceGroupName.ShowEmpty = false;
            // 
            // bindServiceGroupDescription
            // 
            this.bindServiceGroupDescription.ColumnHeader = "Опис";
            this.bindServiceGroupDescription.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindServiceGroupDescription.DefaultVisible = true;
            this.bindServiceGroupDescription.DefaultWidth = 150;
            this.bindServiceGroupDescription.Filterable = false;
            this.bindServiceGroupDescription.Format = "{0}";
            this.bindServiceGroupDescription.NullText = "Невідомо";
            this.bindServiceGroupDescription.PropertyName = "Description";
            this.bindServiceGroupDescription.RefreshTime = 0;
            this.bindServiceGroupDescription.ShowEmpty = false;
            // 
            // tabApplications
            // 
            this.tabApplications.Controls.Add(this.wdeApplications);
            this.tabApplications.Location = new System.Drawing.Point(4, 22);
            this.tabApplications.Name = "tabApplications";
            this.tabApplications.Padding = new System.Windows.Forms.Padding(3);
            this.tabApplications.Size = new System.Drawing.Size(1286, 649);
            this.tabApplications.TabIndex = 8;
            this.tabApplications.Text = "Заявки";
            this.tabApplications.UseVisualStyleBackColor = true;
            // 
            // wdeApplications
            // 
            this.wdeApplications.AllowAllCompany = true;
            this.wdeApplications.AllowAllGroups = true;
            this.wdeApplications.AllowEditGroups = false;
            this.wdeApplications.AllowGroupChange = false;
            this.wdeApplications.AllowNoCompany = true;
            this.wdeApplications.AllowNoGroup = true;
            this.wdeApplications.CanAddEntity = false;
            this.wdeApplications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wdeApplications.EnableEntityLabelEdit = true;
            this.wdeApplications.EnableImportCSV = false;
            this.wdeApplications.EntityBind.Add(this.bindApplicationNumber);
            this.wdeApplications.EntityBind.Add(this.bindApplicationType);
            this.wdeApplications.EntityBind.Add(this.bindApplicationService);
            this.wdeApplications.EntityBind.Add(this.bindApplicationServiceGroup);
            this.wdeApplications.EntityBind.Add(this.bindApplicationCost);
            this.wdeApplications.EntityBind.Add(this.bindApplicationCompany);
            this.wdeApplications.EntityBind.Add(this.bindApplicationPeriodFrom);
            this.wdeApplications.EntityBind.Add(this.bindApplicationPeriodTo);
            this.wdeApplications.EntityBind.Add(this.bindApplicationText);
            this.wdeApplications.EntityBind.Add(this.bindApplicationCreatedBy);
            this.wdeApplications.EntityBind.Add(this.bindApplicationCreatedAt);
            this.wdeApplications.EntityBind.Add(this.bindApplicationApprovedBy);
            this.wdeApplications.EntityBind.Add(this.bindApplicationApprovedAt);
            this.wdeApplications.EntityBind.Add(this.bindApplicationPaperizedBy);
            this.wdeApplications.EntityBind.Add(this.bindApplicationPaperizedAt);
            this.wdeApplications.EntityDefaultView = System.Windows.Forms.View.Details;
            this.wdeApplications.EntityDeletePrompt = "Ви дійсно бажаєте видалити елемент(и)?";
            this.wdeApplications.EntityImageProperty = null;
            this.wdeApplications.EntityImagesPrefix = "request";
            this.wdeApplications.EntityName = "Заявка";
            this.wdeApplications.EntityTypeName = "GGExplorer.Client.BusinessLogic.GGApplication";
            this.wdeApplications.GroupDefaultView = System.Windows.Forms.View.Tile;
            this.wdeApplications.GroupDeletePrompt = "Ви дійсно бажаєте видалити групу(и)?";
            this.wdeApplications.GroupImageProperty = null;
            this.wdeApplications.GroupImagesPrefix = null;
            this.wdeApplications.GroupName = null;
            this.wdeApplications.GroupPropertyName = "";
            this.wdeApplications.GroupTypeName = null;
            this.wdeApplications.InfoBarVisible = false;
            this.wdeApplications.LateInit = true;
            this.wdeApplications.Location = new System.Drawing.Point(3, 3);
            this.wdeApplications.Name = "wdeApplications";
            this.wdeApplications.NoGroupName = "Без групи";
            this.wdeApplications.PeriodSelectionField = "";
            this.wdeApplications.SelectedCompany = null;
            this.wdeApplications.ShowCompany = true;
            this.wdeApplications.ShowOnlyCompany = null;
            this.wdeApplications.ShowSelectButton = false;
            this.wdeApplications.Size = new System.Drawing.Size(1280, 643);
            this.wdeApplications.TabIndex = 0;
            this.wdeApplications.EntityAdd += new DataEditorRowOperationHandler(this.wdeApplications_EntityAdd);
            this.wdeApplications.EntityEdit += new DataEditorRowOperationHandler(this.wdeApplications_EntityEdit);
            this.wdeApplications.EntityActivate += new DataEditorRowOperationHandler(this.wdeApplications_EntityActivate);
            // 
            // bindApplicationNumber
            // 
            this.bindApplicationNumber.ColumnHeader = "Номер";
            this.bindApplicationNumber.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindApplicationNumber.DefaultVisible = true;
            this.bindApplicationNumber.DefaultWidth = 150;
            this.bindApplicationNumber.Filterable = true;
            this.bindApplicationNumber.Format = "{0}";
            this.bindApplicationNumber.NullText = "Невідомо";
            this.bindApplicationNumber.PropertyName = "Number";
            this.bindApplicationNumber.RefreshTime = 0;
            this.bindApplicationNumber.ShowEmpty = false;
            // 
            // bindApplicationType
            // 
            this.bindApplicationType.ColumnHeader = "Тип";
            this.bindApplicationType.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindApplicationType.DefaultVisible = true;
            this.bindApplicationType.DefaultWidth = 150;
            this.bindApplicationType.Filterable = false;
            this.bindApplicationType.Format = "{0:ENUM}";
            this.bindApplicationType.NullText = "Невідомо";
            this.bindApplicationType.PropertyName = "Type";
            this.bindApplicationType.RefreshTime = 0;
            this.bindApplicationType.ShowEmpty = false;
            // 
            // bindApplicationService
            // 
            this.bindApplicationService.ColumnHeader = "Сервіс";
            this.bindApplicationService.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindApplicationService.DefaultVisible = true;
            this.bindApplicationService.DefaultWidth = 150;
            this.bindApplicationService.Filterable = false;
            this.bindApplicationService.Format = "{0}";
            this.bindApplicationService.NullText = "Невідомо";
            this.bindApplicationService.PropertyName = "Service.Name";
            this.bindApplicationService.RefreshTime = 0;
            this.bindApplicationService.ShowEmpty = false;
            // 
            // bindApplicationServiceGroup
            // 
            this.bindApplicationServiceGroup.ColumnHeader = "Агент";
            this.bindApplicationServiceGroup.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindApplicationServiceGroup.DefaultVisible = true;
            this.bindApplicationServiceGroup.DefaultWidth = 150;
            this.bindApplicationServiceGroup.Filterable = false;
            this.bindApplicationServiceGroup.Format = "{0}";
            this.bindApplicationServiceGroup.NullText = "Невідомо";
            this.bindApplicationServiceGroup.PropertyName = "Service.Group.Name";
            this.bindApplicationServiceGroup.RefreshTime = 0;
            this.bindApplicationServiceGroup.ShowEmpty = false;
            // 
            // bindApplicationCost
            // 
            this.bindApplicationCost.ColumnHeader = "Вартість";
            this.bindApplicationCost.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindApplicationCost.DefaultVisible = true;
            this.bindApplicationCost.DefaultWidth = 150;
            this.bindApplicationCost.Filterable = false;
            this.bindApplicationCost.Format = "{0:f2}";
            this.bindApplicationCost.NullText = "Невідомо";
            this.bindApplicationCost.PropertyName = "Cost";
            this.bindApplicationCost.RefreshTime = 0;
            this.bindApplicationCost.ShowEmpty = false;
            // 
            // bindApplicationCompany
            // 
            this.bindApplicationCompany.ColumnHeader = "Компанія";
            this.bindApplicationCompany.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindApplicationCompany.DefaultVisible = true;
            this.bindApplicationCompany.DefaultWidth = 150;
            this.bindApplicationCompany.Filterable = false;
            this.bindApplicationCompany.Format = "{0}";
            this.bindApplicationCompany.NullText = "Невідомо";
            this.bindApplicationCompany.PropertyName = "Company.Name";
            this.bindApplicationCompany.RefreshTime = 0;
            this.bindApplicationCompany.ShowEmpty = false;
            // 
            // bindApplicationPeriodFrom
            // 
            this.bindApplicationPeriodFrom.ColumnHeader = "Діє з";
            this.bindApplicationPeriodFrom.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindApplicationPeriodFrom.DefaultVisible = true;
            this.bindApplicationPeriodFrom.DefaultWidth = 150;
            this.bindApplicationPeriodFrom.Filterable = false;
            this.bindApplicationPeriodFrom.Format = "{0:DATENO}";
            this.bindApplicationPeriodFrom.NullText = "Невідомо";
            this.bindApplicationPeriodFrom.PropertyName = "PeriodFrom";
            this.bindApplicationPeriodFrom.RefreshTime = 0;
            this.bindApplicationPeriodFrom.ShowEmpty = false;
            // 
            // bindApplicationPeriodTo
            // 
            this.bindApplicationPeriodTo.ColumnHeader = "Діє по";
            this.bindApplicationPeriodTo.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindApplicationPeriodTo.DefaultVisible = true;
            this.bindApplicationPeriodTo.DefaultWidth = 150;
            this.bindApplicationPeriodTo.Filterable = false;
            this.bindApplicationPeriodTo.Format = "{0:DATENO}";
            this.bindApplicationPeriodTo.NullText = "Невідомо";
            this.bindApplicationPeriodTo.PropertyName = "PeriodTo";
            this.bindApplicationPeriodTo.RefreshTime = 0;
            this.bindApplicationPeriodTo.ShowEmpty = false;
            // 
            // bindApplicationText
            // 
            this.bindApplicationText.ColumnHeader = "Текст";
            this.bindApplicationText.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindApplicationText.DefaultVisible = false;
            this.bindApplicationText.DefaultWidth = 150;
            this.bindApplicationText.Filterable = false;
            this.bindApplicationText.Format = "{0}";
            this.bindApplicationText.NullText = "Невідомо";
            this.bindApplicationText.PropertyName = "ApplicationText";
            this.bindApplicationText.RefreshTime = 0;
            this.bindApplicationText.ShowEmpty = false;
            // 
            // bindApplicationCreatedBy
            // 
            this.bindApplicationCreatedBy.ColumnHeader = "Створено";
            this.bindApplicationCreatedBy.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindApplicationCreatedBy.DefaultVisible = true;
            this.bindApplicationCreatedBy.DefaultWidth = 150;
            this.bindApplicationCreatedBy.Filterable = false;
            this.bindApplicationCreatedBy.Format = "{0}";
            this.bindApplicationCreatedBy.NullText = "Невідомо";
            this.bindApplicationCreatedBy.PropertyName = "CreatedBy.Name";
            this.bindApplicationCreatedBy.RefreshTime = 0;
            this.bindApplicationCreatedBy.ShowEmpty = false;
            // 
            // bindApplicationCreatedAt
            // 
            this.bindApplicationCreatedAt.ColumnHeader = "Створено";
            this.bindApplicationCreatedAt.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindApplicationCreatedAt.DefaultVisible = true;
            this.bindApplicationCreatedAt.DefaultWidth = 150;
            this.bindApplicationCreatedAt.Filterable = false;
            this.bindApplicationCreatedAt.Format = "{0:DATENO}";
            this.bindApplicationCreatedAt.NullText = "Невідомо";
            this.bindApplicationCreatedAt.PropertyName = "CreatedAt";
            this.bindApplicationCreatedAt.RefreshTime = 0;
            this.bindApplicationCreatedAt.ShowEmpty = false;
            // 
            // bindApplicationApprovedBy
            // 
            this.bindApplicationApprovedBy.ColumnHeader = "Підтверджено";
            this.bindApplicationApprovedBy.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindApplicationApprovedBy.DefaultVisible = true;
            this.bindApplicationApprovedBy.DefaultWidth = 150;
            this.bindApplicationApprovedBy.Filterable = false;
            this.bindApplicationApprovedBy.Format = "{0}";
            this.bindApplicationApprovedBy.NullText = "Ні";
            this.bindApplicationApprovedBy.PropertyName = "ApprovedBy.Name";
            this.bindApplicationApprovedBy.RefreshTime = 0;
            this.bindApplicationApprovedBy.ShowEmpty = true;
            // 
            // bindApplicationApprovedAt
            // 
            this.bindApplicationApprovedAt.ColumnHeader = "Підтверджено";
            this.bindApplicationApprovedAt.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindApplicationApprovedAt.DefaultVisible = true;
            this.bindApplicationApprovedAt.DefaultWidth = 150;
            this.bindApplicationApprovedAt.Filterable = false;
            this.bindApplicationApprovedAt.Format = "{0:DATENO}";
            this.bindApplicationApprovedAt.NullText = "Невідомо";
            this.bindApplicationApprovedAt.PropertyName = "ApprovedAt";
            this.bindApplicationApprovedAt.RefreshTime = 0;
            this.bindApplicationApprovedAt.ShowEmpty = false;
            // 
            // bindApplicationPaperizedBy
            // 
            this.bindApplicationPaperizedBy.ColumnHeader = "Документалізовано";
            this.bindApplicationPaperizedBy.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindApplicationPaperizedBy.DefaultVisible = false;
            this.bindApplicationPaperizedBy.DefaultWidth = 150;
            this.bindApplicationPaperizedBy.Filterable = false;
            this.bindApplicationPaperizedBy.Format = "{0}";
            this.bindApplicationPaperizedBy.NullText = "Ні";
            this.bindApplicationPaperizedBy.PropertyName = "PaperizedBy.Name";
            this.bindApplicationPaperizedBy.RefreshTime = 0;
            this.bindApplicationPaperizedBy.ShowEmpty = true;
            // 
            // bindApplicationPaperizedAt
            // 
            this.bindApplicationPaperizedAt.ColumnHeader = "Документалізовано";
            this.bindApplicationPaperizedAt.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindApplicationPaperizedAt.DefaultVisible = false;
            this.bindApplicationPaperizedAt.DefaultWidth = 150;
            this.bindApplicationPaperizedAt.Filterable = false;
            this.bindApplicationPaperizedAt.Format = "{0:DATENO}";
            this.bindApplicationPaperizedAt.NullText = "Невідомо";
            this.bindApplicationPaperizedAt.PropertyName = "PaperizedAt";
            this.bindApplicationPaperizedAt.RefreshTime = 0;
            this.bindApplicationPaperizedAt.ShowEmpty = false;
            // 
            // bindRequestType
            // 
            this.bindRequestType.ColumnHeader = "Тип";
            this.bindRequestType.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindRequestType.DefaultVisible = true;
            this.bindRequestType.DefaultWidth = 150;
            this.bindRequestType.Filterable = false;
            this.bindRequestType.Format = "{0:ENUM}";
            this.bindRequestType.NullText = "Невідомо";
            this.bindRequestType.PropertyName = "Type";
            this.bindRequestType.RefreshTime = 0;
            this.bindRequestType.ShowEmpty = false;
            // 
            // bindRequestCreateDate
            // 
            this.bindRequestCreateDate.ColumnHeader = "дата створення";
            this.bindRequestCreateDate.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindRequestCreateDate.DefaultVisible = true;
            this.bindRequestCreateDate.DefaultWidth = 150;
            this.bindRequestCreateDate.Filterable = false;
            this.bindRequestCreateDate.Format = "{0}";
            this.bindRequestCreateDate.NullText = "Невідомо";
            this.bindRequestCreateDate.PropertyName = "CreateDate";
            this.bindRequestCreateDate.RefreshTime = 0;
            this.bindRequestCreateDate.ShowEmpty = false;
            // 
            // bindRequestRequestor
            // 
            this.bindRequestRequestor.ColumnHeader = "Заявник";
            this.bindRequestRequestor.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindRequestRequestor.DefaultVisible = true;
            this.bindRequestRequestor.DefaultWidth = 150;
            this.bindRequestRequestor.Filterable = false;
            this.bindRequestRequestor.Format = "{0}";
            this.bindRequestRequestor.NullText = "Невідомо";
            this.bindRequestRequestor.PropertyName = "Requestor.DisplayName";
            this.bindRequestRequestor.RefreshTime = 0;
            this.bindRequestRequestor.ShowEmpty = false;
            // 
            // bindRequestCompany
            // 
            this.bindRequestCompany.ColumnHeader = "Компанія";
            this.bindRequestCompany.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindRequestCompany.DefaultVisible = true;
            this.bindRequestCompany.DefaultWidth = 150;
            this.bindRequestCompany.Filterable = false;
            this.bindRequestCompany.Format = "{0}";
            this.bindRequestCompany.NullText = "Невідомо";
            this.bindRequestCompany.PropertyName = "Company.DisplayName";
            this.bindRequestCompany.RefreshTime = 0;
            this.bindRequestCompany.ShowEmpty = false;
            // 
            // bindRequestDateFrom
            // 
            this.bindRequestDateFrom.ColumnHeader = "Діє з";
            this.bindRequestDateFrom.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindRequestDateFrom.DefaultVisible = true;
            this.bindRequestDateFrom.DefaultWidth = 150;
            this.bindRequestDateFrom.Filterable = false;
            this.bindRequestDateFrom.Format = "{0}";
            this.bindRequestDateFrom.NullText = "Невідомо";
            this.bindRequestDateFrom.PropertyName = "RequestDateFrom";
            this.bindRequestDateFrom.RefreshTime = 0;
            this.bindRequestDateFrom.ShowEmpty = false;
            // 
            // bindRequestDateTo
            // 
            this.bindRequestDateTo.ColumnHeader = "Діє до";
            this.bindRequestDateTo.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindRequestDateTo.DefaultVisible = true;
            this.bindRequestDateTo.DefaultWidth = 150;
            this.bindRequestDateTo.Filterable = false;
            this.bindRequestDateTo.Format = "{0:DATENO}";
            this.bindRequestDateTo.NullText = "Невідомо";
            this.bindRequestDateTo.PropertyName = "RequestDateTo";
            this.bindRequestDateTo.RefreshTime = 0;
            this.bindRequestDateTo.ShowEmpty = false;
            // 
            // bindRequestApprover
            // 
            this.bindRequestApprover.ColumnHeader = "Підтвердив";
            this.bindRequestApprover.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindRequestApprover.DefaultVisible = true;
            this.bindRequestApprover.DefaultWidth = 150;
            this.bindRequestApprover.Filterable = false;
            this.bindRequestApprover.Format = "{0}";
            this.bindRequestApprover.NullText = "Невідомо";
            this.bindRequestApprover.PropertyName = "Approver.DisplayName";
            this.bindRequestApprover.RefreshTime = 0;
            this.bindRequestApprover.ShowEmpty = false;
            // 
            // bindRequestApproveDate
            // 
            this.bindRequestApproveDate.ColumnHeader = "Дата підтвердження";
            this.bindRequestApproveDate.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindRequestApproveDate.DefaultVisible = true;
            this.bindRequestApproveDate.DefaultWidth = 150;
            this.bindRequestApproveDate.Filterable = false;
            this.bindRequestApproveDate.Format = "{0:DATENO}";
            this.bindRequestApproveDate.NullText = "Невідомо";
            this.bindRequestApproveDate.PropertyName = "ApproveDate";
            this.bindRequestApproveDate.RefreshTime = 0;
            this.bindRequestApproveDate.ShowEmpty = false;
            // 
            // bindRequestPaperized
            // 
            this.bindRequestPaperized.ColumnHeader = "Документ-підтвердження";
            this.bindRequestPaperized.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindRequestPaperized.DefaultVisible = true;
            this.bindRequestPaperized.DefaultWidth = 150;
            this.bindRequestPaperized.Filterable = false;
            this.bindRequestPaperized.Format = "{0:BOOL}";
            this.bindRequestPaperized.NullText = "Невідомо";
            this.bindRequestPaperized.PropertyName = "Paperized";
            this.bindRequestPaperized.RefreshTime = 0;
            this.bindRequestPaperized.ShowEmpty = false;
            // 
            // bindRequestTransportCompany
            // 
            this.bindRequestTransportCompany.ColumnHeader = "Клієнт";
            this.bindRequestTransportCompany.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindRequestTransportCompany.DefaultVisible = true;
            this.bindRequestTransportCompany.DefaultWidth = 150;
            this.bindRequestTransportCompany.Filterable = false;
            this.bindRequestTransportCompany.Format = "{0}";
            this.bindRequestTransportCompany.NullText = "Невідомо";
            this.bindRequestTransportCompany.PropertyName = "TransportCompany";
            this.bindRequestTransportCompany.RefreshTime = 0;
            this.bindRequestTransportCompany.ShowEmpty = false;
            // 
            // bindRequestBarRequestor
            // 
            this.bindRequestBarRequestor.ColumnHeader = "Заявник";
            this.bindRequestBarRequestor.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindRequestBarRequestor.DefaultVisible = true;
            this.bindRequestBarRequestor.DefaultWidth = 150;
            this.bindRequestBarRequestor.Filterable = false;
            this.bindRequestBarRequestor.Format = "{0}";
            this.bindRequestBarRequestor.NullText = "Невідомо";
            this.bindRequestBarRequestor.PropertyName = "Requestor.DisplayName";
            this.bindRequestBarRequestor.RefreshTime = 0;
            this.bindRequestBarRequestor.ShowEmpty = false;
            // 
            // bindRequestBarCompany
            // 
            this.bindRequestBarCompany.ColumnHeader = "Компанія";
            this.bindRequestBarCompany.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindRequestBarCompany.DefaultVisible = true;
            this.bindRequestBarCompany.DefaultWidth = 150;
            this.bindRequestBarCompany.Filterable = false;
            this.bindRequestBarCompany.Format = "{0}";
            this.bindRequestBarCompany.NullText = "Невідомо";
            this.bindRequestBarCompany.PropertyName = "Company.DisplayName";
            this.bindRequestBarCompany.RefreshTime = 0;
            this.bindRequestBarCompany.ShowEmpty = false;
            // 
            // bindRequestBarDateFrom
            // 
            this.bindRequestBarDateFrom.ColumnHeader = "Діє з";
            this.bindRequestBarDateFrom.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindRequestBarDateFrom.DefaultVisible = true;
            this.bindRequestBarDateFrom.DefaultWidth = 150;
            this.bindRequestBarDateFrom.Filterable = false;
            this.bindRequestBarDateFrom.Format = "{0}";
            this.bindRequestBarDateFrom.NullText = "Невідомо";
            this.bindRequestBarDateFrom.PropertyName = "RequestDateFrom";
            this.bindRequestBarDateFrom.RefreshTime = 0;
            this.bindRequestBarDateFrom.ShowEmpty = false;
            // 
            // bindRequestBarDateTo
            // 
            this.bindRequestBarDateTo.ColumnHeader = "Діє до";
            this.bindRequestBarDateTo.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindRequestBarDateTo.DefaultVisible = true;
            this.bindRequestBarDateTo.DefaultWidth = 150;
            this.bindRequestBarDateTo.Filterable = false;
            this.bindRequestBarDateTo.Format = "{0:DATENO}";
            this.bindRequestBarDateTo.NullText = "Невідомо";
            this.bindRequestBarDateTo.PropertyName = "RequestDateTo";
            this.bindRequestBarDateTo.RefreshTime = 0;
            this.bindRequestBarDateTo.ShowEmpty = false;
            // 
            // bindRequestBarApprover
            // 
            this.bindRequestBarApprover.ColumnHeader = "Підтвердив";
            this.bindRequestBarApprover.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindRequestBarApprover.DefaultVisible = true;
            this.bindRequestBarApprover.DefaultWidth = 150;
            this.bindRequestBarApprover.Filterable = false;
            this.bindRequestBarApprover.Format = "{0}";
            this.bindRequestBarApprover.NullText = "Невідомо";
            this.bindRequestBarApprover.PropertyName = "Approver.DisplayName";
            this.bindRequestBarApprover.RefreshTime = 0;
            this.bindRequestBarApprover.ShowEmpty = false;
            // 
            // bindRequestBarApproveDate
            // 
            this.bindRequestBarApproveDate.ColumnHeader = "Підтверджено";
            this.bindRequestBarApproveDate.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindRequestBarApproveDate.DefaultVisible = true;
            this.bindRequestBarApproveDate.DefaultWidth = 150;
            this.bindRequestBarApproveDate.Filterable = false;
            this.bindRequestBarApproveDate.Format = "{0:DATENO}";
            this.bindRequestBarApproveDate.NullText = "Невідомо";
            this.bindRequestBarApproveDate.PropertyName = "ApproveDate";
            this.bindRequestBarApproveDate.RefreshTime = 0;
            this.bindRequestBarApproveDate.ShowEmpty = false;
            // 
            // bindRequestBarCreateDate
            // 
            this.bindRequestBarCreateDate.ColumnHeader = "Створено:";
            this.bindRequestBarCreateDate.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindRequestBarCreateDate.DefaultVisible = true;
            this.bindRequestBarCreateDate.DefaultWidth = 150;
            this.bindRequestBarCreateDate.Filterable = false;
            this.bindRequestBarCreateDate.Format = "{0}";
            this.bindRequestBarCreateDate.NullText = "Невідомо";
            this.bindRequestBarCreateDate.PropertyName = "CreateDate";
            this.bindRequestBarCreateDate.RefreshTime = 0;
            this.bindRequestBarCreateDate.ShowEmpty = false;
            // 
            // bindRequestBarType
            // 
            this.bindRequestBarType.ColumnHeader = "Тип";
            this.bindRequestBarType.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindRequestBarType.DefaultVisible = true;
            this.bindRequestBarType.DefaultWidth = 150;
            this.bindRequestBarType.Filterable = false;
            this.bindRequestBarType.Format = "{0:ENUM}";
            this.bindRequestBarType.NullText = "Невідомо";
            this.bindRequestBarType.PropertyName = "Type";
            this.bindRequestBarType.RefreshTime = 0;
            this.bindRequestBarType.ShowEmpty = false;
            // 
            // bindRequestBarPaperized
            // 
            this.bindRequestBarPaperized.ColumnHeader = "Документ";
            this.bindRequestBarPaperized.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindRequestBarPaperized.DefaultVisible = true;
            this.bindRequestBarPaperized.DefaultWidth = 150;
            this.bindRequestBarPaperized.Filterable = false;
            this.bindRequestBarPaperized.Format = "{0:BOOL}";
            this.bindRequestBarPaperized.NullText = "Невідомо";
            this.bindRequestBarPaperized.PropertyName = "Paperized";
            this.bindRequestBarPaperized.RefreshTime = 0;
            this.bindRequestBarPaperized.ShowEmpty = false;
            // 
            // bindPropertyName
            // 
            this.bindPropertyName.ColumnHeader = "Назва";
            this.bindPropertyName.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindPropertyName.DefaultVisible = true;
            this.bindPropertyName.DefaultWidth = 150;
            this.bindPropertyName.Filterable = false;
            this.bindPropertyName.Format = "{0}";
            this.bindPropertyName.NullText = "Невідомо";
            this.bindPropertyName.PropertyName = "PropertyName";
            this.bindPropertyName.RefreshTime = 0;
            this.bindPropertyName.ShowEmpty = false;
            // 
            // bindPropertyType
            // 
            this.bindPropertyType.ColumnHeader = "Тип";
            this.bindPropertyType.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindPropertyType.DefaultVisible = true;
            this.bindPropertyType.DefaultWidth = 150;
            this.bindPropertyType.Filterable = false;
            this.bindPropertyType.Format = "{0:ENUM}";
            this.bindPropertyType.NullText = "Невідомо";
            this.bindPropertyType.PropertyName = "PropertyType";
            this.bindPropertyType.RefreshTime = 0;
            this.bindPropertyType.ShowEmpty = false;
            // 
            // bindPropertyGroup
            // 
            this.bindPropertyGroup.ColumnHeader = "Група";
            this.bindPropertyGroup.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindPropertyGroup.DefaultVisible = true;
            this.bindPropertyGroup.DefaultWidth = 150;
            this.bindPropertyGroup.Filterable = false;
            this.bindPropertyGroup.Format = "{0}";
            this.bindPropertyGroup.NullText = "Невідомо";
            this.bindPropertyGroup.PropertyName = "GroupName";
            this.bindPropertyGroup.RefreshTime = 0;
            this.bindPropertyGroup.ShowEmpty = false;
            // 
            // bindPropertyEntity
            // 
            this.bindPropertyEntity.ColumnHeader = "Сутність";
            this.bindPropertyEntity.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindPropertyEntity.DefaultVisible = true;
            this.bindPropertyEntity.DefaultWidth = 150;
            this.bindPropertyEntity.Filterable = false;
            this.bindPropertyEntity.Format = "{0:ENUM}";
            this.bindPropertyEntity.NullText = "Невідомо";
            this.bindPropertyEntity.PropertyName = "Entity";
            this.bindPropertyEntity.RefreshTime = 0;
            this.bindPropertyEntity.ShowEmpty = false;
            // 
            // bindPropertyMinimum
            // 
            this.bindPropertyMinimum.ColumnHeader = "Мінімум";
            this.bindPropertyMinimum.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindPropertyMinimum.DefaultVisible = true;
            this.bindPropertyMinimum.DefaultWidth = 150;
            this.bindPropertyMinimum.Filterable = false;
            this.bindPropertyMinimum.Format = "{0}";
            this.bindPropertyMinimum.NullText = "Невідомо";
            this.bindPropertyMinimum.PropertyName = "Minimum";
            this.bindPropertyMinimum.RefreshTime = 0;
            this.bindPropertyMinimum.ShowEmpty = false;
            // 
            // bindPropertyMaximum
            // 
            this.bindPropertyMaximum.ColumnHeader = "Максимум";
            this.bindPropertyMaximum.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindPropertyMaximum.DefaultVisible = true;
            this.bindPropertyMaximum.DefaultWidth = 150;
            this.bindPropertyMaximum.Filterable = false;
            this.bindPropertyMaximum.Format = "{0}";
            this.bindPropertyMaximum.NullText = "Невідомо";
            this.bindPropertyMaximum.PropertyName = "Maximum";
            this.bindPropertyMaximum.RefreshTime = 0;
            this.bindPropertyMaximum.ShowEmpty = false;
            // 
            // bindPropertyVariants
            // 
            this.bindPropertyVariants.ColumnHeader = "Варіанти";
            this.bindPropertyVariants.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindPropertyVariants.DefaultVisible = false;
            this.bindPropertyVariants.DefaultWidth = 150;
            this.bindPropertyVariants.Filterable = false;
            this.bindPropertyVariants.Format = "{0}";
            this.bindPropertyVariants.NullText = "Невідомо";
            this.bindPropertyVariants.PropertyName = "Variants";
            this.bindPropertyVariants.RefreshTime = 0;
            this.bindPropertyVariants.ShowEmpty = false;
            // 
            // barStatus
            // 
            this.barStatus.Location = new System.Drawing.Point(0, 682);
            this.barStatus.Name = "barStatus";
            this.barStatus.Size = new System.Drawing.Size(1301, 22);
            this.barStatus.TabIndex = 1;
            this.barStatus.Text = "statusStrip1";
            // 
            // bindCompanyVirtual
            // 
            this.bindCompanyVirtual.ColumnHeader = "Віртуальна";
            this.bindCompanyVirtual.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyVirtual.DefaultVisible = false;
            this.bindCompanyVirtual.DefaultWidth = 150;
            this.bindCompanyVirtual.Filterable = false;
            this.bindCompanyVirtual.Format = "{0:BOOL}";
            this.bindCompanyVirtual.NullText = "Невідомо";
            this.bindCompanyVirtual.PropertyName = "VirtualCompany";
            this.bindCompanyVirtual.RefreshTime = 0;
            this.bindCompanyVirtual.ShowEmpty = false;
            // 
            // bindCompanyTaxNumber
            // 
            this.bindCompanyTaxNumber.ColumnHeader = "Податковий номер";
            this.bindCompanyTaxNumber.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindCompanyTaxNumber.DefaultVisible = false;
            this.bindCompanyTaxNumber.DefaultWidth = 150;
            this.bindCompanyTaxNumber.Filterable = false;
            this.bindCompanyTaxNumber.Format = "{0}";
            this.bindCompanyTaxNumber.NullText = "Невідомо";
            this.bindCompanyTaxNumber.PropertyName = "INN";
            this.bindCompanyTaxNumber.RefreshTime = 0;
            this.bindCompanyTaxNumber.ShowEmpty = false;
            // 
            // FAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1301, 704);
            this.Controls.Add(this.barStatus);
            this.Controls.Add(this.tabMain);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(633, 417);
            this.Name = "FAdmin";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "GG-Explorer: Адміністрація";
            this.tabMain.ResumeLayout(false);
            this.tabUsers.ResumeLayout(false);
            this.tabCompanies.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wdeCompanies)).EndInit();
            this.tabTracker.ResumeLayout(false);
            this.tabSimCard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wdeSimCard)).EndInit();
            this.tabClientKey.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wdeClientKey)).EndInit();
            this.tabMessages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wdeMessages)).EndInit();
            this.tabServices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wdeServices)).EndInit();
            this.tabApplications.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wdeApplications)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabUsers;
        private System.Windows.Forms.TabPage tabTracker;
        private System.Windows.Forms.StatusStrip barStatus;
        private System.Windows.Forms.TabPage tabCompanies;
        private WTrackerList pnlTrackerList;
        private WDataEditor wdeCompanies;
        private DataEditorBindCell bindCompanyName;
        private DataEditorBindCell bindCompanyDescription;
        private DataEditorBindCell bindCompanyPhone;
        private DataEditorBindCell bindCompanyAddress;
        private DataEditorBindCell bindCompanyCountry;
        private DataEditorBindCell bindCompanyCity;
        private DataEditorBindCell bindCompanyEmail;
        private DataEditorBindCell bindCompanyFax;
        private DataEditorBindCell bindCompanyRegion;
        private DataEditorBindCell bindCompanyState;
        private DataEditorBindCell bindCompanyInfoName;
        private DataEditorBindCell bindCompanyInfoDescription;
        private DataEditorBindCell bindCompanyInfoPhone;
        private DataEditorBindCell bindCompanyInfoFax;
        private DataEditorBindCell bindCompanyInfoEmail;
        private DataEditorBindCell bindCompanyInfoURL;
        private DataEditorBindCell bindCompanyInfoAddress;
        private DataEditorBindCell bindCompanyInfoRegion;
        private DataEditorBindCell bindCompanyInfoCity;
        private DataEditorBindCell bindCompanyInfoState;
        private DataEditorBindCell bindCompanyInfoCountry;
        private DataEditorBindCell bindCompanyInfoShared;
        private DataEditorBindCell bindCompanyShared;
        private WUserList pnlUsers;
        private System.Windows.Forms.TabPage tabClientKey;
        private WDataEditor wdeClientKey;
        private DataEditorBindCell bindClientKeyDestination;
        private DataEditorBindCell bindClientKeyEnabled;
        private DataEditorBindCell bindClientKeyDateFrom;
        private DataEditorBindCell bindClientKeyDateTo;
        private DataEditorBindCell bindClientKeyNotes;
        private System.Windows.Forms.TabPage tabMessages;
        private WDataEditor wdeMessages;
        private DataEditorBindCell bindMessageTopic;
        private DataEditorBindCell bindMessageCreateDate;
        private DataEditorBindCell bindMessageDateFrom;
        private DataEditorBindCell bindMessageDateTo;
        private DataEditorBindCell bindMessageInfoTopic;
        private DataEditorBindCell bindMessageInfoCreateDate;
        private DataEditorBindCell bindMessageUnread;
        private DataEditorBindCell bindRequestRequestor;
        private DataEditorBindCell bindRequestCompany;
        private DataEditorBindCell bindRequestDateFrom;
        private DataEditorBindCell bindRequestApprover;
        private DataEditorBindCell bindRequestApproveDate;
        private DataEditorBindCell bindRequestCreateDate;
        private DataEditorBindCell bindRequestType;
        private DataEditorBindCell bindRequestPaperized;
        private DataEditorBindCell bindRequestBarRequestor;
        private DataEditorBindCell bindRequestBarCompany;
        private DataEditorBindCell bindRequestBarDateFrom;
        private DataEditorBindCell bindRequestBarApprover;
        private DataEditorBindCell bindRequestBarApproveDate;
        private DataEditorBindCell bindRequestBarCreateDate;
        private DataEditorBindCell bindRequestBarType;
        private DataEditorBindCell bindRequestBarPaperized;
        private DataEditorBindCell bindRequestDateTo;
        private DataEditorBindCell bindRequestBarDateTo;
        private DataEditorBindCell bindCompanyStatus;
        private DataEditorBindCell bindRequestTransportCompany;
        private DataEditorBindCell bindCompanyClientProjectID;
        private DataEditorBindCell bindCompanyClientDocProjectID;
        private System.Windows.Forms.TabPage tabSimCard;
        private WDataEditor wdeSimCard;
        private DataEditorBindCell bindSimCardNumber;
        private DataEditorBindCell bindSimCardPhoneNumber;
        private DataEditorBindCell bindSimCardAccount;
        private DataEditorBindCell bindSimCardPin1;
        private DataEditorBindCell bindSimCardPin2;
        private DataEditorBindCell bindSimCardTarif;
        private DataEditorBindCell bindSimCardCompany;
        private DataEditorBindCell bindSimCardTransport;
        private DataEditorBindCell bindSimCardModifyTime;
        private DataEditorBindCell bindSimCardLocation;
        private DataEditorBindCell bindSimCardComment;
        private DataEditorBindCell bindSimCardStatus;
        private DataEditorBindCell bindSimCardInfoNumber;
        private DataEditorBindCell bindSimCardInfoPhoneNumber;
        private DataEditorBindCell bindSimCardInfoAccount;
        private DataEditorBindCell bindSimCardInfoPin1;
        private DataEditorBindCell bindSimCardInfoPin2;
        private DataEditorBindCell bindSimCardInfoTarif;
        private DataEditorBindCell bindSimCardInfoCompany;
        private DataEditorBindCell bindSimCardInfoTransport;
        private DataEditorBindCell bindSimCardInfoModifyTime;
        private DataEditorBindCell bindSimCardInfoLocation;
        private DataEditorBindCell bindSimCardInfoComment;
        private DataEditorBindCell bindSimCardInfoStatus;
        private System.Windows.Forms.TabPage tabServices;
        private System.Windows.Forms.TabPage tabApplications;
        private WDataEditor wdeServices;
        private DataEditorBindCell bindServiceName;
        private DataEditorBindCell bindServiceCost;
        private DataEditorBindCell bindServiceDescription;
        private DataEditorBindCell bindServiceGroupName;
        private DataEditorBindCell bindServiceGroupDescription;
        private WDataEditor wdeApplications;
        private DataEditorBindCell bindApplicationNumber;
        private DataEditorBindCell bindApplicationCost;
        private DataEditorBindCell bindApplicationText;
        private DataEditorBindCell bindApplicationCreatedBy;
        private DataEditorBindCell bindApplicationCreatedAt;
        private DataEditorBindCell bindApplicationApprovedBy;
        private DataEditorBindCell bindApplicationApprovedAt;
        private DataEditorBindCell bindApplicationPaperizedBy;
        private DataEditorBindCell bindApplicationPaperizedAt;
        private DataEditorBindCell bindApplicationPeriodFrom;
        private DataEditorBindCell bindApplicationPeriodTo;
        private DataEditorBindCell bindApplicationType;
        private DataEditorBindCell bindApplicationService;
        private DataEditorBindCell bindApplicationServiceGroup;
        private DataEditorBindCell bindServiceRequired;
        private DataEditorBindCell bindServiceDependOn;
        private DataEditorBindCell bindApplicationCompany;
        private DataEditorBindCell bindCompanyPriority;
        private DataEditorBindCell bindCompanyManager;
        private DataEditorBindCell bindPropertyName;
        private DataEditorBindCell bindPropertyType;
        private DataEditorBindCell bindPropertyGroup;
        private DataEditorBindCell bindPropertyEntity;
        private DataEditorBindCell bindPropertyMinimum;
        private DataEditorBindCell bindPropertyMaximum;
        private DataEditorBindCell bindPropertyVariants;
        private DataEditorBindCell bindCompanyContractID;
        private DataEditorBindCell bindCompanyFactName;
        private DataEditorBindCell bindCompanyAgent;
        private DataEditorBindCell bindCompanyCreditLimit;
        private DataEditorBindCell bindCompanyBalance;
        private DataEditorBindCell bindCompanyBillingEmail;
        private DataEditorBindCell bindCompanyVirtual;
        private DataEditorBindCell bindCompanyTaxNumber;
    }
}
