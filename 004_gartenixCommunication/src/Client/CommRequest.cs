/*
 * Runs one request/response exchange on a background thread over a pluggable transport backend and
 * tracks its progress in State. Started with a config set, it creates every allowed backend type
 * for each server, connects them all at once, keeps the fastest connected one per server and then
 * picks the least-loaded server. Started with a ready backend, it skips that selection. The worker
 * locks the connection, serializes and sends the request, receives the reply and deserializes it
 * into Response. An event is reset at start and set when the worker ends, so WaitResponse blocks
 * until the result or error is stored.
 */
using System;
using gartenix.Core;
using System.Threading;
using System.Collections.Generic;
using gartenix.Core.Compression;
using System.Runtime.Serialization;

namespace gartenix.Communication.Client {
	public delegate void CommRequestHandler<TRequest, TResponse> (CommRequest<TRequest, TResponse> pRequest);

    /// <summary>
    /// MakeRequest moves through WaitLock, Connecting, Sending, WaitResponse and Receiving in that
    /// order. Completed is set only after a successful exchange, Error by the Start methods or the
    /// thread entry points, and Canceled by CancelAsync.
    /// </summary>
    public enum ECommRequestState { Idle, WaitLock, Connecting, Connected, Sending, WaitResponse, Receiving, Completed, Error, Canceled }

    public interface ICommRequest {
        ECommRequestState State { get; }
        void CancelAsync();
    }

    public abstract class CommRequest<TRequest, TResponse> : ICommRequest {
        /// <summary>
        /// Being a static field of a generic class, this list is shared only by instances of the
        /// same closed TRequest/TResponse type. The list object itself is the lock for every read
        /// and write.
        /// </summary>
        private static readonly List<Type> mBackendTypes = new List<Type>();
        protected IEncryptionProvider Encryptor;
        protected ICompression Compressor;
        protected IFormatter Formatter;
        private Thread mWorker;
        /// <summary>
        /// It is created signaled, so WaitResponse returns at once if no request was ever started.
        /// StartAsync resets it and the finally block of Start sets it again.
        /// </summary>
        private AutoResetEvent mEvent = new AutoResetEvent(true);
        private readonly object mStartLocker = new object();
        /// <summary>
        /// -1 means that no absolute count has been captured. Once MakeRequest stores a value here,
        /// the BytesSent/BytesReceived getters return it instead of a delta.
        /// </summary>
        private long mAbsRecvBytes = -1;
        private long mAbsSentBytes = -1;
        /// <summary>
        /// These baselines are the backend's counters taken when MakeRequest begins, so progress
        /// counts only this request. For example, if the backend had already sent 500 bytes and now
        /// reports 620, BytesSent is 120.
        /// </summary>
        private long mPrevSentBytes = 0;
        private long mPrevRecvBytes = 0;
        // backends, wich connecting to servers
        private List<ICommBackend> mConnectingBackends;

        // Any user info
        public object Tag;

        // Public
        public static void RegisterBackend(Type pBackedType)
        {
            // The interface is looked up by its full name. A type that does not implement it
            // throws before the lock is taken, and a type registered twice is added only once.
            if (pBackedType.GetInterface(typeof(ICommBackend).FullName) == null)
            {
                throw new RPCException("Specified type pBackendType does not implement ICommBackend");
            }
            lock (mBackendTypes)
            {
                if (!mBackendTypes.Contains(pBackedType))
                {
                    mBackendTypes.Add(pBackedType);
                }
            }
        }

        // protected
        protected abstract int GetServerLoad (ICommBackend pBackend);

        protected abstract void OnBackendSelected(ICommBackend pBackend);
        protected abstract void OnCompleted();
          
        protected virtual ICommBackend Backend { get; set; }
        protected virtual TResponse Response { get; set; }
        protected virtual TRequest Request { get; set;}

        public virtual Exception Error { get; protected set; }
        public virtual ECommRequestState State { get; protected set; }

        public virtual int BytesToSend { get; private set; }
        public virtual int BytesSent
        {
            get
            {
                // With no Backend the result is 0. Otherwise it is the captured absolute count
                // when there is one, else the backend's counter minus the baseline, cast to int.
                return Backend != null ? (int)(mAbsSentBytes >= 0 ? mAbsSentBytes : (Backend.BytesSent - mPrevSentBytes)) : 0; 
            }
        }

        public virtual int BytesToReceive { get; private set; }
        public virtual int BytesReceived
        {
            get
            {
                return Backend != null ? (int)(mAbsRecvBytes >= 0 ? mAbsRecvBytes : (Backend.BytesRecv - mPrevRecvBytes)) : 0;
            }
        }

