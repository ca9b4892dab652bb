// Stand-in for SharpSvn's SvnClient: runs Debian's `svn` command line. Holds only the members that
// MidaLia.Common.Svn (001) and GGExplorer.Common.Svn (008) call.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace SharpSvn {
	public class SvnClient {
		// An item line of `svn update`: text, property, lock and tree columns, then the path.
		static readonly Regex UpdateLine = new Regex("^([ ADUCGER])([ UCG])[ B]([ C]) (.+)$");

		public SvnAuthentication Authentication { get; } = new SvnAuthentication();
		public event EventHandler<SvnProgressEventArgs> Progress;
		public event EventHandler<SvnConflictEventArgs> Conflict;

		public bool GetInfo(SvnTarget pTarget, out SvnInfoEventArgs pInfo) {
			pInfo = new SvnInfoEventArgs { Revision = long.Parse(Info(pTarget.Target).GetAttribute("revision")) };
			return true;
		}
		/// <summary>
		/// Null for a path that is no working copy, as SharpSvn gives.
		/// </summary>
		public Uri GetRepositoryRoot(string pPath) {
			try {
				return new Uri(Info(pPath)["repository"]["root"].InnerText);
			}
			catch (InvalidOperationException) {
				return null;
			}
		}
		public Uri GetUriFromWorkingCopy(string pPath) {
			return new Uri(Info(pPath)["url"].InnerText);
		}
		public bool CleanUp(string pPath) {
			Run(null, "cleanup", pPath);
			return true;
		}
		public bool Upgrade(string pPath) {
			Run(null, "upgrade", pPath);
			return true;
		}
		public bool Revert(string pPath, SvnRevertArgs pArgs) {
			Run(null, "revert", "--depth", pArgs.Depth.ToString().ToLowerInvariant(), pPath);
			return true;
		}
		public bool Relocate(string pPath, Uri pFrom, Uri pTo) {
			Run(null, "relocate", pFrom.AbsoluteUri, pTo.AbsoluteUri, pPath);
			return true;
		}
		/// <summary>
		/// Progress counts the bytes of the files received so far, as the repository lists their
		/// sizes (the total is unknown, -1). Conflicts are postponed by svn, then each is handed to
		/// Conflict and resolved as chosen.
		/// </summary>
		public bool Update(string pPath, SvnUpdateArgs pArgs, out SvnUpdateResult pResult) {
			Dictionary<string, long> sizes = new Dictionary<string, long>();
			foreach (XmlElement entry in Xml("list", "-R", "--xml", "-r", pArgs.Revision.Value, pPath).SelectNodes("//entry[size]"))
				sizes[entry["name"].InnerText] = long.Parse(entry["size"].InnerText);
			string root = Path.GetFullPath(pPath).TrimEnd('/') + "/";
			long received = 0, size;
			List<string> conflicts = new List<string>();
			Run(delegate(string line) {
				Match m = UpdateLine.Match(line);
				if (!m.Success)
					return;
				string path = m.Groups[4].Value;
				if (m.Groups[1].Value == "C" || m.Groups[2].Value == "C" || m.Groups[3].Value == "C")
					conflicts.Add(path);
				if (sizes.TryGetValue(Path.GetFullPath(path).Replace(root, ""), out size))
					received += size;
				if (Progress != null)
					Progress(this, new SvnProgressEventArgs { Progress = received, TotalProgress = -1 });
			}, "update", "-r", pArgs.Revision.Value, "--accept", "postpone", pPath);
			foreach (string path in conflicts) {
				SvnConflictEventArgs e = new SvnConflictEventArgs();
				if (Conflict != null)
					Conflict(this, e);
				if (e.Choice != SvnAccept.Postpone)
					Run(null, "resolve", "--accept", e.Choice == SvnAccept.Theirs ? "theirs-conflict" : "theirs-full", path);
			}
			pResult = new SvnUpdateResult();
			return true;
		}
		public bool Log(Uri pTarget, SvnLogArgs pArgs, EventHandler<SvnLogEventArgs> pHandler) {
			foreach (XmlElement entry in Xml("log", "--xml", "-r", pArgs.Range.Start + ":" + pArgs.Range.End, pTarget.AbsoluteUri).SelectNodes("logentry")) {
				XmlElement msg = entry["msg"];
				pHandler(this, new SvnLogEventArgs { Revision = long.Parse(entry.GetAttribute("revision")), LogMessage = msg == null ? null : msg.InnerText });
			}
			return true;
		}

		XmlElement Info(string pTarget) {
			return Xml("info", "--xml", pTarget)["entry"];
		}
		XmlElement Xml(params string[] pArgs) {
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(Run(null, pArgs));
			return doc.DocumentElement;
		}
		/// <summary>
		/// Runs svn and returns its output, handing each line to pLine as it comes. A non-zero exit
		/// throws svn's error text. If the calling thread is aborted, svn is killed.
		/// </summary>
		string Run(Action<string> pLine, params string[] pArgs) {
			List<string> args = new List<string> { "--non-interactive" };
			if (Authentication.DefaultCredentials != null) {
				args.AddRange(new[] { "--no-auth-cache", "--username", Authentication.DefaultCredentials.UserName,
					"--password", Authentication.DefaultCredentials.Password });
			}
			args.AddRange(pArgs);
			ProcessStartInfo info = new ProcessStartInfo("svn") {
				UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
				StandardOutputEncoding = Encoding.UTF8, StandardErrorEncoding = Encoding.UTF8
			};
			info.Arguments = string.Join(" ", args.ConvertAll(a => "\"" + a.Replace("\"", "\\\"") + "\""));
			info.EnvironmentVariables["LC_ALL"] = "C.UTF-8";
			StringBuilder output = new StringBuilder(), errors = new StringBuilder();
			Process process = Process.Start(info);
			try {
				process.ErrorDataReceived += delegate(object s, DataReceivedEventArgs e) {
					lock (errors)
						errors.AppendLine(e.Data);
				};
				process.BeginErrorReadLine();
				string line;
				while ((line = process.StandardOutput.ReadLine()) != null) {
					output.AppendLine(line);
					if (pLine != null)
						pLine(line);
				}
				process.WaitForExit();
			}
			finally {
				if (!process.HasExited)
					process.Kill();
			}
			if (process.ExitCode != 0)
				throw new InvalidOperationException(errors.ToString().Trim());
			return output.ToString();
		}
	}
}
