/*
 * Defines serializable containers for a sync exchange, keyed by table ID: a request carrying
 * posted rows, row IDs with revisions and a generation number, and a result carrying latest
 * tracker cells, posted revisions, needed IDs and database changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GGExplorer.DataLib;
using gartenix.Core;
using gartenix.Data;

namespace GGExplorer.Common
{
    [Serializable]
    class SyncResult
    {
        public TrackingDataCell[] LastTrackerData;
        public Dictionary<ETableID, CEventList<int>> PostedRevisions;
        public Dictionary<ETableID, CEventList<long>> NeededData;
        public Dictionary<ETableID, CEventList<ISyncRow>> DbChanges;
    }

    [Serializable]
    struct RowIDAndRevision
    {
        public long ID;
        public int Revision;

        [DataConstructor]
        public RowIDAndRevision(IDataRecord pReader)
        {
            ID = pReader.GetInt64(0);
            Revision = pReader.GetInt32(1);
        }
    }

    [Serializable]
    class SyncRequest
    {
        public Dictionary<ETableID, CEventList<ISyncRow>> PostData;
        public Dictionary<ETableID, CEventList<RowIDAndRevision>> IDAndRevision;
        public int RequestGeneration;
    }
}
