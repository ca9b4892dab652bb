using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Threading;
using gartenix.Communication.Client;
using gartenix.Communication.RPC;
using gartenix.Communication.Server;
using gartenix.Communication.Server.Faces;
using gartenix.Core;
using gartenix.Core.Compression;
using gartenix.Core.EncryptionProviders;
using gartenix.Core.Formatters;
using Xunit;

namespace gartenix.Communication.Tests
{
	public class TestSession : RpcSession
	{
		public static readonly byte[] Key = { 7, 1, 9, 3, 5 };
		public static readonly List<Exception> Errors = new List<Exception>();
		public static readonly Dictionary<ICommServerFace, int> Loads = new Dictionary<ICommServerFace, int>();
		public static Type Compression = typeof(GZipCompression);

		public TestSession(ISessionBack pBack) : base(pBack)
		{
			Serializer = new CaldavoBinFormatter();
			Compressor = (ICompression)Activator.CreateInstance(Compression);
			Encryptor = new CXorEncryption(Key);
		}

		[SharedMethod] public int Add(int a, int b) => a + b;
		[SharedMethod] public int GetConnectionsCount() { lock (Loads) return Loads[Face]; }
		[SharedMethod] public int Fail() => throw new InvalidOperationException("failed");
		[SharedMethod] public int Sleep(int pMs) { Thread.Sleep(pMs); return pMs; }
		[SharedMethod] public int Drop() { Disconnect(); return 0; }

		protected override Exception OnPreMethodCall(string pMethod) => null;
		protected override void OnPostMethodCall(string pMethod) { }
		protected override void OnResponseSent(string pMethodName, Stopwatch pTime, Stopwatch pNetworkTime, Stopwatch pUserTime, int pDataSize) { }
		protected override void OnDisconnected() { }
		protected override bool OnConnected() => true;
		protected override void OnError(Exception pError) { lock (Errors) Errors.Add(pError); }
	}

	class TestClient : RpcClient
	{
		public TestClient(params CommConfig[] pServers) { Config.Servers.AddRange(pServers); StartNetwork(); }
		protected override int GetServerLoad(ICommBackend pBackend) => InvokeOnBackend<int>(pBackend, "GetConnectionsCount").Start();
		protected override void OnBackendSelected<TResult>(ICommBackend pBackend, RpcRequest<TResult> pRequest) { }
		protected override ICompression OnCompressorNeeded() => (ICompression)Activator.CreateInstance(TestSession.Compression);
		protected override IFormatter OnFormatterNeeded() => new CaldavoBinFormatter();
		protected override IEncryptionProvider OnEncryptorNeeded() => new CXorEncryption(TestSession.Key);
		public RpcRequest<T> Request<T>(string pMethod, params object[] pParams) => InvokeWithName<T>(false, pMethod, pParams);
		public int Call(string pMethod, params object[] pParams) => Request<int>(pMethod, pParams).Start();
	}

	public class CommunicationTests : IDisposable
	{
		const int Magic = 229636830;
		readonly List<CommServer<TestSession>> mServers = new List<CommServer<TestSession>>();
		readonly List<Exception> mFaceErrors = new List<Exception>();

		public CommunicationTests()
		{
			lock (TestSession.Errors) TestSession.Errors.Clear();
			TestSession.Compression = typeof(GZipCompression);
		}

		public void Dispose() { foreach (var server in mServers) server.Stop(true); }

		// Starts a server with one face on 127.0.0.1 and gives the client's config that reaches it.
		CommConfig StartServer(bool pHttp, int pLoad = 0)
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			var config = new CommConfig { Host = "127.0.0.1", Port = port, URL = "http://127.0.0.1:" + port + "/comm/", MagicNumber = Magic,
				TimeoutConnect = 2000, TimeoutRead = 1000, TimeoutRequest = 1000 };
			config.SuppressBackends.Add(pHttp ? typeof(TcpSerialBackend) : typeof(HttpBackend));
			ICommServerFace face = pHttp ? (ICommServerFace)new HttpFace(config.URL, Magic, 60000, 60000)
				: new TcpSerialFace(new IPEndPoint(IPAddress.Loopback, port), Magic, 0, TimeSpan.MinValue);
			face.Error += (f, e) => { lock (mFaceErrors) mFaceErrors.Add(e); };
			lock (TestSession.Loads) TestSession.Loads[face] = pLoad;
			var server = new CommServer<TestSession>();
			server.RegisterServerFace(face);
			server.Start();
			mServers.Add(server);
			return config;
		}

		static bool WaitFor(List<Exception> pErrors, Predicate<Exception> pMatch)
		{
			for (int i = 0; i < 50; i++, Thread.Sleep(100))
				lock (pErrors) if (pErrors.Exists(pMatch)) return true;
			return false;
		}

