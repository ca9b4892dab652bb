/*
 * Base class for application sessions: one instance per connected client, built by CommServer
 * around a backend that does the transport. The constructor subscribes to the backend's events and
 * forwards each one to an abstract hook, so a subclass only implements OnConnected, OnRequest,
 * OnResponseSent, OnError and OnDisconnected. The formatter, compressor and encryptor properties
 * read and write the backend's own settings, so a subclass that changes them alters how later
 * packets are encoded. When the backend raises Disconnected, all five subscriptions are removed
 * before OnDisconnected runs.
 */
using System;
using System.Net;
using gartenix.Core;
using gartenix.Core.Compression;
using System.Runtime.Serialization;
using System.Diagnostics;

namespace gartenix.Communication.Server {
	/// <summary>
	/// Base server's session object. Processes request/generates answer, connect/disconnect events.
	/// </summary>
	public abstract class CommSession {
		/// <summary>
		/// Maximal size of buffer that could be processed.
		/// </summary>
		public const int MaxPacketSize = 96 * 1024 * 1024;

		/// <summary>
		/// Set once in the constructor; every property and the Disconnect method go through it.
		/// </summary>
		private readonly ISessionBack mBack;

		/// <summary>
		/// Event when user does full request.
		/// </summary>
		/// <param name="pRequest">Request object.</param>
		/// <param name="pStopwatch"></param>
		/// <returns>Response object.</returns>
		protected abstract object OnRequest(object pRequest, Stopwatch pStopwatch);

		/// <summary>
		/// Event when user disconects.
		/// </summary>
		protected abstract void OnDisconnected();

		/// <summary>
		/// Event when user connects.
		/// </summary>
		/// <returns>Return false, if you don't want to accept user; true as else.</returns>
		protected abstract bool OnConnected();

		/// <summary>
		/// Event when user's backend got an error.
		/// </summary>
		/// <param name="pError"></param>
		protected abstract void OnError(Exception pError);

		/// <summary>
		/// Event when user has got answer.
		/// </summary>
		/// <param name="pStopwatch">Time counter from begin of request till end of sending the response..</param>
		/// <param name="pRequest">Request object.</param>
		/// <param name="pResponse">Response object.</param>
		/// <param name="pNetworkTime">Time counter that counts a time of sending the response.</param>
		/// <param name="pUserTime">Time counter that counts a time of generating response.</param>
		/// <param name="pDataSize">Size of serialized response.</param>
		protected abstract void OnResponseSent(Stopwatch pStopwatch, object pRequest, object pResponse, Stopwatch pNetworkTime, Stopwatch pUserTime, int pDataSize);

		/// <summary>
		/// Gets count sent bytes.
		/// </summary>
		public long BytesSent {
			get {
				return this.mBack.BytesSent;
			}
		}

		/// <summary>
		/// Gets count received bytes.
		/// </summary>
		public long BytesRecv {
			get {
				return this.mBack.BytesRecv;
			}
		}

		/// <summary>
		/// Gets or sets compression provider.
		/// </summary>
		protected ICompression Compressor {
			// Both session backends pass this value to BaseStreamOperations on every request and
			// response.
			get { return this.mBack.Compressor; }
			set { this.mBack.Compressor = value; }
		}

		/// <summary>
		/// Gets or sets encryption provider.
		/// </summary>
		protected IEncryptionProvider Encryptor {
			get { return this.mBack.Encryptor; }
			set { this.mBack.Encryptor = value; }
		}

		/// <summary>
		/// Gets or sets serialization provider.
		/// </summary>
		protected IFormatter Serializer {
			get { return this.mBack.Serializer; }
			set { this.mBack.Serializer = value; }
		}

		/// <summary>
		/// Gets remote client address.
		/// </summary>
		public EndPoint RemotePoint {
			get { return this.mBack.RemotePoint; }
		}

		/// <summary>
		/// Gets face object.
		/// </summary>
		public ICommServerFace Face {
			get { return this.mBack.Face; }
		}

