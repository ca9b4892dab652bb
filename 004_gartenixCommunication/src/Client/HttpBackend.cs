/*
 * Sends each request as an HTTP/1.0 POST of raw bytes to the configured URL. Connect starts a
 * handshake in the background: it posts MagicNumber as 4 bytes and marks the backend Connected
 * only if the server answers 200 and echoes those 4 bytes. Every exchange then runs on a new
 * HttpBackend made by LockConnection, which shares the handshake's cookies. That copy sends, reads
 * a reply sized by Content-Length and disposes itself on RequestDisconnect. The original object's
 * byte counters therefore stay unchanged.
 */
using System;
using System.Net;
using System.Threading;
using System.IO;

namespace gartenix.Communication.Client
{
    public class HttpBackend : ICommBackend
    {
        HttpWebRequest mRequest;
        /// <summary>
        /// Set only by WaitResponse and read by ReceiveResponse; Disconnect closes it.
        /// </summary>
        HttpWebResponse mResponse;

        #region ICommBackend implementation

        private CommConfig mConfig;

        public CommConfig Config
        {
            get { return mConfig; }
        }

        public long BytesSent { get; protected set; }
        public long BytesRecv { get; protected set; }

        public ECommBackendState State { get; protected set; }
        public Exception LastError { get; protected set; }

        public string Name
        {
            get { return "HttpBackend"; }
        }

        public string ShortName
        {
            get { return "HTTP"; }
        }

        public DateTime ConnectTime { get; protected set; }

        // Connects to a server
        public void Connect(gartenix.Communication.Client.CommConfig pConfig)
        {
            mConfig = pConfig;
            State = ECommBackendState.Connecting;
            PrepareRequest();
            // Returns at once. State stays Connecting until OnGotRequestStream sets Connected or
            // Error, and CommRequest polls that state.
            mRequest.BeginGetRequestStream(OnGotRequestStream, null);
        }

        private void OnGotRequestStream(IAsyncResult pRes)
        {
            // Runs as an async callback, so every failure is caught and kept in LastError and
            // State rather than thrown.
            try
            {
                using (Stream lReq = mRequest.EndGetRequestStream(pRes))
                {
                    lReq.Write(BitConverter.GetBytes(mConfig.MagicNumber), 0, 4);
                }
                using (HttpWebResponse lRes = (HttpWebResponse)mRequest.GetResponse())
                {
                    if (lRes.StatusCode == HttpStatusCode.OK)
                    {
                        // A reply that is not exactly 4 bytes, or 4 bytes that differ from
                        // MagicNumber, fails the handshake with MagicNumberException.
                        if (lRes.ContentLength != 4)
                        {
                            LastError = new MagicNumberException(mConfig.MagicNumber, 0);
                            State = ECommBackendState.Error;
                            return;
                        }
                        byte[] lBytes = new byte[4];
                        using (Stream s = lRes.GetResponseStream())
                        {
                            s.Read(lBytes, 0, 4);
                        }
                        if (BitConverter.ToInt32(lBytes, 0) != mConfig.MagicNumber)
                        {
                            LastError = new MagicNumberException(mConfig.MagicNumber, 0);
                            State = ECommBackendState.Error;
                            return;
                        }
                        // CommRequest sorts on ConnectTime to prefer the backend that connected
                        // first.
                        ConnectTime = DateTime.Now;
                        State = ECommBackendState.Connected;
                    }
                    else
                    {
                        LastError = new Exception("Http error " + lRes.StatusCode.ToString() + ". Description: " + lRes.StatusDescription);
                        State = ECommBackendState.Error;
                    }
                }
            }
            catch (Exception exc)
            {
                LastError = exc;
                State = ECommBackendState.Error;
            }
        }

        // Closes the connection
        public void Disconnect()
        {
            if (mResponse != null)
            {
                mResponse.Close();
                mResponse = null;
            }
            if (mRequest != null)
            {
                // Both fields are set to null, so a repeated Disconnect or Dispose only resets
                // State.
                mRequest.Abort();
                mRequest = null;
            }
            State = ECommBackendState.Disconnected;
        }

