/*
 * Hosts a report's views as pages of a multi-page panel and passes print, preview, export and
 * feature queries to whichever page is selected. DataBind adds each of the report's views to
 * pnlMulti, skipping any already there, so it can be run again; RestoreReportTabs does exactly
 * that with the stored report. ActivatePanel switches the active page, deactivating the previous
 * one first, and HideView only deactivates. DataBind must run before ActivatePanel or
 * RestoreReportTabs, because both read mReport.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using GGExplorer.Client.Network;
using GGExplorer.Client.Report;
using GGExplorer.Client.Tools;
using gartenix.Core;
namespace GGExplorer.Client.Controls.ReportPanel
{
    internal partial class WReportTabView : GGUserControl
    {
        private ReportResult mReport;
        /// <summary>
        /// Panel last passed to ActivatePanel; null before the first activation and again after
        /// HideView.
        /// </summary>
        private WReportPanelBase mCurrPanel;
        public WReportPanelBase CurrentPanel
        {
            get { return mCurrPanel; }
        }
        public WReportTabView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The report reference is dropped only when the control is disposed, so it survives a
        /// recreated handle.
        /// </summary>
        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            if (Disposing)
                mReport = null;
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// A null report throws on the first property read below. The Contains checks mean a second
        /// call with the same report adds nothing new.
        /// </summary>
        public void DataBind(ReportResult pReport)
        {
            mReport = pReport;
            //Tab halts
            if (!pnlMulti.Controls.Contains(mReport.HaltsView))
                pnlMulti.Controls.Add(mReport.HaltsView);
            //Tab tachogram
            if (!pnlMulti.Controls.Contains(mReport.TachogramChart))
                pnlMulti.Controls.Add(mReport.TachogramChart);
            //Tab total stats
            if (!pnlMulti.Controls.Contains(mReport.TotalStats))
                pnlMulti.Controls.Add(mReport.TotalStats);
            //Tab speed
            if (!pnlMulti.Controls.Contains(mReport.SpeedChart))
                pnlMulti.Controls.Add(mReport.SpeedChart);
            //Tab gsm
            if (!pnlMulti.Controls.Contains(mReport.GsmChart))
                pnlMulti.Controls.Add(mReport.GsmChart);
            //Tab sensors union chart
            if (!pnlMulti.Controls.Contains(mReport.SensorUnionChart))
                pnlMulti.Controls.Add(mReport.SensorUnionChart);
            //Tab sensors
            if (!pnlMulti.Controls.Contains(mReport.SensorsChart))
                pnlMulti.Controls.Add(mReport.SensorsChart);
            //Tab stability
            if (!pnlMulti.Controls.Contains(mReport.StabilityChart))
                pnlMulti.Controls.Add(mReport.StabilityChart);
            //Tab trip sheets
            foreach (WReportTripSheet sheet in mReport.TripSheets)
            {
                // Dock is set on every call, including for sheets that were already on the panel.
                if (!pnlMulti.Controls.Contains(sheet))
                    pnlMulti.Controls.Add(sheet);
                sheet.Dock = DockStyle.Fill;
            }
            //Tab ADC
            foreach (WReportAdcChart adc in mReport.AdcCharts)
            {
                if (!pnlMulti.Controls.Contains(adc))
                    pnlMulti.Controls.Add(adc);
                adc.Dock = DockStyle.Fill;
            }
            //Tab Digital
            foreach (WReportDigitalChart adc in mReport.DigitalCharts)
            {
                if (!pnlMulti.Controls.Contains(adc))
                    pnlMulti.Controls.Add(adc);
                adc.Dock = DockStyle.Fill;
            }
            //Tab drive
            if (!pnlMulti.Controls.Contains(mReport.DriveChart))
                pnlMulti.Controls.Add(mReport.DriveChart);
            
        }

        /// <summary>
        /// Order matters: the old panel is deactivated before the field is replaced. mReport must
        /// already be bound by DataBind, and pPanel must not be null.
        /// </summary>
        public void ActivatePanel(WReportPanelBase pPanel)
        {
            if (mCurrPanel != null)
                mCurrPanel.Deactivate();
            mCurrPanel = pPanel;
            pnlMulti.SelectedPage = pPanel;
            mReport.CurrentPanel = mCurrPanel;
            mCurrPanel.Activate();
            // Each activation is reported through GGNetwork with the panel's Name and Text.
            GGNetwork.Instance.StatReport("ReportPanel", "", "", mCurrPanel.Name, mCurrPanel.Text);
        }

        /// <summary>
        /// This needs a bound report, because mReport is null until DataBind and again after the
        /// control is disposed.
        /// </summary>
        public void RestoreReportTabs()
        {
            DataBind(mReport);
        }

        public void Print()
        {
            // SelectedPage must be set and be a WReportPanelBase, otherwise the cast or the call
            // fails.
            PrintDocument[] docs = ((WReportPanelBase)pnlMulti.SelectedPage).Print();
            if (docs != null)
            {
                foreach (PrintDocument doc in docs)
                {

                    // A null entry ends the whole loop, so documents after it are not printed.
                    // PrintAll skips such entries instead.
                    if (doc == null)
                        return;
                    dlgPrint.Document = doc;
                    // The document's margins and orientation are copied into the dialog so it
                    // opens with them. Each document gets its own dialog.
                    dlgPrint.PrinterSettings.DefaultPageSettings.Margins = doc.DefaultPageSettings.Margins;
                    dlgPrint.PrinterSettings.DefaultPageSettings.Landscape = doc.DefaultPageSettings.Landscape;
                    if (dlgPrint.ShowDialog() == DialogResult.OK)
                    {
                        // A failed print is logged and shown to the user, and the loop then moves
                        // on to the next document.
                        try
                        {
                            doc.Print();
                        }
                        catch (System.Exception ex)
                        {
                            CLog.Instance.AppendError(ex);
                            GGMessageBox.PrinterError(ex);
                        }
                    }
                }
            }
        }

        public void PrintPreview()
        {
            PrintDocument[] docs = ((WReportPanelBase)pnlMulti.SelectedPage).PrintPreview();
            if (docs != null)
            {
                foreach (PrintDocument doc in docs)
                {
                    // Each document opens its own modal preview in turn. A null entry stops the
                    // rest.
                    if (doc == null)
                        return;
                    dlgPreview.Document = doc;
                    dlgPreview.ShowDialog();
                }
            }
        }

        /// <summary>
        /// One dialog covers every page. Clearing Document keeps a document from an earlier Print
        /// call from being tied to it. The foreach casts each control to WReportPanelBase, so any
        /// other control type would throw. Returns the chosen settings, or null if the dialog is
        /// cancelled.
        /// </summary>
        public PrinterSettings PrintAll()
        {
            dlgPrint.Document = null;
            if (dlgPrint.ShowDialog() == DialogResult.OK)
            {
                foreach (WReportPanelBase Page in pnlMulti.Controls)
                {
                    PrintDocument[] docs = Page.Print();
                    if (docs != null)
                    {
                        foreach (PrintDocument doc in docs)
                        {
                            if (doc == null)
                                continue;
                            dlgPrint.PrinterSettings.DefaultPageSettings.Margins = doc.DefaultPageSettings.Margins;
                            dlgPrint.PrinterSettings.DefaultPageSettings.Landscape = doc.DefaultPageSettings.Landscape;
                            // Every document shares the dialog's PrinterSettings object, so each
                            // prints to the chosen printer, using the margins and orientation just
                            // copied in.
                            doc.PrinterSettings = dlgPrint.PrinterSettings;
                            try
                            {
                                doc.Print();
                            }
                            catch (System.Exception ex)
                            {
                                CLog.Instance.AppendError(ex);
                                GGMessageBox.PrinterError(ex);
                                // Leaves only the current page's document loop. Printing resumes
                                // with the next page.
                                break;
                            }
                        }
                    }
                }
                // Because the settings object is shared, its page defaults hold the last printed
                // document's margins and orientation.
                return dlgPrint.PrinterSettings;
            }
            return null;
        }

        public void ExportXls()
        {
            ((WReportPanelBase)pnlMulti.SelectedPage).ExportXls();
        }
        public bool SupportFeature(string pFeature)
        {
            return ((WReportPanelBase)pnlMulti.SelectedPage).SupportFeature(pFeature);
        }
        /// <summary>
        /// Deactivates the panel but leaves the selected page and the bound report in place.
        /// </summary>
        public void HideView()
        {
            if (mCurrPanel != null)
                mCurrPanel.Deactivate();
            mCurrPanel = null;
        }
    }
    
}
