/*
 * Backend for one TCP client connection, exchanging framed packets on the socket. Init reads and
 * checks the 4-byte magic number, and Start asks the Connected handler before reading begins.
 * Reading is a loop of asynchronous receives that collect an 8-byte header. Once the header is
 * complete, ReadPacket reads the rest of the packet synchronously, decodes it, gets a response
 * from the Request handler, encodes and sends it, and raises ResponseSent. Only then does the next
 * asynchronous receive begin, so each connection handles one request at a time.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using gartenix.Core;
using gartenix.Core.Compression;
using System.Runtime.Serialization;
using System.Diagnostics;

namespace gartenix.Communication.Server.Faces {
	/// <summary>
	/// TCP session backend. Process socket read/write from TcpSerialFace.
	/// </summary>
	public class TcpSerialSessionBack : ISessionBack {

		/// <summary>
		/// Size of a chunk read from or written to the socket at once.
		/// </summary>
		public const int BufferSize = 1024;

		/// <summary>
		/// Given by the face; this class closes it once Disconnected has been raised.
		/// </summary>
		readonly Socket mSocket;

		/// <summary>
		/// How many of the 8 header bytes in mRecvBuffer have arrived so far, from 0 to 8.
		/// </summary>
		int mHeadOffset;

		/// <summary>
		/// Holds the header between asynchronous reads; only its first 8 bytes are used for that.
		/// </summary>
		readonly byte[] mRecvBuffer = new byte[BufferSize];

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
			get {
				if (this.mSocket == null)
					return false;
				if (!this.mSocket.Connected)
					return false;
				try {
					// A zero-byte send probes the connection; on a non-blocking socket a
					// WouldBlock error still counts as connected.
					this.mSocket.Send(new byte[] { });
					return this.mSocket.Connected;
				} catch (SocketException e) {
					return e.ErrorCode == (int)SocketError.WouldBlock;
				} catch {
					return false;
				}
			}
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
			get; set;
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
			get; set;
		}

		/// <summary>
		/// Gets or sets session object.
		/// </summary>
		public CommSession Session {
			get; set;
		}

		/// <summary>
		/// Gets client address.
		/// </summary>
		public EndPoint RemotePoint {
			get {
				return this.mSocket.RemoteEndPoint;
			}
		}

		/// <summary>
		/// Gets face object.
		/// </summary>
		public ICommServerFace Face {
			get;
			protected set;
		}

		/// <summary>
		/// Gets time of last communication.
		/// </summary>
		public DateTime LastContact {
			get;
			protected set;
		}

		/// <summary>
		/// Initializes a new instance of the TcpSerialSessionBack class.
		/// </summary>
		/// <param name="pSocket">Socket object.</param>
		/// <param name="pFace">Parent face object.</param>
		public TcpSerialSessionBack(Socket pSocket, TcpSerialFace pFace) {
			this.mSocket = pSocket;
			this.Face = pFace;
		}
			
		/// <summary>
		/// Initialize session.
		/// </summary>
		/// <param name="pStreamMagicNumber">Magic number.</param>
		public void Init(int pStreamMagicNumber) {
			// A single Receive may return fewer than 4 bytes; any short read is reported as a
			// received magic number of 0.
			int nread	= this.mSocket.Receive(this.mRecvBuffer, 4, SocketFlags.None);
			if (nread	!= 4)
				throw new MagicNumberException(pStreamMagicNumber, 0);
			nread		= BitConverter.ToInt32(this.mRecvBuffer, 0);
			if (nread	!= pStreamMagicNumber)
				throw new MagicNumberException(pStreamMagicNumber, nread);
		}

		public bool Start() {
			bool connected	= false;
			// Unlike HttpSessionBack, no Connected subscriber means the connection is refused and
			// no reading starts.
			if (this.Connected != null)
				connected	= this.Connected(this);
			if (connected) {
				LastContact	= DateTime.Now;
				this.BeginRead();
			}
			return connected;
		}

		/// <summary>
		/// Begins read from socket.
		/// </summary>
		void BeginRead() {
			try {
				// Keeps the offset in range so the receive below never asks for more than the 8
				// header bytes.
				if (this.mHeadOffset > 7 || mHeadOffset < 0)
					this.mHeadOffset	= 0;
				this.mSocket.BeginReceive(this.mRecvBuffer, this.mHeadOffset,    
										  8 - this.mHeadOffset, 
										  SocketFlags.None, 
										  new AsyncCallback(OnBeginRead), 
										  null);
			} catch (Exception e) {
				this.OnError(e);
			}
		}

		/// <summary>
		/// Calls error event.
		/// </summary>
		/// <param name="pException"></param>
		void OnError(Exception pException) {
			if (Error != null)
				Error(this, pException);
		}

		/// <summary>
		/// Process read stream.
		/// </summary>
		/// <param name="pResult">Async result.</param>
		void OnBeginRead(IAsyncResult pResult) {
			try {
				int read = this.mSocket.EndReceive(pResult);
				// Zero bytes read means the peer has closed the connection.
				if (read == 0) {
					this.Disconnect();
					return;
				}
				mHeadOffset += read;
				BytesRecv += read;
				// Example: if 5 header bytes arrive, the next receive asks for the remaining 3 at
				// offset 5, and ReadPacket runs once all 8 are in.
				if (mHeadOffset == 8) {
					this.ReadPacket();
				}
				
			} catch (ObjectDisposedException) {
			} catch (SocketException e) {
				int error = e.ErrorCode;
				switch (error) {
					// These two error codes end the session through OnDisconnected; other socket
					// errors are reported as errors.
					case 10054:
						this.OnDisconnected();
						break;
					case 10060:
						this.OnDisconnected();
						break;
					default:
						this.OnError(e);
						break;
				}
			} catch (Exception e) {
				this.OnError(e);
			} finally {
				// Starts the next header read only after any packet has been processed and
				// answered; a closed socket makes IsConnected false and ends the loop.
				if (this.IsConnected)
					this.BeginRead();
			}
		}

		/// <summary>
		/// Read request packet, process it and send response.
		/// </summary>
		void ReadPacket() {
			// Reset first so the next header read starts at the beginning of the buffer, whatever
			// happens below.
			this.mHeadOffset		= 0;
			int size				= BitConverter.ToInt32(this.mRecvBuffer, 0);
			// The second 4 header bytes are the first 4 bytes of the packet itself, its checksum,
			// and are combined with the first 4 to recover the size.
			int check				= BitConverter.ToInt32(this.mRecvBuffer, 4);
			size					= ~(size ^ check);
			if ((size < CommSession.MaxPacketSize) && (size > 4)) {
				byte[]		buf		= new byte[size];
				// Those 4 already-read bytes become the start of the packet, so only size minus 4
				// bytes remain to be received.
				Buffer.BlockCopy(this.mRecvBuffer, 4, buf, 0, 4);
				int offset			= 4;
				size				-= 4;
				while (size > 0) {
					// Reads in chunks of at most BufferSize; this call blocks the callback thread
					// until data arrives.
					int read		= mSocket.Receive(buf, offset, 
												  size > BufferSize ? BufferSize : size, 
												  SocketFlags.None);
					BytesRecv		+= read;
					if (read == 0) {
						this.Disconnect();
						return;
					}
					size						-= read;
					offset						+= read;
				}
				object request;
				object response;
				Stopwatch total		= new Stopwatch();
				Stopwatch output	= new Stopwatch();
				Stopwatch user		= new Stopwatch();
				Stopwatch send		= new Stopwatch();
				total.Start();
				using (TimeTester tt = new TimeTester(500, "TcpSerialBackend.Deserialize()-> {0} bytes", buf.Length))
					request		= BaseStreamOperations.Deserialize(buf, this.Serializer, this.Compressor, this.Encryptor);
				LastContact		= DateTime.Now;
				output.Start();
				// With no Request subscriber, an Exception object is serialized and sent as the
				// response.
				response		= this.Request == null ? 
						new Exception("Service unavailable") : this.Request(this, total, request);
				output.Stop();
				using (TimeTester tt = new TimeTester(500, "TcpSerialBackend.Serialize()"))
					buf					= BaseStreamOperations.Serialize(response, this.Serializer, this.Compressor, this.Encryptor);
				send.Start();
				this.SendBuffer(buf);
				send.Stop();
				total.Stop();
				this.OnResponseSent(total, request, response, send, output, buf.Length);
			} else
				this.OnError(new Exception($"Received packet with invalid size ({size})"));
		}

		/// <summary>
		/// Sends buffer to client.
		/// </summary>
		/// <param name="pBuffer">Buffer object.</param>
		void SendBuffer(byte[] pBuffer) {
			try {
				if (pBuffer.Length > CommSession.MaxPacketSize)
					throw new RPCException($"pBuffer has size={pBuffer.Length} that is more than {CommSession.MaxPacketSize}");
				int size = pBuffer.Length;
				// The length is XORed with the packet's first 4 bytes, its checksum; example: a
				// 100-byte packet whose checksum reads as 7 sends a header of 99.
				int check = BitConverter.ToInt32(pBuffer, 0);
				size ^= check;
				mSocket.Send(BitConverter.GetBytes(size));
				BytesSent += 4;
				int offset = 0;
				// Socket.Send may send fewer bytes than asked, so the loop advances by what was
				// actually sent.
				while (offset < pBuffer.Length) {
					int nsent = this.mSocket.Send(pBuffer, offset, 
												  pBuffer.Length - offset > BufferSize ? BufferSize : pBuffer.Length - offset, 
												  SocketFlags.None);
					offset += nsent;
					BytesSent += nsent;
				}
			} catch (SocketException e) {
				int error = e.ErrorCode;
				switch (error) {
					case 10054:
						this.OnDisconnected();
						break;
					case 10060:
						this.OnDisconnected();
						break;
					default:
						this.OnError(e);
						break;
				}
			} catch (Exception e) {
				this.OnError(e);
			} 
		}

		/// <summary>
		/// Call ResponseSent event.
		/// </summary>
		/// <param name="pTotalTime"></param>
		/// <param name="pRequest">Request object.</param>
		/// <param name="pResponse">Response object.</param>
		/// <param name="pNetworkTime"></param>
		/// <param name="pUserTime"></param>
		/// <param name="pDataSize"></param>
		void OnResponseSent(Stopwatch pTotalTime, object pRequest, object pResponse, Stopwatch pNetworkTime, Stopwatch pUserTime, int pDataSize) {
			if (this.ResponseSent != null)
				this.ResponseSent(this, pTotalTime, pRequest, pResponse, pNetworkTime, pUserTime, pDataSize);
		}

		/// <summary>
		/// Disconnect from client.
		/// </summary>
		public void Disconnect() {
			if (this.IsConnected) {
				try {
					// Failures while disconnecting are only logged, so Disconnected is still
					// raised below.
					this.mSocket.Disconnect(false);
				} catch (Exception e) {
					CLog.Instance.AppendError(e);
				}
			}
			this.OnDisconnected();
		}

		/// <summary>
		/// Call Disconnected event.
		/// </summary>
		void OnDisconnected() {
			// Subscribers run before the socket is closed.
			if (this.Disconnected != null)
				this.Disconnected(this);
			mSocket?.Close();
		}
	}
}
