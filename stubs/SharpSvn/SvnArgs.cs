// Stand-in for SharpSvn's argument, result and event types, as MidaLia.Common.Svn (001) and
// GGExplorer.Common.Svn (008) use them; SvnClient turns them into `svn` options.
using System;
using System.Net;

namespace SharpSvn {
	public class SvnTarget {
		internal string Target;
		public static SvnTarget FromString(string pPath) {
			return new SvnTarget { Target = pPath };
		}
		public static SvnTarget FromUri(Uri pUri) {
			return new SvnTarget { Target = pUri.AbsoluteUri };
		}
	}
	public class SvnRevision {
		internal string Value;
		public static readonly SvnRevision Head = new SvnRevision { Value = "HEAD" };
	}
	public class SvnRevisionRange {
		internal long Start, End;
		public SvnRevisionRange(long pStart, long pEnd) {
			Start = pStart;
			End = pEnd;
		}
	}
	public enum SvnDepth { Infinity }
	public enum SvnAccept { Postpone, Theirs, TheirsFull }

	public class SvnUpdateArgs {
		public SvnRevision Revision { get; set; }
	}
	public class SvnRevertArgs {
		public SvnDepth Depth { get; set; }
	}
	public class SvnLogArgs {
		internal SvnRevisionRange Range;
		public SvnLogArgs(SvnRevisionRange pRange) {
			Range = pRange;
		}
	}
	public class SvnUpdateResult {
	}

	public class SvnInfoEventArgs : EventArgs {
		public long Revision { get; internal set; }
	}
	public class SvnLogEventArgs : EventArgs {
		public long Revision { get; internal set; }
		public string LogMessage { get; internal set; }
	}
	public class SvnProgressEventArgs : EventArgs {
		public long Progress { get; internal set; }
		public long TotalProgress { get; internal set; }
	}
	public class SvnConflictEventArgs : EventArgs {
		public SvnAccept Choice { get; set; }
	}

	public class SvnAuthentication {
		public NetworkCredential DefaultCredentials { get; set; }
		// `svn --non-interactive` refuses a server certificate that fails validation, which is
		// what a handler accepting no failures asks for; the event is not raised.
		public event EventHandler<Security.SvnSslServerTrustEventArgs> SslServerTrustHandlers;
	}
}

namespace SharpSvn.Security {
	[Flags]
	public enum SvnCertificateTrustFailures { None = 0 }

	public class SvnSslServerTrustEventArgs : EventArgs {
		public SvnCertificateTrustFailures AcceptedFailures { get; set; }
		public bool Save { get; set; }
	}
}
