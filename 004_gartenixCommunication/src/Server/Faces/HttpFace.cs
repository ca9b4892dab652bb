/*
 * Serves sessions over HTTP: a listener thread accepts each request and hands it to the thread
 * pool, and clients are told apart by a session cookie rather than by connection. A request
 * without the cookie is a handshake whose 4-byte body must equal the magic number. It creates an
 * HttpSessionBack and registers it with the server; if the session accepts, the face answers with
 * the cookie and the magic number. Later requests carry the cookie and go to that backend's
 * ProcessRequest. A timer disconnects idle sessions, and every removal goes through the backend's
 * Disconnected event.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using gartenix.Core;

namespace gartenix.Communication.Server.Faces {
	/// <summary>
	/// HTTP comm server face. Can work with one of http's methods and works 
	/// through one thread.
	/// </summary>
	public class HttpFace : ICommServerFace {

		private const string SessionCookieName = "HttpFaceSessionID";
        /// <summary>
        /// Milliseconds of inactivity, measured from the backend's LastRequestTime, after which the
        /// timer disconnects a session.
        /// </summary>
        private readonly int mSessionLifeTime;
		private readonly int mMagicNumber;
		/// <summary>
		/// Started by the constructor, so checks run from then on, even before Start.
		/// </summary>
		private readonly Timer mSessionCheckTimer;

		ICommServer mServer;
		Thread mWorkingThread;

		#region ICommServerFace Members

		/// <summary>
		/// Gets face class name.
		/// </summary>
		public string Name {
			get { return "HttpFace"; }
		}

		/// <summary>
		/// Gets face short name.
		/// </summary>
		public string ShortName {
			get { return "HTTP"; }
		}

		/// <summary>
		/// Event that fires when any error occurs.
		/// </summary>
		public event CommFaceErrorHanlder Error;
		#endregion

		/// <summary>
		/// Maps the cookie's GUID to its backend; every access locks this dictionary, because pool
		/// threads, the timer and Stop all touch it.
		/// </summary>
		readonly Dictionary<Guid, HttpSessionBack> mSessions = new Dictionary<Guid, HttpSessionBack>();
		readonly HttpListener mHttp = new HttpListener();

		/// <summary>
		/// Initializes a new instance of the HttpFace class.
		/// </summary>
		/// <param name="pListenUrl">Url that should be listened.</param>
		/// <param name="pStreamMagicNumber">Magic number.</param>
		/// <param name="pSessionLifeTime">Time [miliseconds] while session could be active.</param>
		/// <param name="pSessionCheckTime">Interval [miliseconds] - How often would be check sessions for living.</param>
		public HttpFace(string pListenUrl, int pStreamMagicNumber, int pSessionLifeTime, int pSessionCheckTime) {
			this.mMagicNumber = pStreamMagicNumber;
			this.mSessionLifeTime = pSessionLifeTime;
			this.mHttp.Prefixes.Add(pListenUrl);
			this.mSessionCheckTimer = new Timer(SessionCheckTimer, null, pSessionCheckTime, pSessionCheckTime);
		}


		#region ICommServerFace Members

		/// <summary>
		/// Start working.
		/// </summary>
		/// <param name="pServer">Server object which creates communication.</param>
		public void Start(ICommServer pServer) {
			// Stopping first means a repeated Start ends the previous worker thread and
			// disconnects all current sessions before listening again.
			this.Stop(true);
			this.mServer = pServer;
			mHttp.Start();
			this.mWorkingThread = new Thread(this.WorkingProc);
			this.mWorkingThread.Start();
		}

		/// <summary>
		/// Stop reveive connections.
		/// </summary>
		/// <param name="pBreakConnections">Break existing connections.</param>
		public void Stop(bool pBreakConnections) {
			if (this.mWorkingThread != null)
				this.mWorkingThread.Abort();
			if (this.mWorkingThread != null)
				this.mWorkingThread.Join();
			this.mWorkingThread = null;
			if (pBreakConnections) {
				// Each Disconnect raises Connection_Disconnected, which removes the entry from
				// this dictionary, so the values are copied first; that handler re-enters this
				// lock on the same thread.
				lock (this.mSessions) {
					List<HttpSessionBack> lst = new List<HttpSessionBack>();
					lst.AddRange(this.mSessions.Values);
					for (int i = 0; i < lst.Count; i++)
						lst[i].Disconnect();
				}
			}
		}
		#endregion

		/// <summary>
		/// Worker thread proc. Get contexts and ruten it to pool
		/// </summary>
		void WorkingProc() {
			try {
				while (true) {
					try {
						HttpListenerContext ctx = this.mHttp.GetContext();
						// Each request is processed on a pool thread so that slow handlers do not
						// hold up accepting the next one.
						ThreadPool.QueueUserWorkItem(OnGotContext, ctx);
					} catch (Exception e) {
						if (this.Error != null)
							this.Error(this, e);
					}
				}
			} catch (ThreadAbortException) {
				this.mHttp.Stop();
			}
		}

		/// <summary>
		/// Process new context.
		/// </summary>
		/// <param name="pCtx">Context object.</param>
		void OnGotContext(object pCtx) {
			HttpListenerContext ctx = (HttpListenerContext)pCtx;
			try {
				ctx.Response.KeepAlive = false;
				ctx.Response.ContentType = "application/octet-stream";
				Cookie cookie = ctx.Request.Cookies[SessionCookieName];
				Guid sessionID;
				HttpSessionBack session = null;
				if (cookie == null) {
					// A handshake with the wrong body length just returns, and the finally block
					// closes the response without creating a session.
					if (!CheckMagicNumber(ctx))
						return;
					sessionID = Guid.NewGuid();
					var newSession = new HttpSessionBack(sessionID, this);
					// CreateSession builds the CommSession, which subscribes to newSession's
					// events, so Start below can reach the session's OnConnected.
					mServer.CreateSession(newSession);
					if (newSession.Start(ctx)) {
						newSession.Disconnected += new SessionBackHandler(Connection_Disconnected);
						lock (mSessions)
							mSessions[sessionID] = newSession;
						// The cookie holds the GUID text; later requests are matched by parsing it
						// back with CConvert.GetGuid.
						ctx.Response.Cookies.Add(new Cookie(SessionCookieName, sessionID.ToString()));
						ctx.Response.ContentLength64 = 4;
						ctx.Response.OutputStream.Write(BitConverter.GetBytes(mMagicNumber), 0, 4);
						ctx.Response.OutputStream.Close();
					} else
						newSession.Disconnect();
				} else {
					sessionID = CConvert.GetGuid(cookie.Value);
					if (sessionID == Guid.Empty)
						throw new RPCException("HttpFace: Could not recognize SessionID from cookie " + cookie.Value);
					lock (mSessions) {
						if (!mSessions.TryGetValue(sessionID, out session))
							throw new RPCException("HttpFace: Session with ID=" + cookie.Value + " not found!");
					}
					// Runs outside the dictionary lock; ProcessRequest takes its own lock per
					// backend.
					session.ProcessRequest(ctx);
				}
			} catch (Exception e) {
				if (Error != null)
					Error(this, e);
			} finally {
				try {
					if (ctx != null)
						ctx.Response.OutputStream.Close();
					if (ctx != null)
						ctx.Response.Close();
				} catch (Exception e) {
					if (Error != null)
						Error(this, e);
				}
			}
		}

		/// <summary>
		/// Checks stream magic number.
		/// </summary>
		/// <param name="pCtx">Context object.</param>
		/// <returns>True with right magic number; false as else.</returns>
		bool CheckMagicNumber(HttpListenerContext pCtx) {
			// Example: a 4-byte body equal to mMagicNumber passes, a 5-byte body returns false,
			// and a 4-byte body with another value throws.
			if (pCtx.Request.ContentLength64 != 4)
				return false;
			byte[] buf = new byte[4];
			if (pCtx.Request.InputStream.Read(buf, 0, 4) != 4)
				return false;
			int n = BitConverter.ToInt32(buf, 0);
			if (n != mMagicNumber)
				throw new MagicNumberException(mMagicNumber, n);
			return true;
		}

		/// <summary>
		/// Back disconnect event processor.
		/// </summary>
		/// <param name="pBack">Sending interface.</param>
		void Connection_Disconnected(ISessionBack pBack) {
			lock (mSessions) {
				pBack.Disconnected -= this.Connection_Disconnected;
				mSessions.Remove(((HttpSessionBack)pBack).SessionID);
			}
		}

		/// <summary>
		/// Checks, what sessions should be closed.
		/// </summary>
		/// <param name="pState">Internal.</param>
		void SessionCheckTimer(object pState) {
			lock (this.mSessions) {
				List<HttpSessionBack> lst = new List<HttpSessionBack>();
                foreach (var item in this.mSessions.Values)
				{
                    // Example: with a lifetime of 60000, a session whose last request was 61
                    // seconds ago is disconnected at this tick.
                    if ((DateTime.Now - item.LastRequestTime).TotalMilliseconds > this.mSessionLifeTime)
						lst.Add(item);
				}
				foreach (HttpSessionBack back in lst)
					back.Disconnect();
			}
		}
	}
}
