namespace GGExplorer.Client.Forms.Transport
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class FTrackerFlash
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
            this.numTryCount = new NumericUpDown();
            this.label2 = new Label();
            this.numTimeout = new NumericUpDown();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)(this.numTryCount)).BeginInit();
            ((ISupportInitialize)(this.numTimeout)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Кількість спроб:";
            this.numTryCount.Location = new Point(150, 12);
            this.numTryCount.Name = "numTryCount";
            this.numTryCount.Size = new Size(120, 20);
            this.numTryCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numTryCount.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Тайм-аут, сек:";
            this.numTimeout.Location = new Point(150, 38);
            this.numTimeout.Name = "numTimeout";
            this.numTimeout.Size = new Size(120, 20);
            this.numTimeout.Minimum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numTimeout.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.numTimeout.Value = new decimal(new int[] { 60, 0, 0, 0 });
            this.btnOK.Location = new Point(114, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "Гаразд";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel.Location = new Point(195, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Відміна";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(282, 107);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numTryCount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numTimeout);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FTrackerFlash";
            this.ShowInTaskbar = false;
            this.Text = "GG-Explorer: Оновлення прошивки";
            ((ISupportInitialize)(this.numTryCount)).EndInit();
            ((ISupportInitialize)(this.numTimeout)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        internal NumericUpDown numTryCount;
        private Label label2;
        internal NumericUpDown numTimeout;
        private Button btnOK;
        private Button btnCancel;
    }
}
