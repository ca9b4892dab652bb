using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GGExplorer.Client.Forms.Object
{
    partial class FGasProviderEdit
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
            this.lblMainOfficeAddress = new Label();
            this.txtMainOfficeAddress = new TextBox();
            this.lblMainOfficePhone = new Label();
            this.txtMainOfficePhone = new TextBox();
            this.lblMainOfficeFax = new Label();
            this.txtMainOfficeFax = new TextBox();
            this.lblMainOfficeEmail = new Label();
            this.txtMainOfficeEmail = new TextBox();
            this.lblMainOfficeURL = new Label();
            this.txtMainOfficeURL = new TextBox();
            this.lblColor = new Label();
            this.btnColor = new Button();
            this.lblIcon = new Label();
            this.picIcon = new PictureBox();
            this.btnIcon = new Button();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.dlgColor = new ColorDialog();
            ((ISupportInitialize)(this.picIcon)).BeginInit();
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
            // lblMainOfficeAddress
            // 
            this.lblMainOfficeAddress.AutoSize = true;
            this.lblMainOfficeAddress.Location = new Point(12, 110);
            this.lblMainOfficeAddress.Name = "lblMainOfficeAddress";
            this.lblMainOfficeAddress.Text = "Адреса офісу";
            // 
            // txtMainOfficeAddress
            // 
            this.txtMainOfficeAddress.Location = new Point(120, 107);
            this.txtMainOfficeAddress.Name = "txtMainOfficeAddress";
            this.txtMainOfficeAddress.Size = new Size(248, 23);
            this.txtMainOfficeAddress.TabIndex = 2;
            // 
            // lblMainOfficePhone
            // 
            this.lblMainOfficePhone.AutoSize = true;
            this.lblMainOfficePhone.Location = new Point(12, 139);
            this.lblMainOfficePhone.Name = "lblMainOfficePhone";
            this.lblMainOfficePhone.Text = "Телефон";
            // 
            // txtMainOfficePhone
            // 
            this.txtMainOfficePhone.Location = new Point(120, 136);
            this.txtMainOfficePhone.Name = "txtMainOfficePhone";
            this.txtMainOfficePhone.Size = new Size(248, 23);
            this.txtMainOfficePhone.TabIndex = 3;
            // 
            // lblMainOfficeFax
            // 
            this.lblMainOfficeFax.AutoSize = true;
            this.lblMainOfficeFax.Location = new Point(12, 168);
            this.lblMainOfficeFax.Name = "lblMainOfficeFax";
            this.lblMainOfficeFax.Text = "Факс";
            // 
            // txtMainOfficeFax
            // 
            this.txtMainOfficeFax.Location = new Point(120, 165);
            this.txtMainOfficeFax.Name = "txtMainOfficeFax";
            this.txtMainOfficeFax.Size = new Size(248, 23);
            this.txtMainOfficeFax.TabIndex = 4;
            // 
            // lblMainOfficeEmail
            // 
            this.lblMainOfficeEmail.AutoSize = true;
            this.lblMainOfficeEmail.Location = new Point(12, 197);
            this.lblMainOfficeEmail.Name = "lblMainOfficeEmail";
            this.lblMainOfficeEmail.Text = "E-mail";
            // 
            // txtMainOfficeEmail
            // 
            this.txtMainOfficeEmail.Location = new Point(120, 194);
            this.txtMainOfficeEmail.Name = "txtMainOfficeEmail";
            this.txtMainOfficeEmail.Size = new Size(248, 23);
            this.txtMainOfficeEmail.TabIndex = 5;
            // 
            // lblMainOfficeURL
            // 
            this.lblMainOfficeURL.AutoSize = true;
            this.lblMainOfficeURL.Location = new Point(12, 226);
            this.lblMainOfficeURL.Name = "lblMainOfficeURL";
            this.lblMainOfficeURL.Text = "Сайт";
            // 
            // txtMainOfficeURL
            // 
            this.txtMainOfficeURL.Location = new Point(120, 223);
            this.txtMainOfficeURL.Name = "txtMainOfficeURL";
            this.txtMainOfficeURL.Size = new Size(248, 23);
            this.txtMainOfficeURL.TabIndex = 6;
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new Point(12, 255);
            this.lblColor.Name = "lblColor";
            this.lblColor.Text = "Колір";
            // 
            // btnColor
            // 
            this.btnColor.Location = new Point(120, 252);
            this.btnColor.FlatStyle = FlatStyle.Flat;
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new Size(75, 23);
            this.btnColor.TabIndex = 7;
            this.btnColor.Click += new EventHandler(this.btnColor_Click);
            // 
            // lblIcon
            // 
            this.lblIcon.AutoSize = true;
            this.lblIcon.Location = new Point(12, 284);
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Text = "Значок";
            // 
            // picIcon
            // 
            this.picIcon.Location = new Point(120, 281);
            this.picIcon.BorderStyle = BorderStyle.FixedSingle;
            this.picIcon.SizeMode = PictureBoxSizeMode.Zoom;
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new Size(64, 64);
            this.picIcon.TabIndex = 8;
            // 
            // btnIcon
            // 
            this.btnIcon.Location = new Point(190, 281);
            this.btnIcon.UseVisualStyleBackColor = true;
            this.btnIcon.Name = "btnIcon";
            this.btnIcon.Size = new Size(75, 23);
            this.btnIcon.Text = "Змінити...";
            this.btnIcon.TabIndex = 9;
            this.btnIcon.Click += new EventHandler(this.btnIcon_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(212, 357);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "Зберегти";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.TabIndex = 10;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(293, 357);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Скасувати";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FGasProviderEdit
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(380, 392);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblMainOfficeAddress);
            this.Controls.Add(this.txtMainOfficeAddress);
            this.Controls.Add(this.lblMainOfficePhone);
            this.Controls.Add(this.txtMainOfficePhone);
            this.Controls.Add(this.lblMainOfficeFax);
            this.Controls.Add(this.txtMainOfficeFax);
            this.Controls.Add(this.lblMainOfficeEmail);
            this.Controls.Add(this.txtMainOfficeEmail);
            this.Controls.Add(this.lblMainOfficeURL);
            this.Controls.Add(this.txtMainOfficeURL);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.lblIcon);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.btnIcon);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FGasProviderEdit";
            this.Text = "Постачальник пального";
            ((ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Label lblName;
        private TextBox txtName;
        private Label lblDescription;
        private TextBox txtDescription;
        private Label lblMainOfficeAddress;
        private TextBox txtMainOfficeAddress;
        private Label lblMainOfficePhone;
        private TextBox txtMainOfficePhone;
        private Label lblMainOfficeFax;
        private TextBox txtMainOfficeFax;
        private Label lblMainOfficeEmail;
        private TextBox txtMainOfficeEmail;
        private Label lblMainOfficeURL;
        private TextBox txtMainOfficeURL;
        private Label lblColor;
        private Button btnColor;
        private Label lblIcon;
        private PictureBox picIcon;
        private Button btnIcon;
        private Button btnSave;
        private Button btnCancel;
        private ColorDialog dlgColor;
    }
}
