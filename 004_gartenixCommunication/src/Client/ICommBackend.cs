/*
 * The contract every transport follows for CommRequest. Connect returns at once and State reports
 * the outcome. An exchange calls LockConnection, then RequestConnect, SendRequest, WaitResponse
 * for the reply length and ReceiveResponse on the returned backend. It ends with RequestDisconnect
 * on that backend and ReleaseLock on the original. ConnectTime ranks competing backends.
 */
using System;

namespace gartenix.Communication.Client {
	
	public enum ECommBackendState { Disconnected, Connecting, Connected, Operate, Error, Canceled }

	public interface ICommBackend : IDisposable {
        CommConfig Config { get; }

        long BytesSent { get; }
        long BytesRecv { get; }

        ECommBackendState State { get; }
        Exception LastError { get; }

        string Name { get; }
        string ShortName { get; }

        DateTime ConnectTime { get; }

        // Connects to a server
        void Connect(CommConfig pConfig);
        // Closes the connection
        void Disconnect();
        // Locks all reading and writing to server
        ICommBackend LockConnection();
        // Allowes connection to the host
        void RequestConnect();
        // Sends request
        void SendRequest(byte[] pRequest);
        // Waits for response
        int WaitResponse();
        // Receive response
        byte[] ReceiveResponse(int pLength);
        // Releases lock
        void ReleaseLock();
        // Send disconnect request
        void RequestDisconnect();
    }
}
