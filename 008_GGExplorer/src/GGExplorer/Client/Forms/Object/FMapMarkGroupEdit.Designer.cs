using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GGExplorer.Client.Forms.Object
{
    partial class FMapMarkGroupEdit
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
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblDescription = new Label();
            this.txtDescription = new TextBox();
            this.chkSystem = new CheckBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Назва";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(120, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(248, 23);
            this.txtName.TabIndex = 0;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new Point(12, 44);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Text = "Опис";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new Point(120, 41);
            this.txtDescription.Multiline = true;
            this.txtDescription.ScrollBars = ScrollBars.Vertical;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(248, 60);
            this.txtDescription.TabIndex = 1;
            // 
            // chkSystem
            // 
            this.chkSystem.Location = new Point(12, 107);
            this.chkSystem.AutoSize = true;
            this.chkSystem.Name = "chkSystem";
            this.chkSystem.Size = new Size(356, 23);
            this.chkSystem.Text = "Системна група";
            this.chkSystem.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(212, 142);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "Зберегти";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.TabIndex = 3;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(293, 142);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Скасувати";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.TabIndex = 4;
            // 
            // FMapMarkGroupEdit
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(380, 177);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.chkSystem);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FMapMarkGroupEdit";
            this.Text = "Група міток";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Label lblName;
        private TextBox txtName;
        private Label lblDescription;
        private TextBox txtDescription;
        private CheckBox chkSystem;
        private Button btnSave;
        private Button btnCancel;
    }
}
