/*
 * Coordinates the client side of remote calls: it builds RpcRequest objects for derived classes,
 * keeps every live one in a shared list, and remembers the backend that last answered
 * successfully. Invoke takes the remote method name from its caller's stack frame, and
 * InvokeWithName registers the request, freezing it while a connection is being made or while
 * another ordered request is running. When a tracked request finishes, Request_Completed updates
 * State and the remembered backend, removes the request and unfreezes waiting ones, so at most one
 * ordered request runs at a time. Derived classes supply server load, compressor, formatter and
 * encryptor through the abstract hooks, which requests reach through the internal pusher methods.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Threading;
using System.Reflection;
using gartenix.Communication.Client;
using gartenix.Core;
using gartenix.Core.Compression;
using System.ComponentModel;

namespace gartenix.Communication.RPC
{
    public abstract class RpcClient
    {
        protected ISynchronizeInvoke SyncRoot;
        internal ISynchronizeInvoke SyncRootInt { get { return SyncRoot;} }

        /// <summary>
        /// Totals from finished requests plus the live counts of requests still in the list, read
        /// under the list lock so a request cannot move between the two sums while the total is
        /// computed.
        /// </summary>
        public long BytesSent
        {
            get
            {
                long res = mBytesSent;
                lock (mRequests)
                {
                    foreach (IRpcRequest req in mRequests)
                        res += req.BytesSent;
                }

                return res;
            }
        }

        public long BytesRecv
        {
            get 
            {
                long res = mBytesRecv;
                lock (mRequests)
                {
                    foreach (IRpcRequest req in mRequests)
                        res += req.BytesReceived;
                }
                return res;
            }
        }

        private ICommBackend mCurrentBackend = null;
        public ICommBackend Backend { get { return mCurrentBackend; } }

        public CommConfigSet Config = new CommConfigSet();

        private List<IRpcRequest> mRequests = new List<IRpcRequest>();

        private IRpcRequest mOrderCurrentRequest = null;

        private int mReqCounter = 0;

        private long mBytesSent = 0 ;
        private long mBytesRecv = 0;

        public RpcClient()
        {
        }

        /// <summary>
        /// Stops first so any running requests are cancelled, then leaves the client in
        /// Disconnected, which lets the next InvokeWithName build real requests instead of disabled
        /// ones.
        /// </summary>
        public virtual void StartNetwork()
        {
            StopNetwork();
            State = ERpcClientState.Disconnected;
        }

        public virtual void StopNetwork()
        {
            lock (mRequests)
            {
                foreach (ICommRequest req in mRequests)
                {
                    // Cancel comes before Unfreeze so a waiting FreezeAsync wakes, sees the
                    // Canceled state and skips sending; a blocked synchronous Start is also
                    // released.
                    req.CancelAsync();
                    ((IRpcRequest)req).Unfreeze();
                }
                mRequests.Clear();
            }

            mCurrentBackend = null ;
            mOrderCurrentRequest = null;
            State = ERpcClientState.Disabled;
        }

        protected RpcRequest<TResult> Invoke<TResult>(bool pNeedOrder, params object[] pParams)
        {
            // Frame 1 is the method that called Invoke, so a derived method GetUser calling
            // Invoke<int>(false, id) sends a call named "GetUser".
            var method = new StackTrace().GetFrame(1).GetMethod();
            string methodName = method.Name;
            return InvokeWithName<TResult>(pNeedOrder, methodName, pParams);
        }

        protected RpcRequest<TResult> InvokeWithName<TResult>(bool pNeedOrder, string pMethodName, params object[] pParams)
        {
            // Interlocked gives each request a distinct, increasing id even when several threads
            // invoke at once.
            int reqID = Interlocked.Increment(ref mReqCounter);

            CLog.Instance.AppendDebug("RpcClient[{0}][{1}] InvokeWithName", pMethodName, reqID);

            // While Disabled the request gets no method or parameters, so StartAsync completes it
            // with RpcDisabledException and Start throws one.
            RpcRequest<TResult> req = State == ERpcClientState.Disabled ?
                new RpcRequest<TResult>(reqID, this) :
                new RpcRequest<TResult>(reqID, pNeedOrder, this, pMethodName, pParams);

            lock (mRequests)
            {
                if (State != ERpcClientState.Disabled)
                {
                    // Requests created while the first connection attempt is in flight wait until
                    // that attempt completes and Request_Completed unfreezes them.
                    if (State == ERpcClientState.Connecting)
                        ((IRpcRequest)req).Freeze();

                    // With no known backend this request becomes the connection attempt; because
                    // State changes after the freeze check above, the request itself is not
                    // frozen.
                    if (mCurrentBackend == null)
                        State = ERpcClientState.Connecting;

                    // This is second and below order request
                    if (mOrderCurrentRequest != null && pNeedOrder && !req.Freezed)
                        ((IRpcRequest)req).Freeze();

                    // This is first request. It is order... send it
                    if (pNeedOrder && mOrderCurrentRequest == null)
                        mOrderCurrentRequest = req;

                    ((IRpcRequest)req).SelectedBackend = mCurrentBackend;
                }
                // Disabled requests are tracked too, so their completion still passes through
                // Request_Completed.
                mRequests.Add(req);
            }
            req.Completed += Request_Completed;

            return req;
        }

        /// <summary>
        /// The request is neither added to the list nor subscribed to, so it never affects State,
        /// ordering, the remembered backend or the byte totals; it always runs on the given
        /// backend.
        /// </summary>
        protected RpcRequest<TResult> InvokeOnBackend<TResult>(ICommBackend pBackend, string pMethodName, params object[] pParams)
        {
            int reqID = Interlocked.Increment(ref mReqCounter);
            CLog.Instance.AppendDebug("RpcClient[{0}][{1}] InvokeOnBackend", pMethodName, reqID);

            RpcRequest<TResult> req = new RpcRequest<TResult>(reqID, false, this, pMethodName, pParams);

            ((IRpcRequest)req).SelectedBackend = pBackend;

            return req;
        }

        internal int GetServerLoadPusher(ICommBackend pBackend)
        {
            return GetServerLoad(pBackend);
        }

        internal void OnBackendSelectedPusher<TResult>(ICommBackend pBackend, RpcRequest<TResult> pRequest)
        {
            CLog.Instance.AppendInfo("RpcClient: Selected backend: {0}", pBackend.Name);
            OnBackendSelected(pBackend, pRequest);
        }

        internal ICompression GetCompressor()
        {
            return OnCompressorNeeded() ;
        }

        internal IEncryptionProvider GetEncryptor()
        {
            return OnEncryptorNeeded() ;
        }

        internal IFormatter GetFormatter()
        {
            return OnFormatterNeeded();
        }

        /// <summary>
        /// Runs once per tracked request; all bookkeeping happens under the list lock so it cannot
        /// interleave with InvokeWithName or StopNetwork.
        /// </summary>
        private void Request_Completed<TResult>(RpcRequest<TResult> pRequest)
        {
            lock (mRequests)
            {
                pRequest.Completed += Request_Completed;
                
                CLog.Instance.AppendDebug("RpcClient[{0}][{1}] Request_Completed", pRequest.MethodName, pRequest.RequestID);

                // A success marks the client Connected and adopts that request's backend if none
                // is remembered; any other outcome forgets the backend so the next request
                // connects again using Config.
                if (pRequest.State == ECommRequestState.Completed)
                {
                    State = ERpcClientState.Connected;

                    if (mCurrentBackend == null)
                        mCurrentBackend = ((IRpcRequest)pRequest).SelectedBackend;
                }
                else
                {
                    State = ERpcClientState.Disconnected;
                    mCurrentBackend = null;
                }

                // Frees the ordered slot so the loop below can hand it to the next ordered
                // request.
                if (mOrderCurrentRequest == pRequest)
                    mOrderCurrentRequest = null;

                mRequests.Remove(pRequest);

                // Example: with A (ordered), B (not ordered) and C (ordered) waiting and the slot
                // free, A takes the slot and is unfrozen, B is unfrozen, and C stays frozen until
                // A completes.
                for (int i = 0; i < mRequests.Count; i++)
                {
                    IRpcRequest req = mRequests[i];

                    if (req.NeedOrder)
                    {
                        if (mOrderCurrentRequest == null || req == mOrderCurrentRequest)
                        {
                            mOrderCurrentRequest = req;

                            mOrderCurrentRequest.SelectedBackend = mCurrentBackend;

                            mOrderCurrentRequest.Unfreeze();
                        }
                    }
                    else
                    {
                        req.SelectedBackend = mCurrentBackend;
                        req.Unfreeze();
                    }
                }

                // Counts are folded into the totals only after removal, so BytesSent and BytesRecv
                // never count this request twice.
                mBytesRecv += pRequest.BytesReceived;
                mBytesSent += pRequest.BytesSent;
            }
        }

        public ERpcClientState State { get; private set; }

        #region Abstracts
        /// <summary>
        /// Hooks for derived clients: backend load, backend-selected notice, and the compressor,
        /// formatter and encryptor each request fetches just before it is sent.
        /// </summary>
        protected abstract int GetServerLoad(ICommBackend pBackend);
        protected abstract void OnBackendSelected<TResult>(ICommBackend pBackend, RpcRequest<TResult> pCurrentRequest);
        protected abstract ICompression OnCompressorNeeded() ;
        protected abstract IFormatter OnFormatterNeeded();
        protected abstract IEncryptionProvider OnEncryptorNeeded();

        #endregion
    }
}
