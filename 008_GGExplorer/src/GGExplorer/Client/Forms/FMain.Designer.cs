using GGExplorer.Client.Properties;
using GGExplorer.Client.Controls.List;
using GGExplorer.Client.Controls.Panel;
using GGExplorer.Client.Controls.Editor;
using GGExplorer.Client.Controls.Bar;
using GGExplorer.Client.Controls.Button;
using GGExplorer.Client.Controls.Menu;
using GGExplorer.Client.Map;
using GGExplorer.Client.Controls.ReportPanel;
using GGExplorer.Client.Forms;

namespace GGExplorer.Client.Forms
{
    partial class FMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private WBar barTop;
        private WBar barLeft;
        private System.Windows.Forms.ContextMenuStrip mnuBarContext;
        private System.Windows.Forms.ToolStripMenuItem mnuBarAutohide;
        private WBar barSubMenu;
        private System.Windows.Forms.Timer tmrExpandSubMenu;
        private System.Windows.Forms.Timer tmrToCollapseSubMenu;
        private WMenuPanel pnlMainMenu;
        private System.Windows.Forms.Timer tmrUpdateCheck;
        private WCompactReport pnlCompactReport;
        public WBar barBottom;
        public WBar barRight;
        public WLogbarPanel pnlLogBar;
        private System.Windows.Forms.Timer tmrStartTimer;
        private System.Windows.Forms.Panel pnlAccordionBack;
        private WAccordionPanel pnlAccordion;
        private System.Windows.Forms.ContextMenuStrip mnuAccordion;
        private System.Windows.Forms.ToolStripMenuItem mnuTransport;
        private System.Windows.Forms.ToolStripMenuItem mnuZones;
        private System.Windows.Forms.ToolStripMenuItem mnuRoutes;
        private System.Windows.Forms.ToolStripMenuItem mnuMarks;
        private System.Windows.Forms.ToolStripMenuItem mnuGas;
        private System.Windows.Forms.Timer tmrFilter;
        private WWaterText txtFilter;
        private System.Windows.Forms.Timer tmrScheduleGC;
        public System.Windows.Forms.WebBrowser WebBrowser;
        private System.Windows.Forms.Timer tmrServiceDebt;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnFilter;
        private System.Diagnostics.Process process1;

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
            this.mnuBarContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuBarAutohide = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrExpandSubMenu = new System.Windows.Forms.Timer(this.components);
            this.tmrToCollapseSubMenu = new System.Windows.Forms.Timer(this.components);
            this.tmrUpdateCheck = new System.Windows.Forms.Timer(this.components);
            this.tmrStartTimer = new System.Windows.Forms.Timer(this.components);
            this.mnuAccordion = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuTransport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZones = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRoutes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMarks = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGas = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrFilter = new System.Windows.Forms.Timer(this.components);
            this.tmrScheduleGC = new System.Windows.Forms.Timer(this.components);
            this.WebBrowser = new System.Windows.Forms.WebBrowser();
            this.tmrServiceDebt = new System.Windows.Forms.Timer(this.components);
            this.process1 = new System.Diagnostics.Process();
            this.barTop = new GGExplorer.Client.Controls.Bar.WBar();
            this.pnlMainMenu = new GGExplorer.Client.Controls.Menu.WMenuPanel();
            this.barRight = new GGExplorer.Client.Controls.Bar.WBar();
            this.pnlCompactReport = new GGExplorer.Client.Controls.ReportPanel.WCompactReport();
            this.barSubMenu = new GGExplorer.Client.Controls.Bar.WBar();
            this.barLeft = new GGExplorer.Client.Controls.Bar.WBar();
            this.pnlAccordionBack = new System.Windows.Forms.Panel();
            this.pnlAccordion = new GGExplorer.Client.Controls.Panel.WAccordionPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtFilter = new GGExplorer.Client.Controls.Editor.WWaterText();
            this.btnFilter = new System.Windows.Forms.Button();
            this.barBottom = new GGExplorer.Client.Controls.Bar.WBar();
            this.pnlLogBar = new GGExplorer.Client.Controls.Bar.WLogbarPanel();
            this.mnuBarContext.SuspendLayout();
            this.mnuAccordion.SuspendLayout();
            this.barTop.SuspendLayout();
            this.barRight.SuspendLayout();
            this.barLeft.SuspendLayout();
            this.pnlAccordionBack.SuspendLayout();
            this.panel1.SuspendLayout();
            this.barBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // barTop
            // 
            this.barTop.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.barTop.AutoCollapse = false;
            this.barTop.BackColor = System.Drawing.Color.FromArgb(179, 177, 180);
            this.barTop.Location = new System.Drawing.Point(240, 0);
            this.barTop.BarStyle = "Normal";
            this.barTop.CollapsedVisibleSize = 8;
            this.barTop.CollapseStep = 10;
            this.barTop.Controls.Add(this.pnlMainMenu);
            this.barTop.EnableResizing = false;
            this.barTop.MaxHeight = 500;
            this.barTop.MaxWidth = 0;
            this.barTop.MinHeight = 50;
            this.barTop.MinWidth = 300;
            this.barTop.Name = "barTop";
            this.barTop.Orientation = System.Windows.Forms.AnchorStyles.Top;
            this.barTop.Padding = new System.Windows.Forms.Padding(10, 3, 17, 10);
            this.barTop.RegionRoundRadius = 30;
            this.barTop.ShowContextButton = true;
            this.barTop.Size = new System.Drawing.Size(426, 57);
            this.barTop.TabIndex = 1;
            this.barTop.OnStartExpand += new System.EventHandler(this.bar_OnStartCollapse);
            this.barTop.OnEndExpand += new System.EventHandler(this.bar_OnEndCollapse);
            this.barTop.OnStartCollapse += new System.EventHandler(this.bar_OnStartCollapse);
            this.barTop.OnEndCollapse += new System.EventHandler(this.bar_OnEndCollapse);
            this.barTop.OnContext += new System.EventHandler(this.bar_OnContext);
            this.barTop.OnResized += new System.EventHandler(this.bar_OnResized);
            this.barTop.Click += new System.EventHandler(this.barTop_Click);
            this.barTop.Move += new System.EventHandler(this.barTop_Move);
            // 
            // pnlMainMenu
            // 
            this.pnlMainMenu.BackColor = System.Drawing.Color.Transparent;
            this.pnlMainMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainMenu.Location = new System.Drawing.Point(10, 3);
            this.pnlMainMenu.Margin = new System.Windows.Forms.Padding(4);
            this.pnlMainMenu.Name = "pnlMainMenu";
            this.pnlMainMenu.Size = new System.Drawing.Size(399, 44);
            this.pnlMainMenu.TabIndex = 1;
            this.pnlMainMenu.OnMenuClick += new GGExplorer.Client.Controls.Menu.MenuEventHandler(this.pnlToolbar_OnMenuClick);
            // 
            // barRight
            // 
            this.barRight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.barRight.AutoCollapse = false;
            this.barRight.BackColor = System.Drawing.Color.FromArgb(179, 177, 180);
            this.barRight.Location = new System.Drawing.Point(795, 78);
            this.barRight.BarStyle = "Normal";
            this.barRight.CollapsedVisibleSize = 8;
            this.barRight.CollapseStep = 10;
            this.barRight.Controls.Add(this.pnlCompactReport);
            this.barRight.EnableResizing = true;
            this.barRight.MaxHeight = 0;
            this.barRight.MaxWidth = 500;
            this.barRight.MinHeight = 300;
            this.barRight.MinWidth = 50;
            this.barRight.Name = "barRight";
            this.barRight.Orientation = System.Windows.Forms.AnchorStyles.Right;
            this.barRight.Padding = new System.Windows.Forms.Padding(10, 13, 5, 17);
            this.barRight.RegionRoundRadius = 30;
            this.barRight.ShowContextButton = true;
            this.barRight.Size = new System.Drawing.Size(100, 460);
            this.barRight.TabIndex = 6;
            this.barRight.Visible = false;
            this.barRight.OnStartExpand += new System.EventHandler(this.bar_OnStartCollapse);
            this.barRight.OnEndExpand += new System.EventHandler(this.bar_OnEndCollapse);
            this.barRight.OnStartCollapse += new System.EventHandler(this.bar_OnStartCollapse);
            this.barRight.OnEndCollapse += new System.EventHandler(this.bar_OnEndCollapse);
            this.barRight.OnContext += new System.EventHandler(this.bar_OnContext);
            this.barRight.OnResized += new System.EventHandler(this.bar_OnResized);
            // 
            // pnlCompactReport
            // 
            this.pnlCompactReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCompactReport.Location = new System.Drawing.Point(10, 13);
            this.pnlCompactReport.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlCompactReport.Name = "pnlCompactReport";
            this.pnlCompactReport.Size = new System.Drawing.Size(85, 430);
            this.pnlCompactReport.TabIndex = 1;
            // 
            // barSubMenu
            // 
            this.barSubMenu.AutoCollapse = false;
            this.barSubMenu.BackColor = System.Drawing.Color.FromArgb(211, 209, 212);
            this.barSubMenu.Location = new System.Drawing.Point(291, 0);
            this.barSubMenu.BarStyle = "Highlight";
            this.barSubMenu.CollapsedVisibleSize = 30;
            this.barSubMenu.CollapseStep = 10;
            this.barSubMenu.EnableResizing = false;
            this.barSubMenu.MaxHeight = 0;
            this.barSubMenu.MaxWidth = 0;
            this.barSubMenu.MinHeight = 0;
            this.barSubMenu.MinWidth = 0;
            this.barSubMenu.Name = "barSubMenu";
            this.barSubMenu.Orientation = System.Windows.Forms.AnchorStyles.Top;
            this.barSubMenu.RegionRoundRadius = 30;
            this.barSubMenu.ShowContextButton = false;
            this.barSubMenu.Size = new System.Drawing.Size(310, 55);
            this.barSubMenu.TabIndex = 7;
            this.barSubMenu.Click += new System.EventHandler(this.barTop_Click);
            // 
            // barLeft
            // 
            this.barLeft.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.barLeft.AutoCollapse = false;
            this.barLeft.BackColor = System.Drawing.Color.FromArgb(179, 177, 180);
            this.barLeft.Location = new System.Drawing.Point(0, 78);
            this.barLeft.BarStyle = "Normal";
            this.barLeft.CollapsedVisibleSize = 8;
            this.barLeft.CollapseStep = 10;
            this.barLeft.Controls.Add(this.pnlAccordionBack);
            this.barLeft.EnableResizing = true;
            this.barLeft.MaxHeight = 0;
            this.barLeft.MaxWidth = 500;
            this.barLeft.MinHeight = 300;
            this.barLeft.MinWidth = 50;
            this.barLeft.Name = "barLeft";
            this.barLeft.Orientation = System.Windows.Forms.AnchorStyles.Left;
            this.barLeft.RegionRoundRadius = 30;
            this.barLeft.ShowContextButton = true;
            this.barLeft.Size = new System.Drawing.Size(185, 460);
            this.barLeft.TabIndex = 3;
            this.barLeft.OnStartExpand += new System.EventHandler(this.bar_OnStartCollapse);
            this.barLeft.OnEndExpand += new System.EventHandler(this.bar_OnEndCollapse);
            this.barLeft.OnStartCollapse += new System.EventHandler(this.bar_OnStartCollapse);
            this.barLeft.OnEndCollapse += new System.EventHandler(this.bar_OnEndCollapse);
            this.barLeft.OnContext += new System.EventHandler(this.bar_OnContext);
            this.barLeft.OnResized += new System.EventHandler(this.bar_OnResized);
            // 
            // pnlAccordionBack
            // 
            this.pnlAccordionBack.Controls.Add(this.pnlAccordion);
            this.pnlAccordionBack.Controls.Add(this.panel1);
            this.pnlAccordionBack.Location = new System.Drawing.Point(3, 13);
            this.pnlAccordionBack.Name = "pnlAccordionBack";
            this.pnlAccordionBack.Size = new System.Drawing.Size(174, 429);
            this.pnlAccordionBack.TabIndex = 1;
            this.pnlAccordionBack.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
            // 
            // pnlAccordion
            // 
            this.pnlAccordion.ContextMenuStrip = this.mnuAccordion;
            this.pnlAccordion.Location = new System.Drawing.Point(0, 0);
            this.pnlAccordion.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlAccordion.Name = "pnlAccordion";
            this.pnlAccordion.Size = new System.Drawing.Size(174, 409);
            this.pnlAccordion.TabIndex = 3;
            this.pnlAccordion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAccordion.SelectedCellChanged += new System.Windows.Forms.MethodInvoker(this.pnlAccordion_SelectedCellChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtFilter);
            this.panel1.Controls.Add(this.btnFilter);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 409);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(174, 20);
            this.panel1.TabIndex = 5;
            // 
            // txtFilter
            // 
            this.txtFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFilter.ForeColor = System.Drawing.Color.DarkGray;
            this.txtFilter.Location = new System.Drawing.Point(22, 0);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(152, 20);
            this.txtFilter.TabIndex = 4;
            this.txtFilter.Text = "Фільтр...";
            this.txtFilter.WaterText = "Фільтр...";
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            // 
            // btnFilter
            // 
            this.btnFilter.AutoSize = true;
            this.btnFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFilter.FlatAppearance.BorderSize = 0;
            this.btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilter.Image = ((System.Drawing.Image)(Resources.filter_off));
            this.btnFilter.Location = new System.Drawing.Point(0, 0);
            this.btnFilter.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(22, 20);
            this.btnFilter.TabIndex = 5;
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // barBottom
            // 
            this.barBottom.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.barBottom.AutoCollapse = false;
            this.barBottom.BackColor = System.Drawing.Color.FromArgb(179, 177, 180);
            this.barBottom.Location = new System.Drawing.Point(199, 514);
            this.barBottom.BarStyle = "Normal";
            this.barBottom.CollapsedVisibleSize = 8;
            this.barBottom.CollapseStep = 10;
            this.barBottom.Controls.Add(this.pnlLogBar);
            this.barBottom.EnableResizing = true;
            this.barBottom.MaxHeight = 500;
            this.barBottom.MaxWidth = 0;
            this.barBottom.MinHeight = 105;
            this.barBottom.MinWidth = 500;
            this.barBottom.Name = "barBottom";
            this.barBottom.Orientation = System.Windows.Forms.AnchorStyles.Bottom;
            this.barBottom.RegionRoundRadius = 30;
            this.barBottom.ShowContextButton = true;
            this.barBottom.Size = new System.Drawing.Size(497, 105);
            this.barBottom.TabIndex = 4;
            this.barBottom.OnStartExpand += new System.EventHandler(this.bar_OnStartCollapse);
            this.barBottom.OnEndExpand += new System.EventHandler(this.bar_OnEndCollapse);
            this.barBottom.OnStartCollapse += new System.EventHandler(this.bar_OnStartCollapse);
            this.barBottom.OnEndCollapse += new System.EventHandler(this.bar_OnEndCollapse);
            this.barBottom.OnContext += new System.EventHandler(this.bar_OnContext);
            this.barBottom.OnResized += new System.EventHandler(this.bar_OnResized);
            // 
            // pnlLogBar
            // 
            this.pnlLogBar.BackColor = System.Drawing.Color.FromArgb(179, 177, 180);
            this.pnlLogBar.Location = new System.Drawing.Point(3, 4);
            this.pnlLogBar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlLogBar.Name = "pnlLogBar";
            this.pnlLogBar.Size = new System.Drawing.Size(488, 99);
            this.pnlLogBar.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Top;
            this.pnlLogBar.TabIndex = 1;
            // 
            // mnuBarContext
            // 
            this.mnuBarContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBarAutohide});
            this.mnuBarContext.Name = "mnuBarContext";
            this.mnuBarContext.Size = new System.Drawing.Size(178, 26);
            // 
            // mnuBarAutohide
            // 
            this.mnuBarAutohide.CheckOnClick = true;
            this.mnuBarAutohide.Name = "mnuBarAutohide";
            this.mnuBarAutohide.Size = new System.Drawing.Size(177, 22);
            this.mnuBarAutohide.Text = "Автоприховування";
            this.mnuBarAutohide.Click += new System.EventHandler(this.mnuBarAutohide_Click);
            // 
            // tmrExpandSubMenu
            // 
            this.tmrExpandSubMenu.Interval = 10;
            this.tmrExpandSubMenu.Tick += new System.EventHandler(this.tmrExpandSubMenu_Tick);
            // 
            // tmrToCollapseSubMenu
            // 
            this.tmrToCollapseSubMenu.Interval = 15000;
            this.tmrToCollapseSubMenu.Tick += new System.EventHandler(this.tmrToCollapseSubMenu_Tick);
            // 
            // tmrUpdateCheck
            // 
            this.tmrUpdateCheck.Interval = 1000;
            this.tmrUpdateCheck.Tick += new System.EventHandler(this.tmrUpdateCheck_Tick);
            // 
            // tmrStartTimer
            // 
            this.tmrStartTimer.Tick += new System.EventHandler(this.tmrStartTimer_Tick);
            // 
            // mnuAccordion
            // 
            this.mnuAccordion.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTransport,
            this.mnuZones,
            this.mnuRoutes,
            this.mnuMarks,
            this.mnuGas});
            this.mnuAccordion.Name = "mnuAccordion";
            this.mnuAccordion.Size = new System.Drawing.Size(137, 114);
            this.mnuAccordion.Opening += new System.ComponentModel.CancelEventHandler(this.mnuAccordion_Opening);
            // 
            // mnuTransport
            // 
            this.mnuTransport.Name = "mnuTransport";
            this.mnuTransport.Size = new System.Drawing.Size(136, 22);
            this.mnuTransport.Text = "Автомобілі";
            // 
            // mnuZones
            // 
            this.mnuZones.Name = "mnuZones";
            this.mnuZones.Size = new System.Drawing.Size(136, 22);
            this.mnuZones.Text = "Зони";
            // 
            // mnuRoutes
            // 
            this.mnuRoutes.Name = "mnuRoutes";
            this.mnuRoutes.Size = new System.Drawing.Size(136, 22);
            this.mnuRoutes.Text = "Маршрути";
            // 
            // mnuMarks
            // 
            this.mnuMarks.Name = "mnuMarks";
            this.mnuMarks.Size = new System.Drawing.Size(136, 22);
            this.mnuMarks.Text = "Мітки";
            // 
            // mnuGas
            // 
            this.mnuGas.Name = "mnuGas";
            this.mnuGas.Size = new System.Drawing.Size(136, 22);
            this.mnuGas.Text = "АЗС";
            // 
            // tmrFilter
            // 
            this.tmrFilter.Interval = 2000;
            this.tmrFilter.Tick += new System.EventHandler(this.tmrFilter_Tick);
            // 
            // tmrScheduleGC
            // 
            this.tmrScheduleGC.Interval = 5000;
            this.tmrScheduleGC.Tick += new System.EventHandler(this.tmrScheduleGC_Tick);
            // 
            // WebBrowser
            // 
            this.WebBrowser.Location = new System.Drawing.Point(405, 242);
            this.WebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebBrowser.Name = "WebBrowser";
            this.WebBrowser.Size = new System.Drawing.Size(250, 250);
            this.WebBrowser.TabIndex = 8;
            this.WebBrowser.Visible = false;
            // 
            // tmrServiceDebt
            // 
            this.tmrServiceDebt.Interval = 5000;
            this.tmrServiceDebt.Tick += new System.EventHandler(this.tmrServiceDebt_Tick);
            // 
            // process1
            // 
            this.process1.StartInfo.Domain = "";
            this.process1.StartInfo.LoadUserProfile = false;
            this.process1.StartInfo.Password = null;
            this.process1.StartInfo.StandardErrorEncoding = null;
            this.process1.StartInfo.StandardOutputEncoding = null;
            this.process1.StartInfo.UserName = "";
            this.process1.SynchronizingObject = this;
            // 
            // FMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 617);
            this.Controls.Add(this.barTop);
            this.Controls.Add(this.barRight);
            this.Controls.Add(this.barSubMenu);
            this.Controls.Add(this.barLeft);
            this.Controls.Add(this.barBottom);
            this.Controls.Add(this.WebBrowser);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(900, 644);
            this.Name = "FMain";
            this.Text = "GGExplorer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.FMain_Activated);
            this.Deactivate += new System.EventHandler(this.FMain_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FMain_FormClosing);
            this.Shown += new System.EventHandler(this.FMain_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FMain_KeyUp);
            this.Resize += new System.EventHandler(this.FMain_Resize);
            this.mnuBarContext.ResumeLayout(false);
            this.mnuAccordion.ResumeLayout(false);
            this.barTop.ResumeLayout(false);
            this.barRight.ResumeLayout(false);
            this.barLeft.ResumeLayout(false);
            this.pnlAccordionBack.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.barBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
