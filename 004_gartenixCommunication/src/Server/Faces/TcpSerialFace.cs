/*
 * TCP listener that accepts clients, wraps each socket in a TcpSerialSessionBack initialized with
 * the stream magic number, asks the server to create a session for it and keeps the started
 * connections in a locked list. Each accept callback re-arms BeginAccept before doing its slower
 * setup, so one client's handshake does not hold up the next. Connections leave the list through
 * their Disconnected event. An optional timer periodically disconnects entries that are closed or
 * have been silent longer than the contact timeout.
 */
namespace gartenix.Communication.Server.Faces
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;

    public class TcpSerialFace: ICommServerFace
    {
        private Socket mListenSocket;
        private bool mShutdown;
        private ICommServer mServer;
        public event CommFaceErrorHanlder Error;
        private readonly IPEndPoint mListenPoint;

        private readonly int mStreamMagicNumber;

        private List<TcpSerialSessionBack> mConnections = new List<TcpSerialSessionBack>();
        /// <summary>
        /// TimeSpan.MinValue means no contact timeout, so only closed connections are dropped by
        /// the monitor.
        /// </summary>
        private TimeSpan mContactTimeout = TimeSpan.MinValue;
        private Timer mMonitorTimer;

        public string Name => "TcpSerialFace" ;

        public string ShortName => "TCP";

        public TcpSerialFace(IPEndPoint pListenPoint, int pStreamMagicNumber, int pSessionCheckTime, TimeSpan pContactTimeout)
            :base()
        {
            mContactTimeout = pContactTimeout;
            mListenPoint = pListenPoint;
            mStreamMagicNumber = pStreamMagicNumber;

            // The timer runs from construction, not from Start; a zero or negative check time
            // disables monitoring.
            if (pSessionCheckTime > 0)
                mMonitorTimer = new Timer(MonitorTimerProc, null, pSessionCheckTime, pSessionCheckTime);
        }

        public void Start(ICommServer pServer)
        {
            // Restarting first closes the old socket and every existing connection.
            Stop(true);
            mShutdown = false;
            mServer = pServer;

            mListenSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            mListenSocket.Bind(mListenPoint);
            mListenSocket.Listen(100);

            mListenSocket.BeginAccept(OnAccepted, null);
        }

        public void Stop(bool pBreakConnections)
        {
            // The flag is set before the socket closes so the pending accept callback, which fires
            // on close, returns without re-arming.
            mShutdown = true;

            if (mListenSocket != null)
            {
                mListenSocket.Close();
                mListenSocket = null;
            }

            if (pBreakConnections)
            {
                lock (mConnections)
                {
                    // Iterates backwards because a disconnect may remove its entry from the list
                    // through Connection_Disconnected.
                    for (int i = mConnections.Count - 1; i >= 0; i--)
                        mConnections[i].Disconnect();
                    mConnections.Clear();
                }
            }
        }

        private void OnAccepted(IAsyncResult pResult)
        {
            bool restarted = false ;
            try
            {
                if (mShutdown)
                    return;

                Socket connectedSocket = mListenSocket.EndAccept(pResult);
                // Re-arming here and setting restarted keeps the finally block from starting a
                // second accept.
                mListenSocket.BeginAccept(OnAccepted, null);
                restarted = true ;

                TcpSerialSessionBack con = new TcpSerialSessionBack(connectedSocket, this);
                try
                {
                    con.Init(mStreamMagicNumber);
                }
                catch
                {
                    // A failed handshake closes the raw socket and rethrows, so the failure
                    // reaches the Error event.
                    connectedSocket.Close();
                    throw;
                }
                mServer.CreateSession(con);

                // Only connections that start are tracked; one that fails to start is disconnected
                // at once.
                if (con.Start())
                {
                    lock (mConnections)
                        mConnections.Add(con);

                    con.Disconnected += Connection_Disconnected;
                }
                else
                {
                    con.Disconnect();
                }


            }
            catch (Exception ex)
            {
                if (Error != null)
                    Error.Invoke(this, ex);
            }
            finally
            {
                // If the failure came before re-arming, for example in EndAccept, this keeps the
                // listener accepting.
                if (!mShutdown && !restarted)
                    mListenSocket.BeginAccept(OnAccepted, null);
            }
        }

        private void Connection_Disconnected(ISessionBack pBack)
        {
            lock (mConnections)
            {
                pBack.Disconnected -= Connection_Disconnected;
                mConnections.Remove((TcpSerialSessionBack)pBack);
            }
        }

        private void MonitorTimerProc(object pState)
        {
            lock (mConnections)
            {
                for (int i = 0; i < mConnections.Count; i++)
                {
                    TcpSerialSessionBack con = mConnections[i];
                    // Example: with a 30 second contact timeout and a last contact 45 seconds ago,
                    // the connection is disconnected. The i-- relies on Disconnect removing the
                    // entry from the list so the next entry moves into index i.
                    if (!con.IsConnected || (mContactTimeout != TimeSpan.MinValue && DateTime.Now-con.LastContact > mContactTimeout))
                    {
                        con.Disconnect();
                        i--;
                    }
                }
            }
        }
    }
}
