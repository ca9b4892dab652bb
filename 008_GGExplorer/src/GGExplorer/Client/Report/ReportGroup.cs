/*
 * Splits one report request into one sub-report per transport and runs them one after another.
 * Start launches the first, and each later one is launched by the handlers once the previous one
 * has loaded its data. A lock serialises the handlers around the shared counters. After every
 * sub-report completes, the handlers are detached and OnCompleted fires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using gartenix.Core;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms;

namespace GGExplorer.Client.Report
{
    class ReportGroup
    {
        /// <summary>
        /// One entry per transport, in the request's order, so list indexes match the counters
        /// below.
        /// </summary>
        public readonly List<ReportResult> ReportList = null;

        public readonly GGReport Request = null;

        public event EventHandler OnCompleted;

        /// <summary>
        /// Because sub-reports start in list order, this also serves as the index of the next one
        /// to start.
        /// </summary>
        private int mLoadedCount = 0;

        private int mCompletedCount = 0;

        /// <summary>
        /// Records which index was already started, so Result_Completed does not start it a second
        /// time.
        /// </summary>
        private int mLastStarted = 0;

        public ReportGroup(GGReport pReport)
        {
            Request = pReport;

            ReportList = new List<ReportResult>();

            foreach (GGTransport t in Request.TransportList)
            {
                // Each sub-report keeps the parent's date range but covers a single transport.
                ReportResult r = new ReportResult(new GGReport(Request.DateFrom, Request.DateTo, t), this);

                ReportList.Add(r);

                r.DataLoaded += new EventHandler(Result_DataLoaded);

                r.Completed += new ReportCompleteHandler(Result_Completed);
            }
        }

        private void Result_DataLoaded(object sender, EventArgs e)
        {
            lock (this)
            {
                CLog.Instance.AppendDebug("Result_DataLoaded {0}, State={1}, Error={2}",
                    mLoadedCount, ReportList[mLoadedCount].State, ReportList[mLoadedCount].Error);

                mLoadedCount++;

                // For example, with three transports, the first load gives loaded=1 and
                // completed=0, so report 1 starts now.
                if (mLoadedCount > mCompletedCount && mLoadedCount < ReportList.Count)
                {
                    CLog.Instance.AppendDebug("Starting report {0}",
                        mLoadedCount);
                    mLastStarted = mLoadedCount;
                    ReportList[mLoadedCount].Start();
                }
            }
        }

        void Result_Completed(ReportResult pResult)
        {
            lock (this)
            {
                CLog.Instance.AppendDebug("Result_Completed {0}, State={1}, Error={2}",
                    mCompletedCount, pResult.State, pResult.Error);
                mCompletedCount++;
                // Fires only on the last completion, when the count equals the list size.
                if (mCompletedCount == ReportList.Count)
                {
                    CLog.Instance.AppendDebug("mCompletedCount == ReportList.Count");
                    // Already completed
                    for (int i = 0; i < ReportList.Count; i++)
                    {
                        ReportResult result = ReportList[i];
                        result.DataLoaded -= new EventHandler(Result_DataLoaded);
                        result.Completed -= new ReportCompleteHandler(Result_Completed);
                    }
                    if (OnCompleted != null)
                    {
                        OnCompleted(this, EventArgs.Empty);
                    }
                }
                else if (mLoadedCount > mCompletedCount && mLoadedCount < ReportList.Count && mLoadedCount > mLastStarted)
                {
                    // Starts a loaded-but-unstarted next report only if Result_DataLoaded has not
                    // already started it.
                    CLog.Instance.AppendDebug("Starting report {0}",
                        mLoadedCount);
                    mLastStarted = mLoadedCount;
                    ReportList[mLoadedCount].Start();
                }
            }
        }

        public void Start()
        {
            // An empty transport list makes this index throw.
            ReportList[0].Start();
        }

        public void Cancel()
        {
            foreach (ReportResult result in ReportList)
            {
                // Detached first, so events raised during cancellation no longer move the
                // counters.
                result.DataLoaded -= new EventHandler(Result_DataLoaded);
                result.Completed -= new ReportCompleteHandler(Result_Completed);
                result.Cancel(); 
                result.Dispose();
            }
            ReportList.Clear();

            FMain.Instance.ScheduleGC();
        }
    }
}
