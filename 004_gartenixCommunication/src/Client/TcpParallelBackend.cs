/*
 * A backend that always fails to connect. Connect records a NotSupportedException and sets Error,
 * every transfer method throws NotSupportedException, and the lock and disconnect methods do
 * nothing.
 */
using System;

namespace gartenix.Communication.Client
{
    public partial class TcpParallelBackend : ICommBackend
    {
        // No face of CommServer answers parallel TCP requests, so this backend never connects
        // and a request goes on with the other backends of the list.
        #region ICommBackend implementation

        public CommConfig Config { get; private set; }

        public long BytesSent { get; private set; }
        public long BytesRecv { get; private set; }

        public ECommBackendState State { get; private set; }
        public Exception LastError { get; private set; }

        public string Name => "TcpParallelBackend";

        public string ShortName => "TCP";

        public DateTime ConnectTime { get; private set; }

        // Connects to a server
        public void Connect(CommConfig pConfig)
        {
            // Keeping Config and setting LastError lets CommRequest's combined error text list
            // this backend with its host when no backend connects.
            Config = pConfig;
            LastError = new NotSupportedException("No server face answers " + Name);
            State = ECommBackendState.Error;
        }

        public void Disconnect() { }

        /// <summary>
        /// Returns itself without taking a lock, so ReleaseLock has nothing to release.
        /// </summary>
        public ICommBackend LockConnection() => this;

        public void RequestConnect() { }

        public void SendRequest(byte[] pRequest) => throw new NotSupportedException(Name);

        public int WaitResponse() => throw new NotSupportedException(Name);

        public byte[] ReceiveResponse(int pLength) => throw new NotSupportedException(Name);

        public void ReleaseLock() { }

        public void RequestDisconnect() { }

        #endregion

        public void Dispose() { }
    }
}
