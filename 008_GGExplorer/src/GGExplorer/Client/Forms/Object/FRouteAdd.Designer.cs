using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GGExplorer.Client.Forms.Object
{
    partial class FRouteAdd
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
            this.lblSource = new Label();
            this.txtSource = new TextBox();
            this.lblDestination = new Label();
            this.txtDestination = new TextBox();
            this.lblGroup = new Label();
            this.cmbGroup = new ComboBox();
            this.btnCreate = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Location = new Point(12, 15);
            this.lblSource.Name = "lblSource";
            this.lblSource.Text = "Пункт відправки";
            // 
            // txtSource
            // 
            this.txtSource.Location = new Point(120, 12);
            this.txtSource.Name = "txtSource";
            this.txtSource.Size = new Size(248, 23);
            this.txtSource.TabIndex = 0;
            // 
            // lblDestination
            // 
            this.lblDestination.AutoSize = true;
            this.lblDestination.Location = new Point(12, 44);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Text = "Пункт призначення";
            // 
            // txtDestination
            // 
            this.txtDestination.Location = new Point(120, 41);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Size = new Size(248, 23);
            this.txtDestination.TabIndex = 1;
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new Point(12, 73);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Text = "Група";
            // 
            // cmbGroup
            // 
            this.cmbGroup.Location = new Point(120, 70);
            this.cmbGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new Size(248, 23);
            this.cmbGroup.TabIndex = 2;
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new Point(212, 105);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new Size(75, 23);
            this.btnCreate.Text = "Створити";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.TabIndex = 3;
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(293, 105);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Скасувати";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FRouteAdd
            // 
            this.AcceptButton = this.btnCreate;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(380, 140);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.txtSource);
            this.Controls.Add(this.lblDestination);
            this.Controls.Add(this.txtDestination);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRouteAdd";
            this.Text = "Новий маршрут";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Label lblSource;
        private TextBox txtSource;
        private Label lblDestination;
        private TextBox txtDestination;
        private Label lblGroup;
        private ComboBox cmbGroup;
        private Button btnCreate;
        private Button btnCancel;
    }
}
