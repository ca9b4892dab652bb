/*
 * A backend whose Connect always leaves it in Error without setting LastError. CommRequest
 * therefore never selects it and leaves it out of the error text it builds when nothing connects.
 * Its other members do nothing or return fixed values: LockConnection returns itself, WaitResponse
 * returns 0 and ReceiveResponse returns null. It only takes part if it is registered through
 * RegisterBackend, since the defaults are TcpSerialBackend and HttpBackend.
 */
using System;

namespace gartenix.Communication.Client
{
    public partial class SoapBackend : ICommBackend
    {
        #region ICommBackend implementation

        public CommConfig Config { get; protected set; }

        public long BytesSent { get; protected set; }
        public long BytesRecv { get; protected set; }

        public ECommBackendState State { get; protected set; }
        public Exception LastError { get; protected set; }

        public string Name
        {
            get { return "WebServiceBackend"; }
        }

        public string ShortName
        {
            get { return "SOAP"; }
        }

        public DateTime ConnectTime { get; protected set; }

        // Connects to a server
        public void Connect(CommConfig pConfig)
        {
            
            State = ECommBackendState.Error;
        }

        // Closes the connection
        public void Disconnect()
        {
            
        }

        // Locks all reading and writing to server
        public ICommBackend LockConnection()
        {
            return this;
        }

        // Allowes connection to the host
        public void RequestConnect()
        {
            
        }

        // Sends request
        public void SendRequest(byte[] pRequest)
        {
            
        }

        // Waits for response
        public int WaitResponse()
        {
            // CommRequest treats a length of 0 as a failed, zero-sized reply.
            return 0;
        }

        // Receive response
        public byte[] ReceiveResponse(int pLength)
        {
            return null;
        }

        // Releases lock
        public void ReleaseLock()
        {
            
        }

        // Send disconnect request
        public void RequestDisconnect()
        {
            
        }
        #endregion

        #region IDisposable implementation

        public void Dispose()
        {
            
        }

        #endregion
    }

    
}