        protected CommRequest()
        {
            State = ECommRequestState.Idle;
            lock (mBackendTypes)
            {
                // The defaults are added only while the list is empty, so types registered before
                // the first construction take their place. The nested lock in RegisterBackend is
                // taken on the same thread, and Monitor allows that re-entry.
                if (mBackendTypes.Count == 0)
                {
                    RegisterBackend(typeof(TcpSerialBackend));
                    RegisterBackend(typeof(HttpBackend));
                }
            }
        }
        // Prepares for asynchronous start
        protected virtual void StartAsync (CommConfigSet pConfig, TRequest pRequest)
        {
            lock (mStartLocker)
            {
                // mWorker is cleared only by CancelAsync, so one instance can start a single
                // worker until it is canceled. The lock stops two concurrent calls from both
                // passing this check.
                if (mWorker != null)
                {
                    throw new RPCException("This request is already running!");
                }
                mWorker = new Thread (StartAsyncWithConfig);
            }

            Request = pRequest;
            // The event is reset before the thread starts so that a caller's WaitResponse cannot
            // slip through on the initial signaled state.
            mEvent.Reset();
            mWorker.Start (new object[]{ pConfig, pRequest });
        }

        protected virtual void StartAsync(ICommBackend pBackend, TRequest pRequest)
        {
            lock (mStartLocker)
            {
                if (mWorker != null)
                {
                    throw new RPCException("This request is already running!");
                }
                mWorker = new Thread(StartAsyncWithBacked);
            }

            Request = pRequest;
            mEvent.Reset();
            try
            {
                mWorker.Start(new object[] { pBackend, pRequest });
            }
            catch (Exception pExc)
            {
                // A failure to start the thread is logged here and not passed back to the caller.
                CLog.Instance.AppendError(pExc);
            }
        }

        // Method that is started in a new thread and runs a method that selecting a server
        private void StartAsyncWithConfig(object pState)
        {
            try
            {
                // Start records Error and rethrows, so the exception reaches this catch, where it
                // is logged and State is set to Error. Nothing escapes the worker thread.
                object[] args = (object[])pState;
                Start((CommConfigSet) args[0], (TRequest) args[1]);
            }
            catch (Exception e)
            {
                CLog.Instance.AppendError (e);                
                State = ECommRequestState.Error;
            }
        }

        private void StartAsyncWithBacked(object pState)
        {
            try
            {
                object[] args = (object[])pState;
                Start((ICommBackend)args[0], (TRequest)args[1]);
            }
            catch (Exception e)
            {
                CLog.Instance.AppendError(e);
                State = ECommRequestState.Error;
            }
        }

        // Connecting to server from list
        protected virtual void Connect (CommConfigSet pConfig) 
		{
            // Order matters: first connect every candidate, then choose Backend, then dispose
            // every other candidate before the subclass is told which backend was chosen.
            State = ECommRequestState.Connecting;
            ConnectToAllServers (pConfig);
            SelectMinLoadServer (mConnectingBackends);
            foreach (ICommBackend lBackend in mConnectingBackends)
            {
                if (lBackend != Backend)
                {
                    lBackend.Dispose();
                }
            }
            mConnectingBackends = null;
            OnBackendSelected (Backend);
            State = ECommRequestState.Connected;
		}

