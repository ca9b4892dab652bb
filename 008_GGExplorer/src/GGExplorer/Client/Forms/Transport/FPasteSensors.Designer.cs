namespace GGExplorer.Client.Forms.Transport
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class FPasteSensors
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
            this.lstSensors = new ListView();
            this.colSlot = new ColumnHeader();
            this.colName = new ColumnHeader();
            this.btnPaste = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lstSensors.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.lstSensors.CheckBoxes = true;
            this.lstSensors.Columns.AddRange(new ColumnHeader[] {
            this.colSlot,
            this.colName});
            this.lstSensors.FullRowSelect = true;
            this.lstSensors.Location = new Point(12, 12);
            this.lstSensors.Name = "lstSensors";
            this.lstSensors.Size = new Size(360, 300);
            this.lstSensors.UseCompatibleStateImageBehavior = false;
            this.lstSensors.View = View.Details;
            this.colSlot.Text = "Вхід";
            this.colSlot.Width = 80;
            this.colName.Text = "Датчик";
            this.colName.Width = 250;
            this.btnPaste.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnPaste.Location = new Point(216, 322);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new Size(75, 23);
            this.btnPaste.Text = "Вставити";
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(297, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Відміна";
            this.AcceptButton = this.btnPaste;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(384, 357);
            this.Controls.Add(this.lstSensors);
            this.Controls.Add(this.btnPaste);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.Name = "FPasteSensors";
            this.ShowInTaskbar = false;
            this.Text = "GG-Explorer: Вставити датчики з";
            this.ResumeLayout(false);
        }

        #endregion

        private ListView lstSensors;
        private ColumnHeader colSlot;
        private ColumnHeader colName;
        private Button btnPaste;
        private Button btnCancel;
    }
}