		[Theory, InlineData(false, typeof(LzmaCompression)), InlineData(true, typeof(GZipCompression))]
		public void Shared_method_answers_and_server_errors_come_back(bool pHttp, Type pCompression)
		{
			TestSession.Compression = pCompression;
			var client = new TestClient(StartServer(pHttp));
			Assert.Equal(5, client.Call("Add", 2, 3));
			Assert.Equal(ERpcClientState.Connected, client.State);
			Assert.Throws<Exception>(() => client.Call("Fail"));
			Assert.Throws<Exception>(() => client.Call("Missing"));
			Assert.Contains(TestSession.Errors, e => e.Message == "Method Missing not found");
			var request = client.Request<int>("Fail");
			var done = new ManualResetEvent(false);
			request.Completed += r => done.Set();
			request.StartAsync();
			Assert.True(done.WaitOne(5000));
			Assert.Equal(ECommRequestState.Error, request.State);
			Assert.Equal(7, client.Call("Add", 3, 4));
		}

		[Theory, InlineData(false), InlineData(true)]
		public void Timeout_and_dropped_connection_are_reported(bool pHttp)
		{
			var client = new TestClient(StartServer(pHttp));
			Assert.IsType(pHttp ? typeof(WebException) : typeof(TimeoutException), Record.Exception(() => client.Call("Sleep", 3000)));
			Assert.Equal(ERpcClientState.Disconnected, client.State);
			Assert.Equal(5, client.Call("Add", 2, 3));
			if (!pHttp)
				Assert.IsType<RPCException>(Record.Exception(() => client.Call("Drop")));
		}

		[Fact]
		public void A_request_waiting_behind_one_that_times_out_ends()
		{
			var client = new TestClient(StartServer(false));
			Assert.Equal(5, client.Call("Add", 2, 3));
			RpcRequest<int> slow = client.Request<int>("Sleep", 1500), waiting = client.Request<int>("Add", 2, 3);
			var done = new ManualResetEvent(false);
			waiting.Completed += r => done.Set();
			slow.StartAsync();
			Thread.Sleep(200);
			waiting.StartAsync();
			Assert.True(done.WaitOne(5000));
			Assert.Equal(ECommRequestState.Error, waiting.State);
		}

		[Fact]
		public void Http_face_starts_again_after_a_stop()
		{
			CommConfig http = StartServer(true);
			Assert.Equal(5, new TestClient(http).Call("Add", 2, 3));
			mServers[0].Stop(true);
			mServers[0].Start();
			Assert.Equal(5, new TestClient(http).Call("Add", 2, 3));
		}

		[Fact]
		public void Client_picks_the_least_loaded_server()
		{
			CommConfig busy = StartServer(false, 5), idle = StartServer(false, 1);
			var client = new TestClient(busy, idle);
			Assert.Equal(5, client.Call("Add", 2, 3));
			Assert.Equal(idle.Port, client.Backend.Config.Port);
			for (int i = 0; i < 50 && mServers[0].Sessions.Count > 0; i++)
				Thread.Sleep(100);
			Assert.Equal(0, mServers[0].Sessions.Count);
		}

		[Fact]
		public void Faces_refuse_a_wrong_magic_number()
		{
			CommConfig tcp = StartServer(false), http = StartServer(true);
			tcp.MagicNumber = http.MagicNumber = Magic + 1;
			Assert.IsType<SocketException>(Record.Exception(() => new TestClient(tcp).Call("Add", 1, 1)));
			Assert.True(WaitFor(mFaceErrors, e => e is MagicNumberException));
			Assert.Contains("Bad magic number", Record.Exception(() => new TestClient(http).Call("Add", 1, 1)).Message);
		}

		[Fact]
		public void Faces_refuse_a_packet_with_a_wrong_checksum()
		{
			CommConfig tcp = StartServer(false), http = StartServer(true);
			byte[] packet = { 0, 0, 0, 0, 1, 2, 3, 4 };
			using (var socket = new TcpClient(tcp.Host, tcp.Port))
			{
				var stream = socket.GetStream();
				stream.Write(BitConverter.GetBytes(Magic), 0, 4);
				stream.Write(BitConverter.GetBytes(~packet.Length), 0, 4);
				stream.Write(packet, 0, packet.Length);
				Assert.True(WaitFor(TestSession.Errors, e => e is ChecksumException));
			}
			lock (TestSession.Errors) TestSession.Errors.Clear();
			var cookies = new CookieContainer();
			Assert.Equal(BitConverter.GetBytes(Magic), Post(http.URL, cookies, BitConverter.GetBytes(Magic)));
			Assert.Throws<WebException>(() => Post(http.URL, cookies, packet));
			Assert.True(WaitFor(TestSession.Errors, e => e is ChecksumException));
		}

		static byte[] Post(string pUrl, CookieContainer pCookies, byte[] pBody)
		{
			var request = (HttpWebRequest)WebRequest.Create(pUrl);
			request.Method = "POST";
			request.CookieContainer = pCookies;
			using (Stream s = request.GetRequestStream())
				s.Write(pBody, 0, pBody.Length);
			using (var response = request.GetResponse())
				return new BinaryReader(response.GetResponseStream()).ReadBytes((int)response.ContentLength);
		}
	}
}