        // Connects to all avaliable servers with all avaliable protocols
        private void ConnectToAllServers (CommConfigSet pConfig)
        {
            if (pConfig.Servers.Count == 0)
            {
                throw new RPCException("No one server in config list!");
            }
            // for differenet servers put differenet backends
            Dictionary<CommConfig, List<ICommBackend>> backends = new Dictionary<CommConfig, List<ICommBackend>>();
            // The wait is the largest TimeoutConnect over all servers, polled every 100 ms. With
            // timeouts of 3000 and 5000 there are at most 50 polls, about 5 s in total.
            int lWaitTime = int.MinValue;
            mConnectingBackends = new List<ICommBackend> ();
			foreach (CommConfig pCfg in pConfig.Servers)
			{
                List<ICommBackend> serverBackends = GetBackends (pCfg);
                foreach (ICommBackend pBackend in serverBackends)
                {
                    pBackend.Connect (pCfg);                    
                }
                backends[pCfg] = serverBackends;
                mConnectingBackends.AddRange (serverBackends);
                if (pCfg.TimeoutConnect > lWaitTime)
                {
                    lWaitTime = pCfg.TimeoutConnect;
                }
            }
            for (int lTotal = 0; lTotal < lWaitTime; lTotal += 100)
            {
                // The break makes this count servers with at least one connected backend, not
                // backends. The loop ends early once every server has one.
                int connected = 0;
                foreach (CommConfig pCfg in pConfig.Servers)
                {
                    List<ICommBackend> serverBackends = backends[pCfg];
                    for (int i = 0; i < serverBackends.Count; ++i)
                    {
                        if (serverBackends [i].State == ECommBackendState.Connected)
                        {
                            ++connected;
                            break;
                        }
                    }
                }
                if (connected == backends.Keys.Count)
                {
                    break;
                }
                Thread.Sleep (100);
            }
            // The list is rebuilt: each server's backends are sorted by ConnectTime, the first
            // connected one is kept, and all the others are disposed, including any still trying
            // to connect.
            mConnectingBackends.Clear();
            foreach (CommConfig pCfg in pConfig.Servers)
            {
                List<ICommBackend> serverBackends = backends[pCfg];
                serverBackends.Sort(SortBackendByConnectTime);
                bool math = false;
                foreach (ICommBackend pBackend in serverBackends)
                {
                    if (pBackend.State == ECommBackendState.Connected && !math)
                    {
                        CLog.Instance.AppendDebug("CommRequest: Selected {0} for {1}", pBackend.Name, pCfg.Host);
                        mConnectingBackends.Add(pBackend);
                        math = true;
                    }
                    else
                    {
                        pBackend.Dispose();
                    }
                    
                }
            }
            // If no server produced a connected backend, the exception text lists the name, host
            // and last error message of each backend that recorded an error.
            if (mConnectingBackends.Count == 0)
            {
                // nothing to select, issue an error
                string lError = "";
                foreach (CommConfig pCfg in pConfig.Servers)
                {
                    foreach (ICommBackend back in backends[pCfg])
                    {
                        if (back.LastError != null)
                        {
                            lError += back.Name + ":" + pCfg.Host + ": " + back.LastError.Message + Environment.NewLine;
                        }
                    }
                }
                throw new RPCException("Не удалось подключить ни один протокол! Детали:" + Environment.NewLine + lError);
            }
        }

        private int SortBackendByConnectTime(ICommBackend pBack1, ICommBackend pBack2)
        {
            // Sorts by ascending ConnectTime: for times 40 and 15, the backend with 15 comes
            // first.
            if (pBack1.ConnectTime == pBack2.ConnectTime)
            {
                return 0;
            }
            return pBack2.ConnectTime > pBack1.ConnectTime ? -1 : 1;
        }

        // Instanciates all needed backends
        private List<ICommBackend> GetBackends (CommConfig pConfig)
        {
            lock (mBackendTypes)
            {
                List<ICommBackend> lResult = new List<ICommBackend>();
                List<Type> lToSelect = null;
                // creating backends
                if (pConfig.SuppressBackends == null || pConfig.SuppressBackends.Count == 0)
                {
                    lToSelect = mBackendTypes;
                }
                else
                {
                    lToSelect = new List<Type>();
                    foreach (Type pType in mBackendTypes)
                    {
                        if (!pConfig.SuppressBackends.Contains(pType))
                        {
                            lToSelect.Add(pType);
                        }
                    }
                }
                foreach (Type pType in lToSelect)
                {
                    lResult.Add((ICommBackend)Activator.CreateInstance(pType));
                }

                return lResult;
            }
        }

        // Selects least-server of connected backends
        private void SelectMinLoadServer(List<ICommBackend> pBackends)
        {
            // Load balancing is used only if at least one backend reports a load above 0. If every
            // load is 0 or less, the backend with the fastest connection wins.
            Dictionary<ICommBackend, int> backends = new Dictionary<ICommBackend, int>();
            bool balanced = false;
            foreach (ICommBackend pBackend in pBackends)
            {
                int load = GetServerLoad(pBackend);
                if (load > 0)
                {
                    balanced = true;
                }
                backends[pBackend] = load;
            }

            // Ties on load go to the shorter ConnectTime. For loads 3, 1, 1 with connect times 20,
            // 50, 10, the picks are first, then second, then third, so the third backend is
            // selected.
            if (balanced)
            {
                int minLoad = int.MaxValue;
                ICommBackend selected = null;
                foreach (ICommBackend pBackend in pBackends)
                {
                    int load = backends[pBackend];

                    if (load == minLoad && selected != null && pBackend.ConnectTime < selected.ConnectTime)
                    {
                        selected = pBackend;
                    }
                    else if (load < minLoad)
                    {
                        selected = pBackend;
                        minLoad = load;
                    }
                }
                Backend = selected;
            }
            else
            {
                pBackends.Sort(SortBackendByConnectTime);
                // The list cannot be empty here, because ConnectToAllServers throws when no
                // backend connected.
                Backend = pBackends[0];
            }
            CLog.Instance.AppendDebug("CommRequest: Selected {0}:{1} as minimum loaded server", Backend.Config.Host, Backend.Name);
        }

