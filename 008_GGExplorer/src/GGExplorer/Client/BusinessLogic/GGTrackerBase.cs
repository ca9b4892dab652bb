/*
 * Base for a tracker business object that wraps a TTrackerRow and keeps the tracker's latest
 * state. The transport, SIM cards, phone string and config are looked up or parsed on first use
 * and cached until DropCache. LastData and LastPosition are loaded in Init through
 * ReportDataLoader. NewTrackingCell advances them, builds the drawn tail and the animation step,
 * and saves them back. Activate, Deactivate, ReplaceTracker and ChangeCompany rewrite CompanyID
 * and TransportID and persist the row. Status is derived from the last cells and the transport's
 * config.
 */
using System;
using System.Collections.Generic;
using GGExplorer.Client.Report;
using GGExplorer.Client.Forms;
using GGExplorer.Common;
using GGExplorer.DataLib;
using gartenix.Calc;
using gartenix.Core;
using gartenix.Data;

namespace GGExplorer.Client.BusinessLogic
{
	/// <summary>
	/// Both constructors register the instance with Cmd; the only command it declares is
	/// UserLoggedIn, and Command does nothing here.
	/// </summary>
	internal abstract class GGTrackerBase : GGLogicBase<TTrackerRow, GGTracker>, ICmdClient
	{
		/// <summary>
		/// These three caches hold null until first read and are set back to null by DropCache.
		/// </summary>
		private GGTransport mTransport;
		private GGTrackerConfig mGGTrackerConfig;
		private string mPhoneNums;

		private System.Collections.ObjectModel.ReadOnlyCollection<GGSimCard> mSimCards;

		/// <summary>
		/// Animation state: the target point, the per-tick step vector and the number of ticks the
		/// hop is split into.
		/// </summary>
		protected Vector2D mMoveVector;
		protected Vector2F mMoveNextPoint;
		protected int mMoveTickCounter;

		protected bool mIsTracking;

		/// <summary>
		/// Checks run in order, and the first match wins. Example without a transport: an event
		/// 2000 s old gives Offline because 2000 &gt; 1800; a fresh GPS cell with speed 6 gives
		/// Run.
		/// </summary>
		public ETrackerStatus Status
		{
			get
			{
				if(LastData == null) return ETrackerStatus.Offline;
				if(LastData.Flags == ETrackingDataFlags.InvalidCell) return ETrackerStatus.Offline;

				if(Transport == null)
				{
					if((DateTime.Now - LastData.DEventTime).TotalSeconds > 1800) return ETrackerStatus.Offline;
					if(!LastData.HasGPS && !LastData.HasFlag(ETrackingDataFlags.InitPhase)) return ETrackerStatus.NoGPS;
					if(LastPosition.Speed > 5) return ETrackerStatus.Run;
					return ETrackerStatus.Stay;
				}

				// With a transport, the offline timeout and the drive speed come from its config
				// instead of the fixed 1800 s and 5.
				if((DateTime.Now - LastData.DEventTime).TotalSeconds > Transport.Config.OfflineTimeout) return ETrackerStatus.Offline;

				if(!LastData.HasGPS && !LastData.HasFlag(ETrackingDataFlags.InitPhase)) return ETrackerStatus.NoGPS;
				if(LastPosition.Speed > Transport.Config.SpeedDriveMin) return ETrackerStatus.Run;
				return ETrackerStatus.Stay;
			}
		}

		public bool IsTracking
		{
			get { return mIsTracking; }

			set
			{
				// Setting true first clears the flag on every tracker GetAll returns, so this one
				// ends up as the only one being followed.
				if(value)
				{
					foreach(GGTracker tracker in GetAll())
					{
						tracker.IsTracking = false;
					}
				}
				mIsTracking = value;
			}
		}

		public GGTransport Transport
		{
			get
			{
				// A TransportID of 0 means not activated; the field then stays null and the lookup
				// is retried on each read.
				if(mTransport == null)
				{
					if(mRow.TransportID != 0)
					{
						mTransport = GGTransport.GetByID(mRow.TransportID);
					}
				}
				return mTransport;
			}
		}

