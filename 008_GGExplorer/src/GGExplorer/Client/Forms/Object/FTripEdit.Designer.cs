using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GGExplorer.Client.Forms.Object
{
    partial class FTripEdit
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
            this.lblGroup = new Label();
            this.cmbGroup = new ComboBox();
            this.lblZones = new Label();
            this.clbZones = new CheckedListBox();
            this.lblRoutes = new Label();
            this.clbRoutes = new CheckedListBox();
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
            this.txtName.Size = new Size(288, 23);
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
            this.txtDescription.Size = new Size(288, 60);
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
            this.cmbGroup.Size = new Size(288, 23);
            this.cmbGroup.TabIndex = 2;
            // 
            // lblZones
            // 
            this.lblZones.AutoSize = true;
            this.lblZones.Location = new Point(12, 139);
            this.lblZones.Name = "lblZones";
            this.lblZones.Text = "Зони";
            // 
            // clbZones
            // 
            this.clbZones.Location = new Point(120, 136);
            this.clbZones.CheckOnClick = true;
            this.clbZones.FormattingEnabled = true;
            this.clbZones.Name = "clbZones";
            this.clbZones.Size = new Size(288, 120);
            this.clbZones.TabIndex = 3;
            // 
            // lblRoutes
            // 
            this.lblRoutes.AutoSize = true;
            this.lblRoutes.Location = new Point(12, 265);
            this.lblRoutes.Name = "lblRoutes";
            this.lblRoutes.Text = "Маршрути";
            // 
            // clbRoutes
            // 
            this.clbRoutes.Location = new Point(120, 262);
            this.clbRoutes.CheckOnClick = true;
            this.clbRoutes.FormattingEnabled = true;
            this.clbRoutes.Name = "clbRoutes";
            this.clbRoutes.Size = new Size(288, 120);
            this.clbRoutes.TabIndex = 4;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(252, 394);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "Зберегти";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.TabIndex = 5;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(333, 394);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Скасувати";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FTripEdit
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(420, 429);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.lblZones);
            this.Controls.Add(this.clbZones);
            this.Controls.Add(this.lblRoutes);
            this.Controls.Add(this.clbRoutes);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FTripEdit";
            this.Text = "Рейс";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Label lblName;
        private TextBox txtName;
        private Label lblDescription;
        private TextBox txtDescription;
        private Label lblGroup;
        private ComboBox cmbGroup;
        private Label lblZones;
        private CheckedListBox clbZones;
        private Label lblRoutes;
        private CheckedListBox clbRoutes;
        private Button btnSave;
        private Button btnCancel;
    }
}
