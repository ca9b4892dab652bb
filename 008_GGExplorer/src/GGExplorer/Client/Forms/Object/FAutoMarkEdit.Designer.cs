using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GGExplorer.Client.Forms.Object
{
    partial class FAutoMarkEdit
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
            this.lblURL = new Label();
            this.txtURL = new TextBox();
            this.lblIcon = new Label();
            this.picIcon = new PictureBox();
            this.btnIcon = new Button();
            this.btnSave = new Button();
            this.btnCancel = new Button();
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
            // lblURL
            // 
            this.lblURL.AutoSize = true;
            this.lblURL.Location = new Point(12, 44);
            this.lblURL.Name = "lblURL";
            this.lblURL.Text = "Сайт";
            // 
            // txtURL
            // 
            this.txtURL.Location = new Point(120, 41);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new Size(248, 23);
            this.txtURL.TabIndex = 1;
            // 
            // lblIcon
            // 
            this.lblIcon.AutoSize = true;
            this.lblIcon.Location = new Point(12, 73);
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Text = "Значок";
            // 
            // picIcon
            // 
            this.picIcon.Location = new Point(120, 70);
            this.picIcon.BorderStyle = BorderStyle.FixedSingle;
            this.picIcon.SizeMode = PictureBoxSizeMode.Zoom;
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new Size(64, 64);
            this.picIcon.TabIndex = 2;
            // 
            // btnIcon
            // 
            this.btnIcon.Location = new Point(190, 70);
            this.btnIcon.UseVisualStyleBackColor = true;
            this.btnIcon.Name = "btnIcon";
            this.btnIcon.Size = new Size(75, 23);
            this.btnIcon.Text = "Змінити...";
            this.btnIcon.TabIndex = 3;
            this.btnIcon.Click += new EventHandler(this.btnIcon_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(212, 146);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "Зберегти";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.TabIndex = 4;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(293, 146);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Скасувати";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FAutoMarkEdit
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(380, 181);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblURL);
            this.Controls.Add(this.txtURL);
            this.Controls.Add(this.lblIcon);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.btnIcon);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FAutoMarkEdit";
            this.Text = "Марка авто";
            ((ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Label lblName;
        private TextBox txtName;
        private Label lblURL;
        private TextBox txtURL;
        private Label lblIcon;
        private PictureBox picIcon;
        private Button btnIcon;
        private Button btnSave;
        private Button btnCancel;
    }
}
