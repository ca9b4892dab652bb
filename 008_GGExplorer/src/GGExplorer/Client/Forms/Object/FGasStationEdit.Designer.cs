using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GGExplorer.Client.Forms.Object
{
    partial class FGasStationEdit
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
            this.lblProvider = new Label();
            this.cmbProvider = new ComboBox();
            this.lblAddress = new Label();
            this.txtAddress = new TextBox();
            this.lblPhone = new Label();
            this.txtPhone = new TextBox();
            this.lblDescription = new Label();
            this.txtDescription = new TextBox();
            this.lblRadius = new Label();
            this.numRadius = new NumericUpDown();
            this.lblQuality = new Label();
            this.cmbQuality = new ComboBox();
            this.lblFuel = new Label();
            this.clbFuel = new CheckedListBox();
            this.lblColor = new Label();
            this.btnColor = new Button();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.dlgColor = new ColorDialog();
            ((ISupportInitialize)(this.numRadius)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProvider
            // 
            this.lblProvider.AutoSize = true;
            this.lblProvider.Location = new Point(12, 15);
            this.lblProvider.Name = "lblProvider";
            this.lblProvider.Text = "Постачальник";
            // 
            // cmbProvider
            // 
            this.cmbProvider.Location = new Point(120, 12);
            this.cmbProvider.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbProvider.Name = "cmbProvider";
            this.cmbProvider.Size = new Size(248, 23);
            this.cmbProvider.TabIndex = 0;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new Point(12, 44);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "Адреса";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new Point(120, 41);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new Size(248, 23);
            this.txtAddress.TabIndex = 1;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new Point(12, 73);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Text = "Телефон";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new Point(120, 70);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(248, 23);
            this.txtPhone.TabIndex = 2;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new Point(12, 102);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Text = "Опис";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new Point(120, 99);
            this.txtDescription.Multiline = true;
            this.txtDescription.ScrollBars = ScrollBars.Vertical;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(248, 60);
            this.txtDescription.TabIndex = 3;
            // 
            // lblRadius
            // 
            this.lblRadius.AutoSize = true;
            this.lblRadius.Location = new Point(12, 168);
            this.lblRadius.Name = "lblRadius";
            this.lblRadius.Text = "Радіус, м";
            // 
            // numRadius
            // 
            this.numRadius.Location = new Point(120, 165);
            this.numRadius.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numRadius.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRadius.Name = "numRadius";
            this.numRadius.Size = new Size(75, 23);
            this.numRadius.TabIndex = 4;
            // 
            // lblQuality
            // 
            this.lblQuality.AutoSize = true;
            this.lblQuality.Location = new Point(12, 197);
            this.lblQuality.Name = "lblQuality";
            this.lblQuality.Text = "Обслуговування";
            // 
            // cmbQuality
            // 
            this.cmbQuality.Location = new Point(120, 194);
            this.cmbQuality.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbQuality.Name = "cmbQuality";
            this.cmbQuality.Size = new Size(248, 23);
            this.cmbQuality.TabIndex = 5;
            // 
            // lblFuel
            // 
            this.lblFuel.AutoSize = true;
            this.lblFuel.Location = new Point(12, 226);
            this.lblFuel.Name = "lblFuel";
            this.lblFuel.Text = "Пальне";
            // 
            // clbFuel
            // 
            this.clbFuel.Location = new Point(120, 223);
            this.clbFuel.CheckOnClick = true;
            this.clbFuel.FormattingEnabled = true;
            this.clbFuel.Name = "clbFuel";
            this.clbFuel.Size = new Size(248, 100);
            this.clbFuel.TabIndex = 6;
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new Point(12, 332);
            this.lblColor.Name = "lblColor";
            this.lblColor.Text = "Колір";
            // 
            // btnColor
            // 
            this.btnColor.Location = new Point(120, 329);
            this.btnColor.FlatStyle = FlatStyle.Flat;
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new Size(75, 23);
            this.btnColor.TabIndex = 7;
            this.btnColor.Click += new EventHandler(this.btnColor_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(212, 364);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "Зберегти";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.TabIndex = 8;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(293, 364);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Скасувати";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FGasStationEdit
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(380, 399);
            this.ControlBox = false;
            this.Controls.Add(this.lblProvider);
            this.Controls.Add(this.cmbProvider);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblRadius);
            this.Controls.Add(this.numRadius);
            this.Controls.Add(this.lblQuality);
            this.Controls.Add(this.cmbQuality);
            this.Controls.Add(this.lblFuel);
            this.Controls.Add(this.clbFuel);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FGasStationEdit";
            this.Text = "АЗС";
            ((ISupportInitialize)(this.numRadius)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Label lblProvider;
        private ComboBox cmbProvider;
        private Label lblAddress;
        private TextBox txtAddress;
        private Label lblPhone;
        private TextBox txtPhone;
        private Label lblDescription;
        private TextBox txtDescription;
        private Label lblRadius;
        private NumericUpDown numRadius;
        private Label lblQuality;
        private ComboBox cmbQuality;
        private Label lblFuel;
        private CheckedListBox clbFuel;
        private Label lblColor;
        private Button btnColor;
        private Button btnSave;
        private Button btnCancel;
        private ColorDialog dlgColor;
    }
}
