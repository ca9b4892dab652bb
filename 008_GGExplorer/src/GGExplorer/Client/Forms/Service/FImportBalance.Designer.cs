namespace GGExplorer.Client.Forms.Service
{
    partial class FImportBalance
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grdImport = new System.Windows.Forms.DataGridView();
            this.btnImportBalance = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnImportAll = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.pnlFilter = new GGExplorer.Client.Controls.Editor.WFilterToolStripItem();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUnselectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.btnResetBalance = new System.Windows.Forms.ToolStripButton();
            this.colImport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPublic = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCompanyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colINN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCredit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNewBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNewStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreditLimit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOnlinePayment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSummary = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCompanyID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdImport)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdImport
            // 
            this.grdImport.AllowUserToAddRows = false;
            this.grdImport.AllowUserToDeleteRows = false;
            this.grdImport.AllowUserToResizeRows = false;
            this.grdImport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdImport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.grdImport.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.grdImport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colImport,
            this.colPublic,
            this.colCompanyName,
            this.colINN,
            this.colStatus,
            this.colBalance,
            this.colCredit,
            this.colIn,
            this.colOut,
            this.colNewBalance,
            this.colNewStatus,
            this.colCreditLimit,
            this.colOnlinePayment,
            this.colSummary,
            this.colCompanyID});
            this.grdImport.Location = new System.Drawing.Point(12, 28);
            this.grdImport.Name = "grdImport";
            this.grdImport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdImport.Size = new System.Drawing.Size(1017, 516);
            this.grdImport.TabIndex = 0;
            this.grdImport.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdImport_CellDoubleClick);
            // 
            // btnImportBalance
            // 
            this.btnImportBalance.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnImportBalance.Location = new System.Drawing.Point(434, 554);
            this.btnImportBalance.Name = "btnImportBalance";
            this.btnImportBalance.Size = new System.Drawing.Size(172, 23);
            this.btnImportBalance.TabIndex = 1;
            this.btnImportBalance.Text = "Імпорт балансу";
            this.btnImportBalance.UseVisualStyleBackColor = true;
            this.btnImportBalance.Click += new System.EventHandler(this.btnImportBalance_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(256, 554);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(172, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Відміна";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnImportAll
            // 
            this.btnImportAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnImportAll.Location = new System.Drawing.Point(612, 554);
            this.btnImportAll.Name = "btnImportAll";
            this.btnImportAll.Size = new System.Drawing.Size(172, 23);
            this.btnImportAll.TabIndex = 3;
            this.btnImportAll.Text = "Імпорт балансу та статусу";
            this.btnImportAll.UseVisualStyleBackColor = true;
            this.btnImportAll.Click += new System.EventHandler(this.btnImportAll_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pnlFilter,
            this.toolStripDropDownButton1,
            this.btnResetBalance});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1041, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // pnlFilter
            // 
            this.pnlFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.pnlFilter.BackColor = System.Drawing.Color.Transparent;
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(123, 22);
            this.pnlFilter.FilterChanged += new System.EventHandler(this.pnlFilter_FilterChanged);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSelectAll,
            this.mnuUnselectAll});
            this.toolStripDropDownButton1.Image = global::GGExplorer.Client.Properties.Resources.barmenudown;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            // 
            // mnuSelectAll
            // 
            this.mnuSelectAll.Name = "mnuSelectAll";
            this.mnuSelectAll.Size = new System.Drawing.Size(151, 22);
            this.mnuSelectAll.Text = "Обрати все";
            this.mnuSelectAll.Click += new System.EventHandler(this.mnuSelectAll_Click);
            // 
            // mnuUnselectAll
            // 
            this.mnuUnselectAll.Name = "mnuUnselectAll";
            this.mnuUnselectAll.Size = new System.Drawing.Size(151, 22);
            this.mnuUnselectAll.Text = "Прибрати вибір";
            this.mnuUnselectAll.Click += new System.EventHandler(this.mnuUnselectAll_Click);
            // 
            // btnResetBalance
            // 
            this.btnResetBalance.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnResetBalance.Image = global::GGExplorer.Client.Properties.Resources.cancel;
            this.btnResetBalance.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnResetBalance.Name = "btnResetBalance";
            this.btnResetBalance.Size = new System.Drawing.Size(23, 22);
            this.btnResetBalance.Text = "Обнулити баланси";
            this.btnResetBalance.Click += new System.EventHandler(this.btnResetBalance_Click);
            // 
            // colImport
            // 
            this.colImport.DataPropertyName = "Import";
            this.colImport.HeaderText = "";
            this.colImport.Name = "colImport";
            this.colImport.Width = 5;
            // 
            // colPublic
            // 
            this.colPublic.DataPropertyName = "PublicContract";
            this.colPublic.HeaderText = "Пуб";
            this.colPublic.Name = "colPublic";
            this.colPublic.ReadOnly = true;
            this.colPublic.Width = 32;
            // 
            // colCompanyName
            // 
            this.colCompanyName.DataPropertyName = "CompanyName";
            this.colCompanyName.HeaderText = "Компанія";
            this.colCompanyName.Name = "colCompanyName";
            this.colCompanyName.ReadOnly = true;
            this.colCompanyName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCompanyName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCompanyName.Width = 64;
            // 
            // colINN
            // 
            this.colINN.DataPropertyName = "INN";
            this.colINN.HeaderText = "Податковий номер";
            this.colINN.Name = "colINN";
            this.colINN.ReadOnly = true;
            this.colINN.Width = 124;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "Status";
            this.colStatus.HeaderText = "Статус";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 66;
            // 
            // colBalance
            // 
            this.colBalance.DataPropertyName = "Balance";
            dataGridViewCellStyle1.Format = "C";
            dataGridViewCellStyle1.NullValue = "Не встановлено";
            this.colBalance.DefaultCellStyle = dataGridViewCellStyle1;
            this.colBalance.HeaderText = "Баланс";
            this.colBalance.Name = "colBalance";
            this.colBalance.ReadOnly = true;
            this.colBalance.Width = 69;
            // 
            // colCredit
            // 
            this.colCredit.DataPropertyName = "CreditLimit";
            dataGridViewCellStyle2.Format = "C";
            this.colCredit.DefaultCellStyle = dataGridViewCellStyle2;
            this.colCredit.HeaderText = "Ліміт";
            this.colCredit.Name = "colCredit";
            this.colCredit.ReadOnly = true;
            this.colCredit.Visible = false;
            this.colCredit.Width = 65;
            // 
            // colIn
            // 
            this.colIn.DataPropertyName = "Debit";
            dataGridViewCellStyle3.Format = "C";
            this.colIn.DefaultCellStyle = dataGridViewCellStyle3;
            this.colIn.HeaderText = "Дебет";
            this.colIn.Name = "colIn";
            this.colIn.ReadOnly = true;
            this.colIn.Width = 64;
            // 
            // colOut
            // 
            this.colOut.DataPropertyName = "Credit";
            dataGridViewCellStyle4.Format = "C";
            this.colOut.DefaultCellStyle = dataGridViewCellStyle4;
            this.colOut.HeaderText = "Кредит";
            this.colOut.Name = "colOut";
            this.colOut.ReadOnly = true;
            this.colOut.Width = 68;
            // 
            // colNewBalance
            // 
            this.colNewBalance.DataPropertyName = "NewBalance";
            dataGridViewCellStyle5.Format = "C";
            dataGridViewCellStyle5.NullValue = "Не встановлено";
            this.colNewBalance.DefaultCellStyle = dataGridViewCellStyle5;
            this.colNewBalance.HeaderText = "Новий баланс";
            this.colNewBalance.Name = "colNewBalance";
            this.colNewBalance.ReadOnly = true;
            this.colNewBalance.Width = 105;
            // 
            // colNewStatus
            // 
            this.colNewStatus.DataPropertyName = "NewStatus";
            this.colNewStatus.HeaderText = "Новий статус";
            this.colNewStatus.Name = "colNewStatus";
            this.colNewStatus.ReadOnly = true;
            this.colNewStatus.Width = 102;
            // 
            // colCreditLimit
            // 
            this.colCreditLimit.DataPropertyName = "CreditLimit";
            dataGridViewCellStyle6.Format = "C";
            this.colCreditLimit.DefaultCellStyle = dataGridViewCellStyle6;
            this.colCreditLimit.HeaderText = "Кредитний ліміт";
            this.colCreditLimit.Name = "colCreditLimit";
            this.colCreditLimit.Width = 122;
            // 
            // colOnlinePayment
            // 
            this.colOnlinePayment.DataPropertyName = "OnlinePayment";
            this.colOnlinePayment.HeaderText = "Online-сплата";
            this.colOnlinePayment.Name = "colOnlinePayment";
            // 
            // colSummary
            // 
            this.colSummary.DataPropertyName = "Summary";
            this.colSummary.HeaderText = "Резюме";
            this.colSummary.Name = "colSummary";
            this.colSummary.ReadOnly = true;
            this.colSummary.Width = 73;
            // 
            // colCompanyID
            // 
            this.colCompanyID.DataPropertyName = "CompanyID";
            this.colCompanyID.HeaderText = "CompanyID";
            this.colCompanyID.Name = "colCompanyID";
            this.colCompanyID.ReadOnly = true;
            this.colCompanyID.Visible = false;
            this.colCompanyID.Width = 87;
            // 
            // FImportBalance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1041, 589);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnImportAll);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnImportBalance);
            this.Controls.Add(this.grdImport);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(864, 210);
            this.Name = "FImportBalance";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "GG-Explorer: Імпорт балансу";
            ((System.ComponentModel.ISupportInitialize)(this.grdImport)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView grdImport;
        private System.Windows.Forms.Button btnImportBalance;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnImportAll;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private Controls.Editor.WFilterToolStripItem pnlFilter;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem mnuSelectAll;
        private System.Windows.Forms.ToolStripMenuItem mnuUnselectAll;
        private System.Windows.Forms.ToolStripButton btnResetBalance;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colImport;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colPublic;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCompanyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colINN;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBalance;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCredit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOut;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNewBalance;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNewStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreditLimit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOnlinePayment;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSummary;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCompanyID;
    }
}
