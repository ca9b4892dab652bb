// One client connection to the GGExplorer server stand-in: the handshake GGNetwork expects, then
// the methods it invokes, each answered from ServerData and what the client sends.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using gartenix.Communication.RPC;
using gartenix.Communication.Server;
using gartenix.Core;
using gartenix.Core.Compression;
using gartenix.Core.EncryptionProviders;
using gartenix.Core.Formatters;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Common;
using GGExplorer.DataLib;

namespace GGExplorer.Server
{
	class ServerSession : RpcSession
	{
		public static ServerData Data;
		private static int mSessionCount;
		/// <summary>
		/// What a client may call before it has logged in.
		/// </summary>
		private static readonly string[] OpenMethods = { "GetConnectionsCount", "ClientInfo", "GetSessionKey", "GetMachineID", "Login", "Ping", "Synс", "RequestRecoveryPassword", "RecoveryPassword" };
		/// <summary>
		/// The right by which a user writes a table's rows outside the selected company: shared rows
		/// (company 0, the system groups of zones, routes and marks, their zones and routes, and marks
		/// shared with all companies), as the client's classes of these tables ask for it, and the
		/// company's trackers and transports moved to another (GGTrackerBase.ChangeCompany).
		/// </summary>
		private static readonly Dictionary<ETableID, EGroupPermission> OtherRights = new Dictionary<ETableID, EGroupPermission>
		{
			{ ETableID.TService, EGroupPermission.RequestApprove }, { ETableID.TServiceGroup, EGroupPermission.RequestApprove },
			{ ETableID.TZoneGroup, EGroupPermission.ZoneSystemGroupEdit }, { ETableID.TZone, EGroupPermission.ZoneSystemGroupEdit },
			{ ETableID.TRouteGroup, EGroupPermission.RouteSystemGroupEdit }, { ETableID.TRoute, EGroupPermission.RouteSystemGroupEdit },
			{ ETableID.TMapMarkGroup, EGroupPermission.MapMarkSystemGroupEdit }, { ETableID.TMapMark, EGroupPermission.MapMarkEdit },
			{ ETableID.TGasProvider, EGroupPermission.GasStationEdit }, { ETableID.TGasStation, EGroupPermission.GasStationEdit },
			{ ETableID.TSimCard, EGroupPermission.TrackerActivate }, { ETableID.TTracker, EGroupPermission.TrackerActivate }, { ETableID.TTransport, EGroupPermission.TrackerActivate }
		};

		private byte[] mSessionKey;
		/// <summary>
		/// The client's machine ID, from ClientInfo or, for a new client, GetMachineID.
		/// </summary>
		private int mMachineID;
		private TUserRow mUser;
		private TCompanyRow mCompany;
		/// <summary>
		/// The revision of each row the client holds, by table and ID: the client's entry in
		/// ServerData.Known, taken at login.
		/// </summary>
		private Dictionary<ETableID, Dictionary<long, int>> mKnown;
		/// <summary>
		/// The event time of the last cell sent to the client with a sync, by transport.
		/// </summary>
		private readonly Dictionary<long, int> mSentCells = new Dictionary<long, int>();

		/// <summary>
		/// Each connection starts in LZMA without encryption.
		/// </summary>
		public ServerSession(ISessionBack pBack)
			: base(pBack)
		{
			Serializer = new CaldavoBinFormatter() { DropUnknownPropsOnDeserialize = true };
			Compressor = new LzmaCompression();
		}

		protected override object OnRequest(object pRequest, Stopwatch pWatch)
		{
			lock (Data)
				return base.OnRequest(pRequest, pWatch);
		}

		protected override Exception OnPreMethodCall(string pMethod)
		{
			return mUser == null && Array.IndexOf(OpenMethods, pMethod) < 0 ? new InvalidOperationException("Not logged in") : null;
		}

		protected override void OnPostMethodCall(string pMethod)
		{
		}

		/// <summary>
		/// GZip follows the answer to ClientInfo, the session key's encryption the answer that
		/// carries the key.
		/// </summary>
		protected override void OnResponseSent(string pMethodName, Stopwatch pTime, Stopwatch pNetworkTime, Stopwatch pUserTime, int pDataSize)
		{
			if (pMethodName == "ClientInfo")
				Compressor = new GZipCompression();
			else if (pMethodName == "GetSessionKey" && mSessionKey != null)
				Encryptor = new CXorEncryption(mSessionKey);
		}

