namespace GGExplorer.Client.Forms.Transport
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class FTransportEdit
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtCustomID = new TextBox();
            this.label2 = new Label();
            this.txtName = new TextBox();
            this.label3 = new Label();
            this.txtStateNumber = new TextBox();
            this.label4 = new Label();
            this.cmbGroup = new ComboBox();
            this.label5 = new Label();
            this.cmbVehicleType = new ComboBox();
            this.label6 = new Label();
            this.numFuelTank1 = new NumericUpDown();
            this.label7 = new Label();
            this.numFuelTank2 = new NumericUpDown();
            this.label8 = new Label();
            this.numMaxSpeed = new NumericUpDown();
            this.label9 = new Label();
            this.txtDescription = new TextBox();
            this.tabMain = new TabControl();
            this.tabParams = new TabPage();
            this.tabSensors = new TabPage();
            this.tabStability = new TabPage();
            this.btnProfile = new Button();
            this.lstSensors = new ListView();
            this.colSlot = new ColumnHeader();
            this.colName = new ColumnHeader();
            this.grdStability = new DataGridView();
            this.colParam = new DataGridViewTextBoxColumn();
            this.colValue = new DataGridViewTextBoxColumn();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.tabMain.SuspendLayout();
            this.tabParams.SuspendLayout();
            this.tabSensors.SuspendLayout();
            this.tabStability.SuspendLayout();
            ((ISupportInitialize)(this.numFuelTank1)).BeginInit();
            ((ISupportInitialize)(this.numFuelTank2)).BeginInit();
            ((ISupportInitialize)(this.numMaxSpeed)).BeginInit();
            ((ISupportInitialize)(this.grdStability)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "ID:";
            this.txtCustomID.Location = new Point(110, 12);
            this.txtCustomID.Name = "txtCustomID";
            this.txtCustomID.Size = new Size(240, 20);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Назва:";
            this.txtName.Location = new Point(110, 38);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(240, 20);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Text = "Держ. номер:";
            this.txtStateNumber.Location = new Point(110, 64);
            this.txtStateNumber.Name = "txtStateNumber";
            this.txtStateNumber.Size = new Size(240, 20);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 93);
            this.label4.Name = "label4";
            this.label4.Text = "Група:";
            this.cmbGroup.Location = new Point(110, 90);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new Size(240, 20);
            this.cmbGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(8, 11);
            this.label5.Name = "label5";
            this.label5.Text = "Тип:";
            this.cmbVehicleType.Location = new Point(110, 8);
            this.cmbVehicleType.Name = "cmbVehicleType";
            this.cmbVehicleType.Size = new Size(240, 20);
            this.cmbVehicleType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(8, 37);
            this.label6.Name = "label6";
            this.label6.Text = "Бак 1, л:";
            this.numFuelTank1.Location = new Point(110, 34);
            this.numFuelTank1.Name = "numFuelTank1";
            this.numFuelTank1.Size = new Size(240, 20);
            this.numFuelTank1.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.label7.AutoSize = true;
            this.label7.Location = new Point(8, 63);
            this.label7.Name = "label7";
            this.label7.Text = "Бак 2, л:";
            this.numFuelTank2.Location = new Point(110, 60);
            this.numFuelTank2.Name = "numFuelTank2";
            this.numFuelTank2.Size = new Size(240, 20);
            this.numFuelTank2.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.label8.AutoSize = true;
            this.label8.Location = new Point(8, 89);
            this.label8.Name = "label8";
            this.label8.Text = "Макс. швидкість:";
            this.numMaxSpeed.Location = new Point(110, 86);
            this.numMaxSpeed.Name = "numMaxSpeed";
            this.numMaxSpeed.Size = new Size(240, 20);
            this.numMaxSpeed.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.label9.AutoSize = true;
            this.label9.Location = new Point(8, 115);
            this.label9.Name = "label9";
            this.label9.Text = "Опис:";
            this.txtDescription.Location = new Point(110, 112);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(240, 60);
            this.txtDescription.Multiline = true;
            this.btnProfile.Location = new Point(110, 180);
            this.btnProfile.Name = "btnProfile";
            this.btnProfile.Size = new Size(240, 23);
            this.btnProfile.Text = "Профіль 1 основного режиму...";
            this.btnProfile.Click += new System.EventHandler(this.btnProfile_Click);
            this.lstSensors.Columns.AddRange(new ColumnHeader[] {
            this.colSlot,
            this.colName});
            this.lstSensors.Dock = DockStyle.Fill;
            this.lstSensors.FullRowSelect = true;
            this.lstSensors.MultiSelect = false;
            this.lstSensors.Name = "lstSensors";
            this.lstSensors.UseCompatibleStateImageBehavior = false;
            this.lstSensors.View = View.Details;
            this.lstSensors.ItemActivate += new System.EventHandler(this.lstSensors_ItemActivate);
            this.colSlot.Text = "Вхід";
            this.colSlot.Width = 80;
            this.colName.Text = "Датчик";
            this.colName.Width = 250;
            this.grdStability.AllowUserToAddRows = false;
            this.grdStability.AllowUserToDeleteRows = false;
            this.grdStability.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grdStability.Columns.AddRange(new DataGridViewColumn[] {
            this.colParam,
            this.colValue});
            this.grdStability.Dock = DockStyle.Fill;
            this.grdStability.Name = "grdStability";
            this.grdStability.RowHeadersVisible = false;
            this.colParam.HeaderText = "Параметр";
            this.colParam.ReadOnly = true;
            this.colValue.HeaderText = "Значення";
            this.tabParams.Controls.Add(this.btnProfile);
            this.tabParams.Name = "tabParams";
            this.tabParams.Text = "Параметри";
            this.tabParams.UseVisualStyleBackColor = true;
            this.tabSensors.Controls.Add(this.lstSensors);
            this.tabSensors.Name = "tabSensors";
            this.tabSensors.Text = "Датчики";
            this.tabSensors.UseVisualStyleBackColor = true;
            this.tabStability.Controls.Add(this.grdStability);
            this.tabStability.Name = "tabStability";
            this.tabStability.Text = "Стабільність";
            this.tabStability.UseVisualStyleBackColor = true;
            this.tabMain.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tabMain.Controls.Add(this.tabParams);
            this.tabMain.Controls.Add(this.tabSensors);
            this.tabMain.Controls.Add(this.tabStability);
            this.tabMain.Location = new Point(12, 120);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new Size(400, 260);
            this.btnSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnSave.Location = new Point(256, 390);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "Зберегти";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Click += delegate { Close(); };
            this.btnCancel.Location = new Point(337, 390);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Відміна";
            this.tabParams.Controls.Add(this.label5);
            this.tabParams.Controls.Add(this.cmbVehicleType);
            this.tabParams.Controls.Add(this.label6);
            this.tabParams.Controls.Add(this.numFuelTank1);
            this.tabParams.Controls.Add(this.label7);
            this.tabParams.Controls.Add(this.numFuelTank2);
            this.tabParams.Controls.Add(this.label8);
            this.tabParams.Controls.Add(this.numMaxSpeed);
            this.tabParams.Controls.Add(this.label9);
            this.tabParams.Controls.Add(this.txtDescription);
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(424, 425);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCustomID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtStateNumber);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.MinimumSize = new Size(440, 460);
            this.Name = "FTransportEdit";
            this.ShowInTaskbar = false;
            this.Text = "GG-Explorer: Транспорт";
            ((ISupportInitialize)(this.numFuelTank1)).EndInit();
            ((ISupportInitialize)(this.numFuelTank2)).EndInit();
            ((ISupportInitialize)(this.numMaxSpeed)).EndInit();
            ((ISupportInitialize)(this.grdStability)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.tabParams.ResumeLayout(false);
            this.tabParams.PerformLayout();
            this.tabSensors.ResumeLayout(false);
            this.tabStability.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private TextBox txtCustomID;
        private Label label2;
        private TextBox txtName;
        private Label label3;
        private TextBox txtStateNumber;
        private Label label4;
        private ComboBox cmbGroup;
        private Label label5;
        private ComboBox cmbVehicleType;
        private Label label6;
        private NumericUpDown numFuelTank1;
        private Label label7;
        private NumericUpDown numFuelTank2;
        private Label label8;
        private NumericUpDown numMaxSpeed;
        private Label label9;
        private TextBox txtDescription;
        internal TabControl tabMain;
        private TabPage tabParams;
        private TabPage tabSensors;
        internal TabPage tabStability;
        private Button btnProfile;
        private ListView lstSensors;
        private ColumnHeader colSlot;
        private ColumnHeader colName;
        private DataGridView grdStability;
        private DataGridViewTextBoxColumn colParam;
        private DataGridViewTextBoxColumn colValue;
        private Button btnSave;
        private Button btnCancel;
    }
}
