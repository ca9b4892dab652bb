namespace GGExplorer.Client.Controls.List {
    partial class WCompaniesList {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip barCompanies;
        private GGExplorer.Client.Controls.Editor.WFilterToolStripItem pnlFilter;
        private WListView lstCompanies;

        private System.Windows.Forms.ToolStripButton btnCompanyAdd;
        private System.Windows.Forms.ToolStripButton btnCompanyEdit;
        private System.Windows.Forms.ToolStripButton btnCompanyDelete;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colCity;
        private System.Windows.Forms.ColumnHeader colAdress;
        private System.Windows.Forms.ColumnHeader colEmail;
        private System.Windows.Forms.ColumnHeader colUrl;
        private System.Windows.Forms.ContextMenuStrip mnuCompaniesOperation;
        private System.Windows.Forms.ToolStripMenuItem mnuCompanyAdd;
        private System.Windows.Forms.ToolStripMenuItem mnuCompanyEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuCompanyDelete;
        private System.Windows.Forms.ColumnHeader colPhone;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.ToolStripMenuItem mnuCompanyStatus;
        private System.Windows.Forms.ToolStripMenuItem mnuStatusNormal;
        private System.Windows.Forms.ToolStripMenuItem mnuStatusDebtor;
        private System.Windows.Forms.ToolStripMenuItem mnuStatusLimited;
        private System.Windows.Forms.ToolStripMenuItem mnuStatusBlocked;
        private System.Windows.Forms.ToolStripMenuItem mnuStatusArchive;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WCompaniesList));
            this.barCompanies = new System.Windows.Forms.ToolStrip();
            this.pnlFilter = new GGExplorer.Client.Controls.Editor.WFilterToolStripItem();
            this.btnCompanyAdd = new System.Windows.Forms.ToolStripButton();
            this.btnCompanyEdit = new System.Windows.Forms.ToolStripButton();
            this.btnCompanyDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.lstCompanies = new GGExplorer.Client.Controls.List.WListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colCity = new System.Windows.Forms.ColumnHeader();
            this.colAdress = new System.Windows.Forms.ColumnHeader();
            this.colPhone = new System.Windows.Forms.ColumnHeader();
            this.colEmail = new System.Windows.Forms.ColumnHeader();
            this.colUrl = new System.Windows.Forms.ColumnHeader();
            this.mnuCompaniesOperation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCompanyAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCompanyEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCompanyDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCompanyStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStatusNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStatusDebtor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStatusLimited = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStatusBlocked = new System.Windows.Forms.ToolStripMenuItem();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.mnuStatusArchive = new System.Windows.Forms.ToolStripMenuItem();
            this.barCompanies.SuspendLayout();
            this.mnuCompaniesOperation.SuspendLayout();
            this.SuspendLayout();
            // 
            // barCompanies
            // 
            this.barCompanies.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.barCompanies.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pnlFilter,
            this.btnCompanyAdd,
            this.btnCompanyEdit,
            this.btnCompanyDelete,
            this.toolStripLabel1});
            this.barCompanies.Location = new System.Drawing.Point(0, 0);
            this.barCompanies.Name = "barCompanies";
            this.barCompanies.Size = new System.Drawing.Size(546, 25);
            this.barCompanies.TabIndex = 0;
            this.barCompanies.DoubleClick += new System.EventHandler(this.btnCompanyEdit_Click);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.pnlFilter.BackColor = System.Drawing.Color.Transparent;
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(123, 22);
            this.pnlFilter.FilterChanged += new System.EventHandler(this.pnlFilter_FilterChanged);
            // 
            // btnCompanyAdd
            // 
            this.btnCompanyAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCompanyAdd.Image = global::GGExplorer.Client.Properties.Resources.companyadd;
            this.btnCompanyAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCompanyAdd.Name = "btnCompanyAdd";
            this.btnCompanyAdd.Size = new System.Drawing.Size(23, 22);
            this.btnCompanyAdd.Text = "Додати нову компанію";
            this.btnCompanyAdd.Click += new System.EventHandler(this.btnCompanyAdd_Click);
            // 
            // btnCompanyEdit
            // 
            this.btnCompanyEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCompanyEdit.Image = global::GGExplorer.Client.Properties.Resources.companyedit;
            this.btnCompanyEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCompanyEdit.Name = "btnCompanyEdit";
            this.btnCompanyEdit.Size = new System.Drawing.Size(23, 22);
            this.btnCompanyEdit.Text = "Редагувати виділену компанію";
            this.btnCompanyEdit.Click += new System.EventHandler(this.btnCompanyEdit_Click);
            // 
            // btnCompanyDelete
            // 
            this.btnCompanyDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCompanyDelete.Image = global::GGExplorer.Client.Properties.Resources.companydelete;
            this.btnCompanyDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCompanyDelete.Name = "btnCompanyDelete";
            this.btnCompanyDelete.Size = new System.Drawing.Size(23, 22);
            this.btnCompanyDelete.Text = "Видалити виділену компанію";
            this.btnCompanyDelete.Click += new System.EventHandler(this.btnCompanyDelete_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(49, 22);
            this.toolStripLabel1.Text = "Фільтр:";
            // 
            // lstCompanies
            // 
            this.lstCompanies.AllowColumnReorder = true;
            this.lstCompanies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colCity,
            this.colAdress,
            this.colPhone,
            this.colEmail,
            this.colUrl});
            this.lstCompanies.ContextMenuStrip = this.mnuCompaniesOperation;
            this.lstCompanies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstCompanies.FullRowSelect = true;
            this.lstCompanies.Location = new System.Drawing.Point(0, 25);
            this.lstCompanies.Name = "lstCompanies";
            this.lstCompanies.Size = new System.Drawing.Size(546, 345);
            this.lstCompanies.SmallImageList = this.imgList;
            this.lstCompanies.SortAsc = false;
            this.lstCompanies.SortColumn = 0;
            this.lstCompanies.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lstCompanies.TabIndex = 1;
            this.lstCompanies.UseCompatibleStateImageBehavior = false;
            this.lstCompanies.View = System.Windows.Forms.View.Details;
            this.lstCompanies.ItemActivate += new System.EventHandler(this.btnCompanyEdit_Click);
            this.lstCompanies.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lstCompanies_ItemSelectionChanged);
            // 
            // colName
            // 
            this.colName.Text = "Назва";
            this.colName.Width = 87;
            // 
            // colCity
            // 
            this.colCity.Text = "Місто";
            this.colCity.Width = 104;
            // 
            // colAdress
            // 
            this.colAdress.Text = "Адреса";
            this.colAdress.Width = 113;
            // 
            // colPhone
            // 
            this.colPhone.Text = "Телефон";
            // 
            // colEmail
            // 
            this.colEmail.Text = "Email";
            this.colEmail.Width = 81;
            // 
            // colUrl
            // 
            this.colUrl.Text = "Сайт";
            this.colUrl.Width = 94;
            // 
            // mnuCompaniesOperation
            // 
            this.mnuCompaniesOperation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCompanyAdd,
            this.mnuCompanyEdit,
            this.mnuCompanyDelete,
            this.mnuCompanyStatus});
            this.mnuCompaniesOperation.Name = "mnuCompaniesOperation";
            this.mnuCompaniesOperation.Size = new System.Drawing.Size(183, 114);
            this.mnuCompaniesOperation.Opening += new System.ComponentModel.CancelEventHandler(this.mnuCompaniesOperation_Opening);
            // 
            // mnuCompanyAdd
            // 
            this.mnuCompanyAdd.Name = "mnuCompanyAdd";
            this.mnuCompanyAdd.Size = new System.Drawing.Size(182, 22);
            this.mnuCompanyAdd.Text = "Додати";
            this.mnuCompanyAdd.Click += new System.EventHandler(this.btnCompanyAdd_Click);
            // 
            // mnuCompanyEdit
            // 
            this.mnuCompanyEdit.Name = "mnuCompanyEdit";
            this.mnuCompanyEdit.Size = new System.Drawing.Size(182, 22);
            this.mnuCompanyEdit.Text = "Редагувати";
            this.mnuCompanyEdit.Click += new System.EventHandler(this.btnCompanyEdit_Click);
            // 
            // mnuCompanyDelete
            // 
            this.mnuCompanyDelete.Name = "mnuCompanyDelete";
            this.mnuCompanyDelete.Size = new System.Drawing.Size(182, 22);
            this.mnuCompanyDelete.Text = "Вилучити";
            this.mnuCompanyDelete.Click += new System.EventHandler(this.btnCompanyDelete_Click);
            // 
            // mnuCompanyStatus
            // 
            this.mnuCompanyStatus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStatusNormal,
            this.mnuStatusDebtor,
            this.mnuStatusLimited,
            this.mnuStatusBlocked,
            this.mnuStatusArchive});
            this.mnuCompanyStatus.Name = "mnuCompanyStatus";
            this.mnuCompanyStatus.Size = new System.Drawing.Size(182, 22);
            this.mnuCompanyStatus.Text = "Встановити статус";
            // 
            // mnuStatusNormal
            // 
            this.mnuStatusNormal.Name = "mnuStatusNormal";
            this.mnuStatusNormal.Size = new System.Drawing.Size(160, 22);
            this.mnuStatusNormal.Text = "Нормальний";
            this.mnuStatusNormal.Click += new System.EventHandler(this.mnuStatusNormal_Click);
            // 
            // mnuStatusDebtor
            // 
            this.mnuStatusDebtor.Name = "mnuStatusDebtor";
            this.mnuStatusDebtor.Size = new System.Drawing.Size(160, 22);
            this.mnuStatusDebtor.Text = "Боржник";
            this.mnuStatusDebtor.Click += new System.EventHandler(this.mnuStatusDebtor_Click);
            // 
            // mnuStatusLimited
            // 
            this.mnuStatusLimited.Name = "mnuStatusLimited";
            this.mnuStatusLimited.Size = new System.Drawing.Size(160, 22);
            this.mnuStatusLimited.Text = "Обмежений";
            this.mnuStatusLimited.Click += new System.EventHandler(this.mnuStatusLimited_Click);
            // 
            // mnuStatusBlocked
            // 
            this.mnuStatusBlocked.Name = "mnuStatusBlocked";
            this.mnuStatusBlocked.Size = new System.Drawing.Size(160, 22);
            this.mnuStatusBlocked.Text = "Заблоковано";
            this.mnuStatusBlocked.Click += new System.EventHandler(this.mnuStatusBlocked_Click);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "company.png");
            // 
            // mnuStatusArchive
            // 
            this.mnuStatusArchive.Name = "mnuStatusArchive";
            this.mnuStatusArchive.Size = new System.Drawing.Size(160, 22);
            this.mnuStatusArchive.Text = "Архівний";
            this.mnuStatusArchive.Click += new System.EventHandler(this.mnuStatusArchive_Click);
            // 
            // WCompaniesList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstCompanies);
            this.Controls.Add(this.barCompanies);
            this.Name = "WCompaniesList";
            this.Size = new System.Drawing.Size(546, 370);
            this.barCompanies.ResumeLayout(false);
            this.barCompanies.PerformLayout();
            this.mnuCompaniesOperation.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