		public string PhoneNumbers
		{
			get
			{
				// Builds text such as "a; b; " with a trailing separator; with no SIM cards it
				// caches an empty string.
				if(mPhoneNums == null)
				{
					mPhoneNums = "";
					foreach(GGSimCard sim in SimCards)
					{
						mPhoneNums += sim.PhoneNumber + "; ";
					}
				}
				return mPhoneNums;
			}
		}

		public System.Collections.ObjectModel.ReadOnlyCollection<GGSimCard> SimCards
		{
			get
			{
				if(mSimCards == null)
				{
					var sims = new List<GGSimCard>();
					// Keeps the non-deleted cards whose Tracker compares equal to this object; the
					// result is cached until DropCache.
					foreach(GGSimCard sim in GGSimCard.GetAll())
					{
						if(!sim.Deleted && sim.Tracker == this)
							sims.Add(sim);
					}
					mSimCards = sims.AsReadOnly();
				}
				return mSimCards;
			}
		}

		public override ETableID TableID
		{
			get { return ETableID.TTracker; }
		}

		public ECmd AcceptedCommands
		{
			get { return ECmd.UserLoggedIn; }
		}

		public TrackingDataCell LastPosition { get; protected set; }

		public TrackingDataCell LastData { get; protected set; }

		protected List<TrackingDataCell> mPath = new List<TrackingDataCell>();
		protected bool mIsFirstMove = true;

		public bool Activated
		{
			get { return mRow.TransportID != 0; }
		}

		public long IMEI
		{
			get { return mRow.IMEI; }
			set { mRow.IMEI = value; }
		}

		public string SerialNumber
		{
			get { return mRow.SerialNumber; }
			set { mRow.SerialNumber = value; }
		}

		public ETrackerFace TrackerFace
		{
			get { return mRow.TrackerFace; }
			set { mRow.TrackerFace = value; }
		}

		public int DeviceID
		{
			get { return mRow.DeviceID; }
			set { mRow.DeviceID = value; }
		}

		public bool Blocked
		{
			get { return mRow.Blocked; }
			set { mRow.Blocked = value; }
		}

		public GGTrackerConfig GGTrackerConfig
		{
			get
			{
				// Parsed from the row's Settings text; CheckFields writes it back before saving.
				if(mGGTrackerConfig == null)
				{
					mGGTrackerConfig = GGTrackerConfig.LoadConfig(mRow.Settings, mRow);
				}
				return mGGTrackerConfig;
			}
		}

		public override string DisplayName
		{
			get
			{
				if(mInvalid) return "Невідомо";
				return SerialNumber;
			}
		}

		public override bool CanDelete
		{
			get { return false; }
		}

		public override bool CanView
		{
			get
			{
				// Because && binds tighter than ||, the base right is needed plus either a
				// selected company or the TrackerEdit permission.
				return base.CanView && (Company != null && Company.IsSelected || GGUser.Current.Can(EGroupPermission.TrackerEdit));
			}
		}

		public static GGTracker GetByIMEI(long pImei)
		{
			// Linear scan over cached trackers, skipping deleted ones; returns the first match or
			// null.
			foreach(GGTracker tracker in mRowCache.Values)
			{
				if(!tracker.Deleted && tracker.IMEI == pImei) return tracker;
			}
			return null;
		}

		public static GGTracker GetBySerial(string pSerial)
		{
			foreach(GGTracker tracker in mRowCache.Values)
			{
				if(!tracker.Deleted && tracker.SerialNumber == pSerial) return tracker;
			}
			return null;
		}

		public static GGTracker GetByTransport(GGTransport pTransport)
		{
			foreach(GGTracker tracker in mRowCache.Values)
			{
				if(!tracker.Deleted && tracker.Transport == pTransport) return tracker;
			}
			return null;
		}

