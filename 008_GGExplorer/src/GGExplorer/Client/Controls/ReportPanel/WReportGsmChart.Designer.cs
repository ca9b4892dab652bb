using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
namespace GGExplorer.Client.Controls.ReportPanel
{
    partial class WReportGsmChart
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        System.ComponentModel.IContainer components = null;
        private ToolStrip barReport;
        private ToolStripDropDownButton btnView;
        private ToolStripMenuItem mnuByDist;
        private ToolStripMenuItem mnuByDate;
        private ToolStripButton btnShowDayNight;
        private ToolStripButton btnZoomSelection;
        private ToolStripButton btnReportBySelection;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.barReport = new System.Windows.Forms.ToolStrip();
            this.btnView = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuByDist = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuByDate = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowDayNight = new System.Windows.Forms.ToolStripButton();
            this.btnZoomSelection = new System.Windows.Forms.ToolStripButton();
            this.btnReportBySelection = new System.Windows.Forms.ToolStripButton();
            this.pnlChart.SuspendLayout();
            this.barReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlChart
            // 
            this.pnlChart.Size = new System.Drawing.Size( 736, 454 );
            // 
            // barReport
            // 
            this.barReport.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.barReport.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.btnView,
            this.btnShowDayNight,
            this.btnZoomSelection,
            this.btnReportBySelection} );
            this.barReport.Location = new System.Drawing.Point( 0, 0 );
            this.barReport.Name = "barReport";
            this.barReport.Padding = new System.Windows.Forms.Padding( 5, 0, 1, 0 );
            this.barReport.Size = new System.Drawing.Size( 736, 25 );
            this.barReport.TabIndex = 31;
            this.barReport.Text = "toolStrip1";
            // 
            // btnView
            // 
            this.btnView.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.mnuByDist,
            this.mnuByDate} );
            this.btnView.Image = global::GGExplorer.Client.Properties.Resources.viewsettings;
            this.btnView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size( 93, 22 );
            this.btnView.Text = "По пробігу";
            // 
            // mnuByDist
            // 
            this.mnuByDist.Name = "mnuByDist";
            this.mnuByDist.Size = new System.Drawing.Size( 152, 22 );
            this.mnuByDist.Text = "По пробігу";
            this.mnuByDist.Click += new System.EventHandler( this.mnuByDist_Click );
            // 
            // mnuByDate
            // 
            this.mnuByDate.Name = "mnuByDate";
            this.mnuByDate.Size = new System.Drawing.Size( 152, 22 );
            this.mnuByDate.Text = "По даті";
            this.mnuByDate.Click += new System.EventHandler( this.mnuByDate_Click );
            // 
            // btnShowDayNight
            // 
            this.btnShowDayNight.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnShowDayNight.CheckOnClick = true;
            this.btnShowDayNight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowDayNight.Image = global::GGExplorer.Client.Properties.Resources.daynight;
            this.btnShowDayNight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowDayNight.Name = "btnShowDayNight";
            this.btnShowDayNight.Size = new System.Drawing.Size( 23, 22 );
            this.btnShowDayNight.Text = "Показувати день/ніч";
            this.btnShowDayNight.Click += new System.EventHandler( this.btnShowDayNight_Click );
            // 
            // btnZoomSelection
            // 
            this.btnZoomSelection.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnZoomSelection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomSelection.Image = global::GGExplorer.Client.Properties.Resources.zoom;
            this.btnZoomSelection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomSelection.Name = "btnZoomSelection";
            this.btnZoomSelection.Size = new System.Drawing.Size( 23, 22 );
            this.btnZoomSelection.Text = "Збільшити виділений період";
            this.btnZoomSelection.Click += new System.EventHandler( this.btnZoomSelection_Click );
            // 
            // btnReportBySelection
            // 
            this.btnReportBySelection.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnReportBySelection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnReportBySelection.Image = global::GGExplorer.Client.Properties.Resources.reports;
            this.btnReportBySelection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReportBySelection.Name = "btnReportBySelection";
            this.btnReportBySelection.Size = new System.Drawing.Size( 23, 22 );
            this.btnReportBySelection.Text = "Звіт з виділеного періоду";
            this.btnReportBySelection.Click += new System.EventHandler( this.btnReportBySelection_Click );
            // 
            // WReportGsmChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.barReport );
            this.Name = "WReportGsmChart";
            this.Size = new System.Drawing.Size( 736, 454 );
            this.Controls.SetChildIndex( this.pnlChart, 0 );
            this.Controls.SetChildIndex( this.barReport, 0 );
            this.pnlChart.ResumeLayout( false );
            this.pnlChart.PerformLayout();
            this.barReport.ResumeLayout( false );
            this.barReport.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion
    }
}
