using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GGExplorer.Client.Forms.Object
{
    partial class FImportData
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.grdData = new DataGridView();
            this.lblResult = new Label();
            this.btnOpen = new Button();
            this.btnImport = new Button();
            this.btnCancel = new Button();
            this.dlgOpen = new OpenFileDialog();
            ((ISupportInitialize)(this.grdData)).BeginInit();
            this.SuspendLayout();
            // 
            // grdData
            // 
            this.grdData.Location = new Point(12, 12);
            this.grdData.AllowUserToAddRows = false;
            this.grdData.AllowUserToDeleteRows = false;
            this.grdData.ReadOnly = true;
            this.grdData.Name = "grdData";
            this.grdData.Size = new Size(576, 300);
            this.grdData.TabIndex = 0;
            // 
            // lblResult
            // 
            this.lblResult.Location = new Point(12, 318);
            this.lblResult.AutoSize = true;
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(576, 23);
            this.lblResult.Text = "Перший рядок файлу - назви полів, наступні - об'єкти";
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new Point(351, 353);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(75, 23);
            this.btnOpen.Text = "Відкрити...";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new Point(432, 353);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(75, 23);
            this.btnImport.Text = "Імпортувати";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.TabIndex = 2;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(513, 353);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Скасувати";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.TabIndex = 3;
            // 
            // dlgOpen
            // 
            this.dlgOpen.Filter = "CSV (*.csv)|*.csv|Усі файли (*.*)|*.*";
            // 
            // FImportData
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(600, 388);
            this.Controls.Add(this.grdData);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FImportData";
            this.Text = "Імпорт з CSV";
            ((ISupportInitialize)(this.grdData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private DataGridView grdData;
        private Label lblResult;
        private Button btnOpen;
        private Button btnImport;
        private Button btnCancel;
        private OpenFileDialog dlgOpen;
    }
}