		public GGTrackerBase() : base(new TTrackerRow(), EGroupPermission.TrackerEdit, EGroupPermission.TrackerEdit, EGroupPermission.TrackerEdit)
		{
			// Empty cells keep LastData and LastPosition non-null before Init runs.
			LastPosition = new TrackingDataCell();
			LastData = new TrackingDataCell();

			Cmd.AddClient(this);
		}

		public GGTrackerBase(TTrackerRow pRow) : base(pRow, EGroupPermission.TrackerEdit, EGroupPermission.TrackerEdit, EGroupPermission.TrackerEdit)
		{
			LastPosition = new TrackingDataCell();
			LastData = new TrackingDataCell();

			Cmd.AddClient(this);
		}


		/// <summary>
		/// Выполнятся во время загрузки с сервера
		/// </summary>
		public override void Init()
		{
			LastData = new TrackingDataCell();
			LastPosition = new TrackingDataCell();
			LastData.Flags = ETrackingDataFlags.InvalidCell;
			LastPosition.Flags = ETrackingDataFlags.InvalidCell;

			// LoadLastData replaces both cells, so they are valid cells or empty ones before
			// base.Init.
			LoadLastData();

			base.Init();
		}

		private void LoadLastData()
		{
			// Fresh cells are set first, so an early return or a failed load leaves empty cells
			// rather than old ones.
			LastData = new TrackingDataCell();
			LastPosition = new TrackingDataCell();

			if(Transport == null) return;

			try
			{
				TrackingDataCell[] last = ReportDataLoader.LoadLastData(Transport.ID);
				// The loader is expected to return exactly [data, position]; any other length
				// keeps the empty cells.
				if(last != null && last.Length == 2)
				{
					LastData = last[0];
					LastPosition = last[1];

					// The loaded cells are stamped with this tracker's ID.
					LastData.TrackerID = ID;
					LastPosition.TrackerID = ID;
				}
			}
			catch(Exception ex)
			{
				// Load errors are only logged; the tracker stays usable with empty cells.
				CLog.Instance.AppendError(ex);
			}

			//Если грузим тупо с сервера, то после этого данные точно устарели
			LastData.Speed = 0;
			// Zeroing speed keeps Status from reporting Run based on a stored speed.
			LastPosition.Speed = 0;
		}

		public void DropLastData()
		{
			LastData = new TrackingDataCell();
			LastPosition = new TrackingDataCell();

			if(Transport != null)
			{
				// Saving the empty cells makes the reset persist for the transport.
				ReportDataLoader.SaveLastData(Transport.ID, LastData, LastPosition);
			}
		}

		public void SetDeviceIDForGGT()
		{
			// DeviceID is the CRC32 of the IMEI's decimal text in ASCII; in an unchecked context,
			// values above int.MaxValue wrap to negative.
			mRow.DeviceID = (int)CRC.CalcCRC32(System.Text.Encoding.ASCII.GetBytes(IMEI.ToString()));
		}

		/// <summary>
		/// Активация трекера
		/// </summary>
		/// <param name="pConnection">Транзакция</param>
		public void Activate(IDataConnection pConnection, long pCompanyID, long pTransportID)
		{
			// Throws before any change if the user lacks TrackerActivate.
			if(!GGUser.Current.Can(EGroupPermission.TrackerActivate)) throw new AccessDeniedException(EGroupPermission.TrackerActivate);

			CLog.Instance.AppendDebug("Activating GGTrackerID={0}; GGTransportID={1} for GGCompany={2}", ID, pTransportID, pCompanyID);

			mRow.CompanyID = pCompanyID;
			mRow.TransportID = pTransportID;

			// Saved on the caller's connection, so the caller owns the transaction.
			Update(pConnection);
		}