		protected override bool OnConnected()
		{
			Interlocked.Increment(ref mSessionCount);
			return true;
		}

		protected override void OnDisconnected()
		{
			Interlocked.Decrement(ref mSessionCount);
		}

		protected override void OnError(Exception pError)
		{
			Console.WriteLine("{0}: {1}", RemotePoint, (pError.InnerException ?? pError).Message);
		}

		#region Handshake and login
		[SharedMethod]
		public int GetConnectionsCount()
		{
			return mSessionCount;
		}

		[SharedMethod]
		public bool ClientInfo(int pMachineID, string pVersion, string pOS, string pFramework, int pProcessors, ulong pMemory)
		{
			Console.WriteLine("Client {0}: machine {1}, version {2}, {3}", RemotePoint, pMachineID, pVersion, pOS);
			mMachineID = pMachineID;
			return true;
		}

		/// <summary>
		/// pKey is the client's RSA key blob; the new session key goes back encrypted with it.
		/// </summary>
		[SharedMethod]
		public byte[] GetSessionKey(byte[] pKey)
		{
			mSessionKey = new byte[32];
			using (var lRandom = RandomNumberGenerator.Create())
				lRandom.GetBytes(mSessionKey);
			using (var lRsa = new RSACryptoServiceProvider())
			{
				lRsa.ImportCspBlob(pKey);
				return lRsa.Encrypt(mSessionKey, false);
			}
		}

		[SharedMethod]
		public int GetMachineID()
		{
			return mMachineID = ++Data.MachineID;
		}

		/// <summary>
		/// Company name and login match in any case, the password hash exactly.
		/// </summary>
		[SharedMethod]
		public LoginResult Login(string pLogin, string pPassword, string pCompanyName, int pMachineID)
		{
			var lResult = new LoginResult() { ProcessResult = ELoginResult.NotFound };
			TCompanyRow lCompany = Data.Table(ETableID.TCompany).Values.Cast<TCompanyRow>().FirstOrDefault(c => !c.Deleted && Same(c.Name, pCompanyName));
			TUserRow lUser = lCompany == null ? null : Data.Table(ETableID.TUser).Values.Cast<TUserRow>()
				.FirstOrDefault(u => u.CompanyID == lCompany.ID && Same(u.Login, pLogin) && u.Password == pPassword);
			if (lUser == null)
				return lResult;
			var lGroup = (TUserGroupRow)Data.Find(ETableID.TUserGroup, lUser.GroupID);
			if (lUser.Deleted)
				lResult.ProcessResult = ELoginResult.Deleted;
			else if (lUser.Blocked)
				lResult.ProcessResult = ELoginResult.Blocked;
			else if (lUser.LoginExpires < DateTime.Now)
				lResult.ProcessResult = ELoginResult.Expired;
			else if (lGroup == null || (lGroup.Permissions & EGroupPermission.Login) == 0)
				lResult.ProcessResult = ELoginResult.AccessDenied;
			else
			{
				lResult = new LoginResult() { ProcessResult = ELoginResult.SuccessNetwork, User = lUser, Company = lCompany, UserGroup = lGroup };
				mUser = lUser;
				mCompany = lCompany;
				if (!Data.Known.TryGetValue(mMachineID, out mKnown))
					Data.Known[mMachineID] = mKnown = new Dictionary<ETableID, Dictionary<long, int>>();
				mSentCells.Clear();
			}
			return lResult;
		}

		private static bool Same(string pA, string pB)
		{
			return string.Equals(pA, pB, StringComparison.OrdinalIgnoreCase);
		}

		[SharedMethod]
		public int Ping()
		{
			return 0;
		}

		[SharedMethod]
		public TCompanyRow ChangeSelectedCompany(string pCompanyName)
		{
			TCompanyRow lCompany = Data.Table(ETableID.TCompany).Values.Cast<TCompanyRow>().FirstOrDefault(c => !c.Deleted && Same(c.Name, pCompanyName));
			if (lCompany == null || !Can(EGroupPermission.CompanyChange))
				return null;
			mCompany = lCompany;
			return lCompany;
		}
		#endregion

