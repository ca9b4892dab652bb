/*
 * Server-side dispatcher for remote calls. Derived sessions mark public methods with
 * SharedMethodAttribute; the first session of each concrete type collects those methods by name
 * into a cache that later sessions of the type reuse. OnRequest finds the named method, lets
 * OnPreMethodCall veto it, invokes it with the sent parameters and returns an RpcResponseObj whose
 * error carries only a message. OnPostMethodCall always runs afterwards.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics;

namespace gartenix.Communication.RPC
{
    public abstract class RpcSession: Server.CommSession
    {
        /// <summary>
        /// Shared by all sessions and guarded by locking the dictionary itself, so each concrete
        /// type's methods are scanned only once.
        /// </summary>
        private static readonly Dictionary<Type, Dictionary<string, MethodInfo>> mTypeCache = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        private Dictionary<string, MethodInfo> mMethodCache;


        #region Abstracts
        protected abstract Exception OnPreMethodCall(string pMethod);
        protected abstract void OnPostMethodCall(string pMethod);

        protected abstract void OnResponseSent(string pMethodName, Stopwatch pTime, Stopwatch pNetworkTime, Stopwatch pUserTime, int pDataSize);
        #endregion

        public RpcSession(Server.ISessionBack pBack)
            : base(pBack)
        {
            lock (mTypeCache)
            {
                Dictionary<string, MethodInfo> mc = null;
                if (mTypeCache.TryGetValue(GetType(), out mc))
                {
                    mMethodCache = mc;
                }
                else
                {
                    CreateMethodCache();
                    mTypeCache[GetType()] = mMethodCache;
                }
            }
        }

        protected override object OnRequest(object pRequest, Stopwatch pWatch)
        {
            RpcResponseObj res = new RpcResponseObj();

            string method = "";
            try
            {
                RpcRequestObj req = (RpcRequestObj)pRequest;
                method = req.MethodName;

                MethodInfo mi = null;
                // An unknown name throws and is turned into an error response by the catch below,
                // not passed to the caller.
                if (mMethodCache.TryGetValue(req.MethodName, out mi))
                {
                    Exception error = OnPreMethodCall(req.MethodName);
                    if (error == null)
                        res.Result = mi.Invoke(this, req.Params) ;
                    else
                        res.Error = error ;
                }
                else
                    throw new RPCException("Method " + req.MethodName + " not found");
            }
            catch (Exception ex)
            {
                // Reflection wraps exceptions thrown by the invoked method in
                // TargetInvocationException, so the inner message is used to give the client the
                // method's own message; only the text travels, not the exception type or stack.
                res.Error = new Exception((ex is TargetInvocationException && ex.InnerException != null) ? ex.InnerException.Message : ex.Message);
                OnError(ex);
            }
            finally
            {
                // Runs even when lookup or the cast fails; in that case method is still the empty
                // string.
                OnPostMethodCall(method);
            }

            return res;
        }

        protected override void OnResponseSent(Stopwatch pTotalTime, object pRequest, object pResponse, Stopwatch pNetworkTime, Stopwatch pUserTime, int pDataSize)
        {
            OnResponseSent(((RpcRequestObj)pRequest).MethodName, pTotalTime, pNetworkTime, pUserTime, pDataSize);
        }

        private void CreateMethodCache()
        {
            mMethodCache = new Dictionary<string, MethodInfo>();

            // GetMethods lists public methods only; overloads share one name, so the last one
            // found replaces earlier ones.
            foreach (MethodInfo mi in GetType().GetMethods())
            {
                if (mi.IsDefined(typeof(SharedMethodAttribute), false))
                    mMethodCache[mi.Name] = mi;
            }
        }
    }
}