		/// <summary>
		/// Деактивация трекера
		/// </summary>
		public void Deactivate()
		{
			if(!GGUser.Current.Can(EGroupPermission.TrackerActivate)) throw new AccessDeniedException(EGroupPermission.TrackerActivate);

			if(Transport == null) return;
			CLog.Instance.AppendDebug("Deactivating GGTrackerID={0}; GGTransportID={1}", ID, Transport.ID);

			using(IDataConnection connection = CConnectionSource.GetConnection(false))
			{
				// The local keeps the transport object for the change notices sent after commit.
				GGTransport transport = Transport;

				// Command handling is switched off during the transaction so listeners see no
				// half-done change; the change notices are sent once after commit. A failure
				// leaves the transaction to the connection's dispose, which rolls it back, and
				// switches command handling on again.
				Cmd.CommandFilter = ECmd.None;
				try
				{
					connection.BeginTransaction();

					Transport.Delete(connection);
					mRow.CompanyID = 0;
					mRow.TransportID = 0;

					Update(connection);

					connection.CommitTransaction();
				}
				finally
				{
					Cmd.CommandFilter = ECmd.All;
				}
				// Sent only after CommandFilter is restored, so listeners receive them.
				Cmd.Do(ECmd.DataRowChanged, this);
				Cmd.Do(ECmd.DataRowChanged, (IGGLogicBase)transport);
				Cmd.Do(ECmd.DataTableChanged, ETableID.TTracker);
				Cmd.Do(ECmd.DataTableChanged, ETableID.TTransport);
			}
		}

		public void ReplaceTracker(GGTracker pTracker)
		{
			CLog.Instance.AppendDebug("Replacing GGTrackerID={0} with ID={1}", ID, pTracker.ID);

			// Swaps company and transport IDs with the other tracker; this side takes its company
			// ID from Company, or 0 when Company is null.
			long tmp_id = Company == null ? 0 : Company.ID;
			mRow.CompanyID = pTracker.mRow.CompanyID;
			pTracker.mRow.CompanyID = tmp_id;

			tmp_id = mRow.TransportID;
			mRow.TransportID = pTracker.mRow.TransportID;
			pTracker.mRow.TransportID = tmp_id;

			Update();
			pTracker.Update();

			// Only when both trackers have transports are their CustomID values swapped and both
			// flagged NeedSendHarvester.
			if(Transport != null && pTracker.Transport != null)
			{
				Transport.Config.NeedSendHarvester = true;
				pTracker.Transport.Config.NeedSendHarvester = true;

				string tmpNum = Transport.CustomID;
				Transport.CustomID = pTracker.Transport.CustomID;
				pTracker.Transport.CustomID = tmpNum;

				Transport.Update();
				pTracker.Transport.Update();
			}
		}

		public override void DropCache()
		{
			base.DropCache();

			mSimCards = null;
			mPhoneNums = null;
			mTransport = null;
			mGGTrackerConfig = null;

			// Transport is read after mTransport is cleared, so it is reloaded from the row and
			// its own cache is dropped too.
			if(Transport != null) Transport.DropCache();
		}

		public override void CheckFields(ETableAction pAction)
		{
			// When the config was never loaded, Settings is left unchanged.
			if(mGGTrackerConfig != null)
			{
				mRow.Settings = GGTrackerConfig.SaveConfig(mGGTrackerConfig);
			}
		}

		public override IGGLogicBase GetGroup()
		{
			return null;
		}

		public void ChangeCompany(GGCompany pCompany)
		{
			if(!GGUser.Current.Can(EGroupPermission.TrackerActivate)) throw new AccessDeniedException(EGroupPermission.TrackerActivate);

			// The row is saved only when the company really changes; the transport is moved
			// separately when its company differs.
			if(pCompany.ID != mRow.CompanyID)
			{
				CLog.Instance.AppendDebug("Changing company for GGTrackerID={0} from {1} to {2}", ID, mRow.CompanyID, pCompany.ID);
				mRow.CompanyID = pCompany.ID;
				Update();
			}

			if(Transport != null && Transport.Company.ID != pCompany.ID)
			{
				Transport.ChangeCompany(pCompany);
			}
			DropCache();
		}

