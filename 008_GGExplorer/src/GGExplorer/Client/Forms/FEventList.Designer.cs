namespace GGExplorer.Client.Forms
{
	partial class FEventList
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lstEvents = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colDescription = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// lstEvents
			// 
			this.lstEvents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colName, this.colDescription });
			this.lstEvents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstEvents.FullRowSelect = true;
			this.lstEvents.Name = "lstEvents";
			this.lstEvents.View = System.Windows.Forms.View.Details;
			// 
			// colName
			// 
			this.colName.Text = "Назва";
			this.colName.Width = 200;
			// 
			// colDescription
			// 
			this.colDescription.Text = "Опис";
			this.colDescription.Width = 360;
			// 
			// FEventList
			// 
			this.ClientSize = new System.Drawing.Size(584, 361);
			this.Controls.Add(this.lstEvents);
			this.Name = "FEventList";
			this.Text = "Події";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ListView lstEvents;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colDescription;
	}
}
