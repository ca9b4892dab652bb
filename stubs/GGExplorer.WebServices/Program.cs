// Stand-in for the map's web services, which can't be had here (the Visicom data API, Google's
// geocoding, the service plan's issue list): plain HTTP on 127.0.0.1 only, as the proxy of the
// fixed hosts and as the server of the issue list's URL, answering from the map file and visits.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;

[assembly: InternalsVisibleTo("GGExplorer.Server.Tests")]

namespace GGExplorer.WebServices
{
	static class Program
	{
		/// <summary>
		/// Arguments: the port (8080), the map file (map/Украина/Украина.mp of the client's build)
		/// and the visits file (visits.csv beside the program).
		/// </summary>
		static void Main(string[] pArgs)
		{
			string lDir = AppDomain.CurrentDomain.BaseDirectory;
			int lPort = pArgs.Length > 0 ? int.Parse(pArgs[0]) : 8080;
			string lMap = pArgs.Length > 1 ? pArgs[1] : Path.Combine(lDir, "../map/Украина/Украина.mp");
			string lVisits = pArgs.Length > 2 ? pArgs[2] : Path.Combine(lDir, "visits.csv");
			Start(lPort, lMap, lVisits);
			Console.WriteLine("Web services stand-in: {0} and {1} on http://127.0.0.1:{2}/", lMap, lVisits, lPort);
			Thread.Sleep(Timeout.Infinite);
		}

		/// <summary>
		/// Loads the data and answers on 127.0.0.1:pPort until the listener is stopped.
		/// </summary>
		public static TcpListener Start(int pPort, string pMapFile, string pVisitsFile)
		{
			var lPlaces = new MapPlaces(pMapFile);
			List<string[]> lVisits = File.ReadAllLines(pVisitsFile).Where(l => !l.StartsWith("#")).Select(l => l.Split(';')).ToList();
			var lListener = new TcpListener(IPAddress.Loopback, pPort);
			lListener.Start();
			new Thread(() =>
			{
				try
				{
					while (true)
					{
						TcpClient lClient = lListener.AcceptTcpClient();
						ThreadPool.QueueUserWorkItem(s => Serve(lClient, lPlaces, lVisits));
					}
				}
				catch (SocketException) { }
				catch (ObjectDisposedException) { }
			}) { IsBackground = true }.Start();
			return lListener;
		}

		/// <summary>
		/// One GET a connection. A proxy's request names the whole URL, a server's only the path.
		/// </summary>
		static void Serve(TcpClient pClient, MapPlaces pPlaces, List<string[]> pVisits)
		{
			using (pClient)
			{
				try
				{
					NetworkStream lStream = pClient.GetStream();
					var lReader = new StreamReader(lStream, Encoding.ASCII);
					string lTarget = lReader.ReadLine().Split(' ')[1];
					while (!string.IsNullOrEmpty(lReader.ReadLine())) { }
					string lStatus = "200 OK", lBody;
					try
					{
						lBody = Answer(new Uri(new Uri("http://127.0.0.1/"), lTarget), pPlaces, pVisits);
						if (lBody == null)
						{
							lStatus = "404 Not Found";
							lBody = "";
						}
					}
					catch (Exception ex)
					{
						lStatus = "500 Internal Server Error";
						lBody = ex.Message;
					}
					byte[] lData = Encoding.UTF8.GetBytes(lBody);
					byte[] lHead = Encoding.ASCII.GetBytes(string.Format("HTTP/1.0 {0}\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: {1}\r\nConnection: close\r\n\r\n", lStatus, lData.Length));
					lStream.Write(lHead, 0, lHead.Length);
					lStream.Write(lData, 0, lData.Length);
				}
				catch (Exception) { } // a connection closed before its request or its answer
			}
		}

		/// <summary>
		/// The answer to a URL, or null for one it does not know: the geocoding (…/geocode/xml),
		/// the issue list (…/issues.xml) and the data API's calls (…/search/…, …/route.csv,
		/// …/feature/…).
		/// </summary>
		static string Answer(Uri pUrl, MapPlaces pPlaces, List<string[]> pVisits)
		{
			NameValueCollection lQuery = HttpUtility.ParseQueryString(pUrl.Query);
			string lPath = pUrl.AbsolutePath;
			string lName = Path.GetFileNameWithoutExtension(lPath);
			if (lPath.EndsWith("/geocode/xml"))
				return pPlaces.Geocode(lQuery["address"]);
			if (lPath.EndsWith("/issues.xml"))
				return Issues(pVisits, int.Parse(lQuery["offset"] ?? "0"), int.Parse(lQuery["limit"] ?? "25"));
			if (lPath.EndsWith("/route.csv"))
				return pPlaces.Route(lQuery["start"], lQuery["finish"]);
			if (lPath.Contains("/search/") && lPath.EndsWith(".csv"))
				return pPlaces.Search(lName.Split(','), lQuery);
			if (lPath.Contains("/feature/") && lPath.EndsWith(".csv"))
				return pPlaces.Feature(lName);
			return null;
		}

		/// <summary>
		/// A page of the visits as the issue list's XML. The header row names each column: a
		/// number is a custom field of that id, "project" the project's name, any other an element.
		/// </summary>
		static string Issues(List<string[]> pVisits, int pOffset, int pLimit)
		{
			string[] lHeader = pVisits[0];
			int lID;
			return new XElement("issues", new XAttribute("type", "array"), new XAttribute("total_count", pVisits.Count - 1), new XAttribute("offset", pOffset), new XAttribute("limit", pLimit),
				pVisits.Skip(1 + pOffset).Take(pLimit).Select(v => new XElement("issue",
					lHeader.Select((c, i) => c == "project" ? new XElement(c, new XAttribute("name", v[i])) : int.TryParse(c, out lID) ? null : new XElement(c, v[i])),
					new XElement("custom_fields", lHeader.Select((c, i) => int.TryParse(c, out lID) ? new XElement("custom_field", new XAttribute("id", c), new XElement("value", v[i])) : null))))).ToString();
		}
	}
}