		#region Sync
		/// <summary>
		/// A row of the selected company, which its users may change; they see shared rows
		/// (company 0) too.
		/// </summary>
		private bool Owned(ETableID pTable, ISyncRow pRow)
		{
			return pRow.CompanyID == mCompany.ID || (pTable == ETableID.TCompany && pRow.ID == mCompany.ID);
		}

		/// <summary>
		/// A row the client is sent: one of the selected company or a shared one, or any to a user
		/// who may see every company.
		/// </summary>
		private bool MaySee(ETableID pTable, ISyncRow pRow)
		{
			return pRow.CompanyID == 0 || Owned(pTable, pRow) || Can(EGroupPermission.CompanyViewAll);
		}

		/// <summary>
		/// A row the client may post: one of the selected company, any company to a user who may
		/// edit the company list, or a shared one or one of the company's moved to another where the
		/// user's group holds the table's right in OtherRights.
		/// </summary>
		private bool MayPost(ETableID pTable, ISyncRow pRow)
		{
			ISyncRow lOurs = Data.Find(pTable, pRow.ID) ?? pRow;
			EGroupPermission lRight;
			return Owned(pTable, pRow) || pTable == ETableID.TCompany && Can(EGroupPermission.CompanyListEdit)
				|| (lOurs.CompanyID == 0 || Owned(pTable, lOurs)) && OtherRights.TryGetValue(pTable, out lRight) && Can(lRight);
		}

		private bool Can(EGroupPermission pRight)
		{
			return (((TUserGroupRow)Data.Find(ETableID.TUserGroup, mUser.GroupID)).Permissions & pRight) == pRight;
		}

		private Dictionary<long, int> Known(ETableID pTable)
		{
			Dictionary<long, int> lRows;
			if (!mKnown.TryGetValue(pTable, out lRows))
				mKnown[pTable] = lRows = new Dictionary<long, int>();
			return lRows;
		}

		/// <summary>
		/// Takes the rows the client may post (a revision each, or GGSync.ErrorRevision for the
		/// others), asks for rows the client holds newer than here, and sends what the client
		/// lacks or holds in another revision, with the tracks' newest cells.
		/// </summary>
		[SharedMethod]
		public SyncResult Sync(SyncRequest pRequest)
		{
			var lResult = new SyncResult()
			{
				PostedRevisions = new Dictionary<ETableID, CEventList<int>>(),
				NeededData = new Dictionary<ETableID, CEventList<long>>(),
				DbChanges = new Dictionary<ETableID, CEventList<ISyncRow>>()
			};
			if (pRequest.IDAndRevision != null)
			{
				mKnown.Clear();
				foreach (var lTable in pRequest.IDAndRevision)
				{
					var lNeeded = new CEventList<long>();
					foreach (RowIDAndRevision lRow in lTable.Value)
					{
						Known(lTable.Key)[lRow.ID] = lRow.Revision;
						ISyncRow lOurs = Data.Find(lTable.Key, lRow.ID);
						if (lOurs != null && lOurs.Revision < lRow.Revision && Owned(lTable.Key, lOurs))
							lNeeded.Add(lRow.ID);
					}
					if (lNeeded.Count > 0)
						lResult.NeededData[lTable.Key] = lNeeded;
				}
			}
			if (pRequest.PostData != null)
				foreach (var lTable in pRequest.PostData)
				{
					var lRevisions = new CEventList<int>();
					foreach (ISyncRow lRow in lTable.Value)
						lRevisions.Add(MayPost(lTable.Key, lRow) ? (Known(lTable.Key)[lRow.ID] = Data.Put(lTable.Key, lRow)) : GGSync.ErrorRevision);
					lResult.PostedRevisions[lTable.Key] = lRevisions;
				}
			foreach (var lTable in Data.Tables)
			{
				var lChanges = new CEventList<ISyncRow>();
				Dictionary<long, int> lKnown = Known(lTable.Key);
				foreach (ISyncRow lRow in lTable.Value.Values)
				{
					int lRevision;
					if (MaySee(lTable.Key, lRow) && (!lKnown.TryGetValue(lRow.ID, out lRevision) || lRevision != lRow.Revision))
					{
						lChanges.Add(lRow);
						lKnown[lRow.ID] = lRow.Revision;
					}
				}
				if (lChanges.Count > 0)
					lResult.DbChanges[lTable.Key] = lChanges;
			}
			var lCells = new List<TrackingDataCell>();
			foreach (TrackingDataCell lCell in LastCells())
			{
				int lSent;
				if (!mSentCells.TryGetValue(lCell.TransportID, out lSent) || lSent < lCell.EventTime)
					lCells.Add(lCell);
				mSentCells[lCell.TransportID] = lCell.EventTime;
			}
			lResult.LastTrackerData = lCells.ToArray();
			return lResult;
		}
		#endregion