		public void NewTrackingCell(TrackingDataCell pCell)
		{
			// Cells for other trackers are ignored. LastData takes any newer cell, while
			// LastPosition only takes newer cells with GPS.
			if(pCell.TrackerID != ID) return;

			if(pCell.DEventTime > LastData.DEventTime)
			{
				LastData = pCell;
			}

			if(pCell.HasGPS && pCell.DEventTime > LastPosition.DEventTime)
			{
				// A gap over 30 minutes starts a new tail. For example, a position at 10:00
				// followed by one at 10:45 clears mPath.
				if((pCell.DEventTime - LastPosition.DEventTime).TotalMinutes > 30)	//Если долго стоим в бетонном гараже, то не нужно рисовать путь до места парковки
				{
					mPath.Clear();
				}

				//Расстояние которое проехала машина, для проверки на ложные срабатывания
				float dist = (float)GeoTools.GetMeterDistance(pCell.Position, LastPosition.Position, 0, true);

				float MoveMax = 1000.0f;
				float MoveMin = 500.0f;
				if(TrackerFace == ETrackerFace.Teltonika)
				{
					MoveMax = 5000.0f;
					MoveMin = 2500.0f;
				}

				// A jump longer than MoveMax also starts a new tail. For Teltonika the limits are
				// 5000/2500 m instead of 1000/500 m.
				if(dist > MoveMax)
				{
					mPath.Clear();
				}

				// Animate only short hops after the first position and only when the user has a
				// positive animation timer.
				if(dist < MoveMin && !mIsFirstMove && GGUser.Current.GuiSettings.TrackerDriveAnimationTimer > 0)
				{
					// If a previous hop has a target, the position snaps to it first, so the new
					// hop starts from where the last one ends.
					if(!mMoveNextPoint.IsEmpty)
					{
						LastPosition.Position = mMoveNextPoint;
					}

					Vector2D lastPos = new Vector2D(LastPosition.Position);
					mMoveNextPoint = pCell.Position;

					// Example: an EventTime gap of 10 with a timer of 2 gives 5 ticks, each
					// stepping a fifth of the offset; a gap smaller than the timer still gives 1
					// tick.
					mMoveTickCounter = Math.Max(1, (int)((pCell.EventTime - LastPosition.EventTime) / GGUser.Current.GuiSettings.TrackerDriveAnimationTimer));

					mMoveVector = ((new Vector2D(pCell.Position)) - lastPos);
					mMoveVector /= mMoveTickCounter;
					// The new cell becomes LastPosition, but its shown position is set back to the
					// start point of the hop.
					LastPosition = pCell;
					LastPosition.Position = new Vector2F(lastPos);
				}
				else
				{
					// Without animation the position jumps straight to the new cell, and the map
					// recentres on it only when this tracker is being followed.
					mMoveTickCounter = 0;
					mMoveVector.Clear();
					LastPosition = pCell;
					if(IsTracking)
					{
						FMain.Instance.CurrentMap.CenterMap(pCell.Position);
					}
				}

				// The new cell is linked both ways with the previous tail end.
				TrackingDataCell prev = mPath.Count == 0 ? null : mPath[mPath.Count - 1];
				if(prev != null)
				{
					prev.Next = LastPosition;
					LastPosition.Prev = prev;
				}
				mPath.Add(LastPosition);

				// At most one cell is dropped per call; the new head's Prev is cleared so the
				// removed cell is no longer linked.
				if(mPath.Count > GGUser.Current.GuiSettings.TailMaxSize)
				{
					mPath[1].Prev = null;
					mPath.RemoveAt(0);
				}
				mIsFirstMove = false;
			}

			// The last cells are saved on every accepted call, even when only LastData changed.
			if(Transport != null)
			{
				ReportDataLoader.SaveLastData(Transport.ID, LastData, LastPosition);
			}
		}



		public virtual void Command(Cmd pCmd) { }
	}

}
