namespace GGExplorer.Client.Forms.Sensor
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class FSensorDigital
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
            this.txtName = new TextBox();
            this.chkActive = new CheckBox();
            this.label2 = new Label();
            this.cmbSensorType = new ComboBox();
            this.label3 = new Label();
            this.txtActiveStateName = new TextBox();
            this.label4 = new Label();
            this.txtActiveShortStateName = new TextBox();
            this.label5 = new Label();
            this.txtPassiveStateName = new TextBox();
            this.label6 = new Label();
            this.txtPassiveShortStateName = new TextBox();
            this.chkInvert = new CheckBox();
            this.label7 = new Label();
            this.cmbChronologicMode = new ComboBox();
            this.label8 = new Label();
            this.numIOEventID = new NumericUpDown();
            this.chkChartVisible = new CheckBox();
            this.chkShowInLogBar = new CheckBox();
            this.label9 = new Label();
            this.txtComment = new TextBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)(this.numIOEventID)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Назва:";
            this.txtName.Location = new Point(150, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(222, 20);
            this.chkActive.Location = new Point(150, 38);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new Size(222, 20);
            this.chkActive.Text = "Активний";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 67);
            this.label2.Name = "label2";
            this.label2.Text = "Тип:";
            this.cmbSensorType.Location = new Point(150, 64);
            this.cmbSensorType.Name = "cmbSensorType";
            this.cmbSensorType.Size = new Size(222, 20);
            this.cmbSensorType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 93);
            this.label3.Name = "label3";
            this.label3.Text = "Активний стан:";
            this.txtActiveStateName.Location = new Point(150, 90);
            this.txtActiveStateName.Name = "txtActiveStateName";
            this.txtActiveStateName.Size = new Size(222, 20);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 119);
            this.label4.Name = "label4";
            this.label4.Text = "Коротко:";
            this.txtActiveShortStateName.Location = new Point(150, 116);
            this.txtActiveShortStateName.Name = "txtActiveShortStateName";
            this.txtActiveShortStateName.Size = new Size(222, 20);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 145);
            this.label5.Name = "label5";
            this.label5.Text = "Пасивний стан:";
            this.txtPassiveStateName.Location = new Point(150, 142);
            this.txtPassiveStateName.Name = "txtPassiveStateName";
            this.txtPassiveStateName.Size = new Size(222, 20);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 171);
            this.label6.Name = "label6";
            this.label6.Text = "Коротко:";
            this.txtPassiveShortStateName.Location = new Point(150, 168);
            this.txtPassiveShortStateName.Name = "txtPassiveShortStateName";
            this.txtPassiveShortStateName.Size = new Size(222, 20);
            this.chkInvert.Location = new Point(150, 194);
            this.chkInvert.Name = "chkInvert";
            this.chkInvert.Size = new Size(222, 20);
            this.chkInvert.Text = "Інвертувати";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(12, 223);
            this.label7.Name = "label7";
            this.label7.Text = "Хронологія:";
            this.cmbChronologicMode.Location = new Point(150, 220);
            this.cmbChronologicMode.Name = "cmbChronologicMode";
            this.cmbChronologicMode.Size = new Size(222, 20);
            this.cmbChronologicMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(12, 249);
            this.label8.Name = "label8";
            this.label8.Text = "ID події вводу-виводу:";
            this.numIOEventID.Location = new Point(150, 246);
            this.numIOEventID.Name = "numIOEventID";
            this.numIOEventID.Size = new Size(222, 20);
            this.numIOEventID.Minimum = new decimal(new int[] { 1, 0, 0, int.MinValue });
            this.numIOEventID.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.chkChartVisible.Location = new Point(150, 272);
            this.chkChartVisible.Name = "chkChartVisible";
            this.chkChartVisible.Size = new Size(222, 20);
            this.chkChartVisible.Text = "Відображати графік";
            this.chkShowInLogBar.Location = new Point(150, 298);
            this.chkShowInLogBar.Name = "chkShowInLogBar";
            this.chkShowInLogBar.Size = new Size(222, 20);
            this.chkShowInLogBar.Text = "Показувати в журналі";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(12, 327);
            this.label9.Name = "label9";
            this.label9.Text = "Коментар:";
            this.txtComment.Location = new Point(150, 324);
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new Size(222, 60);
            this.txtComment.Multiline = true;
            this.btnSave.Location = new Point(216, 398);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "Зберегти";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new Point(297, 398);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Відміна";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(384, 433);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.chkActive);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbSensorType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtActiveStateName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtActiveShortStateName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPassiveStateName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtPassiveShortStateName);
            this.Controls.Add(this.chkInvert);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbChronologicMode);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.numIOEventID);
            this.Controls.Add(this.chkChartVisible);
            this.Controls.Add(this.chkShowInLogBar);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FSensorDigital";
            this.ShowInTaskbar = false;
            this.Text = "GG-Explorer: Дискретний датчик";
            ((ISupportInitialize)(this.numIOEventID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private TextBox txtName;
        private CheckBox chkActive;
        private Label label2;
        private ComboBox cmbSensorType;
        private Label label3;
        private TextBox txtActiveStateName;
        private Label label4;
        private TextBox txtActiveShortStateName;
        private Label label5;
        private TextBox txtPassiveStateName;
        private Label label6;
        private TextBox txtPassiveShortStateName;
        private CheckBox chkInvert;
        private Label label7;
        private ComboBox cmbChronologicMode;
        private Label label8;
        private NumericUpDown numIOEventID;
        private CheckBox chkChartVisible;
        private CheckBox chkShowInLogBar;
        private Label label9;
        private TextBox txtComment;
        private Button btnSave;
        private Button btnCancel;
    }
}
