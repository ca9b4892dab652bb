/*
 * Callback shape taking an RpcRequest with a result type.
 */
using System.Net.Sockets;

using gartenix.Core;
using gartenix.Communication.Client;

namespace gartenix.Communication.RPC {
    public delegate void RpcCallHandler<TResult>(RpcRequest<TResult> pRequest);
}
