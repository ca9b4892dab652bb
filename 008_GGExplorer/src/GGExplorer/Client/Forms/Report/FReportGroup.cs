/*
 * Hosts one group report in several views stacked in a multi-page panel, with a toolbar for
 * choosing the view, printing and export. The constructor binds the report to the trip,
 * trip-by-day and edge panels at once. The stability panel is bound on its first selection, and
 * the zone panel each time it is selected. View switches go through SetPanel, which stores the
 * current panel in mSelectedPanel, the panel that print, preview and export act on, and swaps that
 * panel's own toolbar items in. When the handle is destroyed, the report reference is dropped and
 * the trip and edge panels are closed.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

using gartenix.Core;
using gartenix.Data;

using GGExplorer.DataLib;
using GGExplorer.Client.Tools;
using GGExplorer.Client.Controls.Panel;
using GGExplorer.Client.Controls.ReportPanel;
using GGExplorer.Client.Report;
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Forms.Report
{
    /// <summary>
    /// Представляє екземпляр групового звіту.
    /// </summary>
    internal partial class FReportGroup : FBase
    {
        /// <summary>
        /// З даними про звіт.
        /// </summary>
        private ReportGroup mReport;

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="pReport"></param>
        public FReportGroup(ReportGroup pReport)
        {
			InitializeComponent();

            mReport = pReport;
            pnlTripReport.BindReport(pReport);
            pnlTripReportByDay.BindData(pReport);
            pnlEdgeReport.BindReport(pReport);

            mnuTripReport.Checked = true;
            // Set directly rather than through SetPanel, so at startup the trip panel's own
            // toolbar items are not added and its Activate is not called.
            mSelectedPanel = pnlTripReport;
            pnlMulti.SelectedPage = pnlTripReport;

            Text += " " + mReport.Request.DateFrom + " - " + mReport.Request.DateTo;
            
            try
            {
                // Printing is enabled only when at least one printer is installed. If listing
                // printers throws, the error is logged and printing is disabled.
                btnPrint.Enabled = PrinterSettings.InstalledPrinters.Count > 0;
            }
            catch (Exception e2)
            {
                CLog.Instance.AppendError(e2);
                btnPrint.Enabled = false;
            }

            // For edge-type requests the edge view is opened at once by calling its menu handler,
            // which passes the edge menu item to SetPanel as sender.
            if (mReport.Request.Type == EReportType.Edge)
                mnuEdgeReport_Click(mnuEdgeReport, EventArgs.Empty);
        }

	    protected override void OnHandleDestroyed(EventArgs e)
        {
            // The report reference and mSelectedPanel are cleared here. Report views are closed
            // and a collection is scheduled only after the base handling has run.
            mReport = null;
            Cmd.Do(ECmd.GroupReportSwitch);
            pnlTripReport.Close();
            pnlEdgeReport.Close();
            base.OnHandleDestroyed(e);
            ReportView.Instance.CloseAll(true);
            FMain.Instance.ScheduleGC();
            mSelectedPanel = null;
        }

        #region Печать

        private void mnuPrint_Click(object sender, EventArgs e)
        {
            // A null result means the panel has nothing to print. Each document gets its own print
            // dialog, preloaded with that document's margins and orientation. A print failure is
            // logged and shown, and the loop goes on to the remaining documents.
            PrintDocument[] docs = mSelectedPanel.Print();
            if (docs == null)
                return;
            foreach (PrintDocument doc in docs)
            {
                dlgPrint.Document = doc;
                dlgPrint.PrinterSettings.DefaultPageSettings.Margins = doc.DefaultPageSettings.Margins;
                dlgPrint.PrinterSettings.DefaultPageSettings.Landscape = doc.DefaultPageSettings.Landscape;
                if (dlgPrint.ShowDialog() == DialogResult.OK)
                    try
                    {
                        doc.Print();
                    }
                    catch (Exception exc)
                    {
                        CLog.Instance.AppendError(exc);
                        GGMessageBox.PrinterError(exc);
                    }
            }
        }

        private void mnuPrintPreview_Click(object sender, EventArgs e)
        {
            // The documents are shown one after another in the same modal preview dialog.
            PrintDocument[] docs = mSelectedPanel.PrintPreview();
            if (docs == null)
                return;
            foreach (PrintDocument doc in docs)
            {
                dlgPreview.Document = doc;
                dlgPreview.ShowDialog();
            }
        }

        #endregion

        #region Подготовка интерфейса

        /// <summary>
        /// В меню помечает найденный пункт и снимает галочки со
        /// всех остальных пунктов.
        /// </summary>
        /// <param name="newItem">Пункт для пометки.</param>
        private void UncheckAll(ToolStripMenuItem newItem)
        {
            // Leaves only the given item checked and sets the drop-down caption to that item's
            // text.
            mnuTripReport.Checked = false;
            mnuTechState.Checked = false;
            mnuStabilityControl.Checked = false;
            mnuTripReportByDay.Checked = false;
            mnuEdgeReport.Checked = false;
            mnuZoneReport.Checked = false;
            newItem.Checked = true;
            btnViewType.Text = newItem.Text;
        }
        
        private void mnuTripReport_Click(object sender, EventArgs e)
        {
            SetPanel(pnlTripReport, sender);
        }

        private void mnuTripReportByDay_Click(object sender, EventArgs e)
        {
            SetPanel(pnlTripReportByDay, sender);
        }

        private void mnuTechState_Click(object sender, EventArgs e)
        {
            // Only the check marks and the caption change here. No panel is switched, so the
            // previously selected panel stays shown and remains the target of print and export.
            UncheckAll((ToolStripMenuItem)sender);
        }

        private void mnuStabilityControl_Click(object sender, EventArgs e)
        {
            // mStabilityBound makes the stability panel bind the report only on its first
            // selection.
            if (!mStabilityBound)
            {
                pnlStabilityReport.BindData(mReport);
                mStabilityBound = true;
            }

            SetPanel(pnlStabilityReport, sender);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Acts on the current panel. SetPanel enables this button only for panels that report
            // the "xls" feature.
            mSelectedPanel.ExportXls();
        }

        private void mnuEdgeReport_Click(object sender, EventArgs e)
        {
            SetPanel(pnlEdgeReport, sender);
        }

        private void mnuZoneReport_Click(object sender, EventArgs e)
        {
            SetPanel(pnlZoneReport, sender);
            // Unlike the stability panel, the zone panel is rebound on every selection, after it
            // has become the visible page.
            pnlZoneReport.BindReport(mReport);
        }

        private void SetPanel(WReportPanelBase pPanel, object sender)
        {
            pnlMulti.SelectedPage = mSelectedPanel = pPanel;

            // The sender must be a ToolStripMenuItem, because UncheckAll casts it.
            UncheckAll((ToolStripMenuItem)sender);
            btnExport.Enabled = mSelectedPanel.SupportFeature("xls");

            // удаление старых инструментов
            for (int i = 0; i < barMain.Items.Count; i++)
            {
                ToolStripItem rItem = barMain.Items[i];
                // Tools from the previous panel carry Tag true. Removing by index and then
                // decrementing i rechecks the slot the next item moved into. For example, in
                // [view, print, export, separator, a], removing index 3 moves a to index 3, and
                // i-- makes the loop test index 3 again.
                if (true.Equals(rItem.Tag))
                    barMain.Items.RemoveAt(i--);
            }
            // подключение новых инструментов
            ToolStripItem[] panelTools = mSelectedPanel.ToolbarItems();
            if (panelTools != null && panelTools.Length != 0)
            {
                // The separator is tagged too and is added only when the panel supplies at least
                // one tool, so the next switch removes it along with the tools.
                ToolStripSeparator splitter = new ToolStripSeparator();
                splitter.Tag = true;
                barMain.Items.Add(splitter);
                foreach (ToolStripItem cmd in panelTools)
                {
                    cmd.Tag = true;
                    barMain.Items.Add(cmd);
                }
            }

            // Called last, once the page, check marks, export state and toolbar are all set for
            // the new panel.
            mSelectedPanel.Activate();
        }

        #endregion

        #region Визуальные компоненты

        private ToolStrip barMain;
        private WReportGroupTrip pnlTripReport;

        #endregion
    }
}
