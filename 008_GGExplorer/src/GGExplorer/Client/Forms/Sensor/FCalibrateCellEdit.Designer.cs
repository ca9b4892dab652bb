namespace GGExplorer.Client.Forms.Sensor
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class FCalibrateCellEdit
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
            this.numAdc = new NumericUpDown();
            this.label2 = new Label();
            this.numValue = new NumericUpDown();
            this.lblUnit = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)(this.numAdc)).BeginInit();
            ((ISupportInitialize)(this.numValue)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Text = "Значення АЦП:";
            this.numAdc.Location = new Point(120, 12);
            this.numAdc.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numAdc.Name = "numAdc";
            this.numAdc.Size = new Size(120, 20);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Text = "Значення:";
            this.numValue.DecimalPlaces = 3;
            this.numValue.Location = new Point(120, 38);
            this.numValue.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numValue.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            this.numValue.Name = "numValue";
            this.numValue.Size = new Size(120, 20);
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new Point(246, 40);
            this.lblUnit.Name = "lblUnit";
            this.btnOK.Location = new Point(84, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "Гаразд";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(165, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Відміна";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 107);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numAdc);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numValue);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FCalibrateCellEdit";
            this.ShowInTaskbar = false;
            this.Text = "GG-Explorer: Точка калібрування";
            ((ISupportInitialize)(this.numAdc)).EndInit();
            ((ISupportInitialize)(this.numValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private NumericUpDown numAdc;
        private Label label2;
        private NumericUpDown numValue;
        private Label lblUnit;
        private Button btnOK;
        private Button btnCancel;
    }
}
