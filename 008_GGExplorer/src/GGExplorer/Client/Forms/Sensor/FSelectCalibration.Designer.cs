namespace GGExplorer.Client.Forms.Sensor
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class FSelectCalibration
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
            this.lstCalibrations = new ListView();
            this.colTransport = new ColumnHeader();
            this.colSensor = new ColumnHeader();
            this.colCells = new ColumnHeader();
            this.colComment = new ColumnHeader();
            this.colID = new ColumnHeader();
            this.btnSelect = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lstCalibrations.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.lstCalibrations.Columns.AddRange(new ColumnHeader[] {
            this.colTransport,
            this.colSensor,
            this.colCells,
            this.colComment,
            this.colID});
            this.lstCalibrations.FullRowSelect = true;
            this.lstCalibrations.HideSelection = false;
            this.lstCalibrations.Location = new Point(12, 12);
            this.lstCalibrations.MultiSelect = false;
            this.lstCalibrations.Name = "lstCalibrations";
            this.lstCalibrations.Size = new Size(560, 300);
            this.lstCalibrations.UseCompatibleStateImageBehavior = false;
            this.lstCalibrations.View = View.Details;
            this.lstCalibrations.ItemActivate += new System.EventHandler(this.btnSelect_Click);
            this.colTransport.Text = "Транспорт";
            this.colTransport.Width = 150;
            this.colSensor.Text = "Датчик";
            this.colSensor.Width = 120;
            this.colCells.Text = "Точок";
            this.colComment.Text = "Коментар";
            this.colComment.Width = 130;
            this.colID.Text = "ID";
            this.colID.Width = 80;
            this.btnSelect.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnSelect.Location = new Point(416, 322);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(75, 23);
            this.btnSelect.Text = "Вибрати";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(497, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Відміна";
            this.AcceptButton = this.btnSelect;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(584, 357);
            this.Controls.Add(this.lstCalibrations);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.Name = "FSelectCalibration";
            this.ShowInTaskbar = false;
            this.Text = "GG-Explorer: Вибір калібрувальної таблиці";
            this.ResumeLayout(false);
        }

        #endregion

        private ListView lstCalibrations;
        private ColumnHeader colTransport;
        private ColumnHeader colSensor;
        private ColumnHeader colCells;
        private ColumnHeader colComment;
        private ColumnHeader colID;
        private Button btnSelect;
        private Button btnCancel;
    }
}
