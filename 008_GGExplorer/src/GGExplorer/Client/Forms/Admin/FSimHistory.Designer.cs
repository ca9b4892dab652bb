namespace GGExplorer.Client.Forms.Admin
{
    partial class FSimHistory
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
            this.lstHistory = new System.Windows.Forms.ListView();
            this.colHistory1 = new System.Windows.Forms.ColumnHeader();
            this.colHistory2 = new System.Windows.Forms.ColumnHeader();
            this.colHistory3 = new System.Windows.Forms.ColumnHeader();
            this.colHistory4 = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstHistory
            // 
            this.lstHistory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lstHistory.Location = new System.Drawing.Point(12, 12);
            this.lstHistory.Name = "lstHistory";
            this.lstHistory.Size = new System.Drawing.Size(580, 300);
            this.lstHistory.TabIndex = 0;
            this.lstHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colHistory1, this.colHistory2, this.colHistory3, this.colHistory4 });
            this.lstHistory.FullRowSelect = true;
            this.lstHistory.View = System.Windows.Forms.View.Details;
            this.colHistory1.Text = "Дата";
            this.colHistory1.Width = 110;
            this.colHistory2.Text = "SIM-картка";
            this.colHistory2.Width = 90;
            this.colHistory3.Text = "Транспорт";
            this.colHistory3.Width = 120;
            this.colHistory4.Text = "Подія";
            this.colHistory4.Width = 240;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Click += delegate { Close(); };
            this.btnClose.Location = new System.Drawing.Point(517, 324);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "Закрити";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FSimHistory
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(604, 359);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lstHistory);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FSimHistory";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GG-Explorer: Історія SIM-карток";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView lstHistory;
        private System.Windows.Forms.ColumnHeader colHistory1;
        private System.Windows.Forms.ColumnHeader colHistory2;
        private System.Windows.Forms.ColumnHeader colHistory3;
        private System.Windows.Forms.ColumnHeader colHistory4;
        private System.Windows.Forms.Button btnClose;
    }
}