		#region Tracking data
		/// <summary>
		/// The cells of a transport whose row the client is sent (MaySee).
		/// </summary>
		private List<TrackingDataCell> Track(long pTransportID)
		{
			ISyncRow lTransport = Data.Find(ETableID.TTransport, pTransportID);
			if (lTransport == null || !MaySee(ETableID.TTransport, lTransport))
				throw new ArgumentException("No transport " + pTransportID);
			return Data.Track(pTransportID);
		}

		/// <summary>
		/// The newest cell of each transport whose row the client is sent, unless it has been dropped.
		/// </summary>
		private IEnumerable<TrackingDataCell> LastCells()
		{
			foreach (ISyncRow lTransport in Data.Table(ETableID.TTransport).Values.Where(t => MaySee(ETableID.TTransport, t)))
			{
				List<TrackingDataCell> lCells = Data.Track(lTransport.ID);
				int lDropped;
				if (lCells.Count > 0 && (!Data.Dropped.TryGetValue(lTransport.ID, out lDropped) || lDropped < lCells[lCells.Count - 1].EventTime))
					yield return lCells[lCells.Count - 1];
			}
		}

		private IEnumerable<KeyValuePair<int, DateTime>> Hours(long pTransportID, int pHourFrom, int pHourCount)
		{
			Track(pTransportID);
			return Data.Hours(pTransportID).Where(h => h.Key >= pHourFrom && h.Key < pHourFrom + pHourCount);
		}

		/// <summary>
		/// An hour's cells as the client's hour files hold them (version 0, world coordinates).
		/// </summary>
		private byte[] HourData(long pTransportID, int pHour)
		{
			var lStream = new MemoryStream();
			var lWriter = new BinaryWriter(lStream);
			foreach (TrackingDataCell lCell in Track(pTransportID).Where(c => c.Hour == pHour))
				lCell.WriteBin0(lWriter);
			return lStream.ToArray();
		}

		private void Changed(TrackingDataCell pCell)
		{
			Data.Hours(pCell.TransportID)[pCell.Hour] = DateTime.UtcNow;
		}

		[SharedMethod]
		public Dictionary<int, DateTime> GetHourLastChangeTime(long pTransportID, int pHourFrom, int pHourCount)
		{
			return Hours(pTransportID, pHourFrom, pHourCount).ToDictionary(h => h.Key, h => h.Value);
		}

		[SharedMethod]
		public Dictionary<int, int> GetTrackingDataFileSizes(long pTransportID, int pHourFrom, int pHourCount)
		{
			return Hours(pTransportID, pHourFrom, pHourCount).ToDictionary(h => h.Key, h => HourData(pTransportID, h.Key).Length);
		}

		[SharedMethod]
		public Dictionary<int, byte[]> GetTrackingData(long pTransportID, int[] pHours)
		{
			return pHours.Distinct().ToDictionary(h => h, h => HourData(pTransportID, h));
		}

		[SharedMethod]
		public TrackingDataCell[] GetLastTrackerPositionsForAllTransport()
		{
			return LastCells().ToArray();
		}

		/// <summary>
		/// The last odometer reading up to pForTime, plus the metres the track covers since (the
		/// client keeps odometers in metres).
		/// </summary>
		[SharedMethod]
		public float GetTransportOdometer(long pTransportID, DateTime pForTime)
		{
			DateTime lFor = pForTime.ToUniversalTime();
			TOdometerRow lReading = Data.Table(ETableID.TOdometer).Values.Cast<TOdometerRow>()
				.Where(o => o.TransportID == pTransportID && !o.Deleted && o.ChangeTime.ToUniversalTime() <= lFor).OrderBy(o => o.ChangeTime).LastOrDefault();
			int lFrom = lReading == null ? int.MinValue : CConvert.DateTimeToUnixTime(lReading.ChangeTime.ToUniversalTime());
			int lTo = CConvert.DateTimeToUnixTime(lFor);
			double lMeters = lReading == null ? 0 : lReading.NewValue;
			TrackingDataCell lPrev = null;
			foreach (TrackingDataCell lCell in Track(pTransportID).Where(c => c.HasGPS && c.EventTime > lFrom && c.EventTime <= lTo))
			{
				if (lPrev != null)
					lMeters += GeoTools.GetMeterDistance(lPrev.Position, lCell.Position, 0, false);
				lPrev = lCell;
			}
			return (float)lMeters;
		}

