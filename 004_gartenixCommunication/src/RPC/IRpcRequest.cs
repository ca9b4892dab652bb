/*
 * Internal view of an RPC call: its method name, ID, chosen backend, byte counts, an ordering flag
 * and a Freeze/Unfreeze pair.
 */
using gartenix.Core;
using gartenix.Communication.Client;
using gartenix.Core.Compression;

namespace gartenix.Communication.RPC {
	internal interface IRpcRequest {
	    bool NeedOrder { get; }
        ICommBackend SelectedBackend { get; set; }
        string MethodName { get; }
        int RequestID { get; }
        int BytesReceived { get; }
        int BytesSent { get; }
        void Freeze();
        void Unfreeze();
    }
}
