/*
 * Raised or reported when a request is started while the client is in the Disabled state.
 */
namespace gartenix.Communication.RPC { 
    public class RpcDisabledException : RPCException
    {
        public RpcDisabledException()
            : base("RPC is disabled")
        {
        }
    }
}
