using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GGExplorer.Client.Properties;

namespace GGExplorer.Client.Forms.Report
{
	partial class FReportTrip
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;
		private StatusStrip barStatus;
		private SaveFileDialog dlgSavePlt;
		private Panel pnlMenu;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ToolStrip barInfo;
		private System.Windows.Forms.ToolStrip barMain;
		private System.Windows.Forms.ToolStripButton btnNextReport;
		private System.Windows.Forms.ToolStripButton btnPrevReport;
		private System.Windows.Forms.ToolStripDropDownButton btnReportTitle;
		private System.Windows.Forms.ToolStripButton btnCloseReport;
		private System.Windows.Forms.ToolStripButton btnDataTable;
		private System.Windows.Forms.ToolStripButton btnSaveRepotToPlt;
		private System.Windows.Forms.ToolStripDropDownButton btnExport;
		private System.Windows.Forms.ToolStripMenuItem mnuExportExcel;
		private System.Windows.Forms.ToolStripMenuItem mnuExportHtml;
		private System.Windows.Forms.ToolStripButton btnTransportEdit;
		private System.Windows.Forms.Panel pnlReportViews;
		private SaveFileDialog dlgSaveExel;
		private SaveFileDialog dlgSaveHtml;
		private System.Windows.Forms.ToolStripButton btnReloadReport;
		private System.Windows.Forms.ToolStripDropDownButton btnPrint;
		private System.Windows.Forms.ToolStripMenuItem mnuPrintPreview;
		private System.Windows.Forms.ToolStripMenuItem mnuPrintReportInfo;
		private System.Windows.Forms.ToolStripMenuItem mnuPrintAllReport;
		private System.Drawing.Printing.PrintDocument docPrintInfo;
		private PrintDialog dlgPrintInfo;
		private ToolStripMenuItem mnuPrintCurrent;
		private Panel pnlShortInfo;
		private ToolStripButton btnShowShortInfo;
		private ListView lstMenu;
		private ImageList imgMenuList;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private Splitter splitter2;
		private PropertyGrid grdInfo;
		private ToolStrip barShortInfo;
		private ToolStripButton btnCategorized;
		private ToolStripButton btnAlphabetical;
		private ContextMenuStrip mnuLeftSelection;
		private ToolStripMenuItem mnuShowAllSensors;
		private ToolStrip barComment;
		private ToolStripLabel lblComment;
		private ToolStripTextBox txtComment;
		private ToolStripButton btnShowCommentBar;
		private ToolStripButton btnMinimize;
		private ToolStripButton btnCreateLink;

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
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Статистика", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Датчики", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Зведення"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Загальна статистика", System.Drawing.Color.Gainsboro, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, 0);
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Парковки"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Таблиця стоянок", System.Drawing.Color.Gainsboro, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F))}, 1);
			System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Рух"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Звіт з руху", System.Drawing.Color.Gainsboro, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, 10);
			System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Тахограма"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Електронний тахограф", System.Drawing.Color.Gainsboro, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F))}, 2);
			System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "Зведений графік",
            "Показання датчиків на одному графіку"}, 5);
			System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Швидкість"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Діаграма швидкості руху", System.Drawing.Color.Gainsboro, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F))}, 4);
			System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "GSM"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Рівень сигналу", System.Drawing.Color.Gainsboro, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, 9);
			System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] {
            "Стабільність",
            "Контроль стабільності"}, 11);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FReportTrip));
			this.barStatus = new System.Windows.Forms.StatusStrip();
			this.dlgSavePlt = new System.Windows.Forms.SaveFileDialog();
			this.pnlMenu = new System.Windows.Forms.Panel();
			this.lstMenu = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.mnuLeftSelection = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuShowAllSensors = new System.Windows.Forms.ToolStripMenuItem();
			this.imgMenuList = new System.Windows.Forms.ImageList(this.components);
			this.barInfo = new System.Windows.Forms.ToolStrip();
			this.btnExport = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuExportExcel = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExportHtml = new System.Windows.Forms.ToolStripMenuItem();
			this.btnPrint = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuPrintCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPrintReportInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPrintAllReport = new System.Windows.Forms.ToolStripMenuItem();
			this.btnDataTable = new System.Windows.Forms.ToolStripButton();
			this.btnSaveRepotToPlt = new System.Windows.Forms.ToolStripButton();
			this.btnCreateLink = new System.Windows.Forms.ToolStripButton();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.barMain = new System.Windows.Forms.ToolStrip();
			this.btnMinimize = new System.Windows.Forms.ToolStripButton();
			this.btnShowShortInfo = new System.Windows.Forms.ToolStripButton();
			this.btnCloseReport = new System.Windows.Forms.ToolStripButton();
			this.btnNextReport = new System.Windows.Forms.ToolStripButton();
			this.btnPrevReport = new System.Windows.Forms.ToolStripButton();
			this.btnReportTitle = new System.Windows.Forms.ToolStripDropDownButton();
			this.btnTransportEdit = new System.Windows.Forms.ToolStripButton();
			this.btnReloadReport = new System.Windows.Forms.ToolStripButton();
			this.btnShowCommentBar = new System.Windows.Forms.ToolStripButton();
			this.pnlReportViews = new System.Windows.Forms.Panel();
			this.dlgSaveExel = new System.Windows.Forms.SaveFileDialog();
			this.dlgSaveHtml = new System.Windows.Forms.SaveFileDialog();
			this.docPrintInfo = new System.Drawing.Printing.PrintDocument();
			this.dlgPrintInfo = new System.Windows.Forms.PrintDialog();
			this.pnlShortInfo = new System.Windows.Forms.Panel();
			this.grdInfo = new System.Windows.Forms.PropertyGrid();
			this.barShortInfo = new System.Windows.Forms.ToolStrip();
			this.btnCategorized = new System.Windows.Forms.ToolStripButton();
			this.btnAlphabetical = new System.Windows.Forms.ToolStripButton();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.barComment = new System.Windows.Forms.ToolStrip();
			this.lblComment = new System.Windows.Forms.ToolStripLabel();
			this.txtComment = new System.Windows.Forms.ToolStripTextBox();
			this.pnlMenu.SuspendLayout();
			this.mnuLeftSelection.SuspendLayout();
			this.barInfo.SuspendLayout();
			this.barMain.SuspendLayout();
			this.pnlShortInfo.SuspendLayout();
			this.barShortInfo.SuspendLayout();
			this.barComment.SuspendLayout();
			this.SuspendLayout();
			// 
			// barStatus
			// 
			this.barStatus.Location = new System.Drawing.Point(0, 579);
			this.barStatus.Name = "barStatus";
			this.barStatus.Size = new System.Drawing.Size(790, 22);
			this.barStatus.TabIndex = 25;
			this.barStatus.Text = "statusStrip1";
			// 
			// dlgSavePlt
			// 
			this.dlgSavePlt.Filter = ".plt | *.plt";
			this.dlgSavePlt.RestoreDirectory = true;
			// 
			// pnlMenu
			// 
			this.pnlMenu.Controls.Add(this.lstMenu);
			this.pnlMenu.Controls.Add(this.barInfo);
			this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlMenu.Location = new System.Drawing.Point(0, 25);
			this.pnlMenu.Name = "pnlMenu";
			this.pnlMenu.Size = new System.Drawing.Size(200, 554);
			this.pnlMenu.TabIndex = 27;
			// 
			// lstMenu
			// 
			this.lstMenu.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.lstMenu.ContextMenuStrip = this.mnuLeftSelection;
			this.lstMenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstMenu.FullRowSelect = true;
			listViewGroup1.Header = "Статистика";
			listViewGroup1.Name = "grpStats";
			listViewGroup2.Header = "Датчики";
			listViewGroup2.Name = "grpSensors";
			this.lstMenu.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
			this.lstMenu.HideSelection = false;
			listViewItem1.Group = listViewGroup1;
			listViewItem2.Group = listViewGroup1;
			listViewItem3.Group = listViewGroup1;
			listViewItem4.Group = listViewGroup1;
			listViewItem5.Group = listViewGroup2;
			listViewItem6.Group = listViewGroup2;
			listViewItem7.Group = listViewGroup1;
			listViewItem8.Group = listViewGroup1;
			this.lstMenu.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8});
			this.lstMenu.LargeImageList = this.imgMenuList;
			this.lstMenu.Location = new System.Drawing.Point(0, 25);
			this.lstMenu.MultiSelect = false;
			this.lstMenu.Name = "lstMenu";
			this.lstMenu.Size = new System.Drawing.Size(200, 529);
			this.lstMenu.TabIndex = 2;
			this.lstMenu.UseCompatibleStateImageBehavior = false;
			this.lstMenu.View = System.Windows.Forms.View.Tile;
			this.lstMenu.SelectedIndexChanged += new System.EventHandler(this.lstMenu_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 150;
			// 
			// mnuLeftSelection
			// 
			this.mnuLeftSelection.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuShowAllSensors});
			this.mnuLeftSelection.Name = "mnuLeftSelection";
			this.mnuLeftSelection.Size = new System.Drawing.Size(193, 26);
			// 
			// mnuShowAllSensors
			// 
			this.mnuShowAllSensors.CheckOnClick = true;
			this.mnuShowAllSensors.Name = "mnuShowAllSensors";
			this.mnuShowAllSensors.Size = new System.Drawing.Size(192, 22);
			this.mnuShowAllSensors.Text = "Показать все датчики";
			this.mnuShowAllSensors.CheckedChanged += new System.EventHandler(this.mnuShowAllSensors_CheckedChanged);
			// 
			// imgMenuList
			// 
			this.imgMenuList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgMenuList.ImageStream")));
			this.imgMenuList.TransparentColor = System.Drawing.Color.Transparent;
			this.imgMenuList.Images.SetKeyName(0, "totalstats.png");
			this.imgMenuList.Images.SetKeyName(1, "parking.png");
			this.imgMenuList.Images.SetKeyName(2, "tachogram.png");
			this.imgMenuList.Images.SetKeyName(3, "fuelingchart.png");
			this.imgMenuList.Images.SetKeyName(4, "speedchart.png");
			this.imgMenuList.Images.SetKeyName(5, "sensorstotal.png");
			this.imgMenuList.Images.SetKeyName(6, "ignintionkey.png");
			this.imgMenuList.Images.SetKeyName(7, "waybill.png");
			this.imgMenuList.Images.SetKeyName(8, "sensoricon.png");
			this.imgMenuList.Images.SetKeyName(9, "gsm.gif");
			this.imgMenuList.Images.SetKeyName(10, "drivechart.png");
			this.imgMenuList.Images.SetKeyName(11, "admin.png");
			// 
			// barInfo
			// 
			this.barInfo.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.barInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExport,
            this.btnPrint,
            this.btnDataTable,
            this.btnSaveRepotToPlt,
            this.btnCreateLink});
			this.barInfo.Location = new System.Drawing.Point(0, 0);
			this.barInfo.Name = "barInfo";
			this.barInfo.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
			this.barInfo.Size = new System.Drawing.Size(200, 25);
			this.barInfo.TabIndex = 1;
			this.barInfo.Text = "toolStrip1";
			// 
			// btnExport
			// 
			this.btnExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExportExcel,
            this.mnuExportHtml});
			this.btnExport.Image = global::GGExplorer.Client.Properties.Resources.exportreport;
			this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(29, 22);
			this.btnExport.Text = "Експорт звіту";
			this.btnExport.DropDownOpening += new System.EventHandler(this.btnExport_DropDownOpening);
			// 
			// mnuExportExcel
			// 
			this.mnuExportExcel.Name = "mnuExportExcel";
			this.mnuExportExcel.Size = new System.Drawing.Size(173, 22);
			this.mnuExportExcel.Text = "Експорт у OOXML";
			this.mnuExportExcel.Click += new System.EventHandler(this.mnuExportExcel_Click);
			// 
			// mnuExportHtml
			// 
			this.mnuExportHtml.Name = "mnuExportHtml";
			this.mnuExportHtml.Size = new System.Drawing.Size(173, 22);
			this.mnuExportHtml.Text = "Експорт у HTML";
			this.mnuExportHtml.Visible = false;
			this.mnuExportHtml.Click += new System.EventHandler(this.mnuExportHtml_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrintCurrent,
            this.mnuPrintPreview,
            this.mnuPrintReportInfo,
            this.mnuPrintAllReport});
			this.btnPrint.Image = global::GGExplorer.Client.Properties.Resources.print;
			this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(29, 22);
			this.btnPrint.Text = "Друк";
			// 
			// mnuPrintCurrent
			// 
			this.mnuPrintCurrent.Name = "mnuPrintCurrent";
			this.mnuPrintCurrent.Size = new System.Drawing.Size(233, 22);
			this.mnuPrintCurrent.Text = "Друк поточної вкладки";
			this.mnuPrintCurrent.Click += new System.EventHandler(this.mnuPrintCurrent_Click);
			// 
			// mnuPrintPreview
			// 
			this.mnuPrintPreview.Name = "mnuPrintPreview";
			this.mnuPrintPreview.Size = new System.Drawing.Size(233, 22);
			this.mnuPrintPreview.Text = "Попередній перегляд";
			this.mnuPrintPreview.Click += new System.EventHandler(this.mnuPrintPreview_Click);
			// 
			// mnuPrintReportInfo
			// 
			this.mnuPrintReportInfo.Name = "mnuPrintReportInfo";
			this.mnuPrintReportInfo.Size = new System.Drawing.Size(233, 22);
			this.mnuPrintReportInfo.Text = "Друк таблиці статистики";
			this.mnuPrintReportInfo.Visible = false;
			this.mnuPrintReportInfo.Click += new System.EventHandler(this.mnuPrintReportInfo_Click);
			// 
			// mnuPrintAllReport
			// 
			this.mnuPrintAllReport.Name = "mnuPrintAllReport";
			this.mnuPrintAllReport.Size = new System.Drawing.Size(233, 22);
			this.mnuPrintAllReport.Text = "Надрукувати весь звіт";
			this.mnuPrintAllReport.Click += new System.EventHandler(this.mnuPrintAllReport_Click);
			// 
			// btnDataTable
			// 
			this.btnDataTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataTable.Image = global::GGExplorer.Client.Properties.Resources.table;
			this.btnDataTable.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataTable.Name = "btnDataTable";
			this.btnDataTable.Size = new System.Drawing.Size(23, 22);
			this.btnDataTable.Text = "Таблиця даних";
			this.btnDataTable.Click += new System.EventHandler(this.btnDataTable_Click);
			// 
			// btnSaveRepotToPlt
			// 
			this.btnSaveRepotToPlt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSaveRepotToPlt.Image = global::GGExplorer.Client.Properties.Resources.plt;
			this.btnSaveRepotToPlt.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSaveRepotToPlt.Name = "btnSaveRepotToPlt";
			this.btnSaveRepotToPlt.Size = new System.Drawing.Size(23, 22);
			this.btnSaveRepotToPlt.Text = "Зберегти звіт у форматі *.plt";
			this.btnSaveRepotToPlt.Click += new System.EventHandler(this.btnSaveRepotToPlt_Click);
			// 
			// btnCreateLink
			// 
			this.btnCreateLink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCreateLink.Image = global::GGExplorer.Client.Properties.Resources.info;
			this.btnCreateLink.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnCreateLink.Name = "btnCreateLink";
			this.btnCreateLink.Size = new System.Drawing.Size(23, 22);
			this.btnCreateLink.Text = "Отримати посилання на цей звіт";
			this.btnCreateLink.Click += new System.EventHandler(this.btnCreateLink_Click);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(200, 25);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 554);
			this.splitter1.TabIndex = 28;
			this.splitter1.TabStop = false;
			// 
			// barMain
			// 
			this.barMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.barMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnMinimize,
            this.btnShowShortInfo,
            this.btnCloseReport,
            this.btnNextReport,
            this.btnPrevReport,
            this.btnReportTitle,
            this.btnTransportEdit,
            this.btnReloadReport,
            this.btnShowCommentBar});
			this.barMain.Location = new System.Drawing.Point(0, 0);
			this.barMain.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.barMain.Name = "barMain";
			this.barMain.Padding = new System.Windows.Forms.Padding(10, 0, 1, 0);
			this.barMain.Size = new System.Drawing.Size(790, 25);
			this.barMain.TabIndex = 29;
			this.barMain.Text = "toolStrip2";
			// 
			// btnMinimize
			// 
			this.btnMinimize.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnMinimize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnMinimize.Image = global::GGExplorer.Client.Properties.Resources.barmenudown;
			this.btnMinimize.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnMinimize.Name = "btnMinimize";
			this.btnMinimize.Size = new System.Drawing.Size(23, 22);
			this.btnMinimize.Text = "Згорнути звіт";
			this.btnMinimize.Click += new System.EventHandler(this.btnMinimize_Click);
			// 
			// btnShowShortInfo
			// 
			this.btnShowShortInfo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnShowShortInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnShowShortInfo.Image = global::GGExplorer.Client.Properties.Resources.sortgroup;
			this.btnShowShortInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnShowShortInfo.Name = "btnShowShortInfo";
			this.btnShowShortInfo.Size = new System.Drawing.Size(23, 22);
			this.btnShowShortInfo.Text = "Показати коротку статистику";
			this.btnShowShortInfo.Click += new System.EventHandler(this.btnShowShortInfo_Click);
			// 
			// btnCloseReport
			// 
			this.btnCloseReport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnCloseReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCloseReport.Image = global::GGExplorer.Client.Properties.Resources.cancel;
			this.btnCloseReport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnCloseReport.Name = "btnCloseReport";
			this.btnCloseReport.Size = new System.Drawing.Size(23, 22);
			this.btnCloseReport.Text = "Закрити поточний звіт";
			this.btnCloseReport.Click += new System.EventHandler(this.btnCloseReport_Click);
			// 
			// btnNextReport
			// 
			this.btnNextReport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnNextReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnNextReport.Image = global::GGExplorer.Client.Properties.Resources.arrowright;
			this.btnNextReport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnNextReport.Name = "btnNextReport";
			this.btnNextReport.Size = new System.Drawing.Size(23, 22);
			this.btnNextReport.Text = "Наступний звіт";
			this.btnNextReport.Click += new System.EventHandler(this.btnNextReport_Click);
			// 
			// btnPrevReport
			// 
			this.btnPrevReport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnPrevReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnPrevReport.Image = global::GGExplorer.Client.Properties.Resources.arrowleft;
			this.btnPrevReport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPrevReport.Name = "btnPrevReport";
			this.btnPrevReport.Size = new System.Drawing.Size(23, 22);
			this.btnPrevReport.Text = "Попередній звіт";
			this.btnPrevReport.Click += new System.EventHandler(this.btnPrevReport_Click);
			// 
			// btnReportTitle
			// 
			this.btnReportTitle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnReportTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnReportTitle.ForeColor = System.Drawing.Color.Teal;
			this.btnReportTitle.Image = ((System.Drawing.Image)(resources.GetObject("btnReportTitle.Image")));
			this.btnReportTitle.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnReportTitle.Name = "btnReportTitle";
			this.btnReportTitle.Size = new System.Drawing.Size(321, 22);
			this.btnReportTitle.Text = "Звіт з авто Зразок з 15.05.2009 по 15.06.2009";
			// 
			// btnTransportEdit
			// 
			this.btnTransportEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTransportEdit.Image = global::GGExplorer.Client.Properties.Resources.transportedit;
			this.btnTransportEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTransportEdit.Name = "btnTransportEdit";
			this.btnTransportEdit.Size = new System.Drawing.Size(23, 22);
			this.btnTransportEdit.Text = "Редагувати автотранспорт";
			this.btnTransportEdit.Click += new System.EventHandler(this.btnTransportEdit_Click);
			// 
			// btnReloadReport
			// 
			this.btnReloadReport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnReloadReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnReloadReport.Image = global::GGExplorer.Client.Properties.Resources.reload;
			this.btnReloadReport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnReloadReport.Name = "btnReloadReport";
			this.btnReloadReport.Size = new System.Drawing.Size(23, 22);
			this.btnReloadReport.Text = "Перезавантажити звіт";
			this.btnReloadReport.Click += new System.EventHandler(this.btnReloadReport_Click);
			// 
			// btnShowCommentBar
			// 
			this.btnShowCommentBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnShowCommentBar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnShowCommentBar.Image = global::GGExplorer.Client.Properties.Resources.logbook;
			this.btnShowCommentBar.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnShowCommentBar.Name = "btnShowCommentBar";
			this.btnShowCommentBar.Size = new System.Drawing.Size(23, 22);
			this.btnShowCommentBar.Text = "Коментар до звіту";
			this.btnShowCommentBar.Click += new System.EventHandler(this.btnShowCommentBar_Click);
			// 
			// pnlReportViews
			// 
			this.pnlReportViews.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlReportViews.Location = new System.Drawing.Point(203, 25);
			this.pnlReportViews.Name = "pnlReportViews";
			this.pnlReportViews.Size = new System.Drawing.Size(361, 554);
			this.pnlReportViews.TabIndex = 30;
			// 
			// dlgSaveExel
			// 
			this.dlgSaveExel.Filter = ".xlsx | *.xlsx";
			this.dlgSaveExel.RestoreDirectory = true;
			// 
			// dlgSaveHtml
			// 
			this.dlgSaveHtml.Filter = ".html | *.html";
			this.dlgSaveHtml.RestoreDirectory = true;
			// 
			// docPrintInfo
			// 
			this.docPrintInfo.DocumentName = "";
			this.docPrintInfo.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.docPrintInfo_PrintPage);
			// 
			// dlgPrintInfo
			// 
			this.dlgPrintInfo.Document = this.docPrintInfo;
			this.dlgPrintInfo.UseEXDialog = true;
			// 
			// pnlShortInfo
			// 
			this.pnlShortInfo.Controls.Add(this.grdInfo);
			this.pnlShortInfo.Controls.Add(this.barShortInfo);
			this.pnlShortInfo.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlShortInfo.Location = new System.Drawing.Point(567, 25);
			this.pnlShortInfo.Name = "pnlShortInfo";
			this.pnlShortInfo.Size = new System.Drawing.Size(223, 554);
			this.pnlShortInfo.TabIndex = 31;
			// 
			// grdInfo
			// 
			this.grdInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.grdInfo.LineColor = System.Drawing.SystemColors.ControlLight;
			this.grdInfo.Location = new System.Drawing.Point(0, 25);
			this.grdInfo.Name = "grdInfo";
			this.grdInfo.SelectedObject = this.barInfo;
			this.grdInfo.Size = new System.Drawing.Size(223, 529);
			this.grdInfo.TabIndex = 3;
			this.grdInfo.ToolbarVisible = false;
			this.grdInfo.ViewForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
			this.grdInfo.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.grdInfo_SelectedGridItemChanged);
			// 
			// barShortInfo
			// 
			this.barShortInfo.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.barShortInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCategorized,
            this.btnAlphabetical});
			this.barShortInfo.Location = new System.Drawing.Point(0, 0);
			this.barShortInfo.Name = "barShortInfo";
			this.barShortInfo.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
			this.barShortInfo.Size = new System.Drawing.Size(223, 25);
			this.barShortInfo.TabIndex = 4;
			this.barShortInfo.Text = "toolStrip1";
			// 
			// btnCategorized
			// 
			this.btnCategorized.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnCategorized.Checked = true;
			this.btnCategorized.CheckOnClick = true;
			this.btnCategorized.CheckState = System.Windows.Forms.CheckState.Checked;
			this.btnCategorized.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCategorized.Image = global::GGExplorer.Client.Properties.Resources.sortgroup;
			this.btnCategorized.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnCategorized.Name = "btnCategorized";
			this.btnCategorized.Size = new System.Drawing.Size(23, 22);
			this.btnCategorized.Text = "За категоріями";
			this.btnCategorized.Click += new System.EventHandler(this.btnCategorized_Click);
			// 
			// btnAlphabetical
			// 
			this.btnAlphabetical.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.btnAlphabetical.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnAlphabetical.CheckOnClick = true;
			this.btnAlphabetical.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnAlphabetical.Image = global::GGExplorer.Client.Properties.Resources.sortaz;
			this.btnAlphabetical.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnAlphabetical.Name = "btnAlphabetical";
			this.btnAlphabetical.Size = new System.Drawing.Size(23, 22);
			this.btnAlphabetical.Text = "В алфавітному порядку";
			this.btnAlphabetical.Click += new System.EventHandler(this.btnAlphabetical_Click);
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter2.Location = new System.Drawing.Point(564, 25);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(3, 554);
			this.splitter2.TabIndex = 32;
			this.splitter2.TabStop = false;
			// 
			// barComment
			// 
			this.barComment.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.barComment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblComment,
            this.txtComment});
			this.barComment.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.barComment.Location = new System.Drawing.Point(0, 25);
			this.barComment.Name = "barComment";
			this.barComment.Size = new System.Drawing.Size(790, 25);
			this.barComment.TabIndex = 3;
			this.barComment.Visible = false;
			// 
			// lblComment
			// 
			this.lblComment.Name = "lblComment";
			this.lblComment.Size = new System.Drawing.Size(135, 22);
			this.lblComment.Text = "Коментар до звіту:";
			// 
			// txtComment
			// 
			this.txtComment.AutoSize = false;
			this.txtComment.Name = "txtComment";
			this.txtComment.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.txtComment.Size = new System.Drawing.Size(600, 25);
			this.txtComment.TextChanged += new System.EventHandler(this.txtComment_TextChanged);
			// 
			// FReportTrip
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(790, 601);
			this.Controls.Add(this.pnlReportViews);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.pnlShortInfo);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.pnlMenu);
			this.Controls.Add(this.barStatus);
			this.Controls.Add(this.barComment);
			this.Controls.Add(this.barMain);
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(727, 628);
			this.Name = "FReportTrip";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "GG-Explorer: Звіт";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FReportTrip_FormClosing);
			this.Resize += new System.EventHandler(this.FReportTrip_Resize);
			this.pnlMenu.ResumeLayout(false);
			this.pnlMenu.PerformLayout();
			this.mnuLeftSelection.ResumeLayout(false);
			this.barInfo.ResumeLayout(false);
			this.barInfo.PerformLayout();
			this.barMain.ResumeLayout(false);
			this.barMain.PerformLayout();
			this.pnlShortInfo.ResumeLayout(false);
			this.pnlShortInfo.PerformLayout();
			this.barShortInfo.ResumeLayout(false);
			this.barShortInfo.PerformLayout();
			this.barComment.ResumeLayout(false);
			this.barComment.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
