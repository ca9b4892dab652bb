/*
 * Shows a tachogram for one day within a report's date range and prints it as a bitmap. DataBind
 * limits the date picker to the report's range, selects the first day and hands the report to
 * pnlTach. Any change to the picker value, whether typed or made by the previous and next buttons,
 * sets pnlTach to that day and redraws it. Print returns docPrint, whose PrintPage handler
 * captures pnlTach as an image. The buttons and Print read mReport, so they require DataBind
 * first.
 */
using GGExplorer.Client.Report;
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Controls.ReportPanel
{
    internal partial class WReportTachogram : WReportPanelBase
    {
        private ReportResult mReport;
        public WReportTachogram()
        {
            InitializeComponent();
        }

        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            mReport = null;
            base.OnHandleDestroyed(e);
        }

        public void DataBind(ReportResult pReport)
        {
            mReport = pReport;
            // The range is first widened to fixed bounds because DateTimePicker throws when
            // MinDate would exceed MaxDate. For example, with an old range of 1–3 Jan, setting
            // MinDate to 1 Mar would fail while MaxDate is still 4 Jan.
            dtpDate.DateTimePicker.MinDate = new DateTime(1900, 1, 1);
            dtpDate.DateTimePicker.MaxDate = new DateTime(2099, 1, 1);
            dtpDate.DateTimePicker.MinDate = mReport.Request.DateFrom.Date;
            dtpDate.DateTimePicker.MaxDate = mReport.Request.DateTo.Date.AddDays(1);
            // If this differs from the current value it raises ValueChanged, which loads that day
            // into pnlTach.
            dtpDate.DateTimePicker.Value = mReport.Request.DateFrom.Date;
            pnlTach.Report = pReport;
        }

        private void dtpDate_ValueChanged(object sender, EventArgs e)
        {
            // This gives a one-day window. For example, a value of 5 Mar 14:00 yields 5 Mar 00:00
            // to 6 Mar 00:00.
            pnlTach.DateFrom = dtpDate.DateTimePicker.Value.Date;
            pnlTach.DateTo = dtpDate.DateTimePicker.Value.Date.AddDays(1);
            pnlTach.UpdateImage();
        }

        private void btnNextDay_Click(object sender, EventArgs e)
        {
            // Picker values stay at midnight, so this stops on the date of DateTo, even though
            // MaxDate allows one more day.
            if (dtpDate.DateTimePicker.Value >= mReport.Request.DateTo.Date)
                return;
            dtpDate.DateTimePicker.Value = dtpDate.DateTimePicker.Value.AddDays(1);
        }

        private void btnPrevDay_Click(object sender, EventArgs e)
        {
            if (dtpDate.DateTimePicker.Value <= mReport.Request.DateFrom)
                return;
            dtpDate.DateTimePicker.Value = dtpDate.DateTimePicker.Value.AddDays(-1);
        }

        public override void Activate()
        {
            base.Activate();
        }
        public override void Deactivate()
        {
        }

        public override PrintDocument[] Print()
        {
            // Built from the vehicle's display name and the bounds of the day shown. PrintImage
            // also receives this name.
            docPrint.DocumentName = string.Format("Тахограма авто {0} з {1} по {2}", 
                mReport.Request.TransportSingle.DisplayName, pnlTach.DateFrom, pnlTach.DateTo);
            docPrint.DefaultPageSettings.Margins = GGSettings.Instance.DefaultPrinterMargins;
            return new PrintDocument[]{docPrint};
        }

        private void docPrint_PrintPage(object sender, PrintPageEventArgs e)
        {
            // A fresh bitmap of pnlTach at its current on-screen size is captured each time a page
            // is printed.
            System.Drawing.Bitmap bmpPrint = new System.Drawing.Bitmap(pnlTach.Width, pnlTach.Height);
            pnlTach.DrawToBitmap(bmpPrint, new System.Drawing.Rectangle(0, 0, pnlTach.Width, pnlTach.Height));
            PrinterTool.PrintImage(bmpPrint, docPrint.DocumentName, this.Font, e);
        }

        /// <summary>
        /// This panel reports no optional features.
        /// </summary>
        public override bool SupportFeature(string pFeature)
        {
            return false;
        }
    }
}
