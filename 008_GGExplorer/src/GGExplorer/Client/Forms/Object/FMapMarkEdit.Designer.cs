using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GGExplorer.Client.Forms.Object
{
    partial class FMapMarkEdit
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
            this.lblLabel = new Label();
            this.txtLabel = new TextBox();
            this.lblDescription = new Label();
            this.txtDescription = new TextBox();
            this.lblGroup = new Label();
            this.cmbGroup = new ComboBox();
            this.lblColor = new Label();
            this.btnColor = new Button();
            this.chkShared = new CheckBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.dlgColor = new ColorDialog();
            this.SuspendLayout();
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Location = new Point(12, 15);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Text = "Підпис";
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new Point(120, 12);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new Size(248, 23);
            this.txtLabel.TabIndex = 0;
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
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new Point(12, 110);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Text = "Група";
            // 
            // cmbGroup
            // 
            this.cmbGroup.Location = new Point(120, 107);
            this.cmbGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new Size(248, 23);
            this.cmbGroup.TabIndex = 2;
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new Point(12, 139);
            this.lblColor.Name = "lblColor";
            this.lblColor.Text = "Колір";
            // 
            // btnColor
            // 
            this.btnColor.Location = new Point(120, 136);
            this.btnColor.FlatStyle = FlatStyle.Flat;
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new Size(75, 23);
            this.btnColor.TabIndex = 3;
            this.btnColor.Click += new EventHandler(this.btnColor_Click);
            // 
            // chkShared
            // 
            this.chkShared.Location = new Point(12, 165);
            this.chkShared.AutoSize = true;
            this.chkShared.Name = "chkShared";
            this.chkShared.Size = new Size(356, 23);
            this.chkShared.Text = "Спільна для всіх компаній";
            this.chkShared.TabIndex = 4;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(212, 200);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "Зберегти";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.TabIndex = 5;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(293, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Скасувати";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FMapMarkEdit
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(380, 235);
            this.ControlBox = false;
            this.Controls.Add(this.lblLabel);
            this.Controls.Add(this.txtLabel);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.chkShared);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FMapMarkEdit";
            this.Text = "Мітка на мапі";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Label lblLabel;
        private TextBox txtLabel;
        private Label lblDescription;
        private TextBox txtDescription;
        private Label lblGroup;
        private ComboBox cmbGroup;
        private Label lblColor;
        private Button btnColor;
        private CheckBox chkShared;
        private Button btnSave;
        private Button btnCancel;
        private ColorDialog dlgColor;
    }
}
