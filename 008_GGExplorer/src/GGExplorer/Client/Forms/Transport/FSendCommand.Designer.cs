namespace GGExplorer.Client.Forms.Transport
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class FSendCommand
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
            this.cmbCommand = new ComboBox();
            this.label2 = new Label();
            this.txtArguments = new TextBox();
            this.btnSend = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Команда:";
            this.cmbCommand.Location = new Point(100, 12);
            this.cmbCommand.Name = "cmbCommand";
            this.cmbCommand.Size = new Size(222, 20);
            this.cmbCommand.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Аргументи:";
            this.txtArguments.Location = new Point(100, 38);
            this.txtArguments.Name = "txtArguments";
            this.txtArguments.Size = new Size(222, 20);
            this.btnSend.Location = new Point(166, 72);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(75, 23);
            this.btnSend.Text = "Надіслати";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            this.btnCancel.Location = new Point(247, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Відміна";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Click += delegate { Close(); };
            this.AcceptButton = this.btnSend;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(334, 107);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbCommand);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtArguments);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FSendCommand";
            this.ShowInTaskbar = false;
            this.Text = "GG-Explorer: Команда трасеру";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private ComboBox cmbCommand;
        private Label label2;
        private TextBox txtArguments;
        private Button btnSend;
        private Button btnCancel;
    }
}
