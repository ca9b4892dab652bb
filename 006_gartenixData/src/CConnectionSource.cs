/*
 * Routes every request for a data connection to whatever the application subscribed to
 * OnConnectionNeeded, passing the read-only flag through; with no subscriber GetConnection throws.
 */
using System;
using gartenix.Data;

namespace gartenix.Data
{
    /// <summary>
    /// some generic services for c# records
    /// </summary>

    public static class CConnectionSource
    {
        [ThreadStatic]
        public static bool Inited = false;

        /// <summary>
        /// Multicast delegate: with several subscribers each one is called and the connection
        /// returned by the last one is used.
        /// </summary>
        private static GetConnectionHandler mCallback = null;

        public static event GetConnectionHandler OnConnectionNeeded
        {
            add { lock (typeof(CConnectionSource)) mCallback += value; }
            remove { lock (typeof(CConnectionSource)) mCallback -= value; }
        }

        // main source of SQL connection for c# records
        public static IDataConnection GetConnection(Boolean pReadOnly)
        {
            if (mCallback != null)
                return mCallback(pReadOnly);
            throw new Exception("You must subscribe CConnectionSource.OnConnectionNeeded event before using gartenix.Data");
        }
    }
}
