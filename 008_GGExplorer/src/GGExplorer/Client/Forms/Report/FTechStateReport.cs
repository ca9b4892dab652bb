/*
 * Builds a table of wear percentages for the transports of the selected company. Reload queues
 * `GetOdometers` on a pool thread; it waits until every transport's `Odometer` is no longer NaN,
 * then marshals `BindData` onto the UI thread. `BindData` builds the `DataTable` and grid columns
 * and sets tooltips. `mCanceled`, set on closing, stops the wait. Printing pages through
 * `PrinterTool` with `mPrintRow` as the row cursor.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Controls.Grid;
using GGExplorer.Client.Forms.Transport;
using GGExplorer.Client.Tools;
using gartenix.Core;

namespace GGExplorer.Client.Forms.Report
{
    internal class FTechStateReport : FBase
    {
        private DataTable mReport;
        /// <summary>
        /// Written on the UI thread when closing and read by the pool thread to leave its wait
        /// loop.
        /// </summary>
        private bool mCanceled;
        /// <summary>
        /// True only while the combo is being filled, so that filling does not start a load.
        /// </summary>
        private bool mBlockUpdate;
        /// <summary>
        /// Index of the next grid row to print; it carries over from one page to the next.
        /// </summary>
        private int mPrintRow;

        private IContainer components;
        private ToolStrip barMain;
        private DataGridView grdReport;
        private StatusStrip barStatus;
        private ToolStripButton btnExport;
        private ToolStripComboBox cmbCompany;
        private PictureBox imgLoading;
        private ToolStripDropDownButton btnPrint;
        private ToolStripMenuItem mnuPrint;
        private ToolStripMenuItem mnuPreview;
        private PrintDocument docPrint;
        private PrintPreviewDialog dlgPrintPreview;
        private PrintDialog dlgPrint;
        private PageSetupDialog dlgPageSetup;
        private ToolStripButton btnReload;
        private Label lblStart;

        public FTechStateReport()
        {
            InitializeComponent();
            grdReport.AutoGenerateColumns = false;

            // The combo is filled either way; without the permission it stays hidden, and the
            // preselected company is used.
            cmbCompany.Visible = GGUser.Current.Can(DataLib.EGroupPermission.CompanyChange);

            imgLoading.Visible = false;
            mBlockUpdate = true;
            ComboItem<GGCompany>.FillCombo(cmbCompany.ComboBox, GGCompany.GetAll(), "DisplayName", null, null, GGCompany.Selected);
            mBlockUpdate = false;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            mCanceled = true;
            base.OnFormClosing(e);
        }

        /// <summary>
        /// A NaN `Odometer` is taken to mean not yet known. Each transport is polled every 10 ms
        /// with no time limit, and the loop ends early only when the form closes.
        /// </summary>
        private void GetOdometers(object pState)
        {
            foreach (var lTransport in GGTransport.GetByCompany((GGCompany)pState))
            {
                while (float.IsNaN(lTransport.Odometer))
                {
                    Thread.Sleep(10);
                    if (mCanceled)
                        return;
                }
            }
            
            // The handle check keeps `BeginInvoke` from running on a form without a window handle.
            if(IsHandleCreated && !mCanceled)
                BeginInvoke((MethodInvoker)BindData);
        }

        private void BindData()
        {
            cmbCompany.Enabled = true;

            imgLoading.Visible = false;
            grdReport.DataSource = null;

            mReport = new DataTable();
            mReport.Columns.Add("Транспорт", typeof(string));

            // The company is read from the combo again here, on the UI thread.
            foreach (var lTransport in GGTransport.GetByCompany(ComboItem<GGCompany>.GetSelected(cmbCompany.ComboBox)))
            {
                var lRow = mReport.NewRow();
                lRow["Транспорт"] = lTransport.DisplayName;

                foreach (var lWear in lTransport.WearList)
                {
                    // Each wear name gets a value column and a matching "Tip" column the first
                    // time it appears. If transport A has Oil and B has Oil and Tires, the table
                    // is Транспорт, Oil, OilTip, Tires, TiresTip, and A's Tires cells stay DBNull.
                    if (!mReport.Columns.Contains(lWear.Name))
                    {
                        mReport.Columns.Add(lWear.Name, typeof(int));
                        mReport.Columns.Add(lWear.Name + "Tip", typeof(string));
                    }
                    // The odometer and the percent are both truncated, so 87.9 is stored as 87.
                    float lPercent = lWear.GetWearPercent((int)lTransport.Odometer);
                    lRow[lWear.Name] = (int)lPercent;
                    if (lWear.LastReplace == null)
                        lRow[lWear.Name + "Tip"] = "";
                    else
                        lRow[lWear.Name + "Tip"] = "Запас ходу: "+lWear.GetEnduranceString((int)lTransport.Odometer);
                }
                mReport.Rows.Add(lRow);
            }
            
            grdReport.Columns.Clear();

            foreach (DataColumn lCol in mReport.Columns)
            {
                // "Tip" columns get no grid column; they only feed tooltips.
                if (lCol.ColumnName.EndsWith("Tip")) continue;

                DataGridViewColumn lGridCol;
                
                // The name column is the only string column left, so every other column is a
                // progress bar whose colour follows the percent band.
                if (lCol.DataType == typeof(string))
                {
                    lGridCol = new DataGridViewTextBoxColumn();
                }
                else
                {
                    lGridCol = new DataGridViewProgressColumn
                               {
                                   ForeColor0to1 = Color.LightGreen,
                                   ForeColor1to10 = Color.LightGreen,
                                   ForeColor10to20 = Color.LightGreen,
                                   ForeColor20to30 = Color.LightGreen,
                                   ForeColor30to40 = Color.LightGreen,
                                   ForeColor40to50 = Color.LightGreen,
                                   ForeColor50to60 = Color.YellowGreen,
                                   ForeColor60to70 = Color.YellowGreen,
                                   ForeColor70to80 = Color.Orange,
                                   ForeColor80to90 = Color.OrangeRed,
                                   ForeColor90to99 = Color.OrangeRed,
                                   ForeColor100 = Color.Red,
                                   ForeColor100toE = Color.Red,

                                   FormatPrinting = "{0}%",
                                   Format = "{0}%"
                               };
                }

                lGridCol.Name = lCol.ColumnName;
                lGridCol.DataPropertyName = lCol.ColumnName;

                grdReport.Columns.Add(lGridCol);
            }

            grdReport.DataSource = mReport;

            foreach (DataGridViewRow lRow in grdReport.Rows)
            {
                foreach (DataGridViewCell lCell in lRow.Cells)
                {
                    // Column 0 is the transport name, which has no "Tip" partner.
                    if (lCell.ColumnIndex == 0) continue;

                    // For a transport lacking a wear item, the `DBNull` tip converts to an empty
                    // string.
                    lCell.ToolTipText = ((DataRowView)lRow.DataBoundItem)
                        .Row[grdReport.Columns[lCell.ColumnIndex].DataPropertyName + "Tip"].ToString();
                }
            }
        }

        private void cmbCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Going through `PerformClick` sends a company change down the same path as the reload
            // button.
            if (!mBlockUpdate)
                btnReload.PerformClick();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
        }

        private void mnuPrint_Click(object sender, EventArgs e)
        {
            // Page setup, then the printer dialog. Cancelling either prints nothing, and print
            // errors are logged and shown.
            if (dlgPageSetup.ShowDialog() == DialogResult.OK && dlgPrint.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    docPrint.Print();
                }
                catch (Exception ex)
                {
                    CLog.Instance.AppendError(ex);
                    GGMessageBox.PrinterError(ex);
                }
            }
        }

        private void mnuPreview_Click(object sender, EventArgs e)
        {
            if (dlgPageSetup.ShowDialog() == DialogResult.OK)
            {
                dlgPrintPreview.ShowDialog();
            }
        }

        private void docPrint_BeginPrint(object sender, PrintEventArgs e)
        {
            // Resets the cursor at the start of each job, including the run that a preview makes.
            mPrintRow = 0;
        }

        private void docPrint_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The count returned for this page advances the cursor; more pages are requested until
            // it reaches the row count.
            mPrintRow += PrinterTool.PrintDataGrid("Звіт з тих. станом", Font, grdReport, e, mPrintRow);
            if (mPrintRow < grdReport.Rows.Count) e.HasMorePages = true;
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            lblStart.Visible = false;
            // The combo stays disabled until `BindData` enables it again.
            cmbCompany.Enabled = false;
            imgLoading.Visible = true;
            grdReport.DataSource = null;

            // The company is passed as state, so the worker never reads the combo from the pool
            // thread.
            ThreadPool.QueueUserWorkItem(GetOdometers, ComboItem<GGCompany>.GetSelected(cmbCompany.ComboBox));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The print, preview and page-setup dialogs all share `docPrint`, so settings chosen in
        /// page setup apply to both print and preview.
        /// </summary>
        private void InitializeComponent()
        {
            var lResources = new ComponentResourceManager(typeof(FTechStateReport));
            barMain = new ToolStrip();
            btnPrint = new ToolStripDropDownButton();
            mnuPrint = new ToolStripMenuItem();
            mnuPreview = new ToolStripMenuItem();
            btnExport = new ToolStripButton();
            cmbCompany = new ToolStripComboBox();
            btnReload = new ToolStripButton();
            grdReport = new DataGridView();
            barStatus = new StatusStrip();
            imgLoading = new PictureBox();
            docPrint = new PrintDocument();
            dlgPrintPreview = new PrintPreviewDialog();
            dlgPrint = new PrintDialog();
            dlgPageSetup = new PageSetupDialog();
            lblStart = new Label();
            barMain.SuspendLayout();
            ((ISupportInitialize)grdReport).BeginInit();
            ((ISupportInitialize)imgLoading).BeginInit();
            SuspendLayout();

            // barMain
            barMain.GripStyle = ToolStripGripStyle.Hidden;
            barMain.Items.AddRange(new ToolStripItem[] { btnPrint, btnExport, cmbCompany, btnReload });
            barMain.Location = new Point(0, 0);
            barMain.Name = "barMain";
            barMain.Size = new Size(728, 25);
            barMain.TabIndex = 0;
            barMain.Text = "toolStrip1";

            // btnPrint
            btnPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnPrint.DropDownItems.AddRange(new ToolStripItem[] { mnuPrint, mnuPreview });
            btnPrint.Image = Properties.Resources.print;
            btnPrint.ImageTransparentColor = Color.Magenta;
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new Size(29, 22);
            btnPrint.Text = "Друк";

            // mnuPrint
            mnuPrint.Name = "mnuPrint";
            mnuPrint.Size = new Size(233, 22);
            mnuPrint.Text = "Друк";
            mnuPrint.Click += mnuPrint_Click;

            // mnuPreview
            mnuPreview.Name = "mnuPreview";
            mnuPreview.Size = new Size(233, 22);
            mnuPreview.Text = "Попередній перегляд";
            mnuPreview.Click += mnuPreview_Click;

            // btnExport
            btnExport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnExport.Image = Properties.Resources.exportreport;
            btnExport.ImageTransparentColor = Color.Magenta;
            btnExport.Name = "btnExport";
            btnExport.Size = new Size(23, 22);
            btnExport.Text = "Експорт таблиці";
            btnExport.Visible = false;
            btnExport.Click += btnExport_Click;

            // cmbCompany
            cmbCompany.Alignment = ToolStripItemAlignment.Right;
            cmbCompany.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCompany.Name = "cmbCompany";
            cmbCompany.Size = new Size(121, 25);
            cmbCompany.SelectedIndexChanged += cmbCompany_SelectedIndexChanged;

            // btnReload
            btnReload.Alignment = ToolStripItemAlignment.Right;
            btnReload.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnReload.Image = Properties.Resources.reload;
            btnReload.ImageTransparentColor = Color.Magenta;
            btnReload.Name = "btnReload";
            btnReload.Size = new Size(23, 22);
            btnReload.Text = "Перезавантажити звіт";
            btnReload.Click += btnReload_Click;

            // grdReport
            grdReport.AllowUserToAddRows = false;
            grdReport.AllowUserToDeleteRows = false;
            grdReport.AllowUserToResizeRows = false;
            grdReport.BackgroundColor = SystemColors.Control;
            grdReport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdReport.Dock = DockStyle.Fill;
            grdReport.Location = new Point(0, 25);
            grdReport.Name = "grdReport";
            grdReport.ReadOnly = true;
            grdReport.RowHeadersVisible = false;
            grdReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdReport.Size = new Size(728, 371);
            grdReport.TabIndex = 1;

            // barStatus
            barStatus.Location = new Point(0, 396);
            barStatus.Name = "barStatus";
            barStatus.Size = new Size(728, 22);
            barStatus.TabIndex = 2;
            barStatus.Text = "statusStrip1";

            // imgLoading
            imgLoading.Anchor = AnchorStyles.None;
            imgLoading.BackColor = Color.Transparent;
            imgLoading.Image = Properties.Resources.loading;
            imgLoading.Location = new Point(340, 185);
            imgLoading.Name = "imgLoading";
            imgLoading.Size = new Size(48, 48);
            imgLoading.TabIndex = 3;
            imgLoading.TabStop = false;

            // docPrint
            docPrint.DocumentName = "Звіт з тих. станом";
            docPrint.PrintPage += docPrint_PrintPage;
            docPrint.BeginPrint += docPrint_BeginPrint;

            // dlgPrintPreview
            dlgPrintPreview.AutoScrollMargin = new Size(0, 0);
            dlgPrintPreview.AutoScrollMinSize = new Size(0, 0);
            dlgPrintPreview.ClientSize = new Size(400, 300);
            dlgPrintPreview.Document = docPrint;
            dlgPrintPreview.Enabled = true;
            dlgPrintPreview.Icon = (Icon)lResources.GetObject("dlgPrintPreview.Icon");
            dlgPrintPreview.Name = "dlgPrintPreview";
            dlgPrintPreview.UseAntiAlias = true;
            dlgPrintPreview.Visible = false;

            // dlgPrint
            dlgPrint.Document = docPrint;
            dlgPrint.UseEXDialog = true;

            // dlgPageSetup
            dlgPageSetup.Document = docPrint;

            // lblStart
            lblStart.Anchor = AnchorStyles.None;
            lblStart.Location = new Point(77, 171);
            lblStart.Name = "lblStart";
            lblStart.Size = new Size(575, 77);
            lblStart.TabIndex = 4;
            lblStart.Text = lResources.GetString("lblStart.Text");
            lblStart.TextAlign = ContentAlignment.MiddleCenter;

            // FTechStateReport
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(728, 418);
            Controls.Add(lblStart);
            Controls.Add(imgLoading);
            Controls.Add(grdReport);
            Controls.Add(barStatus);
            Controls.Add(barMain);
            KeyPreview = true;
            MinimumSize = new Size(736, 445);
            Name = "FTechStateReport";
            SizeGripStyle = SizeGripStyle.Show;
            Text = "GG-Explorer: Звіт з тих. станом";
            barMain.ResumeLayout(false);
            barMain.PerformLayout();
            ((ISupportInitialize)grdReport).EndInit();
            ((ISupportInitialize)imgLoading).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