		/// <summary>
		/// Initializes a new instance of the CommSession class.
		/// </summary>
		/// <param name="pBackObject">Object which process raw packets.</param>
		public CommSession(ISessionBack pBackObject) {
			// The backend must be non-null, because the subscriptions below dereference it at
			// once.
			this.mBack = pBackObject;
			this.mBack.Connected += new SessionBackConnectHandler(mBack_Connected);
			this.mBack.Disconnected += new SessionBackHandler(mBack_Disconnected);
			this.mBack.Error += new SessionBackErrorHandler(mBack_Error);
			// The value returned by OnRequest becomes the response that the backend serializes and
			// sends back.
			this.mBack.Request += new SessionBackRequestHandler(mBack_Request);
			this.mBack.ResponseSent += new SessionBackTimeHandler(mBack_ResponseSent);
		}

		/// <summary>
		/// Backend ResponseSent event processor.
		/// </summary>
		/// <param name="pBack">Backend interface.</param>
		/// <param name="pTotalTime"></param>
		/// <param name="pRequest">Request object.</param>
		/// <param name="pResponse">Response object.</param>
		/// <param name="pNetworkTime"></param>
		/// <param name="pUserTime"></param>
		/// <param name="pDataSize"></param>
		void mBack_ResponseSent(ISessionBack pBack, Stopwatch pTotalTime, object pRequest, object pResponse, Stopwatch pNetworkTime, Stopwatch pUserTime, int pDataSize) {
			// Both backends pass the send timer as pNetworkTime and the timer around the Request
			// handler as pUserTime.
			this.OnResponseSent(pTotalTime, pRequest, pResponse, pNetworkTime, pUserTime, pDataSize);
		}

		/// <summary>
		/// Backend Request event processor.
		/// </summary>
		/// <param name="pBack">Backend interface.</param>
		/// <param name="pStopwatch"></param>
		/// <param name="pRequest">Request object.</param>
		/// <returns>Response object.</returns>
		object mBack_Request(ISessionBack pBack, Stopwatch pStopwatch, object pRequest) {
			return this.OnRequest(pRequest, pStopwatch);
		}

		/// <summary>
		/// Backend Error event processor.
		/// </summary>
		/// <param name="pBack">Backend interface.</param>
		/// <param name="pError">Error description.</param>
		void mBack_Error(ISessionBack pBack, Exception pError) {
			this.OnError(pError);
		}

		/// <summary>
		/// Backend Disconnected event processor.
		/// </summary>
		/// <param name="pBack">Backend interface.</param>
		void mBack_Disconnected(ISessionBack pBack) {
			// Unsubscribing with new delegates works because delegate removal compares target and
			// method, not instance; after this the session receives no further events from the
			// backend.
			this.mBack.Connected-=new SessionBackConnectHandler(mBack_Connected);
			this.mBack.Disconnected-=new SessionBackHandler(mBack_Disconnected);
			this.mBack.Error-=new SessionBackErrorHandler(mBack_Error);
			this.mBack.Request-=new SessionBackRequestHandler(mBack_Request);
			this.mBack.ResponseSent-=new SessionBackTimeHandler(mBack_ResponseSent);
			// Called last, once the session can no longer receive backend events.
			this.OnDisconnected();
		}

		/// <summary>
		/// Backend Connected event processor.
		/// </summary>
		/// <param name="pBack">Backend connected</param>
		/// <returns>True, if we will let you connect; false as else.</returns>
		bool mBack_Connected(ISessionBack pBack) {
			// HttpFace disconnects the new backend when this returns false; TcpSerialSessionBack
			// starts reading only when it returns true.
			return this.OnConnected();
		}

		/// <summary>
		/// Disconnect.
		/// </summary>
		protected void Disconnect() {
			// Both shown backends raise Disconnected inside this call, so OnDisconnected runs
			// before Disconnect returns.
			if (this.mBack != null)
				this.mBack.Disconnect();
		}
	}

}
