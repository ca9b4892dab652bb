using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GGExplorer.Client.Forms.Object
{
    partial class FRouteEdit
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
            this.lblDescription = new Label();
            this.txtDescription = new TextBox();
            this.lblGroup = new Label();
            this.cmbGroup = new ComboBox();
            this.lblWidth = new Label();
            this.numWidth = new NumericUpDown();
            this.lblMinWidth = new Label();
            this.numMinWidth = new NumericUpDown();
            this.lblColor = new Label();
            this.btnColor = new Button();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.dlgColor = new ColorDialog();
            ((ISupportInitialize)(this.numWidth)).BeginInit();
            ((ISupportInitialize)(this.numMinWidth)).BeginInit();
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
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new Point(12, 73);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Text = "Опис";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new Point(120, 70);
            this.txtDescription.Multiline = true;
            this.txtDescription.ScrollBars = ScrollBars.Vertical;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(248, 60);
            this.txtDescription.TabIndex = 2;
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new Point(12, 139);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Text = "Група";
            // 
            // cmbGroup
            // 
            this.cmbGroup.Location = new Point(120, 136);
            this.cmbGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new Size(248, 23);
            this.cmbGroup.TabIndex = 3;
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new Point(12, 168);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Text = "Ширина, м";
            // 
            // numWidth
            // 
            this.numWidth.Location = new Point(120, 165);
            this.numWidth.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new Size(75, 23);
            this.numWidth.TabIndex = 4;
            // 
            // lblMinWidth
            // 
            this.lblMinWidth.AutoSize = true;
            this.lblMinWidth.Location = new Point(12, 197);
            this.lblMinWidth.Name = "lblMinWidth";
            this.lblMinWidth.Text = "Мін. ширина, пкс";
            // 
            // numMinWidth
            // 
            this.numMinWidth.Location = new Point(120, 194);
            this.numMinWidth.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numMinWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMinWidth.Name = "numMinWidth";
            this.numMinWidth.Size = new Size(75, 23);
            this.numMinWidth.TabIndex = 5;
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new Point(12, 226);
            this.lblColor.Name = "lblColor";
            this.lblColor.Text = "Колір";
            // 
            // btnColor
            // 
            this.btnColor.Location = new Point(120, 223);
            this.btnColor.FlatStyle = FlatStyle.Flat;
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new Size(75, 23);
            this.btnColor.TabIndex = 6;
            this.btnColor.Click += new EventHandler(this.btnColor_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(212, 258);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "Зберегти";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.TabIndex = 7;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(293, 258);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Скасувати";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FRouteEdit
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(380, 293);
            this.ControlBox = false;
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.txtSource);
            this.Controls.Add(this.lblDestination);
            this.Controls.Add(this.txtDestination);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.lblWidth);
            this.Controls.Add(this.numWidth);
            this.Controls.Add(this.lblMinWidth);
            this.Controls.Add(this.numMinWidth);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRouteEdit";
            this.Text = "Маршрут";
            ((ISupportInitialize)(this.numWidth)).EndInit();
            ((ISupportInitialize)(this.numMinWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Label lblSource;
        private TextBox txtSource;
        private Label lblDestination;
        private TextBox txtDestination;
        private Label lblDescription;
        private TextBox txtDescription;
        private Label lblGroup;
        private ComboBox cmbGroup;
        private Label lblWidth;
        private NumericUpDown numWidth;
        private Label lblMinWidth;
        private NumericUpDown numMinWidth;
        private Label lblColor;
        private Button btnColor;
        private Button btnSave;
        private Button btnCancel;
        private ColorDialog dlgColor;
    }
}
