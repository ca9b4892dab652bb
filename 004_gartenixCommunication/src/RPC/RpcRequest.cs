/*
 * One remote call built by RpcClient and carried out by the CommRequest base. A manual-reset event
 * acts as a gate that RpcClient closes and opens: Start blocks the caller on it, while StartAsync
 * waits on it from a separate thread. Before sending, the request fetches its compressor,
 * encryptor and formatter from the client, then uses the backend the client chose or connects
 * through the client's Config. On completion the response becomes Result or Error, and Completed
 * is raised either directly or through the client's SyncRoot.
 */
using System;
using System.Runtime.Serialization;

using gartenix.Core.Compression;
using gartenix.Communication.Client;
using gartenix.Core;
using System.Threading;

namespace gartenix.Communication.RPC
{
    public class RpcRequest<TResult>: CommRequest<RpcRequestObj, RpcResponseObj>, IRpcRequest
    {
        public event RpcCallHandler<TResult> Completed;

        public TResult Result { get; private set; }

        private ICommBackend mOperateBackend = null;

        private readonly bool mNeedOrder;

        /// <summary>
        /// WaitOne with a zero timeout polls the gate without blocking; a reset gate means frozen.
        /// </summary>
        public bool Freezed { get { return !mFreezer.WaitOne(0, true); } }

        /// <summary>
        /// Requests built while the client is Disabled have no Request object, so their name reads
        /// as empty.
        /// </summary>
        public string MethodName { get { return Request==null ? "" : Request.MethodName; } }

        public int RequestID { get; private set; }

        private readonly RpcClient mClient;

        bool IRpcRequest.NeedOrder { get { return mNeedOrder; } }

        /// <summary>
        /// Starts signaled, so a new request is not frozen until RpcClient calls Freeze.
        /// </summary>
        private EventWaitHandle mFreezer = new EventWaitHandle(true, EventResetMode.ManualReset);
        private Thread mAsyncFreezeThread = null;

        private bool mAsyncRequest = false;

        /// <summary>
        /// The getter returns the backend the base actually used, while the setter only records the
        /// backend to use for the next send; a value just set is not read back until the base
        /// adopts it.
        /// </summary>
        ICommBackend IRpcRequest.SelectedBackend
        {
            get { return this.Backend; }
            set { mOperateBackend = value; }
        }

        /// <summary>
        /// Disabled-mode constructor: no Request object, and the request is never ordered.
        /// </summary>
        internal RpcRequest(int pRequestID, RpcClient pClient)
        {
            RequestID = pRequestID;
            mClient = pClient;
        }

        internal RpcRequest(int pRequestID, bool pNeedOrder, RpcClient pClient, string pMethodName, object[] pParams)
        {
            RequestID = pRequestID;
            mNeedOrder = pNeedOrder;
            Request = new RpcRequestObj(pMethodName, pParams);
            mClient = pClient;
        }

        public RpcRequest<TResult> StartAsync()
        {
            CLog.Instance.AppendDebug("RpcRequest[{0}][{1}] StartAsync", MethodName, RequestID);

            // Set before anything else so OnCompleted records a remote error instead of throwing
            // it.
            mAsyncRequest = true;

            // Disabled requests complete at once with an error; Completed is raised on the calling
            // thread or through SyncRoot.
            if (Request == null)
            {
                CLog.Instance.AppendDebug("RpcRequest[{0}][{1}] RpcDisabled", MethodName, RequestID);
                Error = new RpcDisabledException();
                OnCompleted();

                return this;
            }

            // A frozen request gets its own waiting thread so StartAsync returns to the caller
            // immediately.
            if (this.Freezed)
            {
                mAsyncFreezeThread = new Thread(FreezeAsync);
                mAsyncFreezeThread.Start();
            }
            else
            {
                MakeAsyncRequest();
            }

            return this;
        }

