/*
 * Talks to the server over one raw TCP socket, one exchange at a time. Connect opens a
 * non-blocking socket on a thread-pool thread, waits up to TimeoutConnect for it to become
 * writable and sends MagicNumber as a greeting. Each exchange holds mLocker from LockConnection to
 * ReleaseLock. It sends a 4-byte masked length and the payload, reads an 8-byte header that yields
 * the reply length, and then reads the rest. All socket waits go through WaitPoll, which turns a
 * lapsed timeout into a TimeoutException.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using gartenix.Core;

namespace gartenix.Communication.Client
{
    public class TcpSerialBackend : ICommBackend
    {
        #region ICommBackend implementation

        /// <summary>
        /// Polling step in milliseconds. Each Poll call below waits 100000 microseconds, which is
        /// the same 100 ms.
        /// </summary>
        private const int PollTime = 100;
        private const int BufSize = 1024;
        private Socket mSocket;
        /// <summary>
        /// Held by Monitor from LockConnection until ReleaseLock. Monitor requires both calls on
        /// the same thread, as MakeRequest makes them.
        /// </summary>
        private object mLocker = new object();
        /// <summary>
        /// Reply header: the reply length xored with the first 4 reply bytes, followed by those 4
        /// bytes. ReceiveResponse reuses the second half as the start of the payload.
        /// </summary>
        private byte[] mXorBytes = new byte[8];
        private CommConfig mConfig;

        public CommConfig Config
        {
            get { return mConfig; }
        }

        public long BytesSent { get; private set; }
        public long BytesRecv { get; private set; }

        public ECommBackendState State { get; private set; }
        public Exception LastError { get; private set; }
        public string Name
        {
            get { return "TcpSerialBackend"; }
        }

        public string ShortName
        {
            get { return "TCP"; }
        }

        public DateTime ConnectTime { get; private set; }

        // Connects to a server
        public void Connect(CommConfig pConfig)
        {
            // Closes any earlier socket, so Connect can be called again on the same object.
            Disconnect();
            State = ECommBackendState.Connecting;
            mConfig = pConfig;
            mSocket = new Socket (AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Non-blocking, so Connect in ConnectProc returns WouldBlock at once and completion is
            // found by polling for write.
            mSocket.Blocking = false;
            ThreadPool.QueueUserWorkItem (ConnectProc);
        }

        private void ConnectProc(object pState)
        {
            try
            {
                try
                {
                    mSocket.Connect(mConfig.Host, mConfig.Port);
                }
                catch (SocketException exc)
                {
                    // WouldBlock means the connect is in progress; any other socket error fails
                    // the attempt.
                    if (exc.SocketErrorCode != SocketError.WouldBlock)
                    {
                        throw exc;
                    }
                }


                bool lConnectresult = false;
                // Example: a TimeoutConnect of 3000 allows 31 polls of 100 ms, about 3.1 s.
                for (int lTotal = 0; lTotal <= mConfig.TimeoutConnect; lTotal += PollTime)
                {
                    if (mSocket.Poll(100000, SelectMode.SelectWrite))
                    {
                        lConnectresult = true;
                        break;
                    }
                }
                if (!lConnectresult)
                {
                    throw new TimeoutException("TcpSerialBackend connect operations timed out");
                }
                CLog.Instance.AppendDebug("TCP: Connected to {0}", mConfig.Host);
                ConnectTime = DateTime.Now;
                // State becomes Connected before the greeting is sent; if that Send fails, the
                // catch sets Error.
                State = ECommBackendState.Connected;
                mSocket.SendTimeout = mConfig.TimeoutWrite;
                mSocket.ReceiveTimeout = mConfig.TimeoutRead;
                mSocket.Send(BitConverter.GetBytes(mConfig.MagicNumber));
            }
            catch (Exception exc)
            {
                State = ECommBackendState.Error;
                LastError = exc;
            }
        }

        // Closes the connection
        public void Disconnect()
        {
            // MaxValue sorts a disconnected backend after every connected one in CommRequest's
            // connect-time ordering.
            ConnectTime = DateTime.MaxValue;
            if (mSocket != null)
            {
                mSocket.Close();
            }
            mSocket = null;
        }

        // Locks all reading and writing to server
        public ICommBackend LockConnection()
        {
            // Blocks while another request on this backend holds the lock, then returns this
            // object so the exchange runs on it.
            Monitor.Enter(mLocker);
            return this;
        }

        // Allowes connection to the host
        public void RequestConnect()
        {
        }

        // Sends request
        public void SendRequest(byte[] pRequest)
        {
            if (pRequest.Length < 4)
            {
                throw new RPCException("Request must be more than 4 bytes length!");
            }
            State = ECommBackendState.Operate;
            int lSize = pRequest.Length;
            // The first 4 payload bytes mask the length, so a request under 4 bytes is rejected
            // above. Example: a 10-byte request whose first 4 bytes read as 5 sends (~10) ^ 5 =
            // -11 ^ 5 = -16.
            int lMagic = BitConverter.ToInt32(pRequest, 0);
            lSize = (~lSize) ^ lMagic;

            WaitPoll(SelectMode.SelectWrite, mConfig.TimeoutWrite);
            mSocket.Send(BitConverter.GetBytes(lSize));
            BytesSent += 4;
            int lPos = 0;
            while (lPos < pRequest.Length)
            {
                WaitPoll(SelectMode.SelectWrite, mConfig.TimeoutWrite);
                // Sends at most BufSize bytes per call and advances by what Send reports, since a
                // non-blocking send can take fewer bytes.
                int lSent = mSocket.Send(pRequest, lPos, pRequest.Length-lPos < BufSize ? pRequest.Length-lPos : BufSize, SocketFlags.None);
                lPos += lSent;
                BytesSent += lSent;
            }
            State = ECommBackendState.Connected;
        }

        private void WaitPoll(SelectMode pMode, int pTimeout)
        {
            // Also sets ReceiveTimeout. Example: a pTimeout of 1000 gives 11 polls of 100 ms, and
            // a negative pTimeout throws at once.
            mSocket.ReceiveTimeout = pTimeout;
            for (int lTotal = 0; lTotal <= pTimeout; lTotal += PollTime)
            {
                if (mSocket.Poll(100000, pMode))
                {
                    return;
                }
            }
            throw new TimeoutException("TcpSerialBacked wait operation " + pMode + " timed out");
        }

        // Waits for response
        public int WaitResponse()
        {
            int lRecBytes = 0;
            // Loops because a receive can return only part of the 8-byte header; 0 bytes means the
            // peer closed the connection.
            while (lRecBytes < 8)
            {
                WaitPoll(SelectMode.SelectRead, mConfig.TimeoutRequest);
                int lReadRes = mSocket.Receive(mXorBytes, lRecBytes, 8 - lRecBytes, SocketFlags.None);
                if (lReadRes == 0)
                {
                    throw new RPCException("Connection reset by peer");
                }
                lRecBytes += lReadRes;
            }
            BytesRecv += 8;
            lRecBytes = BitConverter.ToInt32(mXorBytes, 0);
            int lMagic = BitConverter.ToInt32(mXorBytes, 4);
            // Example: header ints 12 and 5 give a reply length of 12 ^ 5 = 9.
            lRecBytes ^= lMagic;
            return lRecBytes;
        }

        // Receive response
        public byte[] ReceiveResponse(int pLength)
        {
            // Lengths above this fixed cap are refused before any buffer is allocated.
            if (pLength > 100663296)
            {
                throw new RPCException("Unable to transfer packets greater than " + 100663296 + " bytes!");
            }
            byte[] lResult = new byte[pLength];
            // The 4 payload bytes already read with the header go first, so reading resumes at
            // offset 4, and BytesRecv counted them with the header. A pLength under 4 makes this
            // copy throw.
            Buffer.BlockCopy(mXorBytes, 4, lResult, 0, 4);
            int lRead = 4;

            while (lRead < lResult.Length)
            {
                WaitPoll(SelectMode.SelectRead, mConfig.TimeoutRead);
                int lReadRes = mSocket.Receive(lResult, lRead, lResult.Length - lRead < BufSize ? lResult.Length - lRead : BufSize, SocketFlags.None);
                if (lReadRes == 0)
                {
                    throw new RPCException("Connection reset by peer");
                }
                lRead += lReadRes;
                BytesRecv += lReadRes;
            }
                
            return lResult;
        }

        // Releases lock
        public void ReleaseLock()
        {
            // Must run on the thread that called LockConnection, or Monitor.Exit throws
            // SynchronizationLockException.
            Monitor.Exit(mLocker);
        }

        // Send disconnect request
        public void RequestDisconnect()
        {
        }

        #endregion

        #region IDisposable implementation

        public void Dispose()
        {
            Disconnect();
        }

        #endregion
    }
}
