/*
 * Implements the report-viewing layer. It has small holders for tracking cells tied to a zone or
 * trip and for per-day totals, a per-report selection and cursor model, and a singleton that
 * tracks the open reports and forwards their events to the active view. ShowReport subscribes once
 * to a report's selection, cursor and depletion events, adds it to the list, hides its tracker
 * path and refreshes the map. CloseReport and CloseAll undo those subscriptions and dispose the
 * reports. ReportSelection raises SelectionChanged on every From or To assignment and, after the
 * first valid selection, starts a 50 ms WinForms timer that redraws the map while its report is
 * current. SwitchView cycles the registered views and replays every notification so the newly
 * shown view catches up.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using gartenix.Communication;

namespace GGExplorer.Client.Report
{
    using Common = GGExplorer.Common;
    /// <summary>
    /// Pairs a tracking cell with a zone and the CameIn flag; the fields are set only in the
    /// constructor.
    /// </summary>
    class ZoneTrackingCell
    {
        public readonly Common.TrackingDataCell TrackingData;
        public readonly bool CameIn;
        public readonly BusinessLogic.GGZone Zone;

        public ZoneTrackingCell(Common.TrackingDataCell pTracking, bool pCameIn, BusinessLogic.GGZone pZone)
        {
            TrackingData = pTracking;
            CameIn = pCameIn;
            Zone = pZone;
        }
    }

    /// <summary>
    /// Same pairing as ZoneTrackingCell, but with a trip instead of a zone.
    /// </summary>
    class TripTrackingCell
    {
        public readonly Common.TrackingDataCell TrackingData;
        public readonly bool CameIn;
        public readonly BusinessLogic.GGTrip Trip;

        public TripTrackingCell(Common.TrackingDataCell pTracking, bool pCameIn, BusinessLogic.GGTrip pTrip)
        {
            TrackingData = pTracking;
            CameIn = pCameIn;
            Trip = pTrip;
        }
    }

    /// <summary>
    /// Carries a fixed Ukrainian message meaning "no data".
    /// </summary>
    class NoDataException : Exception
    {
        public NoDataException()
            : base("Немає даних")
        {

        }
    }

    /// <summary>
    /// Per-day totals. FuelAtStart and FuelAtEnd start as NaN, which sets them apart from a real
    /// zero reading; the other numbers default to zero.
    /// </summary>
    class ReportResultForDay
    {
        public DateTime Date;
        public Common.TrackingDataCell FirstCell;
        public Common.TrackingDataCell LastCell;
        public float Fueled;
        public float Sinked;
        public float Depletion;
        public float DepletionPerHour;
        public float DepletionPerKm;
        public float FuelAtStart = float.NaN;
        public float FuelAtEnd = float.NaN;
        public float Distance;
        public float SpeedAvg;
        public float OffsetDistanceStart;
        public float OffsetDistanceEnd;
        public int SpeedExcess;
        public int Halts;
        public int Stops;
        public TimeSpan RunTime;
        public TimeSpan StayTime;
    }

    /// <summary>
    /// Holds one report's From/To range and its cursor cell, and raises events when they change;
    /// ReportView subscribes to these events.
    /// </summary>
    class ReportSelection : IDisposable
    {
        private Common.TrackingDataCell mFrom;
        private Common.TrackingDataCell mTo;
        private Common.TrackingDataCell mCursor;

        public readonly ReportResult Report;

        public event ReportCursorHandler SelectionChanged;
        public event ReportCursorHandler CursorChanged;

        /// <summary>
        /// Created lazily by OnSelectionChanged and released only in Dispose.
        /// </summary>
        private Timer mSelectionRefreshTimer = null;

        public Common.TrackingDataCell From
        {
            get { return mFrom; }
            // Every assignment raises SelectionChanged, even null or an unchanged value.
            set
            {
                mFrom = value;
                OnSelectionChanged();
            }
        }

        public Common.TrackingDataCell To
        {
            get { return mTo; }
            set
            {
                mTo = value;
                OnSelectionChanged();
            }
        }

        public Common.TrackingDataCell Cursor
        {
            get { return mCursor; }
            set
            {
                // Null is ignored, so this setter can never clear the cursor, and CursorChanged
                // fires only for non-null cells.
                if (value == null)
                    return;
                mCursor = value;
                if (CursorChanged != null)
                    CursorChanged(this);
            }
        }

        public bool HasSelection
        {
            // EventTime must strictly increase; a range where From equals To counts as no
            // selection.
            get { return From != null && To != null && From.EventTime < To.EventTime; }
        }

        /// <summary>
        /// Cached result of HaltSelected; null means stale, and OnSelectionChanged resets it under
        /// the same lock.
        /// </summary>
        private bool? mHaltSelected = null;
        public bool HaltSelected
        {
            get
            {
                lock (this)
                {
                    // True only when the range starts at From.Halt's start cell and ends at
                    // From.Halt's end cell; To.Halt is only checked for null, never compared.
                    if (!mHaltSelected.HasValue)
                        mHaltSelected = HasSelection && From.Halt != null && To.Halt != null &&
                                     From.EventTime == From.Halt.StartCell.EventTime && To.EventTime == From.Halt.EndCell.EventTime;
                    return mHaltSelected.Value;
                }
            }
        }

        /// <summary>
        /// Cursor must already be set; these getters read it without a null check.
        /// </summary>
        public double OADate
        {
            get { return Cursor.DEventTime.ToOADate(); }
        }

        public double Distance
        {
            get { return Cursor.Distance; }
        }

        /// <summary>
        /// From and To must be non-null here, because these getters do not check HasSelection.
        /// </summary>
        public double OADateFrom
        {
            get { return From.DEventTime.ToOADate(); }
        }

        public double OADateTo
        {
            get { return To.DEventTime.ToOADate(); }
        }

        public double DistanceFrom
        {
            get { return From.Distance; }
        }

        public double DistanceTo
        {
            get { return To.Distance; }
        }

        /// <summary>
        /// Returns zero when there is no valid selection, so callers get a neutral value instead of
        /// a negative span.
        /// </summary>
        public TimeSpan SelectionSpan
        {
            get { return HasSelection ? (To.DEventTime - From.DEventTime) : TimeSpan.Zero; }
        }

        public float SelectionDistance
        {
            get { return HasSelection ? (To.Distance - From.Distance) : 0f; }
        }

        public ReportSelection(ReportResult pReport)
        {
            Report = pReport;
        }

        /// <summary>
        /// The cache is cleared before the event is raised, so handlers that read HaltSelected get
        /// a freshly computed value.
        /// </summary>
        private void OnSelectionChanged()
        {
            lock (this)
                mHaltSelected = null;

            if (SelectionChanged != null)
                SelectionChanged(this);

            // The timer starts only once; clearing the selection later does not stop it, and only
            // Dispose does.
            if (HasSelection && mSelectionRefreshTimer == null)
            {
                mSelectionRefreshTimer = new Timer();
                mSelectionRefreshTimer.Interval = 50;
                mSelectionRefreshTimer.Tick += new EventHandler(mSelectionRefreshTimer_Tick);
                mSelectionRefreshTimer.Start();
            }
        }

        /// <summary>
        /// Redraws the main map on each tick, but only while ReportView shows this selection's
        /// report; timers of other reports tick without effect.
        /// </summary>
        void mSelectionRefreshTimer_Tick(object sender, EventArgs e)
        {
            if (ReportView.Instance.CurrentReport == Report)
                GGExplorer.Client.Forms.FMain.Instance.CurrentMap.Refresh();
        }

        /// <summary>
        /// Re-raises both events so listeners redraw. SelectionChanged goes out only with a valid
        /// selection and a subscriber, and CursorChanged only when a cursor is set.
        /// </summary>
        public void RefreshSelection()
        {
            if (HasSelection && SelectionChanged != null)
                OnSelectionChanged();
            if (Cursor != null && CursorChanged != null)
                CursorChanged(this);
        }

        /// <summary>
        /// Removing the handler with a new delegate works because delegates compare equal by target
        /// and method.
        /// </summary>
        public void Dispose()
        {
            if (mSelectionRefreshTimer != null)
            {
                mSelectionRefreshTimer.Tick -= new EventHandler(mSelectionRefreshTimer_Tick);
                mSelectionRefreshTimer.Dispose();
                mSelectionRefreshTimer = null;
            }
        }

        /// <summary>
        /// The cursor cell counts as selected even with no range. Range bounds are inclusive: with
        /// From at 10 and To at 20, a cell at 20 returns true.
        /// </summary>
        public bool IsCellInSelection(Common.TrackingDataCell pCell)
        {
            if (Cursor == pCell)
                return true;
            if (!HasSelection)
                return false;
            return pCell.EventTime >= mFrom.EventTime && pCell.EventTime <= mTo.EventTime;
        }

        /// <summary>
        /// Raises SelectionChanged twice, once for each property.
        /// </summary>
        public void ResetSelection()
        {
            From = null;
            To = null;
        }
    }

    /// <summary>
    /// Time is in seconds; for example, Time 3725 gives a TimeSpan of 1:02:05.
    /// </summary>
    class ReportTechProcess
    {
        public float Distance;
        public float Area;
        public int Time;
        public TimeSpan TimeSpan { get { return new TimeSpan(0, 0, Time); } }
    }

    /// <summary>
    /// Single shared instance that owns the open reports and the registered views.
    /// </summary>
    class ReportView
    {
        public static readonly ReportView Instance = new ReportView();
        private List<IReportView> mViews = new List<IReportView>();
        private List<ReportResult> mReports = new List<ReportResult>();

        public IReportView CurrentView { get; protected set; }
        public ReportResult CurrentReport { get; set; }
        public IEnumerable<ReportResult> ReportList { get { return mReports; } }
        public IEnumerable<IReportView> ReportViews { get { return mViews; } }

        /// <summary>
        /// True if any open report belongs to a group report; CloseReport refuses to close such
        /// reports.
        /// </summary>
        public bool HasGroupReport
        {
            get
            {
                foreach (ReportResult report in mReports)
                    if (report.GroupReport != null)
                        return true;
                return false;
            }
        }

        public void RegisterView(IReportView pView)
        {
            mViews.Add(pView);
        }

        public void ShowReport(ReportResult pReport)
        {
            ShowReport(pReport, true);
        }

        /// <summary>
        /// CurrentView falls back to the first registered view, so at least one must be registered
        /// before this is called.
        /// </summary>
        public void ShowReport(ReportResult pReport, bool pAppearView)
        {
            if (CurrentView == null)
                CurrentView = mViews[0];
            // The Contains check keeps each report's handlers from being added more than once.
            if (!mReports.Contains(pReport))
            {
                pReport.Selection.SelectionChanged += new ReportCursorHandler(pReport_SelectionChanged);
                pReport.Selection.CursorChanged += new ReportCursorHandler(Selection_CursorChanged);
                pReport.DepletionChanged += new EventHandler(pReport_DepletionChanged);
                mReports.Add(pReport);
                CurrentView.ReportListChanged();
            }
            // Makes the previous report's tracker path visible again; the new current report's
            // path is hidden at the end, even when the same report is shown again.
            if (CurrentReport != null)
                CurrentReport.Request.TransportSingle.Tracker.PathVisible = true;
            CurrentReport = pReport;
            if (pAppearView)
            {
                CurrentView.ShowView();
                CurrentView.CurrentReportChanged();
                Client.Forms.FMain.Instance.CurrentMap.CenterMap(pReport.CenterDot);
            }

            // The map is refreshed even when pAppearView is false.
            Forms.FMain.Instance.CurrentMap.Refresh();
            CurrentReport.Request.TransportSingle.Tracker.PathVisible = false;
        }

        void Selection_CursorChanged(ReportSelection pSelection)
        {
            // Recenters the map only when the cursor lies outside the visible bounds.
            if (!Forms.FMain.Instance.CurrentMap.GetGeoBounds().IsInside(pSelection.Cursor.Position))
                Forms.FMain.Instance.CurrentMap.CenterMap(pSelection.Cursor.Position);
            Client.BusinessLogic.Cmd.Do(Client.BusinessLogic.ECmd.TrackingDotSelected, pSelection.Cursor);
            CurrentView.CursorChanged();
        }

        void pReport_DepletionChanged(object sender, EventArgs e)
        {
            CurrentView.DepletionChanged();
        }

        void pReport_SelectionChanged(ReportSelection pSelection)
        {
            CurrentView.SelectionChanged();
        }

        public void ShowDataTable()
        {
            GGExplorer.Client.Forms.Transport.FTrackingDataTable table = new Client.Forms.Transport.FTrackingDataTable(CurrentReport.Request.TransportSingle.Tracker);
            table.OnlineRefresh = false;
            table.LoadReport(CurrentReport);
            table.Show();
        }

        /// <summary>
        /// Cycles through the views: with three views, index 2 wraps to 0. Every notification is
        /// replayed so the new view shows the current state.
        /// </summary>
        public void SwitchView()
        {
            CurrentView.HideView();
            int idx = mViews.IndexOf(CurrentView) + 1;
            if (idx >= mViews.Count) idx = 0;
            CurrentView = mViews[idx];
            CurrentView.ShowView();
            CurrentView.ReportListChanged();
            CurrentView.CurrentReportChanged();
            CurrentView.SelectionChanged();
            CurrentView.CursorChanged();
            GGExplorer.Client.Forms.FMain.Instance.Refresh();

            Network.GGNetwork.Instance.StatReport("ReportView", "", "", CurrentView.GetType().Name, "");
        }

        /// <summary>
        /// Wraps around: from index 0 it goes to the last report. If CurrentReport is not in the
        /// list, IndexOf gives -1, so idx becomes -2 and also wraps to the last.
        /// </summary>
        public void PrevReport()
        {
            int idx = mReports.IndexOf(CurrentReport) - 1;
            if (idx < 0) idx = mReports.Count - 1;
            ShowReport(mReports[idx]);
        }

        public void NextReport()
        {
            int idx = mReports.IndexOf(CurrentReport) + 1;
            if (idx >= mReports.Count) idx = 0;
            ShowReport(mReports[idx]);
        }

        /// <summary>
        /// Reports that belong to a group report are not closed here; only CloseAll(true) removes
        /// them.
        /// </summary>
        public void CloseReport()
        {
            if (CurrentReport == null || CurrentReport.GroupReport != null)
                return;
            CurrentReport.Selection.SelectionChanged -= new ReportCursorHandler(pReport_SelectionChanged);
            CurrentReport.Selection.CursorChanged -= new ReportCursorHandler(Selection_CursorChanged);
            CurrentReport.DepletionChanged -= new EventHandler(pReport_DepletionChanged);
            mReports.Remove(CurrentReport);
            CurrentView.ReportListChanged();
            // CurrentReport has already been removed, so NextReport's IndexOf returns -1 and the
            // first remaining report is shown.
            CurrentReport.Dispose();
            if (mReports.Count == 0)
            {
                // With no reports left, CloseAll hides every view and clears CurrentReport.
                CloseAll(false);
                return;
            }
            NextReport();
        }

        public void CloseAll(bool pCloseGroupReports)
        {
            // Focuses the current report's transport before CurrentReport is cleared below.
            if (CurrentReport != null)
                CurrentReport.Request.TransportSingle.Focus();
            for (int i = 0; i < mReports.Count; i++)
            {
                ReportResult pReport = mReports[i];
                if (pReport.GroupReport == null || pCloseGroupReports)
                {
                    pReport.Selection.SelectionChanged -= new ReportCursorHandler(pReport_SelectionChanged);
                    pReport.Selection.CursorChanged -= new ReportCursorHandler(Selection_CursorChanged);
                    pReport.DepletionChanged -= new EventHandler(pReport_DepletionChanged);
                    pReport.Dispose();
                    // The i-- makes up for the removal so the next report is not skipped.
                    mReports.RemoveAt(i--);
                }
            }
            // Cleared even when group reports stay open, so no report is current afterwards.
            CurrentReport = null;
            foreach (IReportView pView in mViews)
            {
                pView.ReportListChanged();
                pView.HideView();
            }
            // Forces a full garbage collection after the reports are disposed.
            GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);

            Forms.FMain.Instance.CurrentMap.Refresh();
        }

        /// <summary>
        /// The old report is kept before CloseReport, which changes CurrentReport. A new report is
        /// built from the same request, started and shown in a progress form; it is not added to
        /// the list here.
        /// </summary>
        public void RebuildReport()
        {
            ReportResult oldReport = CurrentReport;
            CloseReport();
            ReportResult report = new ReportResult(oldReport.Request);
            report.Start();
            Client.Forms.Report.FReportProgress fReportProgress = new Client.Forms.Report.FReportProgress(report);
            fReportProgress.Show();
        }

        public void InitStatusBar(StatusStrip pStatusBar)
        {

        }
    }
}