		/// <summary>
		/// Puts pNewCell (in the Mercator projection, as the client keeps it) in place of the cell
		/// at pPrevCell's time, or adds it when pPrevCell is null.
		/// </summary>
		[SharedMethod]
		public bool SaveTrackingCell(TrackingDataCell pPrevCell, TrackingDataCell pNewCell)
		{
			List<TrackingDataCell> lCells = Track(pNewCell.TransportID);
			if (pPrevCell != null)
				DeleteTrackingCell(pNewCell.TransportID, new[] { pPrevCell.EventTime });
			pNewCell.Position = GeoTools.MercatorToWorld(pNewCell.Position);
			pNewCell.Prev = pNewCell.Next = null;
			int lIndex = lCells.FindIndex(c => c.EventTime > pNewCell.EventTime);
			lCells.Insert(lIndex < 0 ? lCells.Count : lIndex, pNewCell);
			Changed(pNewCell);
			return true;
		}

		[SharedMethod]
		public bool DeleteTrackingCell(long pTransportID, int[] pEventTimes)
		{
			List<TrackingDataCell> lCells = Track(pTransportID);
			foreach (TrackingDataCell lCell in lCells.Where(c => pEventTimes.Contains(c.EventTime)).ToList())
			{
				lCells.Remove(lCell);
				Changed(lCell);
			}
			return true;
		}

		[SharedMethod]
		public bool DropLastTrackingData(long pTransportID)
		{
			List<TrackingDataCell> lCells = Track(pTransportID);
			if (lCells.Count > 0)
				Data.Dropped[pTransportID] = lCells[lCells.Count - 1].EventTime;
			return true;
		}

		/// <summary>
		/// Finds, for the company's transports in the range, each gap between cells longer than
		/// StabilityCheck's OfflineTime.
		/// </summary>
		[SharedMethod]
		public bool RebuildStabilityReport(DateTime pFrom, DateTime pTo, long[] pTransportID)
		{
			int lFrom = CConvert.DateTimeToUnixTime(pFrom.ToUniversalTime()), lTo = CConvert.DateTimeToUnixTime(pTo.ToUniversalTime());
			int lOffline = new StabilityCheck().OfflineTime;
			foreach (long lTransportID in pTransportID)
			{
				List<TrackingDataCell> lCells = Track(lTransportID).Where(c => c.EventTime >= lFrom && c.EventTime <= lTo).ToList();
				Data.Stability.RemoveAll(r => r.TransportID == lTransportID && r.StartDate >= pFrom.ToUniversalTime() && r.StartDate <= pTo.ToUniversalTime());
				for (int i = 1; i < lCells.Count; i++)
					if (lCells[i].EventTime - lCells[i - 1].EventTime > lOffline)
						Data.Stability.Add(new TStabilityReportRow()
						{
							ID = Data.Stability.Count == 0 ? 1 : Data.Stability.Max(r => r.ID) + 1,
							CompanyID = mCompany.ID,
							TransportID = lTransportID,
							EventType = EStabilityEventType.OfflineByTime,
							StartDate = CConvert.UnixTimeToDateTime(lCells[i - 1].EventTime),
							EndDate = CConvert.UnixTimeToDateTime(lCells[i].EventTime),
							Distance = GeoTools.GetMeterDistance(lCells[i - 1].Position, lCells[i].Position, 0, false)
						});
			}
			return true;
		}

		[SharedMethod]
		public List<TStabilityReportRow> GetStabilityReport(DateTime pFrom, DateTime pTo, long[] pTransportID)
		{
			return Data.Stability.Where(r => pTransportID.Contains(r.TransportID) && r.CompanyID == mCompany.ID
				&& r.EndDate >= pFrom.ToUniversalTime() && r.StartDate <= pTo.ToUniversalTime()).ToList();
		}
		#endregion

