using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using gartenix.Core;
using gartenix.Data;

using GGExplorer.DataLib;
using GGExplorer.Client.Tools;
using GGExplorer.Client.Controls.Panel;
using System.ComponentModel;
using GGExplorer.Client.Controls.ReportPanel;
using GGExplorer.Client.Report;
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Forms.Report
{
    partial class FReportGroup
    {
        private GGExplorer.Client.Controls.ReportPanel.WReportPanelBase mSelectedPanel;
        private bool mStabilityBound;

        /// <summary> Обязательная переменная конструктора. </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>  Требуемый метод для поддержки конструктора — не изменяйте  содержимое этого метода с помощью редактора кода.   </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FReportGroup));
            barMain = new ToolStrip();
            btnViewType = new ToolStripDropDownButton();
            mnuTripReport = new ToolStripMenuItem();
            mnuTripReportByDay = new ToolStripMenuItem();
            mnuTechState = new ToolStripMenuItem();
            mnuStabilityControl = new ToolStripMenuItem();
            mnuEdgeReport = new ToolStripMenuItem();
            mnuZoneReport = new ToolStripMenuItem();
            btnPrint = new ToolStripDropDownButton();
            mnuPrint = new ToolStripMenuItem();
            mnuPrintPreview = new ToolStripMenuItem();
            btnExport = new ToolStripButton();
            pnlMulti = new WMultiPagePanel();
            pnlZoneReport = new WReportGroupZone();
            pnlTripReport = new WReportGroupTrip();
            pnlTripReportByDay = new WReportGroupTripByDay();
            pnlStabilityReport = new WReportGroupStability();
            pnlEdgeReport = new WReportGroupEdge();
            dlgPreview = new PrintPreviewDialog();
            dlgPrint = new PrintDialog();
            barMain.SuspendLayout();
            pnlMulti.SuspendLayout();
            SuspendLayout();
            // 
            // barMain
            // 
            barMain.GripStyle =ToolStripGripStyle.Hidden;
            barMain.Items.AddRange(new ToolStripItem[] { btnViewType, btnPrint, btnExport });
            barMain.Location = new System.Drawing.Point(0, 0);
            barMain.Name = "barMain";
            barMain.Size = new System.Drawing.Size(792, 25);
            barMain.TabIndex = 0;
            barMain.Text = "toolStrip1";
            // 
            // btnViewType
            // 
            btnViewType.Alignment = ToolStripItemAlignment.Right;
            btnViewType.DisplayStyle = ToolStripItemDisplayStyle.Text;
            btnViewType.DropDownItems.AddRange(new ToolStripItem[] { mnuTripReport, mnuTripReportByDay, mnuTechState, mnuStabilityControl, mnuEdgeReport, mnuZoneReport });
            btnViewType.Image = ((System.Drawing.Image)(resources.GetObject("btnViewType.Image")));
            btnViewType.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnViewType.Name = "btnViewType";
            btnViewType.Size = new System.Drawing.Size(102, 22);
            btnViewType.Text = "Рейсовий звіт";
            // 
            // mnuTripReport
            // 
            mnuTripReport.Name = "mnuTripReport";
            mnuTripReport.Size = new System.Drawing.Size(215, 22);
            mnuTripReport.Text = "Груповий звіт";
            mnuTripReport.Click += new System.EventHandler(mnuTripReport_Click);
            // 
            // mnuTripReportByDay
            // 
            mnuTripReportByDay.Name = "mnuTripReportByDay";
            mnuTripReportByDay.Size = new System.Drawing.Size(215, 22);
            mnuTripReportByDay.Text = "Груповий звіт по днях";
            mnuTripReportByDay.Click += new System.EventHandler(mnuTripReportByDay_Click);
            // 
            // mnuTechState
            // 
            mnuTechState.Name = "mnuTechState";
            mnuTechState.Size = new System.Drawing.Size(215, 22);
            mnuTechState.Text = "Звіт з тих. станом";
            mnuTechState.Visible = false;
            mnuTechState.Click += new System.EventHandler(mnuTechState_Click);
            // 
            // mnuStabilityControl
            // 
            mnuStabilityControl.Name = "mnuStabilityControl";
            mnuStabilityControl.Size = new System.Drawing.Size(215, 22);
            mnuStabilityControl.Text = "Контроль стабільності";
            mnuStabilityControl.Click += new System.EventHandler(mnuStabilityControl_Click);
            // 
            // mnuEdgeReport
            // 
            mnuEdgeReport.Name = "mnuEdgeReport";
            mnuEdgeReport.Size = new System.Drawing.Size(215, 22);
            mnuEdgeReport.Text = "Зріз часу";
            mnuEdgeReport.Click += new System.EventHandler(mnuEdgeReport_Click);
            // 
            // mnuZoneReport
            // 
            mnuZoneReport.Name = "mnuZoneReport";
            mnuZoneReport.Size = new System.Drawing.Size(215, 22);
            mnuZoneReport.Text = "По геозонах";
            mnuZoneReport.Click += new System.EventHandler(mnuZoneReport_Click);
            // 
            // btnPrint
            // 
            btnPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnPrint.DropDownItems.AddRange(new ToolStripItem[] { mnuPrint, mnuPrintPreview });
            btnPrint.Image = Properties.Resources.print;
            btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(29, 22);
            btnPrint.Text = "Друк поточної сторінки";
            // 
            // mnuPrint
            // 
            mnuPrint.Name = "mnuPrint";
            mnuPrint.Size = new System.Drawing.Size(229, 22);
            mnuPrint.Text = "Друк поточної сторінки";
            mnuPrint.Click += new System.EventHandler(mnuPrint_Click);
            // 
            // mnuPrintPreview
            // 
            mnuPrintPreview.Name = "mnuPrintPreview";
            mnuPrintPreview.Size = new System.Drawing.Size(229, 22);
            mnuPrintPreview.Text = "Попередній перегляд";
            mnuPrintPreview.Click += new System.EventHandler(mnuPrintPreview_Click);
            // 
            // btnExport
            // 
            btnExport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnExport.Image = Properties.Resources.exportreport;
            btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnExport.Name = "btnExport";
            btnExport.Size = new System.Drawing.Size(23, 22);
            btnExport.Text = "Експорт у OOXML";
            btnExport.Click += new System.EventHandler(btnExport_Click);
            // 
            // pnlMulti
            // 
            pnlMulti.Controls.Add(pnlZoneReport);
            pnlMulti.Controls.Add(pnlTripReport);
            pnlMulti.Controls.Add(pnlTripReportByDay);
            pnlMulti.Controls.Add(pnlStabilityReport);
            pnlMulti.Controls.Add(pnlEdgeReport);
            pnlMulti.Dock = DockStyle.Fill;
            pnlMulti.Location = new System.Drawing.Point(0, 25);
            pnlMulti.Name = "pnlMulti";
            pnlMulti.Padding = new Padding(5);
            pnlMulti.SelectedPage = pnlZoneReport;
            pnlMulti.Size = new System.Drawing.Size(792, 448);
            pnlMulti.TabIndex = 1;
            // 
            // pnlZoneReport
            // 
            pnlZoneReport.Dock = DockStyle.Fill;
            pnlZoneReport.Location = new System.Drawing.Point(5, 5);
            pnlZoneReport.Name = "pnlZoneReport";
            pnlZoneReport.Size = new System.Drawing.Size(782, 438);
            pnlZoneReport.TabIndex = 4;
            // 
            // pnlTripReport
            // 
            pnlTripReport.Dock = DockStyle.Fill;
            pnlTripReport.Location = new System.Drawing.Point(5, 5);
            pnlTripReport.Name = "pnlTripReport";
            pnlTripReport.Size = new System.Drawing.Size(782, 438);
            pnlTripReport.TabIndex = 0;
            // 
            // pnlTripReportByDay
            // 
            pnlTripReportByDay.Dock = DockStyle.Fill;
            pnlTripReportByDay.Location = new System.Drawing.Point(5, 5);
            pnlTripReportByDay.Name = "pnlTripReportByDay";
            pnlTripReportByDay.Size = new System.Drawing.Size(782, 438);
            pnlTripReportByDay.TabIndex = 1;
            // 
            // pnlStabilityReport
            // 
            pnlStabilityReport.Dock = DockStyle.Fill;
            pnlStabilityReport.Location = new System.Drawing.Point(5, 5);
            pnlStabilityReport.Name = "pnlStabilityReport";
            pnlStabilityReport.Size = new System.Drawing.Size(782, 438);
            pnlStabilityReport.TabIndex = 2;
            // 
            // pnlEdgeReport
            // 
            pnlEdgeReport.Dock = DockStyle.Fill;
            pnlEdgeReport.Location = new System.Drawing.Point(5, 5);
            pnlEdgeReport.Name = "pnlEdgeReport";
            pnlEdgeReport.Size = new System.Drawing.Size(782, 438);
            pnlEdgeReport.TabIndex = 3;
            // 
            // dlgPreview
            // 
            dlgPreview.AutoScrollMargin = new System.Drawing.Size(0, 0);
            dlgPreview.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            dlgPreview.ClientSize = new System.Drawing.Size(400, 300);
            dlgPreview.Enabled = true;
            dlgPreview.Icon = ((System.Drawing.Icon)(resources.GetObject("dlgPreview.Icon")));
            dlgPreview.Name = "dlgPreview";
            dlgPreview.Visible = false;
            // 
            // dlgPrint
            // 
            dlgPrint.UseEXDialog = true;
            // 
            // FReportGroup
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(792, 473);
            Controls.Add(pnlMulti);
            Controls.Add(barMain);
            KeyPreview = true;
            Name = "FReportGroup";
            SizeGripStyle = SizeGripStyle.Show;
            StartPosition = FormStartPosition.CenterParent;
            Text = "GG-Explorer: Груповий звіт";
            barMain.ResumeLayout(false);
            barMain.PerformLayout();
            pnlMulti.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private ToolStripButton btnExport;
        private ToolStripDropDownButton btnPrint;
        private PrintDialog dlgPrint;
        private PrintPreviewDialog dlgPreview;
        private ToolStripMenuItem mnuPrint;
        private ToolStripMenuItem mnuPrintPreview;
        private WReportGroupStability pnlStabilityReport;
        private ToolStripMenuItem mnuStabilityControl;
        private WReportGroupTripByDay pnlTripReportByDay;
        private WMultiPagePanel pnlMulti;
        private ToolStripDropDownButton btnViewType;
        private ToolStripMenuItem mnuTripReport;
        private ToolStripMenuItem mnuTechState;
        private ToolStripMenuItem mnuTripReportByDay;
        private ToolStripMenuItem mnuEdgeReport;
        private WReportGroupEdge pnlEdgeReport;
        private ToolStripMenuItem mnuZoneReport;
        private WReportGroupZone pnlZoneReport;

    }
}
