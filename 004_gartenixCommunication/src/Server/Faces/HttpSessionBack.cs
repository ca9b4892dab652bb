/*
 * Backend for one HTTP client session. It holds no connection, so each request arrives as a
 * separate listener context from HttpFace. ProcessRequest reads the body, decodes it with
 * BaseStreamOperations, asks the Request handler for a response, encodes and writes it, then
 * raises ResponseSent with the timings; any failure is reported through Error. Disconnect only
 * raises Disconnected, which makes HttpFace and CommServer drop the session.
 */
using System;
using System.IO;
using System.Net;
using gartenix.Core;
using gartenix.Core.Compression;
using System.Runtime.Serialization;
using System.Diagnostics;

namespace gartenix.Communication.Server.Faces {
	/// <summary>
	/// HTTP session backend. Process context from HttpFace.
	/// </summary>
	public class HttpSessionBack : ISessionBack {

		/// <summary>
		/// Gets session identifier.
		/// </summary>
		public readonly Guid SessionID;
		
		#region ISessionBack Members

		/// <summary>
		/// Event that fires when session has accepted by server.
		/// </summary>
		public event SessionBackConnectHandler	Connected;

		/// <summary>
		/// Event that fires when client has disconnect from server.
		/// </summary>
		public event SessionBackHandler			Disconnected;

		/// <summary>
		/// Event that fires when session process request and needs response object.
		/// </summary>
		public event SessionBackRequestHandler	Request;

		/// <summary>
		/// Event that fires when some error occurs.
		/// </summary>
		public event SessionBackErrorHandler	Error;

		/// <summary>
		/// Event that fires when request has responsed.
		/// </summary>
		public event SessionBackTimeHandler		ResponseSent;

		/// <summary>
		/// Gets if session active.
		/// </summary>
		public bool IsConnected {
			// Always true, since there is no connection whose state could be checked.
			get { return true; }
		}

		/// <summary>
		/// Gets time of the last request.
		/// </summary>
		public DateTime LastRequestTime {
			get { return this.mLastRequestTime; }
		}

		/// <summary>
		/// Gets sent bytes.
		/// </summary>
		public long BytesSent {
			get;
			private set;
		}

		/// <summary>
		/// Gets received bytes.
		/// </summary>
		public long BytesRecv {
			get;
			private set;
		}

		/// <summary>
		/// Gets and sets compression provider.
		/// </summary>
		public ICompression Compressor {
			get;
			set;
		}

		/// <summary>
		/// Gets and sets encryption provider.
		/// </summary>
		public IEncryptionProvider Encryptor {
			get;
			set;
		}

		/// <summary>
		/// Gets and sets serialization provider.
		/// </summary>
		public IFormatter Serializer {
			get;
			set;
		}

		/// <summary>
		/// Gets client address.
		/// </summary>
		public EndPoint RemotePoint {
			get;
			protected set;
		}

		/// <summary>
		/// Gets or sets session object.
		/// </summary>
		public CommSession Session {
			get;
			set;
		}

		/// <summary>
		/// Gets face object.
		/// </summary>
		public ICommServerFace Face {
			get;
			protected set;
		} 
		#endregion

		/// <summary>
		/// Serializes ProcessRequest calls for this session, so two requests with the same cookie
		/// are handled one after another.
		/// </summary>
		readonly object mLocker = new object();

		/// <summary>
		/// Initializes a new instance of the HttpSessionBack class.
		/// </summary>
		/// <param name="pSessionID">Session identifier.</param>
		/// <param name="pFace">Parent face object.</param>
		public HttpSessionBack(Guid pSessionID, HttpFace pFace) {
			this.SessionID = pSessionID;
			this.Face = pFace;
		}

		#region ISessionBack Members

		/// <summary>
		/// Disconnect from client.
		/// </summary>
		public void Disconnect() {
			// Does nothing on the network; subscribers to Disconnected do all the clean-up.
			this.OnDisconnected();
		}

		#endregion

		/// <summary>
		/// Calls Disconnected event.
		/// </summary>
		void OnDisconnected() {
			if (this.Disconnected != null)
				this.Disconnected(this);
		}

		DateTime mLastRequestTime;
		/// <summary>
		/// Proccess new context from client.
		/// </summary>
		/// <param name="pCtx">Client context.</param>
		internal void ProcessRequest(HttpListenerContext pCtx) {
			lock (this.mLocker) {
				try {
					Stopwatch total = new Stopwatch();
					Stopwatch output = new Stopwatch();
					Stopwatch user = new Stopwatch();
					Stopwatch send = new Stopwatch();
					total.Start();
					this.SetAddress(pCtx.Request);
					// Read by HttpFace's session timer to decide when this session has been idle
					// too long.
					this.mLastRequestTime = DateTime.Now;
					// Checked before reading, so a body larger than MaxPacketSize is rejected
					// without being read.
					if (pCtx.Request.ContentLength64 > CommSession.MaxPacketSize)
						throw new RPCException("Request size is greater than specified max size!");
					// ReadBytes stops early if the stream ends, returning a shorter array.
					byte[] buf = new BinaryReader(pCtx.Request.InputStream).ReadBytes((int)pCtx.Request.ContentLength64);
					BytesRecv += buf.Length;
					object obj = BaseStreamOperations.Deserialize(buf, Serializer, this.Compressor, this.Encryptor);
					output.Start();
					// With no Request subscriber, the client gets an Exception object as its
					// response rather than an HTTP error.
					object result = this.Request == null  ? 
							new Exception("Service unavailable") : 
							this.Request(this, total, obj);
					output.Stop();
					buf = BaseStreamOperations.Serialize(result, Serializer, this.Compressor, this.Encryptor);
					// The encoded response can exceed the limit even when the request did not, so
					// it is checked again before sending.
					if (buf.Length > CommSession.MaxPacketSize)
						throw new RPCException($"Buffer has size={buf.Length} that is greater than {CommSession.MaxPacketSize}");
					pCtx.Response.StatusCode = (int)HttpStatusCode.OK;
					pCtx.Response.ContentLength64 = buf.Length;
					send.Start();
					pCtx.Response.OutputStream.Write(buf, 0, buf.Length);
					pCtx.Response.OutputStream.Close();
					BytesSent += buf.Length;
					send.Stop();
					total.Stop();
					if (ResponseSent != null)
						ResponseSent(this, total, obj, result, send, output, buf.Length);
				} catch (Exception e) {
					OnError(e);
					// HttpFace closes the response afterwards, so the client receives this status
					// code.
					pCtx.Response.StatusCode = (int)HttpStatusCode.HttpVersionNotSupported;
				}
			}
		}

		/// <summary>
		/// Calls Error event.
		/// </summary>
		/// <param name="ex">Exception to transmit.</param>
		void OnError(Exception ex) {
			if (Error != null)
				Error.Invoke(this, ex);
		}

		/// <summary>
		/// Check, if we should start session.
		/// </summary>
		/// <param name="pCtx">Context from client.</param>
		/// <returns>True, if session accepted; false as else.</returns>
		internal bool Start(HttpListenerContext pCtx) {
			this.SetAddress(pCtx.Request);
			// With no Connected subscriber the session is accepted.
			if (this.Connected == null) return true;
			return this.Connected(this);
		}

		/// <summary>
		/// Sets session address from client's request.
		/// </summary>
		/// <param name="pRequest">Request object.</param>
		void SetAddress(HttpListenerRequest pRequest) {
			this.RemotePoint = pRequest.RemoteEndPoint;
		}
	}
}
