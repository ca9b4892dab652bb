/*
 * Connection states an RPC client can report.
 */
using gartenix.Core;
using gartenix.Communication.Client;

namespace gartenix.Communication.RPC {
    public enum ERpcClientState { Connecting, Connected, Disconnected, Disabled }
}