        // Connects to server and sends one request
        protected virtual TResponse Start (CommConfigSet pConfig, TRequest pRequest)
        {
            // The finally block runs OnCompleted and signals the event on both success and
            // failure, so waiters always wake. Error and State are recorded before the exception
            // is rethrown.
            try 
			{
                Connect (pConfig);
                MakeRequest(Backend, pRequest);
                return Response;
            }
            catch (Exception e)
            {
                Error = e;
                State = ECommRequestState.Error;
                throw;
            }
			finally
			{
                OnCompleted();
                mEvent.Set();
			}
        }

        protected virtual TResponse Start (ICommBackend pBackend, TRequest pRequest)
        {
            try
            {
                MakeRequest(pBackend, pRequest);
                return Response;
            }
            catch(Exception e)
            {
                Error = e;
                State = ECommRequestState.Error;
                throw;
            }
            finally
            {
                OnCompleted();
                mEvent.Set();
            }
        }

        /// <summary>
        /// LockConnection may return another backend object, which carries all of the I/O, while
        /// the lock is released on the original pBackend. The baselines are read from pBackend
        /// before the lock is taken.
        /// </summary>
        private void MakeRequest(ICommBackend pBackend, object pRequest)
        {
            Backend = pBackend;
            mPrevRecvBytes = Backend.BytesRecv;
            mPrevSentBytes = Backend.BytesSent;
            ICommBackend lNewBackend;
            State = ECommRequestState.WaitLock;
            lNewBackend = pBackend.LockConnection();
            try
            {
                State = ECommRequestState.Connecting;
                lNewBackend.RequestConnect();
                State = ECommRequestState.Sending;
                byte[] lReq = BaseStreamOperations.Serialize(pRequest, Formatter, Compressor, Encryptor);
                BytesToSend = lReq.Length;
                lNewBackend.SendRequest(lReq);
                State = ECommRequestState.WaitResponse;
                BytesToReceive = lNewBackend.WaitResponse();
                // A reply length of 0 is treated as a failure, so the catch below disconnects and
                // rethrows.
                if (BytesToReceive == 0)
                {
                    throw new Exception("Zero-sized reply. Disconnecting");
                }
                State = ECommRequestState.Receiving;
                lReq = lNewBackend.ReceiveResponse(BytesToReceive);
                // If the delta on Backend is still 0 after the exchange, for example because the
                // I/O went through a different object returned by LockConnection, that object's
                // absolute counters are stored instead.
                if (BytesReceived == 0)
                {
                    mAbsRecvBytes = lNewBackend.BytesRecv;
                }
                if (BytesSent == 0)
                {
                    mAbsSentBytes = lNewBackend.BytesSent;
                }
                Response = (TResponse)BaseStreamOperations.Deserialize(lReq, Formatter, Compressor, Encryptor);
                // After success the connection gets RequestDisconnect, and after any failure it
                // gets Disconnect. The lock is released in every case, and State reaches Completed
                // only when no exception was thrown.
                lNewBackend.RequestDisconnect();
            }
            catch
            {
                lNewBackend.Disconnect();
                throw;
            }
            finally
            {
                pBackend.ReleaseLock();
            }
            State = ECommRequestState.Completed;
        }

        protected virtual TResponse WaitResponse ()
        {
            // Because this is an AutoResetEvent, one Set releases only one waiter. A second call
            // blocks until the next request finishes.
            mEvent.WaitOne ();
            return Response;
        }

        public virtual void CancelAsync ()
        {
            if (mWorker != null)
            {
                // Aborting the worker and clearing mWorker lets StartAsync be called again on this
                // instance.
                mWorker.Abort ();
                mWorker = null;
            }
            Cleanup ();
            State = ECommRequestState.Canceled;
        }

        private void Cleanup ()
        {
            // mConnectingBackends is non-null only while Connect is still choosing, so only
            // pending candidates are disconnected here. Clearing Backend makes the byte getters
            // return 0.
            if (mConnectingBackends != null)
            {
                foreach (ICommBackend pBackend in mConnectingBackends)
                {
                    pBackend.Disconnect();
                }
                mConnectingBackends = null;
            }
            if (Backend != null)
            {
                Backend.Disconnect ();
            }
            Backend = null;
        }
    }
}
