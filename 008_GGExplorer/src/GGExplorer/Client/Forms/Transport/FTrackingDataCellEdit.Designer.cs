namespace GGExplorer.Client.Forms.Transport
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class FTrackingDataCellEdit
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
            this.dtpEventTime = new DateTimePicker();
            this.label2 = new Label();
            this.numLatitude = new NumericUpDown();
            this.label3 = new Label();
            this.numLongitude = new NumericUpDown();
            this.label4 = new Label();
            this.numSpeed = new NumericUpDown();
            this.label5 = new Label();
            this.numDirection = new NumericUpDown();
            this.label6 = new Label();
            this.numSatellites = new NumericUpDown();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)(this.numLatitude)).BeginInit();
            ((ISupportInitialize)(this.numLongitude)).BeginInit();
            ((ISupportInitialize)(this.numSpeed)).BeginInit();
            ((ISupportInitialize)(this.numDirection)).BeginInit();
            ((ISupportInitialize)(this.numSatellites)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Час:";
            this.dtpEventTime.Location = new Point(130, 12);
            this.dtpEventTime.Name = "dtpEventTime";
            this.dtpEventTime.Size = new Size(180, 20);
            this.dtpEventTime.CustomFormat = "dd.MM.yyyy HH:mm:ss";
            this.dtpEventTime.Format = DateTimePickerFormat.Custom;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Широта:";
            this.numLatitude.Location = new Point(130, 38);
            this.numLatitude.Name = "numLatitude";
            this.numLatitude.Size = new Size(180, 20);
            this.numLatitude.Minimum = new decimal(new int[] { 90, 0, 0, int.MinValue });
            this.numLatitude.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            this.numLatitude.DecimalPlaces = 6;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Text = "Довгота:";
            this.numLongitude.Location = new Point(130, 64);
            this.numLongitude.Name = "numLongitude";
            this.numLongitude.Size = new Size(180, 20);
            this.numLongitude.Minimum = new decimal(new int[] { 180, 0, 0, int.MinValue });
            this.numLongitude.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.numLongitude.DecimalPlaces = 6;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 93);
            this.label4.Name = "label4";
            this.label4.Text = "Швидкість:";
            this.numSpeed.Location = new Point(130, 90);
            this.numSpeed.Name = "numSpeed";
            this.numSpeed.Size = new Size(180, 20);
            this.numSpeed.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 119);
            this.label5.Name = "label5";
            this.label5.Text = "Напрям:";
            this.numDirection.Location = new Point(130, 116);
            this.numDirection.Name = "numDirection";
            this.numDirection.Size = new Size(180, 20);
            this.numDirection.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 145);
            this.label6.Name = "label6";
            this.label6.Text = "Супутників:";
            this.numSatellites.Location = new Point(130, 142);
            this.numSatellites.Name = "numSatellites";
            this.numSatellites.Size = new Size(180, 20);
            this.numSatellites.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.btnSave.Location = new Point(154, 176);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "Зберегти";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new Point(235, 176);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Відміна";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Click += delegate { Close(); };
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(322, 211);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpEventTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numLatitude);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numLongitude);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numSpeed);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numDirection);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numSatellites);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FTrackingDataCellEdit";
            this.ShowInTaskbar = false;
            this.Text = "GG-Explorer: Точка даних трасера";
            ((ISupportInitialize)(this.numLatitude)).EndInit();
            ((ISupportInitialize)(this.numLongitude)).EndInit();
            ((ISupportInitialize)(this.numSpeed)).EndInit();
            ((ISupportInitialize)(this.numDirection)).EndInit();
            ((ISupportInitialize)(this.numSatellites)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private DateTimePicker dtpEventTime;
        private Label label2;
        private NumericUpDown numLatitude;
        private Label label3;
        private NumericUpDown numLongitude;
        private Label label4;
        private NumericUpDown numSpeed;
        private Label label5;
        private NumericUpDown numDirection;
        private Label label6;
        private NumericUpDown numSatellites;
        private Button btnSave;
        private Button btnCancel;
    }
}
