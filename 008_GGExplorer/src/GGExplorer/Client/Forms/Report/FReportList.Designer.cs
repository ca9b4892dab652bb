namespace GGExplorer.Client.Forms.Report
{
	partial class FReportList
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.txtFilter = new System.Windows.Forms.TextBox();
			this.lstReports = new System.Windows.Forms.ListView();
			this.colRequested = new System.Windows.Forms.ColumnHeader();
			this.colType = new System.Windows.Forms.ColumnHeader();
			this.colPeriod = new System.Windows.Forms.ColumnHeader();
			this.colTransport = new System.Windows.Forms.ColumnHeader();
			this.colComment = new System.Windows.Forms.ColumnHeader();
			this.btnOpen = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtFilter
			// 
			this.txtFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtFilter.Location = new System.Drawing.Point(12, 12);
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.Size = new System.Drawing.Size(660, 20);
			this.txtFilter.TabIndex = 0;
			this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
			// 
			// lstReports
			// 
			this.lstReports.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lstReports.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colRequested, this.colType, this.colPeriod, this.colTransport, this.colComment });
			this.lstReports.FullRowSelect = true;
			this.lstReports.HideSelection = false;
			this.lstReports.Location = new System.Drawing.Point(12, 38);
			this.lstReports.MultiSelect = false;
			this.lstReports.Name = "lstReports";
			this.lstReports.Size = new System.Drawing.Size(660, 330);
			this.lstReports.TabIndex = 1;
			this.lstReports.View = System.Windows.Forms.View.Details;
			this.lstReports.ItemActivate += new System.EventHandler(this.btnOpen_Click);
			// 
			// colRequested
			// 
			this.colRequested.Text = "Створено";
			this.colRequested.Width = 120;
			// 
			// colType
			// 
			this.colType.Text = "Тип";
			this.colType.Width = 80;
			// 
			// colPeriod
			// 
			this.colPeriod.Text = "Період";
			this.colPeriod.Width = 230;
			// 
			// colTransport
			// 
			this.colTransport.Text = "Транспорт";
			this.colTransport.Width = 130;
			// 
			// colComment
			// 
			this.colComment.Text = "Коментар";
			this.colComment.Width = 90;
			// 
			// btnOpen
			// 
			this.btnOpen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnOpen.Location = new System.Drawing.Point(568, 376);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(104, 32);
			this.btnOpen.TabIndex = 2;
			this.btnOpen.Text = "Відкрити";
			this.btnOpen.UseVisualStyleBackColor = true;
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// FReportList
			// 
			this.ClientSize = new System.Drawing.Size(684, 420);
			this.Controls.Add(this.txtFilter);
			this.Controls.Add(this.lstReports);
			this.Controls.Add(this.btnOpen);
			this.KeyPreview = true;
			this.Name = "FReportList";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "GG-Explorer: Попередні звіти";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FReportList_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox txtFilter;
		private System.Windows.Forms.ListView lstReports;
		private System.Windows.Forms.ColumnHeader colRequested;
		private System.Windows.Forms.ColumnHeader colType;
		private System.Windows.Forms.ColumnHeader colPeriod;
		private System.Windows.Forms.ColumnHeader colTransport;
		private System.Windows.Forms.ColumnHeader colComment;
		private System.Windows.Forms.Button btnOpen;
	}
}
