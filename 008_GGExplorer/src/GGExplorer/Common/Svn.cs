/*
 * Wraps a SharpSvn client bound to one working-copy path. The constructor sets credentials and an
 * SSL trust handler before looking up the repository root. Working-copy and repository head
 * revisions are fetched lazily and cached, and NeedForUpdate compares them. Update, Revert,
 * CleanUp, Relocate and Upgrade act on the working copy, while progress events feed
 * Progress/TotalProgress and conflicts take the incoming version. CollectLogsOrRevisionDiff
 * gathers log messages for revisions after the local one into a shared list.
 */
using System;

using SharpSvn;

namespace GGExplorer.Common
{
    public class Svn
    {
        private string mPath = "";
        private Uri mRepositoryUrl;
        private SvnClient mClient = new SvnClient();
        /// <summary>
        /// -1 means not fetched yet; the revision properties replace it on first read and return
        /// the cached number after that.
        /// </summary>
        private long mLocalRevision = -1;
        private long mRemoteRevision = -1;

        public long LocalRevision
        {
            get
            {
                if (mLocalRevision == -1)
                {
                    SvnInfoEventArgs aLocalInfo;
                    mClient.GetInfo(SvnTarget.FromString(mPath), out aLocalInfo);
                    mLocalRevision = aLocalInfo.Revision;
                }
                return mLocalRevision;
            }
        }
        public long RemoteRevision
        {
            get
            {
                if (mRemoteRevision == -1)
                {
                    SvnInfoEventArgs aRemoteInfo;
                    mClient.GetInfo(SvnTarget.FromUri(mRepositoryUrl), out aRemoteInfo);
                    mRemoteRevision = aRemoteInfo.Revision;
                }
                return mRemoteRevision;
            }
        }
        /// <summary>
        /// Holds the values from the most recent progress event of any client operation.
        /// </summary>
        public long Progress { get; private set; }
        public long TotalProgress { get; private set; }

        public Svn(string pPath, string pUsername, string pPassword)
        { //Конструктор класса
            mPath = pPath;
            mClient.Authentication.SslServerTrustHandlers += new EventHandler<SharpSvn.Security.SvnSslServerTrustEventArgs>(Authentication_SslServerTrustHandlers);
            mClient.Authentication.DefaultCredentials = new System.Net.NetworkCredential(pUsername, pPassword);

            // This runs after the credentials and trust handler are attached, so the repository
            // lookup already uses them.
            mRepositoryUrl = mClient.GetRepositoryRoot(mPath);

            // Subscribe to the client events
            mClient.Progress += new EventHandler<SvnProgressEventArgs>(mClient_Progress);
            mClient.Conflict += new EventHandler<SvnConflictEventArgs>(mClient_Conflict);
        }

        void Authentication_SslServerTrustHandlers(object sender, SharpSvn.Security.SvnSslServerTrustEventArgs e)
        {
            // certificate failures are not accepted; validation is left to the default checks
            e.AcceptedFailures = SharpSvn.Security.SvnCertificateTrustFailures.None;
            e.Save = false;
        }

        /// <summary>
        /// Takes the incoming version of a conflicted file in full, so local edits in that file are
        /// discarded.
        /// </summary>
        private void mClient_Conflict(object sender, SvnConflictEventArgs e)
        {
            e.Choice = SvnAccept.TheirsFull;
        }

        private void mClient_Progress(object sender, SvnProgressEventArgs e)
        {
            Progress = e.Progress;
            TotalProgress = e.TotalProgress;
        }

        /// <summary>
        /// Reading both properties may trigger their one-time repository and working-copy queries.
        /// </summary>
        public bool NeedForUpdate()
        { //Сравнивает ревизионные номера локальной копии и репозитория
            return RemoteRevision > LocalRevision;
        }
        public void CleanUp()
        {
            mClient.CleanUp(mPath);
        }
        public void Update()
        { //Обновление кода до последней ревизии
            SvnUpdateResult aResult;
            mClient.Update(mPath, new SvnUpdateArgs { Revision = SvnRevision.Head }, out aResult);
        }
        public void Revert()
        {
            // This reverts the working copy at mPath.
            mClient.Revert(mPath, new SvnRevertArgs { Depth = SvnDepth.Infinity });
        }
        /// <summary>
        /// Returns mLogList itself, which the next call clears, so callers must copy it if they
        /// need to keep it. The log range runs from the local revision plus one up to the remote
        /// head.
        /// </summary>
        internal System.Collections.Generic.List<string> CollectLogsOrRevisionDiff()
        {
            // Assert the requested information
            SvnInfoEventArgs aLocalInfo, aRemoteInfo;
            mClient.GetInfo(SvnTarget.FromUri(mRepositoryUrl), out aRemoteInfo);
            mClient.GetInfo(SvnTarget.FromString(mPath), out aLocalInfo);
            mLogList.Clear();
            // The log callback fills mLogList, and the event is set when the remote head revision
            // comes in; it is also set once Log has returned, so WaitOne does not block.
            mClient.Log(mRepositoryUrl, new SvnLogArgs(new SvnRevisionRange(aLocalInfo.Revision + 1, aRemoteInfo.Revision)), LogFetched);
            mLogDoneEvent.Set();
            mLogDoneEvent.WaitOne();
            return mLogList;
        }

        private System.Threading.AutoResetEvent mLogDoneEvent = new System.Threading.AutoResetEvent(false);
        private System.Collections.Generic.List<string> mLogList = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Compares against the cached RemoteRevision, which may differ from the aRemoteInfo
        /// fetched in CollectLogsOrRevisionDiff if it was read earlier.
        /// </summary>
        private void LogFetched(object pSender, SvnLogEventArgs pArgs)
        {
            mLogList.Add(pArgs.LogMessage);
            if (pArgs.Revision == RemoteRevision)
                mLogDoneEvent.Set();
        }

        public string GetURL()
        {
            ////////////////////////
            //получает URL пути, по сути - тоже самое что и это указ url из свн info
            //////////////////////// 
            Uri aUri = mClient.GetUriFromWorkingCopy(mPath);
            // A path with no repository URL yields an empty string, which RelocateToHttp then
            // leaves unchanged.
            if (aUri != null)
                return aUri.AbsoluteUri;
            return "";
        }

        public void Relocate(string pFromUrl, string pToUrl)
        {
            mClient.Relocate(mPath, new Uri(pFromUrl), new Uri(pToUrl));
        }
        public void RelocateToHttp()
        {
            string aUrl = GetURL();
            if (aUrl.StartsWith("svn://"))
            {
                string aNewUrl = aUrl.Replace("svn://", "https://");
                aNewUrl = aNewUrl.Replace("legacyhost", "svn");
                aNewUrl = aNewUrl.Replace("svn.vendor.example", "svn.vendor.example/svn");
                Relocate(aUrl, aNewUrl);
            }
            if (aUrl.StartsWith("http://"))
            {
                //Переводим в https
                string aNewUrl = aUrl.Replace("http://", "https://");
                aNewUrl = aNewUrl.Replace("legacyhost", "svn");
                Relocate(aUrl, aNewUrl);
            }
        }

        /// <summary>
        /// Any exception from Upgrade is swallowed, so this call never throws.
        /// </summary>
        public void UpgradeIfNeed()
        {
            try
            {
                mClient.Upgrade(mPath);
            }
            catch
            {
            }
        }
    }
}
