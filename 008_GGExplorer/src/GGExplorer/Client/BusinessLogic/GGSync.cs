/*
 * Keeps the local database and the server in step through repeated sync rounds. RowAltered queues
 * local edits per table. StartSync gathers unsent rows (negative Revision) and the IDs and
 * revisions of synced rows, swaps the queue into a posted batch and sends it asynchronously.
 * SyncComplete writes the server's revisions into posted rows and applies the server's row changes
 * and tracker data, or on failure puts the batch back at the front of the queue. Each completion
 * queues RequestSync on the thread pool, which waits out the refresh time and sends the next
 * request, so the cycle repeats while the network is not disabled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Network;
using GGExplorer.Client.Tools;
using GGExplorer.Common;
using GGExplorer.DataLib;
using gartenix.Communication.Client;
using gartenix.Communication.RPC;
using gartenix.Core;
using gartenix.Data;
namespace GGExplorer.Client.BusinessLogic
{
    static class GGSync
    {
        /// <summary>
        /// Revision value the server returns for a posted row it rejected; SetPostedRevisions then
        /// fires DataRowRejected instead of storing the value.
        /// </summary>
        public const int ErrorRevision = int.MaxValue;
        /// <summary>
        /// While true, this pauses the countdown in RequestSync; it is volatile because that loop
        /// reads it on a thread-pool thread while other code sets it.
        /// </summary>
        public static volatile bool SuppressSync = false;
        /// <summary>
        /// True until the first request completes successfully; a failed round leaves it true.
        /// </summary>
        public static bool FirstSync { get; private set; }

        /// <summary>
        /// IDs and revisions of synced rows per table. PrepareSync rebuilds it and each request
        /// sends it. A successful round sets it to null, so later requests from RequestSync carry
        /// null until PrepareSync runs again.
        /// </summary>
        private static Dictionary<ETableID, CEventList<RowIDAndRevision>> mRowIDAndRevision = new Dictionary<ETableID, CEventList<RowIDAndRevision>>();
        /// <summary>
        /// Rows waiting to be sent, per table. RowAltered keeps one copy per row ID here, and
        /// GetPostData swaps the whole dictionary for an empty one.
        /// </summary>
        private static Dictionary<ETableID, CEventList<ISyncRow>> mDataToPost = new Dictionary<ETableID, CEventList<ISyncRow>>();
        /// <summary>
        /// The batch currently in flight; it is matched index by index against the server's
        /// revisions, or merged back into mDataToPost when the request fails.
        /// </summary>
        private static Dictionary<ETableID, CEventList<ISyncRow>> mPostedData = new Dictionary<ETableID, CEventList<ISyncRow>>();
        /// <summary>
        /// Logic objects of edited rows, keyed by row ID alone across all tables; an entry is
        /// removed once the server accepts that row.
        /// </summary>
        private static Dictionary<long, IGGLogicBase> mPostedGGData = new Dictionary<long, IGGLogicBase>();
        private static readonly object mSyncLock = new object();
        /// <summary>
        /// Generic Query method of the connection type, found by PrepareSync; GetTableChanges needs
        /// it set first.
        /// </summary>
        private static MethodInfo mQueryMethod = null;
        /// <summary>
        /// Failures in a row; a successful round resets it.
        /// </summary>
        private static int mFailCount = 0;
        /// <summary>
        /// Set by a local edit so the wait in RequestSync ends early; cleared when the next round
        /// is queued.
        /// </summary>
        private static bool mStartSyncNow = false;
        
        static GGSync()
        {
            FirstSync = true;
        }

        /// <summary>
        /// Queues a fresh copy of an edited row for posting. If a row with the same ID is already
        /// queued for that table, the copy replaces it, so three edits of row 12 before a round
        /// leave one entry holding the latest state. The logic object is kept for the later accept
        /// or reject command.
        /// </summary>
        public static void RowAltered(IGGLogicBase pGGRow, ISyncRow pRow, ETableID pTableID)
        {
            lock (mSyncLock)
            {
                CEventList<ISyncRow> vTable = null;
                mPostedGGData[pGGRow.ID] = pGGRow;
                if (!mDataToPost.TryGetValue(pTableID, out vTable))
                {
                    vTable = new CEventList<ISyncRow>();
                    mDataToPost[pTableID] = vTable;
                }
                ISyncRow vCopy = pGGRow.GetSyncRowCopy();
                bool vIsFound = false;
                for (int vIndex = 0; vIndex < vTable.Count; vIndex++)
                    if (vTable[vIndex].ID == vCopy.ID)
                    {
                        vTable[vIndex] = vCopy;
                        vIsFound = true;
                        break;
                    }
                if (!vIsFound)
                    vTable.Add(vCopy);
                // The waiting RequestSync loop sees this at its next one-second check and sends
                // without finishing the countdown.
                mStartSyncNow = true;
            }
        }

        /// <summary>
        /// Must run before a full sync. It finds the Query method by reflection on a short-lived
        /// connection, then rebuilds both the revision list and the post queue from the database.
        /// </summary>
        public static void PrepareSync()
        {
            CLog.Instance.AppendDebug("PreparingSync");
            using (var vDB = CConnectionSource.GetConnection(false))
                mQueryMethod = vDB.GetType().GetMethod("Query");
            CollectRowsAndRevisionsToPost();
        }

        /// <summary>
        /// Collects two sets per table: ID and revision of synced rows (Revision &gt;= 0) for the
        /// server to compare, and unsent local rows (Revision &lt; 0) with the queued ones to post.
        /// Tables with no rows are left out of both dictionaries.
        /// </summary>
        private static void CollectRowsAndRevisionsToPost()
        {
            Array vTableList = Enum.GetValues(typeof(ETableID));

            //# Getting revisions and IDs
            mRowIDAndRevision = new Dictionary<ETableID,CEventList<RowIDAndRevision>>();
            foreach (ETableID vTableID in vTableList)
                if (vTableID != ETableID.None)
                {
                    CEventList<RowIDAndRevision> vRowList = GetTableRowsAndRevision(vTableID);
                    if (vRowList.Count > 0)
                        mRowIDAndRevision[vTableID] = vRowList;
                }
            
            //# Getting modified rows
            int vRowCount = 0;
            foreach (ETableID vTableID in vTableList)
                if (vTableID != ETableID.None)
                {
                    var vTableData = GetTableChanges(vTableID);
                    // The queue's unsent rows are among those reloaded; a row of the server's
                    // changed since (Revision >= 0, as the user's own at a forced password change
                    // before the first sync) is only in the queue, and stays.
                    CEventList<ISyncRow> vQueued;
                    if (mDataToPost.TryGetValue(vTableID, out vQueued))
                        vTableData.AddRange(vQueued.FindAll(r => r.Revision >= 0));
                    mDataToPost.Remove(vTableID);
                    if (vTableData.Count > 0)
                        mDataToPost[vTableID] = vTableData;
                    vRowCount += vTableData.Count;
                }
            CLog.Instance.AppendDebug("CollectRowsAndRevisionsToPost done: {0} tables; {1} rows", mDataToPost.Keys.Count, vRowCount);
        }

        /// <summary>
        /// Loads every row of a table whose Revision is negative, that is, changed locally and not
        /// yet confirmed. The row type comes from GGData and is bound into the generic Query method
        /// at run time.
        /// </summary>
        private static CEventList<ISyncRow> GetTableChanges(ETableID pTableID)
        {
            CSqlCommand vCmd = new CSqlCommand(
                            "select * from " + pTableID + " where Revision<0");
            // The four listed tables are read in full. Every other table is limited to global rows
            // (CompanyID 0) and the selected company, so with company 7 selected the command ends
            // in " and (CompanyID=0 or CompanyID=7)".
            switch (pTableID)
            {
                case ETableID.TCompany:
                case ETableID.TTransport:
                case ETableID.TTracker:
                case ETableID.TApplication:
                    break;
                default:
                    vCmd.Command += " and (CompanyID=0 or CompanyID=" + GGCompany.Selected.ID + ")";
                    break;
            }
            using (var vDB = CConnectionSource.GetConnection(false))
            {
                var vList = mQueryMethod.MakeGenericMethod(GGData.GetTypeOfTableRowByID(pTableID)).Invoke(vDB, new object[] { vCmd }) as System.Collections.IList;
                CEventList<ISyncRow> vResult = new CEventList<ISyncRow>();
                foreach (ISyncRow vRow in vList)
                    vResult.Add(vRow);
                return vResult;
            }
        }

        /// <summary>
        /// Reads ID and Revision of rows already synced. For TReport, only rows whose RequestDate
        /// falls within the last three months by the database server's clock are listed.
        /// </summary>
        private static CEventList<RowIDAndRevision> GetTableRowsAndRevision(ETableID pTableID)
        {
            string vSql = "select ID, Revision from " + pTableID + " where Revision>=0";
            if (pTableID == ETableID.TReport)
                vSql = "select ID, Revision from " + pTableID + " where Revision>=0 and RequestDate>dateadd(month, -3, GetDate())";
            CSqlCommand vCmd = new CSqlCommand(vSql);
            using (var vDB = CConnectionSource.GetConnection(false))
                return vDB.Query<RowIDAndRevision>(vCmd);
        }

        /// <summary>
        /// Begins a sync cycle from a full reload of local state. After PrepareSync, the queued
        /// rows and the revisions go into one request, and its completion starts the repeating
        /// rounds.
        /// </summary>
        public static void StartSync()
        {
            CLog.Instance.AppendDebug("StartSync");
            PrepareSync();
            SyncRequest vRequest = new SyncRequest();
            vRequest.PostData = GetPostData();
            if (vRequest.PostData.Count == 0)
                vRequest.PostData = null;
            vRequest.IDAndRevision = mRowIDAndRevision;
            var vRpcRequest = GGNetwork.Instance.Sync(vRequest);
            vRpcRequest.Completed += SyncComplete;
            vRpcRequest.StartAsync();
            CLog.Instance.AppendDebug("Sync on air");
        }

        private static Dictionary<ETableID, CEventList<ISyncRow>> GetPostData()
        {
            lock (mSyncLock)
            {
                // The queue is swapped, not copied. Edits made while the request is in flight land
                // in the new dictionary, and the old one stays as mPostedData so its order matches
                // the server's revision list.
                mPostedData = mDataToPost;
                mDataToPost = new Dictionary<ETableID, CEventList<ISyncRow>>();
                return mPostedData;
            }
        }

        /// <summary>
        /// Handles the end of every request, whether it came from StartSync or from RequestSync.
        /// </summary>
        private static void SyncComplete(RpcRequest<SyncResult> pRequest)
        {
            // Unsubscribes so the finished request no longer refers to this handler.
            pRequest.Completed -= SyncComplete;
            if (pRequest.State == ECommRequestState.Completed)
            {
                // Later rounds from RequestSync then send no ID and revision list.
                mRowIDAndRevision = null;
                SetPostedRevisions(pRequest.Result.PostedRevisions);
                ApplySyncResult(pRequest.Result);
                mFailCount = 0;
                Cmd.Do(ECmd.SyncProcessed);
                FirstSync = false;
            }
            else
            {
                if (pRequest.Error != null)
                {
                    CLog.Instance.AppendError(pRequest.Error);
                    mFailCount++;
                    // The failure dialog appears only from the sixth failure in a row, because a
                    // success resets the count. It is not shown while the network is stopped
                    // (Disabled).
                    if (mFailCount > 5)
                        if (GGNetwork.Instance.State != ERpcClientState.Disabled)
                            FMain.Instance.ShowNetworkFail(pRequest.Error);
                }
                //Post data again
                lock (mSyncLock)
                    foreach (ETableID vTableID in mPostedData.Keys)
                    {
                        CEventList<ISyncRow> vTable = null;
                        if (!mDataToPost.TryGetValue(vTableID, out vTable))
                        {
                            vTable = new CEventList<ISyncRow>();
                            mDataToPost[vTableID] = vTable;
                        }
                        // The failed batch goes in front of anything queued since, so older rows
                        // stay first. A row edited again in the meantime then appears in its table
                        // twice, with the older copy first.
                        vTable.InsertRange(0, mPostedData[vTableID]);
                    }
            }
            // The next round is queued only while the network runs (StartNetwork starts a new
            // one). It is queued after both success and failure, so sync keeps repeating.
            if (GGNetwork.Instance.State != ERpcClientState.Disabled)
            {
                // Cleared here so only edits made after this point cut the next wait short.
                mStartSyncNow = false;
                ThreadPool.QueueUserWorkItem(RequestSync);
            }
        }

        /// <summary>
        /// Waits SyncRefreshTime in one-second steps before the next request. While SuppressSync is
        /// set, the countdown is paused. A pending local edit (mStartSyncNow) ends the wait early
        /// once the network runs. For example, 10000 ms means about ten wake-ups.
        /// </summary>
        private static void RequestSync(object pState)
        {
            int vMilliSecondsToSleep = GGSettings.Instance.SyncRefreshTime;
            // If the time has run out but the network is disabled, the loop keeps sleeping. Once
            // the network runs it sends at once, because the count is already at or below zero.
            while ((vMilliSecondsToSleep > 0)
                || SuppressSync
                || GGNetwork.Instance.State == ERpcClientState.Disabled)
            {
                Thread.Sleep(1000);
                if (!SuppressSync)
                {
                    vMilliSecondsToSleep -= 1000;
                    if (mStartSyncNow)
                        if (GGNetwork.Instance.State != ERpcClientState.Disabled)
                            break;
                }
            }

            SyncRequest vRequest = new SyncRequest();
            // Unlike StartSync, this path does not reload from the database. It sends whatever
            // RowAltered, FillNeededDataToPost or a failed round put in the queue.
            vRequest.PostData = GetPostData();
            vRequest.IDAndRevision = mRowIDAndRevision;
            var vRpcRequest = GGNetwork.Instance.Sync(vRequest);
            vRpcRequest.Completed += SyncComplete;
            vRpcRequest.StartAsync();            
        }

        //Sets new revision for all posted data
        private static void SetPostedRevisions(Dictionary<ETableID, CEventList<int>> pRevisions)
        {
            // For each table, the server's list lines up by index with mPostedData. A table whose
            // counts differ is skipped whole with a warning, so its rows keep their old revisions
            // locally.
            lock (mSyncLock)
            {
                if (pRevisions == null)
                    return;
                foreach (ETableID vID in pRevisions.Keys)
                {
                    CEventList<int> vRevs = pRevisions[vID];
                    if (vRevs == null)
                        CLog.Instance.AppendWarning("SetPostedRevisions: revs for {0} is null", vID);
                    else
                    {
                        if (!mPostedData.ContainsKey(vID))
                            CLog.Instance.AppendWarning("SetPostedRevisions: Posted data does not contain table {0}", vID);
                        else
                        {
                            var vPosted = mPostedData[vID];
                            if (vRevs == null)
                                CLog.Instance.AppendWarning("SetPostedRevisions: posted for {0} is null", vID);
                            else
                            {
                                if (vRevs.Count != vPosted.Count)
                                    CLog.Instance.AppendWarning("SetPostedRevisions: posted and revs for {0} has different size ({1} and {2})", vID, vPosted.Count, vRevs.Count);
                                else
                                {
                                    for (int vRowIndex = 0; vRowIndex < vPosted.Count; vRowIndex++)
                                    {
                                        var vRow = vPosted[vRowIndex];
                                        // A rejected row keeps its logic object in mPostedGGData;
                                        // only accepted rows remove it.
                                        if (vRevs[vRowIndex] == ErrorRevision)
                                        {
                                            CLog.Instance.AppendWarning("Row in {0} with ID {1} and Revision {2} rejected from server", vID, vRow.ID, vRow.Revision);
                                            IGGLogicBase vRejectedGGRow;
                                            if (mPostedGGData.TryGetValue(vRow.ID, out vRejectedGGRow))
                                                Cmd.Do(new Cmd( ECmd.DataRowRejected, vRejectedGGRow));
                                        }
                                        else
                                        {
                                            // The new revision is written both to the posted copy
                                            // and to the stored row in the database.
                                            vRow.Revision = vRevs[vRowIndex];
                                            GGData.UpdateRowRevision(vID, vRow.ID, vRevs[vRowIndex]);
                                            IGGLogicBase vAcceptedGGRow;
                                            if (mPostedGGData.TryGetValue(vRow.ID, out vAcceptedGGRow))
                                            {
                                                Cmd.Do(new Cmd(ECmd.DataRowAccepted, vAcceptedGGRow));
                                                mPostedGGData.Remove(vRow.ID);
                                            }
                                        }
                                    }
                                }
                            }    
                        }
                    }                
                }
            }
        }
        
        /// <summary>
        /// Writes the server's changes into the local database in one transaction per table. It
        /// then passes tracker positions on and queues any rows the server asked for.
        /// </summary>
        private static void ApplySyncResult(object pState)
        {
            SyncResult vResult = pState as SyncResult;
            if (vResult.DbChanges != null)
            {
                CLog.Instance.AppendDebug("Applying sync result");
                // The filter is the complement of DataTableChanged, which holds that command back
                // while rows are written.
                Cmd.CommandFilter = ~ECmd.DataTableChanged;
                foreach (ETableID vID in vResult.DbChanges.Keys)
                    if (vID != ETableID.None)
                    {
                        // DoEvents lets pending window messages run between tables during a long
                        // apply.
                        Application.DoEvents();
                        var vStopWatch = new Stopwatch();
                        vStopWatch.Start();
                        CEventList<ISyncRow> vRows = vResult.DbChanges[vID];
                        // The handler class is named from the table ID without its first letter,
                        // so TCompany maps to GGExplorer.Client.BusinessLogic.GGCompany. A table
                        // with no such class is skipped.
                        var vLogicClassType = Type.GetType("GGExplorer.Client.BusinessLogic.GG" + vID.ToString().Substring(1));
                        if (vLogicClassType != null)
                        {
                            Application.DoEvents();
                            var vDB = CConnectionSource.GetConnection(false);
                            CLog.Instance.AppendDebug("ApplySyncResult: BeginTransaction");
                            vDB.BeginTransaction();
                            try
                            {
                                // FlattenHierarchy lets a public static ServerRowModification
                                // declared on a base class be found.
                                MethodInfo vRowApplyHandlerMtd = vLogicClassType.GetMethod("ServerRowModification", BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);
                                CLog.Instance.AppendDebug("Applying {0} rows for {1}", vRows.Count, vID);
                                for (int vIndex = 0; vIndex < vRows.Count; vIndex++)
                                {
                                    ISyncRow vRow = vRows[vIndex];
                                    vRow.MakeNormal();
                                    vRowApplyHandlerMtd.Invoke(null, new object[] { vDB, vRow });
                                    // Deleted rows first go through the handler and are then
                                    // removed from the table for good.
                                    if (vRow.Deleted)
                                        GGData.DeleteRowForever(vDB, vID, vRow.ID);                              
                                }
                                vDB.CommitTransaction();
                            }
                            catch (Exception ex)
                            {
                                // A failure rolls back this table only. Tables already committed
                                // stay, and the loop goes on with the next table.
                                CLog.Instance.AppendError(ex);
                                GGExplorerMain.HandleException(ex);
                                try { vDB.RollbackTransaction(); }
                                catch { }
                            }
                            finally
                            {
                                vDB.Dispose();
                            }
                        }
                        vStopWatch.Stop();
                    }
                // Change notices are sent only after all tables are written, once for each table
                // that had at least one row.
                Cmd.CommandFilter = ECmd.All;
                foreach (ETableID vID in vResult.DbChanges.Keys)
                    if (vID != ETableID.None && vResult.DbChanges[vID].Count > 0)
                    {
                        Cmd.Do(ECmd.DataTableChanged, vID);
                        Application.DoEvents();
                    }
            }
            if (vResult.LastTrackerData != null && vResult.LastTrackerData.Length > 0)
            {
                using (new TimeTester(250, "LastTrackingData, Count={0}", vResult.LastTrackerData.Length))
                {
                    // Sorting by EventTime in ascending order hands each tracker its cells oldest
                    // first.
                    Array.Sort(vResult.LastTrackerData, LastTrackingDataSortProc);
                    foreach (var vResultCell in vResult.LastTrackerData)
                        if (vResultCell.Transport != null)
                            if (vResultCell.Transport.Can(ETransportAccess.Tracking))
                                if (vResultCell.Transport.Can(ETransportAccess.ViewList))
                                    if (vResultCell.Transport.HaveServiceAccessNow(EApplicationAction.Online))
                                    {
                                        // Only cells whose transport allows tracking and list view
                                        // and has online service access now are converted to
                                        // Mercator and passed to their tracker. TrackerDataUpdated
                                        // still carries the whole sorted array.
                                        vResultCell.Position = GeoTools.WorldToMercator(vResultCell.Position);
                                        vResultCell.Tracker.NewTrackingCell(vResultCell);
                                    }
                    Cmd.Do(ECmd.TrackerDataUpdated, vResult.LastTrackerData);
                }
            }
            if (vResult.NeededData != null)
                FillNeededDataToPost(vResult.NeededData);
            // The map is redrawn after every successful round, even one with no changes.
            FMain.Instance.CurrentMap.Refresh();
        }

        /// <summary>
        /// Comparison for Array.Sort that puts the earlier EventTime first.
        /// </summary>
        static int LastTrackingDataSortProc(TrackingDataCell p1, TrackingDataCell p2)
        {
            return p1.EventTime.CompareTo(p2.EventTime);
        }
        
        /// <summary>
        /// Queues rows the server asked for by ID. The row class is found by name, so TCompany
        /// gives GGExplorer.DataLib.TCompanyRow, and one instance loads each requested row through
        /// SelectRow. Tables with an empty ID list are skipped, and the loaded rows are sent in the
        /// next round.
        /// </summary>
        private static void FillNeededDataToPost(Dictionary<ETableID, CEventList<long>> pNeededData)
        {
            CLog.Instance.AppendDebug("FillNeededDataToPost");
            lock (mSyncLock)
            foreach (ETableID vID in pNeededData.Keys)
            {
                CEventList<long> vRow =  pNeededData[vID];
                if (vRow.Count > 0)
                {
                    CEventList<ISyncRow> vTable = null;
                    if (!mDataToPost.TryGetValue(vID, out vTable))
                    {
                        vTable = new CEventList<ISyncRow>();
                        mDataToPost[vID] = vTable;
                    }
                    ISyncRow vDataRow = (ISyncRow)Activator.CreateInstance(Type.GetType("GGExplorer.DataLib." + vID + "Row"));
                    foreach (long vRowID in vRow)
                        vTable.Add( (ISyncRow)vDataRow.SelectRow(vRowID));
                }
            }
        }
    }
}