        public TResult Start()
        {
            CLog.Instance.AppendDebug("RpcRequest[{0}][{1}] Start", MethodName, RequestID);
            mAsyncRequest = false;

            if (Request == null)
            {
                CLog.Instance.AppendDebug("RpcRequest[{0}][{1}] RpcDisabled", MethodName, RequestID);
                throw new RpcDisabledException();
            }

            CLog.Instance.AppendDebug("RpcRequest[{0}][{1}] FreezingSync", MethodName, RequestID);
            // Blocks without a timeout until RpcClient unfreezes the request, either through
            // Request_Completed or StopNetwork.
            mFreezer.WaitOne();

            SetFilters();
            // No chosen backend means the base connects using the client's config set; otherwise
            // the chosen backend is used directly.
            if (mOperateBackend == null)
            {
                CLog.Instance.AppendDebug("RpcRequest[{0}][{1}] StartSyncNowWithConnect", MethodName, RequestID);
                base.Start(mClient.Config, Request);
            }
            else
            {
                CLog.Instance.AppendDebug("RpcRequest[{0}][{1}] StartSyncNowWithBackend", MethodName, RequestID);
                base.Start(mOperateBackend, Request);
            }

            Result = (TResult)Response.Result;

            return Result;
        }

        public TResult WaitResult()
        {
            // Waits on the base for the response, then casts its result the same way Start does.
            base.WaitResponse();

            return (TResult)Response.Result;
        }

        protected override int GetServerLoad(ICommBackend pBackend)
        {
            return mClient.GetServerLoadPusher(pBackend);
        }

        /// <summary>
        /// A remote error is stored and marks the request as Error for async calls; for sync calls
        /// it is thrown on the thread running completion, which lets Start's caller see the
        /// server's exception.
        /// </summary>
        protected override void OnCompleted()
        {
            CLog.Instance.AppendDebug("RpcRequest[{0}][{2}] OnCompleted. State={1}", MethodName, State, RequestID);
            if (Response != null && Response.Error != null)
            {
                if (mAsyncRequest)
                {
                    Error = Response.Error;
                    State = ECommRequestState.Error;
                }
                else
                    throw Response.Error;
            }

            if (State == ECommRequestState.Completed)
            {
                Result = (TResult)Response.Result;
            }

            if (Completed != null)
                try
                {
                    // Without SyncRoot, handlers run on the completing thread; with it,
                    // BeginInvoke queues them (for example onto a UI thread) without waiting.
                    // Exceptions from handlers or from BeginInvoke are logged, not rethrown.
                    if (mClient.SyncRootInt == null)
                        Completed(this);
                    else
                        mClient.SyncRootInt.BeginInvoke(Completed, new object[] { this });
                }
                catch (Exception ex)
                {
                    CLog.Instance.AppendError(ex);
                }
        }

        protected override void OnBackendSelected(ICommBackend pBackend)
        {
            mClient.OnBackendSelectedPusher<TResult>(pBackend, this);
        }

        private void FreezeAsync()
        {
            CLog.Instance.AppendDebug("RpcRequest[{0}][{1}] FreezingAsync", MethodName, RequestID);
            
            mFreezer.WaitOne();

            // StopNetwork cancels before unfreezing, so a cancelled request wakes here and does
            // not send.
            if (this.State != ECommRequestState.Canceled)
                MakeAsyncRequest();
        }

        private void MakeAsyncRequest()
        {
            SetFilters();
            if (mOperateBackend == null)
            {
                CLog.Instance.AppendDebug("RpcRequest[{0}][{1}] StartAsyncNowWithConnect", MethodName, RequestID);
                base.StartAsync(mClient.Config, Request);
            }
            else
            {
                CLog.Instance.AppendDebug("RpcRequest[{0}][{1}] StartAsyncNowOnBackend", MethodName, RequestID);
                base.StartAsync(mOperateBackend, Request);
            }

        }

        /// <summary>
        /// Called right before every send, so the client hooks may return a fresh compressor,
        /// encryptor or formatter per request.
        /// </summary>
        public void SetFilters()
        {
            Compressor = mClient.GetCompressor();
            Encryptor = mClient.GetEncryptor();
            Formatter = mClient.GetFormatter();
        }

        void IRpcRequest.Freeze()
        {
            CLog.Instance.AppendDebug("RpcRequest[{0}][{1}] Freeze", MethodName, RequestID);
            // Resetting the manual-reset event closes the gate until Unfreeze sets it again.
            mFreezer.Reset();
        }

        void IRpcRequest.Unfreeze()
        {
            CLog.Instance.AppendDebug("RpcRequest[{0}][{1}] Unfreeze", MethodName, RequestID);
            mFreezer.Set();
        }
    }
}
