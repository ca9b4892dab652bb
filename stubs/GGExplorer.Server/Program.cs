// Stand-in for the GGExplorer server, which is not part of this project: it answers the methods
// GGNetwork invokes from its own data file, over TCP and HTTP on 127.0.0.1 only.
using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using gartenix.Communication.Server;
using gartenix.Communication.Server.Faces;

[assembly: InternalsVisibleTo("GGExplorer.Server.Tests")]

namespace GGExplorer.Server
{
	static class Program
	{
		/// <summary>
		/// The stream's magic number and the HTTP path GGNetwork.FillConfig gives every server.
		/// </summary>
		public const int MagicNumber = 229636830;
		public const string HttpUrl = "http://127.0.0.1:8888/MidaLia/";

		/// <summary>
		/// Arguments: the data file (data.json beside the program) and the TCP port (5454).
		/// </summary>
		static void Main(string[] pArgs)
		{
			string lDataFile = pArgs.Length > 0 ? pArgs[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");
			int lPort = pArgs.Length > 1 ? int.Parse(pArgs[1]) : 5454;
			Start(lDataFile, lPort, HttpUrl);
			Console.WriteLine("GGExplorer server stand-in: {0} on 127.0.0.1:{1} and {2}", lDataFile, lPort, HttpUrl);
			Thread.Sleep(Timeout.Infinite);
		}

		/// <summary>
		/// Loads the data and listens on 127.0.0.1:pPort, and on pHttpUrl unless it is null.
		/// </summary>
		public static CommServer<ServerSession> Start(string pDataFile, int pPort, string pHttpUrl)
		{
			ServerSession.Data = ServerData.Load(pDataFile);
			var lServer = new CommServer<ServerSession>();
			lServer.RegisterServerFace(new TcpSerialFace(new IPEndPoint(IPAddress.Loopback, pPort), MagicNumber, 0, TimeSpan.MinValue));
			if (pHttpUrl != null)
				lServer.RegisterServerFace(new HttpFace(pHttpUrl, MagicNumber, 600000, 60000));
			lServer.Start();
			return lServer;
		}
	}
}
