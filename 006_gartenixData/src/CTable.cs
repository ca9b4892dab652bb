/*
 * Abstract base that holds one table's rows in an event list and tracks removed rows. Select runs
 * a query through an IDataConnection and swaps the returned list in as Rows. The remove and clear
 * handlers copy rows into mDeleted, and Select empties mDeleted.
 */
using System;
using System.Xml.Serialization;
using gartenix.Core;

namespace gartenix.Data
{
    [Serializable]
    public abstract class CTable<TRow>
    {
        public CTable()
        {
            mRows.OnAdd += new CEventList<TRow>.ListEvent(mRows_OnAdd);
            mRows.OnRemove += new CEventList<TRow>.ListEvent(mRows_OnRemove);
            mRows.OnClear += new EventHandler(mRows_OnClear); 
        }

        public CEventList<TRow> Rows
        {
            get
            {
                return mRows;
            }
        }

        /// <summary>
        /// Gets a connection from CConnectionSource, delegates to the overload below, then
        /// disconnects that connection.
        /// </summary>
        public CEventList<TRow> Select(CSqlCommand pCmd)
        {
            IDataConnection mDataConnection = CConnectionSource.GetConnection(true);
            CEventList<TRow> result = Select(mDataConnection, pCmd);


            mDataConnection.Disconnect();

            return result;
        }

        /// <summary>
        /// With a null connection nothing changes and null is returned. Otherwise the query result
        /// replaces mRows, so the handlers the constructor attached stay on the old list and have
        /// to be attached again to the new one here.
        /// </summary>
        public CEventList<TRow> Select(IDataConnection pConn, CSqlCommand pCmd)
        {
            if (pConn == null)
                return null;

            mRows = pConn.Query<TRow>(pCmd);
            // OnClear is attached as well, so after a Select, clearing Rows still records the
            // rows in mDeleted.
            mRows.OnAdd += new CEventList<TRow>.ListEvent(mRows_OnAdd);
            mRows.OnRemove += new CEventList<TRow>.ListEvent(mRows_OnRemove);
            mRows.OnClear += new EventHandler(mRows_OnClear);
            // Rows recorded as removed before this Select belonged to the replaced list, so they
            // are discarded.
            mDeleted.Clear();
            return mRows;
        }

        #region Protected fields
        protected CEventList<TRow> mRows = new CEventList<TRow>();
        protected string mPKeyName = "";
        protected string mTableName = "";
        protected CEventList<TRow> mDeleted = new CEventList<TRow>();
        #endregion
        #region Protected methods
        private void mRows_OnRemove(CEventList<TRow> pSender, TRow pObject)
        {
            mDeleted.Add(pObject);
        }

        void mRows_OnAdd(CEventList<TRow> pSender, TRow pObject)
        {
        }

        void mRows_OnClear(object sender, EventArgs e)
        {
            foreach (TRow var in mRows)
                mDeleted.Add(var);
        }

        #endregion
    }
}
