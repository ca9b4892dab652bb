/*
 * Keeps the list of live sessions for a server that listens through one or more faces. Faces are
 * registered first, then Start hands this server to each face. When a face accepts a client it
 * calls CreateSession with its backend, which builds a TSession around that backend and records
 * it; the backend's Disconnected event removes it again. The Sessions property exposes the list as
 * a TSession enumeration that takes the list lock only while advancing, so sessions added or
 * removed during a loop can shift which entries it visits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace gartenix.Communication.Server {
	/// <summary>
	/// CommunicationServer. Implements ICommServer.
	/// </summary>
	/// <typeparam name="TSession">Session type.</typeparam>
	public class CommServer<TSession> : ICommServer where TSession : CommSession {

		/// <summary>
		/// Server's session enumerator
		/// </summary>
		private class CommServerSessionEnum : IEnumerator<TSession> {

			/// <summary>
			/// Object where enumerator was created 
			/// </summary>
			readonly CommServer<TSession> mServer;

			/// <summary>
			/// Enumerator's index in sessions.
			/// </summary>
			int mIndex = -1;

			/// <summary>
			/// Current session.
			/// </summary>
			TSession mCurrent;

			/// <summary>
			/// Initializes a new instance of the CommServerSessionEnum class
			/// </summary>
			/// <param name="pServer"></param>
			public CommServerSessionEnum(CommServer<TSession> pServer) {
				mServer = pServer;
			}

			/// <summary>
			/// Gets the current session.
			/// </summary>
			public TSession Current {
				get { return mCurrent; }
			}

			/// <summary>
			/// Not implemented
			/// </summary>
			public void Dispose() {
				
			}

			/// <summary>
			/// Gets the current session.
			/// </summary>
			object IEnumerator.Current {
				get { return mCurrent; }
			}

			/// <summary>
			/// Move enumerator to next session.
			/// </summary>
			/// <returns>True, if we have another one session; false otherwise.</returns>
			public bool MoveNext() {
				// The lock is held for one step only, and the index is compared with the current
				// count each time, so a list that shrinks mid-loop ends the enumeration early
				// rather than throwing.
				lock (this.mServer.mSessions) {
					if (mIndex + 1 >= mServer.mSessions.Count)
						return false;
					mIndex++;
					this.mCurrent = (TSession)mServer.mSessions[mIndex];
					return true;
				}
			}

			/// <summary>
			/// Reset enumerator.
			/// </summary>
			public void Reset() {
				// Returns to the state before the first MoveNext, so Current is the default until
				// the next successful step.
				this.mIndex = -1;
				this.mCurrent = default(TSession);
			}
		}

		/// <summary>
		/// Collection of server's sessions.
		/// </summary>
		public class CommServerSessionCollection : IEnumerable<TSession> {

			/// <summary>
			/// Object where collection was created.
			/// </summary>
			readonly CommServer<TSession> mServer;

			/// <summary>
			/// Initializes a new instance of the CommServerSessionCollection class.
			/// </summary>
			/// <param name="pServer">Object where collection was created.</param>
			public CommServerSessionCollection(CommServer<TSession> pServer) {
				mServer = pServer;
			}

			/// <summary>
			/// Gets sessions count.
			/// </summary>
			public int Count {
				// Read without taking the lock, so the value can change right after it is
				// returned.
				get { return mServer.mSessions.Count; }
			}

			/// <summary>
			/// Gets collection enumerator.
			/// </summary>
			/// <returns>CommServerSessionEnum.</returns>
			public IEnumerator<TSession> GetEnumerator() {
				return new CommServerSessionEnum(this.mServer);
			}

			/// <summary>
			/// Gets collection enumerator.
			/// </summary>
			/// <returns>CommServerSessionEnum.</returns>
			IEnumerator IEnumerable.GetEnumerator() {
				return new CommServerSessionEnum(this.mServer);
			}
		}

		/// <summary>
		/// List of server faces. You could use it for stoping all a object's working.
		/// </summary>
		List<ICommServerFace> mFaces = new List<ICommServerFace>();

		/// <summary>
		/// List of all server sessions. You could use it for send something to all client's at once.
		/// </summary>
		List<CommSession> mSessions = new List<CommSession>();

		/// <summary>
		/// Gets sessions collection.
		/// </summary>
		public CommServerSessionCollection Sessions {
			get {
				// Creates a new wrapper on every call; it holds no copy of the sessions and always
				// reads the live list.
				return new CommServerSessionCollection(this);
			}
		}

		#region ICommServer Members

		/// <summary>
		/// Add face object.
		/// </summary>
		/// <param name="pFace">Face object.</param>
		public void RegisterServerFace(ICommServerFace pFace) {
			this.mFaces.Add(pFace);
		}

		/// <summary>
		/// Start working for all face objects.
		/// </summary>
		public void Start() {
			// Faces start in registration order, and each may call CreateSession as soon as it has
			// started.
			foreach (ICommServerFace face in this.mFaces)
				face.Start(this);
		}

		/// <summary>
		/// Stop working for all face objects.
		/// </summary>
		/// <param name="pBreakConnections">Disconnect, if true; or wait until client disconnect.</param>
		public void Stop(bool pBreakConnections) {
			foreach (ICommServerFace face in this.mFaces)
				face.Stop(pBreakConnections);
		}

		/// <summary>
		/// Create session object from backend.
		/// </summary>
		/// <param name="pBack">Backend interface.</param>
		/// <returns>Created CommSession.</returns>
		public CommSession CreateSession(ISessionBack pBack) {
			// The server subscribes before the session constructor does, so on disconnect this
			// handler runs first and the session is already out of the list when the session's own
			// OnDisconnected runs.
			pBack.Disconnected+=new SessionBackHandler(Back_Disconnected);
			// TSession must have a public constructor taking the backend; Activator throws
			// otherwise.
			CommSession ret = (CommSession)Activator.CreateInstance(typeof(TSession), pBack);
			// Stored on the backend so Back_Disconnected can find which session to remove.
			pBack.Session = ret;
			lock (this.mSessions)
				this.mSessions.Add(ret);
			return ret;
		}

		/// <summary>
		/// Session's backend disconnect processor.
		/// </summary>
		/// <param name="pBack">Connection interface.</param>
		void Back_Disconnected(ISessionBack pBack) {
			lock (this.mSessions) {
				pBack.Disconnected-=new SessionBackHandler(Back_Disconnected);
				mSessions.Remove(pBack.Session);
			}
		}

		#endregion
	}

	

}