		#region Mail, counters, reports
		[SharedMethod]
		public string SendMail(string pEmailList, string pMessage)
		{
			ServerData.Send(pEmailList, "", pMessage, null, null);
			return "";
		}

		[SharedMethod]
		public string SendSMS(string pPhones, string pMessage)
		{
			ServerData.Send(pPhones, "SMS", pMessage, null, null);
			return "";
		}

		[SharedMethod]
		public string SendClientKey(string pEmailList, string pMessage, string pKeyUrl)
		{
			ServerData.Send(pEmailList, "", pMessage + "\r\n" + pKeyUrl, null, null);
			return "";
		}

		[SharedMethod]
		public bool SendMailAttach(string pTo, string pSubject, string pText, byte[] pAttach, string pAttachName)
		{
			ServerData.Send(pTo, pSubject, pText, pAttach, pAttachName);
			return true;
		}

		[SharedMethod]
		public bool SendMailAttachType(string pTo, string pSubject, string pText, byte[] pAttach, string pAttachName, string pMimeType)
		{
			return SendMailAttach(pTo, pSubject, pText, pAttach, pAttachName);
		}

		[SharedMethod]
		public int GetCounter(string pName, int pDefault)
		{
			int lValue;
			return Data.Counters.TryGetValue(pName, out lValue) ? lValue : pDefault;
		}

		[SharedMethod]
		public bool SetCounter(string pName, int pValue)
		{
			Data.Counters[pName] = pValue;
			return true;
		}

		/// <summary>
		/// Mails a code to the user whose e-mail or phone is given.
		/// </summary>
		[SharedMethod]
		public bool RequestRecoveryPassword(string pEmailOrPhone)
		{
			TUserRow lUser = Data.Table(ETableID.TUser).Values.Cast<TUserRow>().FirstOrDefault(u => !u.Deleted && (Same(u.Email, pEmailOrPhone) || u.Phone == pEmailOrPhone));
			if (lUser == null)
				return false;
			string lCode = new Random().Next(100000, 1000000).ToString();
			Data.RecoveryCodes[lCode] = lUser.ID;
			ServerData.Send(pEmailOrPhone, "Password recovery", lCode, null, null);
			return true;
		}

		/// <summary>
		/// Sets the password of the code's user and gives "company|login", or null for an unknown
		/// code.
		/// </summary>
		[SharedMethod]
		public string RecoveryPassword(string pCode, string pNewPass)
		{
			long lUserID;
			if (!Data.RecoveryCodes.TryGetValue(pCode, out lUserID))
				return null;
			Data.RecoveryCodes.Remove(pCode);
			var lUser = (TUserRow)Data.Find(ETableID.TUser, lUserID);
			lUser.Password = pNewPass;
			Data.Put(ETableID.TUser, lUser);
			return ((TCompanyRow)Data.Find(ETableID.TCompany, lUser.CompanyID)).Name + "|" + lUser.Login;
		}

		/// <summary>
		/// Keeps the report and gives its number as the code of its link.
		/// </summary>
		[SharedMethod]
		public string StoreReport(string pJson)
		{
			Data.Reports.Add(pJson);
			return Data.Reports.Count.ToString();
		}
		#endregion

		#region Answers that need no data
		/// <summary>
		/// The stand-in has no map key.
		/// </summary>
		[SharedMethod]
		public string GetGKey()
		{
			return "";
		}

		[SharedMethod]
		public int GetMinimumOffRequestOffsetDays()
		{
			return 0;
		}

		/// <summary>
		/// The usage statistics GGNetwork.StatReport sends; the name ends in a Cyrillic "с".
		/// </summary>
		[SharedMethod]
		public bool Synс(string pEvent, string pFormName, string pFormTitle, string pParam1, string pParam2, DateTime pTime)
		{
			Console.WriteLine("Usage {0}: {1} {2} {3} {4}", pTime, pEvent, pFormName, pParam1, pParam2);
			return true;
		}

		[SharedMethod]
		public bool ServiceDebtResult(string pResult)
		{
			Console.WriteLine("{0}: service debt answer {1}", mUser.Login, pResult);
			return true;
		}
		#endregion
	}
}
