namespace GGExplorer.Client.Forms.Service
{
    partial class FBillingStats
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
            this.grdServices = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.cmbMonth = new System.Windows.Forms.ToolStripComboBox();
            this.colAgent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colService = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colActive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTempOff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConnected = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDisconnected = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPaused = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRestored = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stats = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdServices)).BeginInit();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdServices
            // 
            this.grdServices.AllowUserToAddRows = false;
            this.grdServices.AllowUserToDeleteRows = false;
            this.grdServices.AllowUserToResizeColumns = false;
            this.grdServices.AllowUserToResizeRows = false;
            this.grdServices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.grdServices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdServices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAgent,
            this.colService,
            this.colActive,
            this.colTempOff,
            this.colConnected,
            this.colDisconnected,
            this.colPaused,
            this.colRestored,
            this.Stats});
            this.grdServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdServices.Location = new System.Drawing.Point(0, 0);
            this.grdServices.MultiSelect = false;
            this.grdServices.Name = "grdServices";
            this.grdServices.ReadOnly = true;
            this.grdServices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdServices.Size = new System.Drawing.Size(943, 518);
            this.grdServices.TabIndex = 2;
            this.grdServices.SelectionChanged += new System.EventHandler(this.grdServices_SelectionChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grdServices);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(943, 518);
            this.panel1.TabIndex = 3;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmbMonth});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(943, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // cmbMonth
            // 
            this.cmbMonth.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Size = new System.Drawing.Size(121, 25);
            this.cmbMonth.SelectedIndexChanged += new System.EventHandler(this.cmbMonth_SelectedIndexChanged);
            // 
            // colAgent
            // 
            this.colAgent.DataPropertyName = "AgentName";
            this.colAgent.HeaderText = "Агент";
            this.colAgent.Name = "colAgent";
            this.colAgent.ReadOnly = true;
            this.colAgent.Width = 61;
            // 
            // colService
            // 
            this.colService.DataPropertyName = "ServiceName";
            this.colService.HeaderText = "Сервіс";
            this.colService.Name = "colService";
            this.colService.ReadOnly = true;
            this.colService.Width = 69;
            // 
            // colActive
            // 
            this.colActive.DataPropertyName = "Active";
            this.colActive.HeaderText = "Активно";
            this.colActive.Name = "colActive";
            this.colActive.ReadOnly = true;
            this.colActive.Width = 74;
            // 
            // colTempOff
            // 
            this.colTempOff.DataPropertyName = "TempOff";
            this.colTempOff.HeaderText = "Тимчасово вимкнено";
            this.colTempOff.Name = "colTempOff";
            this.colTempOff.ReadOnly = true;
            this.colTempOff.Width = 128;
            // 
            // colConnected
            // 
            this.colConnected.DataPropertyName = "Connected";
            this.colConnected.HeaderText = "Підключено";
            this.colConnected.Name = "colConnected";
            this.colConnected.ReadOnly = true;
            this.colConnected.Width = 95;
            // 
            // colDisconnected
            // 
            this.colDisconnected.DataPropertyName = "Disconnected";
            this.colDisconnected.HeaderText = "Вимкнено";
            this.colDisconnected.Name = "colDisconnected";
            this.colDisconnected.ReadOnly = true;
            this.colDisconnected.Width = 88;
            // 
            // colPaused
            // 
            this.colPaused.DataPropertyName = "Paused";
            this.colPaused.HeaderText = "Приостановлено";
            this.colPaused.Name = "colPaused";
            this.colPaused.ReadOnly = true;
            this.colPaused.Width = 117;
            // 
            // colRestored
            // 
            this.colRestored.DataPropertyName = "Restored";
            this.colRestored.HeaderText = "Відновлено";
            this.colRestored.Name = "colRestored";
            this.colRestored.ReadOnly = true;
            this.colRestored.Width = 110;
            // 
            // Stats
            // 
            this.Stats.DataPropertyName = "Stats";
            this.Stats.HeaderText = "Stats";
            this.Stats.Name = "Stats";
            this.Stats.ReadOnly = true;
            this.Stats.Visible = false;
            this.Stats.Width = 56;
            // 
            // FBillingStats
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(943, 543);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(797, 295);
            this.Name = "FBillingStats";
            this.Text = "GG-Explorer: Білінгова статистика";
            this.Shown += new System.EventHandler(this.FBillingStats_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FBillingStats_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grdServices)).EndInit();
            this.panel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView grdServices;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripComboBox cmbMonth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAgent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colService;
        private System.Windows.Forms.DataGridViewTextBoxColumn colActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTempOff;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConnected;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisconnected;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPaused;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRestored;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stats;
    }
}
