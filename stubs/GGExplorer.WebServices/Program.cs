// Stand-in for the map's web services, which can't be had here (the Visicom data API, Google's
// geocoding, the service plan's issue list, the issue report's helpdesk): plain HTTP on 127.0.0.1
// only, as the proxy of the fixed hosts (https ones through CONNECT, with a certificate given to
// it) and as the server of the issue list's URL, answering from the map file and visits and
// keeping the issues posted.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

[assembly: InternalsVisibleTo("GGExplorer.Server.Tests")]

namespace GGExplorer.WebServices
{
	static class Program
	{
		static X509Certificate2 sCertificate;
		static int sIssues;
		static readonly Dictionary<string, byte[]> sUploads = new Dictionary<string, byte[]>();

		/// <summary>
		/// Arguments: the port (8080), the map file (map/Украина/Украина.mp of the client's build),
		/// the visits file (visits.csv beside the program) and the helpdesk's certificate (a
		/// PKCS#12 file without a password; none by default).
		/// </summary>
		static void Main(string[] pArgs)
		{
			string lDir = AppDomain.CurrentDomain.BaseDirectory;
			int lPort = pArgs.Length > 0 ? int.Parse(pArgs[0]) : 8080;
			string lMap = pArgs.Length > 1 ? pArgs[1] : Path.Combine(lDir, "../map/Украина/Украина.mp");
			string lVisits = pArgs.Length > 2 ? pArgs[2] : Path.Combine(lDir, "visits.csv");
			Start(lPort, lMap, lVisits, pArgs.Length > 3 ? pArgs[3] : null);
			Console.WriteLine("Web services stand-in: {0} and {1} on http://127.0.0.1:{2}/", lMap, lVisits, lPort);
			Thread.Sleep(Timeout.Infinite);
		}

		/// <summary>
		/// Loads the data and answers on 127.0.0.1:pPort until the listener is stopped.
		/// </summary>
		public static TcpListener Start(int pPort, string pMapFile, string pVisitsFile, string pCertificateFile)
		{
			sCertificate = pCertificateFile == null ? null : new X509Certificate2(pCertificateFile);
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
		/// One request a connection. A proxy's request names the whole URL, a server's only the
		/// path; a proxy's CONNECT is answered, and the request inside it is served over TLS.
		/// </summary>
		static void Serve(TcpClient pClient, MapPlaces pPlaces, List<string[]> pVisits)
		{
			using (pClient)
			{
				try
				{
					Serve(pClient.GetStream(), pPlaces, pVisits);
				}
				catch (Exception) { } // a connection closed before its request or its answer
			}
		}

		static void Serve(Stream pStream, MapPlaces pPlaces, List<string[]> pVisits)
		{
			string[] lRequest = ReadLine(pStream).Split(' ');
			int lLength = 0;
			for (string lLine; (lLine = ReadLine(pStream)) != "";)
				if (lLine.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
					lLength = int.Parse(lLine.Substring(15));
			if (lRequest[0] == "CONNECT")
			{
				Write(pStream, Encoding.ASCII.GetBytes("HTTP/1.0 200 Connection established\r\n\r\n"));
				using (var lTls = new SslStream(pStream))
				{
					lTls.AuthenticateAsServer(sCertificate);
					Serve(lTls, pPlaces, pVisits);
				}
				return;
			}
			byte[] lPosted = new BinaryReader(pStream).ReadBytes(lLength);
			string lStatus = "200 OK", lBody;
			try
			{
				lBody = Answer(lRequest[0], new Uri(new Uri("http://127.0.0.1/"), lRequest[1]), lPosted, pPlaces, pVisits);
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
			Write(pStream, Encoding.ASCII.GetBytes(string.Format("HTTP/1.0 {0}\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: {1}\r\nConnection: close\r\n\r\n", lStatus, lData.Length)));
			Write(pStream, lData);
		}

		/// <summary>
		/// A line of the request's head, read a byte at a time so that the body stays in the stream.
		/// </summary>
		static string ReadLine(Stream pStream)
		{
			var lLine = new StringBuilder();
			for (int b; (b = pStream.ReadByte()) != '\n';)
			{
				if (b < 0)
					throw new EndOfStreamException();
				if (b != '\r')
					lLine.Append((char)b);
			}
			return lLine.ToString();
		}

		static void Write(Stream pStream, byte[] pData)
		{
			pStream.Write(pData, 0, pData.Length);
		}

		/// <summary>
		/// The answer to a request, or null for one it does not know: the helpdesk's POST and PUT,
		/// the geocoding (…/geocode/xml), the issue list (…/issues.xml) and the data API's calls
		/// (…/search/…, …/route.csv, …/feature/…).
		/// </summary>
		static string Answer(string pMethod, Uri pUrl, byte[] pBody, MapPlaces pPlaces, List<string[]> pVisits)
		{
			NameValueCollection lQuery = HttpUtility.ParseQueryString(pUrl.Query);
			string lPath = pUrl.AbsolutePath;
			string lName = Path.GetFileNameWithoutExtension(lPath);
			if (pMethod != "GET")
				return Helpdesk(pMethod, lPath, lName, pBody);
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
		/// The helpdesk's calls that the issue report makes: an issue posted (written to its
		/// folder as issue.json, with the next number), a file uploaded (kept under a token) and
		/// an issue given the uploads that its tokens name (written to its folder by their names).
		/// </summary>
		static string Helpdesk(string pMethod, string pPath, string pName, byte[] pBody)
		{
			lock (sUploads)
			{
				if (pMethod == "POST" && pPath == "/issues.json")
				{
					string lFolder = IssueFolder(++sIssues);
					if (Directory.Exists(lFolder))
						Directory.Delete(lFolder, true);
					Directory.CreateDirectory(lFolder);
					File.WriteAllBytes(Path.Combine(lFolder, "issue.json"), pBody);
					return "{\"issue\":{\"id\":" + sIssues + "}}";
				}
				if (pMethod == "POST" && pPath == "/uploads.json")
				{
					string lToken = Guid.NewGuid().ToString("N");
					sUploads[lToken] = pBody;
					return "{\"upload\":{\"token\":\"" + lToken + "\"}}";
				}
				if (pMethod == "PUT" && pPath.StartsWith("/issues/") && pPath.EndsWith(".json"))
				{
					foreach (JToken lUpload in JObject.Parse(Encoding.UTF8.GetString(pBody))["issue"]["uploads"])
						File.WriteAllBytes(Path.Combine(IssueFolder(int.Parse(pName)), Path.GetFileName((string)lUpload["filename"])), sUploads[(string)lUpload["token"]]);
					return "";
				}
			}
			return null;
		}

		/// <summary>
		/// The folder of the helpdesk's issue pID: GGExplorer.WebServices/issues/ID in the temp folder.
		/// </summary>
		internal static string IssueFolder(int pID)
		{
			return Path.Combine(Path.GetTempPath(), "GGExplorer.WebServices", "issues", pID.ToString());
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
