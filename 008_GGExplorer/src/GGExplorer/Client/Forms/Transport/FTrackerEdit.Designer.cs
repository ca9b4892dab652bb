namespace GGExplorer.Client.Forms.Transport
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class FTrackerEdit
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
            this.txtSerialNumber = new TextBox();
            this.label2 = new Label();
            this.numIMEI = new NumericUpDown();
            this.label3 = new Label();
            this.cmbTrackerFace = new ComboBox();
            this.chkBlocked = new CheckBox();
            this.label4 = new Label();
            this.txtDescription = new TextBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)(this.numIMEI)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Серійний номер:";
            this.txtSerialNumber.Location = new Point(110, 12);
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Size = new Size(222, 20);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Text = "IMEI:";
            this.numIMEI.Location = new Point(110, 38);
            this.numIMEI.Name = "numIMEI";
            this.numIMEI.Size = new Size(222, 20);
            this.numIMEI.Maximum = new decimal(new int[] { -1486618625, 232830643, 0, 0 });
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Text = "Модель:";
            this.cmbTrackerFace.Location = new Point(110, 64);
            this.cmbTrackerFace.Name = "cmbTrackerFace";
            this.cmbTrackerFace.Size = new Size(222, 20);
            this.cmbTrackerFace.DropDownStyle = ComboBoxStyle.DropDownList;
            this.chkBlocked.Location = new Point(110, 90);
            this.chkBlocked.Name = "chkBlocked";
            this.chkBlocked.Size = new Size(222, 20);
            this.chkBlocked.Text = "Заблоковано";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 119);
            this.label4.Name = "label4";
            this.label4.Text = "Опис:";
            this.txtDescription.Location = new Point(110, 116);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(222, 60);
            this.txtDescription.Multiline = true;
            this.btnSave.Location = new Point(176, 190);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "Зберегти";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new Point(257, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Відміна";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Click += delegate { Close(); };
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(344, 225);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSerialNumber);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numIMEI);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbTrackerFace);
            this.Controls.Add(this.chkBlocked);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FTrackerEdit";
            this.ShowInTaskbar = false;
            this.Text = "GG-Explorer: Трасер";
            ((ISupportInitialize)(this.numIMEI)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private TextBox txtSerialNumber;
        private Label label2;
        private NumericUpDown numIMEI;
        private Label label3;
        private ComboBox cmbTrackerFace;
        private CheckBox chkBlocked;
        private Label label4;
        private TextBox txtDescription;
        private Button btnSave;
        private Button btnCancel;
    }
}
