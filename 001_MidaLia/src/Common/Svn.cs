/*
 * Wraps a SharpSvn client tied to one working-copy path. The constructor sets credentials,
 * resolves the repository root and hooks the client's progress and conflict events. The local and
 * remote revisions are each fetched on first read and then cached, and NeedForUpdate compares
 * them. Update pulls HEAD, and every conflict is settled in favour of the incoming version.
 * Progress and TotalProgress are written from the client's progress events so another thread can
 * poll them. CollectLogsOrRevisionDiff blocks on an event until the log callback has seen the
 * remote revision.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using System.Net;

using SharpSvn;

namespace MidaLia.Common {
	public class Svn {
		/// <summary>
		/// -1 means not yet fetched; the first read queries working-copy info, and later reads
		/// return the cached value, which Update does not reset.
		/// </summary>
		public long LocalRevision {
			get {
				if (mLocalRevision == -1) {
					SvnInfoEventArgs info;
					mClient.GetInfo(SvnTarget.FromString(mPath), out info);
					mLocalRevision = info.Revision;
				}
				return mLocalRevision;
			}
		}
		/// <summary>
		/// Queried against the repository root URL; CollectLogsOrRevisionDiff overwrites this cache
		/// with a fresh value.
		/// </summary>
		public long RemoteRevision {
			get {
				if (mRemoteRevision == -1) {
					SvnInfoEventArgs info;
					mClient.GetInfo(SvnTarget.FromUri(mRepositoryUrl), out info);
					mRemoteRevision = info.Revision;
				}
				return mRemoteRevision;
			}
		}
		public long Progress { get; private set; }
		public long TotalProgress { get; private set; }
		/// <summary>
		/// Credentials are assigned before GetRepositoryRoot so that call and all later client
		/// operations use them.
		/// </summary>
		public Svn(string pPath, string pUsername, string pPassword) {
			mPath = pPath;
			
			mClient.Authentication.DefaultCredentials = new NetworkCredential(pUsername, pPassword);
			mRepositoryUrl = mClient.GetRepositoryRoot(mPath);
			mClient.Progress += new EventHandler<SharpSvn.SvnProgressEventArgs>(mClient_Progress);
			mClient.Conflict += new EventHandler<SharpSvn.SvnConflictEventArgs>(mClient_Conflict);
		}
		/// <summary>
		/// Choosing Theirs makes the repository version replace local edits in every conflict the
		/// client raises.
		/// </summary>
		private void mClient_Conflict(object sender, SharpSvn.SvnConflictEventArgs e) {
			e.Choice = SharpSvn.SvnAccept.Theirs;
		}
		/// <summary>
		/// Runs during client operations, so the values change on whichever thread is performing
		/// the update.
		/// </summary>
		private void mClient_Progress(object sender, SharpSvn.SvnProgressEventArgs e) {
			Progress = e.Progress;
			TotalProgress = e.TotalProgress;
		}

		/// <summary>
		/// Example: remote 120 and local 118 gives true; equal revisions give false.
		/// </summary>
		public bool NeedForUpdate() {
			return (RemoteRevision > LocalRevision);
		}
		public void CleanUp() {
			mClient.CleanUp(mPath);
		}
		public void Update() {
			SharpSvn.SvnUpdateResult result;
			SharpSvn.SvnUpdateArgs args = new SharpSvn.SvnUpdateArgs();
			// Head means the update always targets the newest repository revision; the result is
			// not inspected.
			args.Revision = SharpSvn.SvnRevision.Head;
			
			mClient.Update(mPath, args, out result);
		}
		public void Revert() {
			SharpSvn.SvnRevertArgs args = new SharpSvn.SvnRevertArgs();
			// Infinity depth reverts every descendant; the target "./" is resolved against the
			// process current directory.
			args.Depth = SharpSvn.SvnDepth.Infinity;
			mClient.Revert(@"./", args);
		}
		internal List<string> CollectLogsOrRevisionDiff() {
			SvnInfoEventArgs local, remote;
			mClient.GetInfo(SharpSvn.SvnTarget.FromUri(mRepositoryUrl), out remote);
			mClient.GetInfo(SharpSvn.SvnTarget.FromString(mPath), out local);
			// Refreshing the cache makes LogFetched compare against the same revision that ends
			// the log range.
			mRemoteRevision = remote.Revision;

			mLogList.Clear();
			// Range starts one past the working copy, e.g. local 118 and remote 120 requests
			// 119..120.
			mClient.Log(mRepositoryUrl, new SvnLogArgs(
				new SvnRevisionRange(local.Revision + 1, remote.Revision)),
				new EventHandler<SvnLogEventArgs>(LogFetched));
			mLogDoneEvent.WaitOne();

			return mLogList;
		}

		/// <summary>
		/// Appends messages in arrival order and releases the waiting caller once the entry for the
		/// remote revision arrives.
		/// </summary>
		void LogFetched(object pSender, SvnLogEventArgs pArgs) {
			mLogList.Add(pArgs.LogMessage);

			if (pArgs.Revision == RemoteRevision) {
				mLogDoneEvent.Set();
			}
		}

		public string GetURL() {
			return mClient.GetUriFromWorkingCopy(mPath).AbsoluteUri;
		}
		public void Relocate(string pFromUrl, string pToUrl) {
			mClient.Relocate(mPath, new Uri(pFromUrl), new Uri(pToUrl));
		}
		public void RelocateToHttp() {
			string url = GetURL();
			if (url.StartsWith("svn://")) {
				string newUrl = url.Replace("svn://", "https://");
				newUrl = newUrl.Replace("neptune", "svn");
				newUrl = newUrl.Replace("svn.vendor.example", "svn.vendor.example/svn");

				Relocate(url, newUrl);
			}
			if (url.StartsWith("http://")) {
				string newUrl = url.Replace("http://", "https://");
				newUrl = newUrl.Replace("neptune", "svn");

				Relocate(url, newUrl);
			}
		}
		/// <summary>
		/// Any failure of the format upgrade is swallowed.
		/// </summary>
		public void UpgradeIfNeed() {
			try {
				mClient.Upgrade(mPath);
			}
			catch { }
		}

		private Uri mRepositoryUrl;

		string mPath = "";
		SharpSvn.SvnClient mClient = new SharpSvn.SvnClient();

		private long mLocalRevision = -1;
		private long mRemoteRevision = -1;

		/// <summary>
		/// Auto-reset, so each Set releases one WaitOne and then returns to unsignalled.
		/// </summary>
		AutoResetEvent mLogDoneEvent = new AutoResetEvent(false);
		List<string> mLogList = new List<string>();
	}
}
