/*
 * Fills an HTML trip-sheet template with data from a report result and shows it in an embedded web
 * browser. DataBind walks the template once, replaces each bracketed token with a value from the
 * report, its request or its single transport, and keeps the filled text. The browser is created
 * on the first Activate, Print or PrintPreview and receives the text held at that moment, so a
 * later DataBind does not reach a browser that already exists. Printing goes through the browser's
 * own dialogs, so both print methods return null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Report;
using GGExplorer.DataLib;
using GGExplorer.Client.Tools;
using GGExplorer.Client.Controls;
using System.Text;
using System.Drawing.Printing;

namespace GGExplorer.Client.Controls.ReportPanel
{
    internal class WReportTripSheet : WReportPanelBase
    {
        private ReportResult mReport;
        /// <summary>
        /// Taken from the request's TransportSingle in DataBind; every vehicle token reads it.
        /// </summary>
        private GGTransport mTransport;
		private System.Windows.Forms.WebBrowser webBrowser;
        /// <summary>
        /// Filled HTML, read only when the browser is first created.
        /// </summary>
        private string mText;
        private System.ComponentModel.IContainer components;

        public WReportTripSheet()
        {
            InitializeComponent();
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Only the report reference is cleared; the transport and the filled text stay.
            mReport = null;
            base.OnHandleDestroyed(e);
        }
        public void DataBind(ReportResult pReport, string pHtmlText)
        {
            mReport = pReport;
            mTransport = mReport.Request.TransportSingle;

            // Characters outside brackets are copied and characters inside are collected, so "No
            // [STATENUMBER]." becomes "No " plus the state number plus ".". A second '[' before
            // ']' is dropped and collection goes on, so "[A[B]" gives token "AB". Characters after
            // an unclosed '[' are discarded.
            StringBuilder sb = new StringBuilder(pHtmlText.Length);
            StringBuilder sbToken = new StringBuilder();
            bool lWriteToken = false;
            foreach (char lChar in pHtmlText)
            {
                switch (lChar)
                {
                    case '[':
                        lWriteToken = true;
                        continue;
                    case ']':
                        // A ']' with no opening '[' still emits the replacement for the empty
                        // buffer, which is the default "&nbsp;".
                        sb.Append(ReplaceToken(sbToken.ToString()));
                        // Empties the buffer so the next token starts fresh.
                        sbToken.Remove(0, sbToken.Length);
                        lWriteToken = false;
                        continue;
                }
                if (lWriteToken)
                {
                    sbToken.Append(lChar);
                    continue;
                }
                sb.Append(lChar);
            }
            mText = sb.ToString();
        }
        /// <summary>
        /// Matches the exact, case-sensitive token name; any name not listed yields an HTML
        /// non-breaking space.
        /// </summary>
        private string ReplaceToken(string pToken)
        {
            switch (pToken)
            {
                case "RDATE":
                    return mReport.Request.RequestDate.ToString("dd");
                case "RMONTH":
                    return Format.GetDateMonthName(mReport.Request.RequestDate.Month);
                case "RYEAR":
                    return mReport.Request.RequestDate.ToString("yyyy");
                case "BRAND":
                    return mTransport.AutoModel == null ? "" : mTransport.AutoModel.DisplayName;
                case "STATENUMBER":
                    return mTransport.StateNumber;
                case "DRIVERNAME":
                    return mTransport.Drivers.Count == 0 ? "" : mTransport.Drivers[0].DisplayName;

                #region Rows "Витрачено палива"
                case "REMDEP":
                    // Values within 0.00001 of zero print blank; others print with one decimal, so
                    // 12.345 gives "12.3".
                    return Math.Abs(mReport.FuelAtStart) < 0.00001F ? "" : mReport.FuelAtStart.ToString("f1");
                case "REMARR":
                    return Math.Abs(mReport.FuelAtEnd) < 0.00001F ? "" : mReport.FuelAtEnd.ToString("f1");
                case "ODODEP":
                    // The reading is divided by 1000 and rounded to a whole number, so 123600
                    // gives "124".
                    return (mReport.OdometerStart / 1000.0F).ToString("f0");
                case "ODORET":
                    return (mReport.OdometerEnd / 1000.0F).ToString("f0");
                case "TIMEDEP":
                    return mReport.Request.DateFrom.ToString("HH:mm");
                case "TIMERET":
                    return mReport.Request.DateTo.ToString("HH:mm");
                // ARR1 and DEP1 print the same request start and end times as TIMEDEP and TIMERET.
                case "ARR1":
                    return mReport.Request.DateFrom.ToString("HH:mm");
                case "DEP1":
                    return mReport.Request.DateTo.ToString("HH:mm");
                case "NORM":
                    {
                        // The norm is looked up for the request's start date; zero prints blank,
                        // others print with no decimals.
                        double lNormValue = mTransport.GetDepletionForDate(mReport.Request.DateFrom);
                        if (Math.Abs(lNormValue) < 0.00001F)
                            return "";
                        return lNormValue.ToString("f0");
                    }
                case "FACT":
                    {
                        // Special vehicles report fuel use per hour and others per kilometre. A
                        // NaN fails the near-zero test, since Math.Abs of NaN compares false, and
                        // reaches the IsNaN check, which prints "-".
                        if (mReport.Request.TransportSingle.VehicleType != EVehicleType.Specials)
                        {
                            if (Math.Abs(mReport.FuelDepletionPerKm) < 0.00001F)
                                return "";
                            if (!float.IsNaN(mReport.FuelDepletionPerKm))
                                return mReport.FuelDepletionPerKm.ToString("f1");
                            return "-";
                        }
                        else
                        {
                            if (Math.Abs(mReport.FuelDepletionPerHour) < 0.00001F)
                                return "";
                            if (!float.IsNaN(mReport.FuelDepletionPerHour))
                                return mReport.FuelDepletionPerHour.ToString("f1");
                            return "-";
                        }
                    }
                case "AD":
                    return (mReport.Distance / 1000.0F).ToString("f0");
                case "TTIME":
                    // Total hours are rounded, so 7 h 40 min gives "8"; PCT and HINT1 give the
                    // same value.
                    return (mReport.Request.DateTo - mReport.Request.DateFrom).TotalHours.ToString("f0");
                #endregion

                case "CUSTOMER1":
                    // Comes from the selected company, not from the report.
                    return GGCompany.Selected.DisplayName;
                case "FBRAND":
                    // An undefined fuel type leaves the cell blank. Other fuel types print their
                    // enum description.
                    return mTransport.FuelType == EFuelType.Undefined ? "" : Format.GetEnumFieldDescription(mTransport.FuelType);
                case "HDEP":
                    // Start and end times are split into separate two-digit hour and minute cells.
                    return mReport.Request.DateFrom.ToString("HH");
                case "HARR":
                    return mReport.Request.DateTo.ToString("HH");
                case "MDEP":
                    return mReport.Request.DateFrom.ToString("mm");
                case "MARR":
                    return mReport.Request.DateTo.ToString("mm");
                case "HENGINE":
                    return "";
                case "MTIME":
                    // TotalHours is used rather than Hours, so spans past a day keep all hours: 26
                    // h 5 min gives "26:05".
                    return Math.Floor(mReport.RunTime.TotalHours).ToString("f0") + ":" + mReport.RunTime.Minutes.ToString("d2");
                case "CTIME":
                    {
                        TimeSpan lDiff = mReport.Request.DateTo - mReport.Request.DateFrom;
                        // Same "h:mm" layout as MTIME, over the whole request span rather than run
                        // time.
                        return Math.Floor(lDiff.TotalHours).ToString("f0") + ":" + lDiff.Minutes.ToString("d2");
                    }
                case "PCT":
                    {
                        TimeSpan lDiff = mReport.Request.DateTo - mReport.Request.DateFrom;
                        return lDiff.TotalHours.ToString("f0");
                    }
                case "SLTIME":
                    return Math.Floor(mReport.TotalHaltTime.TotalHours).ToString("f0") + ":" + mReport.TotalHaltTime.Minutes.ToString("d2");
                case "HINT1":
                    return (mReport.Request.DateTo - mReport.Request.DateFrom).TotalHours.ToString("f0");
                case "FUELED":
                    // Fuel volumes go through the shared Format helper rather than a fixed numeric
                    // format.
                    return Format.GetFuelVolume(mReport.Fueled);
                case "DEPL":
                    return Format.GetFuelVolume(mReport.FuelDepletion);
                default:
                    return "&nbsp;";
            }
        }
        #region WReportPanelBase overrides
        public override void Activate()
        {
            // The browser must exist before the base panel activates.
            LoadHtmlIfNeed();
            base.Activate();
        }
        /// <summary>
        /// Builds the browser once, with navigation, drops, the context menu and shortcuts all
        /// turned off.
        /// </summary>
        private void LoadHtmlIfNeed()
        {
            if( webBrowser == null )
            {
                webBrowser = new System.Windows.Forms.WebBrowser();
                Controls.Add(webBrowser);
                webBrowser.Dock = DockStyle.Fill;
                webBrowser.AllowNavigation = false;
                webBrowser.AllowWebBrowserDrop = false;
                webBrowser.IsWebBrowserContextMenuEnabled = false;
                webBrowser.WebBrowserShortcutsEnabled = false;
                webBrowser.DocumentText = mText;
            }
        }
        public override PrintDocument[] Print()
        {
            LoadHtmlIfNeed();
            // Until loading completes, printing is deferred to DocumentCompleted. Removing the
            // handler before adding it keeps a single subscription when Print is called again.
            if (webBrowser.ReadyState != WebBrowserReadyState.Complete)
            {
                webBrowser.DocumentCompleted -= WebBrowser_PrintWhenLoaded;
                webBrowser.DocumentCompleted += WebBrowser_PrintWhenLoaded;
                return null;
            }
            webBrowser.ShowPrintDialog();
			return null;
        }
        private void WebBrowser_PrintWhenLoaded(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Unhooks first so a later document load does not reopen the dialog.
            webBrowser.DocumentCompleted -= WebBrowser_PrintWhenLoaded;
            webBrowser.ShowPrintDialog();
        }
        public override PrintDocument[] PrintPreview()
        {
            LoadHtmlIfNeed();
            // Opens the browser's preview dialog straight away.
            webBrowser.ShowPrintPreviewDialog();
			return null;
        }
        public override bool SupportFeature(string pFeature)
        {
            // Reports every optional panel feature as unsupported.
            return false;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		
		private void InitializeComponent()
        {
			SuspendLayout();
			// 
			// WReportTripSheet
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Name = "WReportTripSheet";
			Size = new System.Drawing.Size(607, 451);
			ResumeLayout(false);
		}
    }
}