        // Locks all reading and writing to server
        public ICommBackend LockConnection()
        {
            // Each exchange gets its own copy, so no two requests share an HttpWebRequest and
            // ReleaseLock has nothing to undo.
            HttpBackend lResult = new HttpBackend();
            lResult.mConfig = mConfig;
            lResult.PrepareRequest();
            // Set after PrepareRequest, which always assigns a fresh container. Reusing the
            // handshake's container sends back any cookies the handshake response set.
            lResult.mRequest.CookieContainer = mRequest.CookieContainer;
            return lResult;
        }

        // Allowes connection to the host
        public void RequestConnect()
        {
            // Marks only the copy Connected; no network work happens here.
            State = ECommBackendState.Connected;
        }

        // Prepares connection
        private void PrepareRequest()
        {
            // Created once per object. A copy starts with a null mRequest and builds its own.
            if (mRequest == null)
            {
                mRequest = (HttpWebRequest)WebRequest.Create(mConfig.URL);
            }
            mRequest.CookieContainer = new CookieContainer();
            mRequest.ServicePoint.Expect100Continue = false;

            if (!String.IsNullOrEmpty(mConfig.ProxyHost))
            {
                // The same user and password are registered for Basic, Digest, Negotiate and
                // Kerberos at the proxy address, and NTLM gets them with ProxyDomain added.
                WebProxy proxy = new WebProxy(mConfig.ProxyHost, mConfig.ProxyPort);
                if (!String.IsNullOrEmpty(mConfig.ProxyUser))
                {
                    mRequest.PreAuthenticate = true;    // for basic mine
                    CredentialCache cache = new CredentialCache();
                    NetworkCredential netCred = new NetworkCredential(mConfig.ProxyUser, mConfig.ProxyPassword);
                    cache.Add(proxy.Address, "Basic", netCred);
                    cache.Add(proxy.Address, "Digest", netCred);
                    cache.Add(proxy.Address, "Negotiate", netCred);
                    cache.Add(proxy.Address, "Kerberos", netCred);

                    netCred = new NetworkCredential(mConfig.ProxyUser, mConfig.ProxyPassword, mConfig.ProxyDomain);
                    cache.Add(proxy.Address, "NTLM", netCred);
                    proxy.Credentials = cache;
                }
                mRequest.Proxy = proxy;
            }
            mRequest.AllowAutoRedirect = true;
            // Example: TimeoutRead 5000 and TimeoutRequest 10000 give a 15000 ms timeout for the
            // whole request.
            mRequest.Timeout = mConfig.TimeoutRead + mConfig.TimeoutRequest;

            mRequest.ContentType = "application/octet-stream";
            mRequest.Method = "POST";
            // HTTP/1.0 with no keep-alive and no 100-continue makes each exchange one short-lived
            // connection.
            mRequest.ProtocolVersion = new Version(1, 0);
            mRequest.KeepAlive = false;
        }

        // Sends request
        public void SendRequest(byte[] pRequest)
        {
            using (Stream s = mRequest.GetRequestStream())
            {
                s.Write(pRequest, 0, pRequest.Length);
                s.Close();
                BytesSent += pRequest.Length;
            }
        }

        // Waits for response
        public int WaitResponse()
        {
            mResponse = (HttpWebResponse)mRequest.GetResponse();
            // The reply's Content-Length becomes the length CommRequest asks ReceiveResponse for.
            // HttpWebResponse reports -1 when the server sends none.
            return (int)mResponse.ContentLength;
        }

        // Receive response
        public byte[] ReceiveResponse(int pLength)
        {
            BinaryReader lStream = new BinaryReader(mResponse.GetResponseStream());
            // Counts pLength before reading, not the number of bytes ReadBytes actually returns,
            // which can be fewer if the stream ends early.
            BytesRecv += pLength;
            return lStream.ReadBytes(pLength);
        }

        // Releases lock
        public void ReleaseLock()
        {
        }

        // Send disconnect request
        public void RequestDisconnect()
        {
            // Closes the copy's response and aborts its request; the original object is not
            // touched.
            this.Dispose();
        }
        #endregion

        #region IDisposable implementation

        public void Dispose()
        {
            Disconnect();
        }

        #endregion
    }   
}
