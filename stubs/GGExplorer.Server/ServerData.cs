// The GGExplorer server stand-in's data: the rows of its data file by table, a day of tracking
// data per transport, and what the clients add while it runs (kept in memory only).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using gartenix.Calc;
using gartenix.Core;
using GGExplorer.Common;
using GGExplorer.DataLib;
using Newtonsoft.Json.Linq;

namespace GGExplorer.Server
{
	class ServerData
	{
		public readonly Dictionary<ETableID, Dictionary<long, ISyncRow>> Tables = new Dictionary<ETableID, Dictionary<long, ISyncRow>>();
		/// <summary>
		/// Each transport's cells in world coordinates, in time order.
		/// </summary>
		public readonly Dictionary<long, List<TrackingDataCell>> Tracks = new Dictionary<long, List<TrackingDataCell>>();
		/// <summary>
		/// When each hour of a transport's data last changed (UTC).
		/// </summary>
		public readonly Dictionary<long, Dictionary<int, DateTime>> HourChanged = new Dictionary<long, Dictionary<int, DateTime>>();
		/// <summary>
		/// The event time of the last cell when a transport's last data was dropped.
		/// </summary>
		public readonly Dictionary<long, int> Dropped = new Dictionary<long, int>();
		public readonly Dictionary<string, int> Counters = new Dictionary<string, int>();
		public readonly Dictionary<string, long> RecoveryCodes = new Dictionary<string, long>();
		public readonly List<TStabilityReportRow> Stability = new List<TStabilityReportRow>();
		public readonly List<string> Reports = new List<string>();
		/// <summary>
		/// The revision of each row a client holds, by its machine ID, table and row ID, kept
		/// across the client's sessions.
		/// </summary>
		public readonly Dictionary<int, Dictionary<ETableID, Dictionary<long, int>>> Known = new Dictionary<int, Dictionary<ETableID, Dictionary<long, int>>>();
		public int MachineID;
		private int mRevision;

		/// <summary>
		/// Rows as {"Rows": {"TUser": [{column: value}]}}; string columns left out are empty.
		/// Tracks as {"Tracks": {"transport ID": ["UTC time lat lon km/h satellites"]}}.
		/// </summary>
		public static ServerData Load(string pFile)
		{
			var lData = new ServerData();
			JObject lJson = JObject.Parse(File.ReadAllText(pFile));
			foreach (JProperty lTable in lJson["Rows"])
			{
				var lID = (ETableID)Enum.Parse(typeof(ETableID), lTable.Name);
				Type lType = typeof(ISyncRow).Assembly.GetType("GGExplorer.DataLib." + lTable.Name + "Row");
				foreach (JToken lItem in lTable.Value)
				{
					var lRow = (ISyncRow)lItem.ToObject(lType);
					foreach (PropertyInfo lProp in lType.GetProperties())
						if (lProp.PropertyType == typeof(string) && lProp.CanWrite && lProp.GetIndexParameters().Length == 0 && lProp.GetValue(lRow) == null)
							lProp.SetValue(lRow, "");
					lData.Table(lID)[lRow.ID] = lRow;
					lData.mRevision = Math.Max(lData.mRevision, lRow.Revision);
				}
			}
			foreach (JProperty lTrack in lJson["Tracks"])
			{
				long lTransportID = long.Parse(lTrack.Name);
				ISyncRow lTracker = lData.Table(ETableID.TTracker).Values.FirstOrDefault(t => ((TTrackerRow)t).TransportID == lTransportID);
				var lCells = lData.Track(lTransportID);
				foreach (string lPoint in lTrack.Value.Values<string>())
				{
					string[] lParts = lPoint.Split(' ');
					DateTime lTime = DateTime.Parse(lParts[0], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
					var lCell = new TrackingDataCell
					{
						TransportID = lTransportID,
						TrackerID = lTracker == null ? 0 : lTracker.ID,
						Flags = ETrackingDataFlags.Operate,
						EventTime = CConvert.DateTimeToUnixTime(lTime),
						Position = new Vector2F(float.Parse(lParts[2], CultureInfo.InvariantCulture), float.Parse(lParts[1], CultureInfo.InvariantCulture)),
						Speed = ushort.Parse(lParts[3]),
						SatelliteCount = byte.Parse(lParts[4]),
						GPSAccuracy = 1
					};
					lCell.ReceivedTime = lCell.EventTime;
					if (lCells.Count > 0)
						lCells[lCells.Count - 1].Direction = Bearing(lCells[lCells.Count - 1].Position, lCell.Position);
					lCells.Add(lCell);
					lData.Hours(lTransportID)[lCell.Hour] = lTime;
				}
			}
			return lData;
		}

		/// <summary>
		/// Degrees clockwise from north, from one world position to the next.
		/// </summary>
		private static ushort Bearing(Vector2F pFrom, Vector2F pTo)
		{
			double lAngle = Math.Atan2((pTo.X - pFrom.X) * Math.Cos(pFrom.Y * Math.PI / 180), pTo.Y - pFrom.Y) * 180 / Math.PI;
			return (ushort)((lAngle + 360) % 360);
		}

		public Dictionary<long, ISyncRow> Table(ETableID pTable)
		{
			Dictionary<long, ISyncRow> lRows;
			if (!Tables.TryGetValue(pTable, out lRows))
				Tables[pTable] = lRows = new Dictionary<long, ISyncRow>();
			return lRows;
		}

		public ISyncRow Find(ETableID pTable, long pID)
		{
			ISyncRow lRow;
			Table(pTable).TryGetValue(pID, out lRow);
			return lRow;
		}

		/// <summary>
		/// Stores the row under the next revision and gives that revision.
		/// </summary>
		public int Put(ETableID pTable, ISyncRow pRow)
		{
			pRow.Revision = ++mRevision;
			Table(pTable)[pRow.ID] = pRow;
			return pRow.Revision;
		}

		public List<TrackingDataCell> Track(long pTransportID)
		{
			List<TrackingDataCell> lCells;
			if (!Tracks.TryGetValue(pTransportID, out lCells))
				Tracks[pTransportID] = lCells = new List<TrackingDataCell>();
			return lCells;
		}

		public Dictionary<int, DateTime> Hours(long pTransportID)
		{
			Dictionary<int, DateTime> lHours;
			if (!HourChanged.TryGetValue(pTransportID, out lHours))
				HourChanged[pTransportID] = lHours = new Dictionary<int, DateTime>();
			return lHours;
		}

		/// <summary>
		/// A mail or text the stand-in cannot send: written to GGExplorer.Server/outbox in the temp
		/// folder, with its attachment beside it.
		/// </summary>
		public static void Send(string pTo, string pSubject, string pText, byte[] pAttach, string pAttachName)
		{
			string lFolder = Path.Combine(Path.GetTempPath(), "GGExplorer.Server", "outbox");
			Directory.CreateDirectory(lFolder);
			string lName = Path.Combine(lFolder, DateTime.Now.Ticks.ToString());
			File.WriteAllText(lName + ".eml", "To: " + pTo + "\r\nSubject: " + pSubject + "\r\n\r\n" + pText);
			if (pAttach != null)
				File.WriteAllBytes(lName + "-" + Path.GetFileName(pAttachName), pAttach);
		}
	}
}
