using GGExplorer.Client.Controls.List;

namespace GGExplorer.Client.Forms.Service
{
	internal partial class FBillingDocs
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.lstDoc = new GGExplorer.Client.Controls.List.WListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.toolStrip3 = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.txtBillNum = new System.Windows.Forms.ToolStripTextBox();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.btnRemove = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnPrint = new System.Windows.Forms.ToolStripButton();
			this.btnSend = new System.Windows.Forms.ToolStripButton();
			this.btnExport = new System.Windows.Forms.ToolStripButton();
			this.btnCompanyEdit = new System.Windows.Forms.ToolStripButton();
			this.btnServiceEdit = new System.Windows.Forms.ToolStripButton();
			this.webDoc = new System.Windows.Forms.WebBrowser();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.btnPrintOne = new System.Windows.Forms.ToolStripButton();
			this.btnSendOne = new System.Windows.Forms.ToolStripButton();
			this.btnExportOne = new System.Windows.Forms.ToolStripButton();
			this.btnMonthNext = new System.Windows.Forms.ToolStripButton();
			this.cmbMonth = new System.Windows.Forms.ToolStripComboBox();
			this.btnMonthBack = new System.Windows.Forms.ToolStripButton();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.dlgSave = new System.Windows.Forms.SaveFileDialog();
			this.cmbDocType = new System.Windows.Forms.ToolStripComboBox();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.toolStrip3.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.Location = new System.Drawing.Point(0, 615);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(879, 22);
			this.statusStrip1.TabIndex = 1;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.lstDoc);
			this.splitContainer1.Panel1.Controls.Add(this.toolStrip3);
			this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.webDoc);
			this.splitContainer1.Panel2.Controls.Add(this.toolStrip2);
			this.splitContainer1.Size = new System.Drawing.Size(879, 615);
			this.splitContainer1.SplitterDistance = 292;
			this.splitContainer1.TabIndex = 4;
			// 
			// lstDoc
			// 
			this.lstDoc.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader1,
				this.columnHeader2});
			this.lstDoc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstDoc.FullRowSelect = true;
			this.lstDoc.HideSelection = false;
			this.lstDoc.LabelWrap = false;
			this.lstDoc.Location = new System.Drawing.Point(0, 50);
			this.lstDoc.MultiSelect = false;
			this.lstDoc.Name = "lstDoc";
			this.lstDoc.Size = new System.Drawing.Size(292, 565);
			this.lstDoc.SortAsc = true;
			this.lstDoc.SortColumn = 0;
			this.lstDoc.TabIndex = 4;
			this.lstDoc.UseCompatibleStateImageBehavior = false;
			this.lstDoc.View = System.Windows.Forms.View.Details;
			this.lstDoc.SelectedIndexChanged += new System.EventHandler(this.lstDoc_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Номер";
			this.columnHeader1.Width = 55;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Компанія";
			this.columnHeader2.Width = 219;
			// 
			// toolStrip3
			// 
			this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripLabel2,
				this.txtBillNum});
			this.toolStrip3.Location = new System.Drawing.Point(0, 25);
			this.toolStrip3.Name = "toolStrip3";
			this.toolStrip3.Size = new System.Drawing.Size(292, 25);
			this.toolStrip3.TabIndex = 6;
			this.toolStrip3.Text = "toolStrip3";
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(159, 22);
			this.toolStripLabel2.Text = "Початковий номер документа:";
			// 
			// txtBillNum
			// 
			this.txtBillNum.Name = "txtBillNum";
			this.txtBillNum.Size = new System.Drawing.Size(100, 25);
			this.txtBillNum.TextChanged += new System.EventHandler(this.txtBillNum_TextChanged);
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.btnRemove,
				this.toolStripSeparator1,
				this.btnPrint,
				this.btnSend,
				this.btnExport,
				this.btnCompanyEdit,
				this.btnServiceEdit,
				this.cmbDocType});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(292, 25);
			this.toolStrip1.TabIndex = 5;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// btnRemove
			// 
			this.btnRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnRemove.Image = global::GGExplorer.Client.Properties.Resources.requestdelete;
			this.btnRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(23, 22);
			this.btnRemove.Text = "Прибрати";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// btnPrint
			// 
			this.btnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnPrint.Image = global::GGExplorer.Client.Properties.Resources.print;
			this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(23, 22);
			this.btnPrint.Text = "Друк усіх документів";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnSend
			// 
			this.btnSend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSend.Image = global::GGExplorer.Client.Properties.Resources.message16;
			this.btnSend.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(23, 22);
			this.btnSend.Text = "Надіслати усі документи";
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// btnExport
			// 
			this.btnExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnExport.Image = global::GGExplorer.Client.Properties.Resources.exportreport;
			this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(23, 22);
			this.btnExport.Text = "Експорт усіх документів";
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// btnCompanyEdit
			// 
			this.btnCompanyEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCompanyEdit.Image = global::GGExplorer.Client.Properties.Resources.companyedit;
			this.btnCompanyEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnCompanyEdit.Name = "btnCompanyEdit";
			this.btnCompanyEdit.Size = new System.Drawing.Size(23, 22);
			this.btnCompanyEdit.Text = "Властивості компанії";
			this.btnCompanyEdit.Click += new System.EventHandler(this.btnCompanyEdit_Click);
			// 
			// btnServiceEdit
			// 
			this.btnServiceEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnServiceEdit.Image = global::GGExplorer.Client.Properties.Resources.carmarkedit;
			this.btnServiceEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnServiceEdit.Name = "btnServiceEdit";
			this.btnServiceEdit.Size = new System.Drawing.Size(23, 22);
			this.btnServiceEdit.Text = "Властивості агента";
			this.btnServiceEdit.Click += new System.EventHandler(this.btnServiceEdit_Click);
			// 
			// webDoc
			// 
			this.webDoc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webDoc.Location = new System.Drawing.Point(0, 25);
			this.webDoc.MinimumSize = new System.Drawing.Size(20, 20);
			this.webDoc.Name = "webDoc";
			this.webDoc.Size = new System.Drawing.Size(583, 590);
			this.webDoc.TabIndex = 0;
			// 
			// toolStrip2
			// 
			this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.btnPrintOne,
				this.btnSendOne,
				this.btnExportOne,
				this.btnMonthNext,
				this.cmbMonth,
				this.btnMonthBack,
				this.toolStripLabel1});
			this.toolStrip2.Location = new System.Drawing.Point(0, 0);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(583, 25);
			this.toolStrip2.TabIndex = 1;
			this.toolStrip2.Text = "toolStrip2";
			// 
			// btnPrintOne
			// 
			this.btnPrintOne.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnPrintOne.Image = global::GGExplorer.Client.Properties.Resources.print;
			this.btnPrintOne.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPrintOne.Name = "btnPrintOne";
			this.btnPrintOne.Size = new System.Drawing.Size(23, 22);
			this.btnPrintOne.Text = "Друк";
			this.btnPrintOne.Click += new System.EventHandler(this.btnPrintOne_Click);
			// 
			// btnSendOne
			// 
			this.btnSendOne.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSendOne.Image = global::GGExplorer.Client.Properties.Resources.message16;
			this.btnSendOne.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSendOne.Name = "btnSendOne";
			this.btnSendOne.Size = new System.Drawing.Size(23, 22);
			this.btnSendOne.Text = "Надіслати";
			this.btnSendOne.Click += new System.EventHandler(this.btnSendOne_Click);
			// 
			// btnExportOne
			// 
			this.btnExportOne.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnExportOne.Image = global::GGExplorer.Client.Properties.Resources.exportreport;
			this.btnExportOne.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnExportOne.Name = "btnExportOne";
			this.btnExportOne.Size = new System.Drawing.Size(23, 22);
			this.btnExportOne.Text = "Експорт";
			// 
			// btnMonthNext
			// 
			this.btnMonthNext.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnMonthNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnMonthNext.Image = global::GGExplorer.Client.Properties.Resources.arrowright;
			this.btnMonthNext.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnMonthNext.Name = "btnMonthNext";
			this.btnMonthNext.Size = new System.Drawing.Size(23, 22);
			this.btnMonthNext.Text = "Вперед";
			this.btnMonthNext.Click += new System.EventHandler(this.btnMonthNext_Click);
			// 
			// cmbMonth
			// 
			this.cmbMonth.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cmbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMonth.Name = "cmbMonth";
			this.cmbMonth.Size = new System.Drawing.Size(121, 25);
			this.cmbMonth.SelectedIndexChanged += new System.EventHandler(this.cmbMonth_SelectedIndexChanged);
			// 
			// btnMonthBack
			// 
			this.btnMonthBack.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnMonthBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnMonthBack.Image = global::GGExplorer.Client.Properties.Resources.arrowleft;
			this.btnMonthBack.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnMonthBack.Name = "btnMonthBack";
			this.btnMonthBack.Size = new System.Drawing.Size(23, 22);
			this.btnMonthBack.Text = "Назад";
			this.btnMonthBack.Click += new System.EventHandler(this.btnMonthBack_Click);
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(42, 22);
			this.toolStripLabel1.Text = "Місяць:";
			// 
			// dlgSave
			// 
			this.dlgSave.DefaultExt = "dbf";
			this.dlgSave.RestoreDirectory = true;
			// 
			// cmbDocType
			// 
			this.cmbDocType.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cmbDocType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDocType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmbDocType.Name = "cmbDocType";
			this.cmbDocType.Size = new System.Drawing.Size(75, 25);
			this.cmbDocType.SelectedIndexChanged += new System.EventHandler(this.cmbDocType_SelectedIndexChanged);
			// 
			// FBillingDocs
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(879, 637);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.statusStrip1);
			this.KeyPreview = true;
			this.Name = "FBillingDocs";
			this.Text = "GG-Explorer: Білінгові документи";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			this.toolStrip3.ResumeLayout(false);
			this.toolStrip3.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private WListView lstDoc;
		private System.Windows.Forms.WebBrowser webDoc;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.ToolStripButton btnRemove;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton btnPrint;
		private System.Windows.Forms.ToolStripButton btnSend;
		private System.Windows.Forms.ToolStripButton btnExport;
		private System.Windows.Forms.ToolStripButton btnPrintOne;
		private System.Windows.Forms.ToolStripButton btnSendOne;
		private System.Windows.Forms.ToolStripButton btnExportOne;
		private System.Windows.Forms.ToolStripButton btnMonthNext;
		private System.Windows.Forms.ToolStripComboBox cmbMonth;
		private System.Windows.Forms.ToolStripButton btnMonthBack;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ToolStrip toolStrip3;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.ToolStripTextBox txtBillNum;
		private System.Windows.Forms.ToolStripButton btnCompanyEdit;
		private System.Windows.Forms.ToolStripButton btnServiceEdit;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.SaveFileDialog dlgSave;
		private System.Windows.Forms.ToolStripComboBox cmbDocType;
	}
}
