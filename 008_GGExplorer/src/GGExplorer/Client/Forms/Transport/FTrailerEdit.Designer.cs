namespace GGExplorer.Client.Forms.Transport
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class FTrailerEdit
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
            this.txtStateNumber = new TextBox();
            this.label2 = new Label();
            this.numTonnage = new NumericUpDown();
            this.label3 = new Label();
            this.cmbWheelSchema = new ComboBox();
            this.label4 = new Label();
            this.cmbTransport = new ComboBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)(this.numTonnage)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Держ. номер:";
            this.txtStateNumber.Location = new Point(150, 12);
            this.txtStateNumber.Name = "txtStateNumber";
            this.txtStateNumber.Size = new Size(222, 20);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Вантажопідйомність:";
            this.numTonnage.Location = new Point(150, 38);
            this.numTonnage.Name = "numTonnage";
            this.numTonnage.Size = new Size(222, 20);
            this.numTonnage.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numTonnage.DecimalPlaces = 2;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Text = "Колісна схема:";
            this.cmbWheelSchema.Location = new Point(150, 64);
            this.cmbWheelSchema.Name = "cmbWheelSchema";
            this.cmbWheelSchema.Size = new Size(222, 20);
            this.cmbWheelSchema.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 93);
            this.label4.Name = "label4";
            this.label4.Text = "Транспорт:";
            this.cmbTransport.Location = new Point(150, 90);
            this.cmbTransport.Name = "cmbTransport";
            this.cmbTransport.Size = new Size(222, 20);
            this.cmbTransport.DropDownStyle = ComboBoxStyle.DropDownList;
            this.btnSave.Location = new Point(216, 124);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "Зберегти";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new Point(297, 124);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Відміна";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(384, 159);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtStateNumber);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numTonnage);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbWheelSchema);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbTransport);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FTrailerEdit";
            this.ShowInTaskbar = false;
            this.Text = "GG-Explorer: Причіп";
            ((ISupportInitialize)(this.numTonnage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private TextBox txtStateNumber;
        private Label label2;
        private NumericUpDown numTonnage;
        private Label label3;
        private ComboBox cmbWheelSchema;
        private Label label4;
        private ComboBox cmbTransport;
        private Button btnSave;
        private Button btnCancel;
    }
}
