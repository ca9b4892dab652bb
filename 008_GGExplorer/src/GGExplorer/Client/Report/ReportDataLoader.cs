/*
 * Loads one vehicle's tracking cells for a time range. It asks the server when each hour last
 * changed and downloads, in batches of up to 15, only the hours whose local file is missing or
 * older. It then reads every hour file in the range from disk and trims the result to the exact
 * times. The flow is LoadData → GotHourLastChangeTime → LoadData(hours) →
 * RequestDownload/DataLoadedCallback loop → LoadDataFromDisk, and while the network is
 * disconnected or connecting it goes straight to disk. Static members keep each vehicle's last two
 * cells in a shared cache file with a delayed save, and static helpers sort, link, filter and flag
 * cells.
 */
namespace GGExplorer.Client.Report
{
	////////// Using ///////////////////////////////////////////////////////////

	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Threading;

	using Tao.OpenGl;

	using gartenix.Communication;
	using gartenix.Communication.Client;
	using gartenix.Communication.RPC;
	using gartenix.Core;
	using gartenix.GL;

	using GGExplorer.Common;
	using GGExplorer.Client.Network;
	using GGExplorer.Client.BusinessLogic;
	using GGExplorer.Client.Tools;

	////////// Code ////////////////////////////////////////////////////////////

	class ReportDataLoader
	{
		/// <summary>
		/// Raised when loading ends, either by LoadDataFromDisk (DataLoaded or Error) or by a
		/// failed download batch, so handlers must check State and Error.
		/// </summary>
		public virtual event DataLoaderHandler Completed;

		public EReportState State { get; protected set; }
		public Exception Error { get; protected set; }
		public List<TrackingDataCell> Data { get; protected set; }
		public long TransportID { get; protected set; }
		public bool Canceled { get; protected set; }

		private const int HoursToDownloadPerRequest = 15;
		/// <summary>
		/// Hour indices come from TrackingDataCell.GetHourByDate, and mHourCount covers both end
		/// hours inclusively.
		/// </summary>
		private int mHourFrom;
		private int mHourCount;

		/// <summary>
		/// The latest started request, kept so Cancel can stop it.
		/// </summary>
		private ICommRequest mCurrRequest;
		/// <summary>
		/// mReqCount is the planned batch count and mCurrReq the batches started; Progress divides
		/// them.
		/// </summary>
		private int mReqCount;
		private int mCurrReq;

		private DateTime mTimeFrom;
		private DateTime mTimeTo;

		/// <summary>
		/// Server change times per hour; SaveDataHour stamps downloaded files with them so the next
		/// comparison sees those files as current.
		/// </summary>
		private Dictionary<int, DateTime> mHoursLastChangeTime;

		/// <summary>
		/// One-shot timer that delays writing the cache; each SaveLastData replaces it, so bursts
		/// of updates produce one write.
		/// </summary>
		private static Timer mSaveShotTimer;

		/// <summary>
		/// Maps a transport ID to {last data, last position}; it stays null until LoadAllLastData
		/// runs.
		/// </summary>
		static Dictionary<long, TrackingDataCell[]> mLastDataCache = null;
		static object mCacheLocker = new object();

	#region Progress

		public int Progress
		{
			get
			{
				switch ( State )
				{
					case EReportState.Idle :
					case EReportState.Calculating :
					case EReportState.Error :
						return 0;

					case EReportState.DataLoaded :
						return 100;

					case EReportState.DownloadingHourList :
						return 5;

					case EReportState.DownloadingData :
						// With mReqCount 3: mCurrReq 1 gives 5+30=35, 2 gives 65, 3 gives 95;
						// while mCurrReq is still 0 the float division gives infinity, so the
						// result stays 5.
						return 5 + (int)(90.0f / ((float)mReqCount / (float)mCurrReq));

					case EReportState.LoadingData :
						return 95;
				}

				return 0;
			}
		}

	#endregion

	#region Download|Upload

		///<summary>Sorting by time</summary>
		public static void SortDataByTime( List<TrackingDataCell> pData )
		{
			pData.Sort( SortDataByTimeProc );
		}

		private static int SortDataByTimeProc( TrackingDataCell pCell1, TrackingDataCell pCell2 )
		{
			// Orders ascending by EventTime; List.Sort is not stable, so cells with equal times
			// may swap.
			if ( pCell1.EventTime == pCell2.EventTime )
				return 0;
			else if ( pCell1.EventTime < pCell2.EventTime )
				return -1;
			else
				return 1;
		}

		///<summary>Loading data</summary>
		public virtual void LoadData( long pTransportID, DateTime pTimeFrom, DateTime pTimeTo )
		{
			// Resets the per-run state, since one loader instance can run LoadData more than once.
			Canceled = false;
			State = EReportState.DownloadingHourList;
			TransportID = pTransportID;
			mCurrReq = 0; mReqCount = 0;
			mTimeFrom = pTimeFrom;
			mTimeTo = pTimeTo;
			mHourFrom = TrackingDataCell.GetHourByDate( pTimeFrom );
			// From an hour index of 100 to 102 the count is 3, because both ends are included.
			mHourCount = TrackingDataCell.GetHourByDate(pTimeTo) - mHourFrom + 1;

			// Offline, only the files already on disk are used.
			if ( GGNetwork.Instance.State == ERpcClientState.Disconnected || GGNetwork.Instance.State == ERpcClientState.Connecting )
			{
				LoadDataFromDisk();
				return;
			}
			RpcRequest<Dictionary<int, DateTime>> lRequest = GGNetwork.Instance.GetHourLastChangeTime( pTransportID, mHourFrom, mHourCount );
			lRequest.Completed += GotHourLastChangeTime;
			lRequest.StartAsync();
			mCurrRequest = lRequest;
		}

		void GotTrackingDataFileSizes( RpcRequest<Dictionary<int, int>> pRequest )
		{
			// Unsubscribing stops this loader being called again by the same request object.
			pRequest.Completed -= GotTrackingDataFileSizes;

			if ( pRequest.State == ECommRequestState.Completed )
				LoadData( pRequest.Result );
			else
				LoadDataFromDisk( );
		}

		void GotHourLastChangeTime( RpcRequest<Dictionary<int, DateTime>> pRequest )
		{
			pRequest.Completed -= GotHourLastChangeTime;

			// Any outcome other than Completed, including cancellation, falls back to whatever
			// hour files are already on disk.
			if ( pRequest.State == ECommRequestState.Completed )
				LoadData( pRequest.Result );
			else
				LoadDataFromDisk();
		}
		
		/// <summary>
		/// Downloads an hour when its file is missing or was written before the server's change
		/// time; hours absent from the dictionary are not downloaded but are still read from disk
		/// later.
		/// </summary>
		void LoadData( Dictionary<int, DateTime> pHours )
		{
			mHoursLastChangeTime = pHours;
			List<int> lHoursToDownload = new List<int>();
			foreach ( int lHour in pHours.Keys )
			{
				string lFileName = GetHourFileName( TransportID, lHour );
				if ( File.Exists( lFileName ) )
				{
					if ( File.GetLastWriteTimeUtc( lFileName ) < pHours[lHour] )
						lHoursToDownload.Add( lHour );
				}
				else
					lHoursToDownload.Add( lHour );
			}

			// 30 hours give 30/15+1 = 3 although two batches are sent, and 0 hours give 1.
			mReqCount = lHoursToDownload.Count / HoursToDownloadPerRequest + 1;
			State = EReportState.DownloadingData;
			RequestDownload( lHoursToDownload );

		}
		
		protected void LoadData( Dictionary<int, int> pHours )
		{
			List<int> lHoursToDownload = new List<int>();
			foreach ( int lHour in pHours.Keys )
			{
				// A missing file counts as size 0, so any hour with a positive server size and no
				// file is fetched.
				if ( GetHourFileSize( TransportID, lHour ) < pHours[lHour] )
					lHoursToDownload.Add( lHour );
			}
			
			mReqCount = lHoursToDownload.Count / HoursToDownloadPerRequest + 1;
			State = EReportState.DownloadingData;
			RequestDownload( lHoursToDownload );
		}

		/// <summary>
		/// Sends the first 15 (or fewer) hours and passes the shrunken list through Tag;
		/// DataLoadedCallback calls back here until the list is empty, and then the disk load runs.
		/// </summary>
		void RequestDownload( List<int> pHoursToDownload )
		{
			if ( pHoursToDownload.Count == 0 )
			{
				// try to load the data
				LoadDataFromDisk();
				return;
			}

			List<int> lHours = new List<int>();

			// Take 15 elements
			int lHourIndexTo = pHoursToDownload.Count > HoursToDownloadPerRequest ? HoursToDownloadPerRequest : pHoursToDownload.Count;
			for ( int i = 0; i < lHourIndexTo; i++ )
				lHours.Add( pHoursToDownload[i] );

			// The list is changed in place, and the same object travels in Tag to the next call.
			pHoursToDownload.RemoveRange(0, lHourIndexTo );

			// Request data
			RpcRequest<Dictionary<int, byte[]>> lRequest = GGNetwork.Instance.GetTrackingData( TransportID, lHours.ToArray() );
            lRequest.Completed += DataLoadedCallback;
            lRequest.Tag = pHoursToDownload;
			lRequest.StartAsync();
			mCurrRequest = lRequest;
			mCurrReq++;
		}

		private void DataLoadedCallback( RpcRequest<Dictionary<int, byte[]>> pRequest )
		{
            pRequest.Completed -= DataLoadedCallback;
			if ( pRequest.State == ECommRequestState.Completed )
			{
				// Only hours the server returned are rewritten; other hours keep their previous
				// file.
				foreach ( int lHour in pRequest.Result.Keys )
					SaveDataHour( TransportID, lHour, pRequest.Result[lHour] );
				
				RequestDownload( (List<int>)pRequest.Tag );
			}
			else
			{
				// A failed or cancelled batch ends the chain without reading from disk, so Data
				// keeps its previous value.
				State = EReportState.Error;
				Error = pRequest.Error;
				if ( Completed != null )
					Completed( this );
			}
		}

		/// <summary>
		/// Completed is raised after both success and failure; any exception from reading or
		/// trimming becomes State Error.
		/// </summary>
		protected virtual void LoadDataFromDisk()
		{
			State = EReportState.LoadingData;

			try
			{
				LoadHoursRange( TransportID, mHourFrom, mHourCount );
				// Hour files hold whole hours, so a range from 10:20 to 11:05 loads hours 10 and
				// 11 completely and then trims the extra cells.
				TruncateByTime();

				State = EReportState.DataLoaded;
			}
			catch ( Exception e )
			{
				Error = e;
				State = EReportState.Error;
			}

			if ( Completed != null )
				Completed( this );
		}

		/// <summary>
		/// Compares Unix seconds and keeps both bounds inclusive; RemoveAt(i--) re-checks the
		/// element that shifts into slot i.
		/// </summary>
		private void TruncateByTime()
		{
			int lTimeFrom = CConvert.DateTimeToUnixTime( mTimeFrom );
			int lTimeTo = CConvert.DateTimeToUnixTime( mTimeTo );

			for ( int i = 0; i < Data.Count; ++i )
			{
				TrackingDataCell lCell = Data[i];
				if ( lCell.EventTime < lTimeFrom || lCell.EventTime > lTimeTo )
					Data.RemoveAt( i-- );
			}
		}

		/// <summary>
		/// Only requests still in progress are cancelled and flag Canceled; the request's own
		/// callback then reports the non-Completed state.
		/// </summary>
		public void Cancel()
		{
			ICommRequest lRequest = mCurrRequest;
			if ( lRequest != null )
				switch ( mCurrRequest.State )
				{
					case ECommRequestState.Idle:
					case ECommRequestState.WaitLock:
					case ECommRequestState.Connecting:
					case ECommRequestState.Connected:
					case ECommRequestState.Sending:
					case ECommRequestState.WaitResponse:
					case ECommRequestState.Receiving:
						lRequest.CancelAsync();
						Canceled = true;
						break;
				}
		}

	#endregion

	#region Binary files

		private void LoadHoursRange( long pTransportID, int pFromHour, int pHourCount )
		{
			// Data is replaced each time; a missing hour file adds nothing because LoadDataFile
			// returns an empty list.
			Data = new List<TrackingDataCell>();
			for ( int i = 0; i < pHourCount; ++i )
				Data.AddRange( LoadHourData( pTransportID, i + pFromHour ) );
		}

	#endregion

	#region Binary files

		private int GetHourFileSize( long pTransportID, int pHour )
		{
			string lFile = GetHourFileName( pTransportID, pHour );
			if ( File.Exists( lFile ) )
			{
				FileInfo lInfo = new FileInfo( lFile );
				return (int)lInfo.Length;
			}

			return 0;
		}

		private string GetHourFileName( long pTransportID, int pHour )
		{
			// Gives {ConfigPath}/db/{transport}/{hour}.bin.
			return string.Format( "{2}/db/{0}/{1}.bin", pTransportID, pHour, GGSettings.ConfigPath );
		}

		private void SaveDataHour( long pTransportID, int pHour, byte[] pData )
		{
			string lFileName = GetHourFileName( pTransportID, pHour );
			if ( !Directory.Exists( Path.GetDirectoryName( lFileName ) ) )
				Directory.CreateDirectory( Path.GetDirectoryName( lFileName ) );

			using ( FileStream lFile = new FileStream( lFileName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None ) )
			{
				// OpenOrCreate does not truncate, so SetLength(0) clears any longer old content.
				lFile.SetLength( 0 );
				lFile.Write( pData, 0, pData.Length );
				lFile.Flush();
				lFile.Close();
			}
			
			// set the last writetime accordingly with the server
			if ( mHoursLastChangeTime != null && mHoursLastChangeTime.ContainsKey( pHour ) )
			{
				File.SetLastWriteTimeUtc( lFileName, mHoursLastChangeTime[pHour] );
			}
		}

		private IEnumerable<TrackingDataCell> LoadHourData( long pTransportID, int pHour )
		{
			string lFileName = GetHourFileName( pTransportID, pHour );
			return LoadDataFile( pTransportID, lFileName );
		}

		/// <summary>
		/// Reads cells until the end of the stream and tags each with the transport ID and the
		/// tracker ID (0 when the transport or its tracker is unknown). A missing file gives an
		/// empty list, and read errors are logged and thrown as DataLoadException.
		/// </summary>
		public static IList<TrackingDataCell> LoadDataFile( long pTransportID, string pFileName )
		{
			List<TrackingDataCell> lData = new List<TrackingDataCell>();

			GGTransport lTransport = GGTransport.GetByID( pTransportID );
			long lTrackerID = 0;
			if ( lTransport != null && lTransport.Tracker != null )
				lTrackerID = lTransport.Tracker.ID;

			if ( File.Exists( pFileName ) )
			{
				// Holds the ReadBin result of the last cell only; an empty file leaves it 0.
				byte lLastData = 0;

				#region Read data file
				
				// load data file
				using ( FileStream lFile = new FileStream( pFileName, FileMode.Open, FileAccess.Read, FileShare.Read ) )
				{
					BinaryReader lReader = new BinaryReader( lFile );
					
					try
					{
						// Reading stops when the stream position reaches its length. Any failure
						// inside the loop is logged and turned into a DataLoadException.
						while ( lFile.Position < lFile.Length )
						{
							TrackingDataCell lTrackData = new TrackingDataCell();
							lTrackData.TransportID = pTransportID;
							lTrackData.TrackerID = lTrackerID;

							try
							{
								lLastData = lTrackData.ReadBin( lReader );
							}
							catch ( Exception e )
							{
								CLog.Instance.AppendError( e );
								throw new DataLoadException();
							}

							lData.Add( lTrackData );
						}
					}
					catch ( Exception e )
					{
						CLog.Instance.AppendError( e );
						throw new DataLoadException();
					}
				}

				#endregion

				// convert if needed
				switch ( lLastData )
				{
					// For these last-record values the file is rewritten through WriteBin4 with
					// positions passed through WorldToMercator. The returned cells carry the
					// converted positions too.
					case 0 :
					case 2 :
					case 4 :
						{
							// The write time is saved and restored so the rewrite does not affect
							// the download-time comparison.
							DateTime lLastWriteTime = File.GetLastWriteTimeUtc( pFileName );
							using ( FileStream lFile = new FileStream( pFileName, FileMode.Open, FileAccess.Write, FileShare.Read ) )
							{
								lFile.SetLength( 0 );
								lFile.Flush();
								BinaryWriter lWriter = new BinaryWriter( lFile );
								foreach ( TrackingDataCell lCell in lData )
								{
									lCell.Position = GeoTools.WorldToMercator( lCell.Position );
									lCell.WriteBin4( lWriter );
								}
								lFile.Flush();
							}
							File.SetLastWriteTimeUtc( pFileName, lLastWriteTime );
						}
						break;
				}
			}

			return lData;
		}

	#endregion

	#region Common cell functions

		/// <summary>
		/// Links neighbours in list order, with the first Prev and the last Next left null; sort
		/// first if time order is needed.
		/// </summary>
		public static void FillPrevNextLinks( List<TrackingDataCell> pData )
		{
			if ( pData.Count == 0 )
				return;

			for ( int i = 0; i < pData.Count; ++i )
			{
				TrackingDataCell lCell = pData[i];
				lCell.Prev = i > 0 ? pData[i - 1] : null;
				lCell.Next = i < pData.Count - 1 ? pData[i + 1] : null;
			}
		}

		/// <summary>
		/// Keeps the first cell and every cell without GPS, and drops GPS cells whose EventTime
		/// equals the last kept cell's. It also zeroes SatelliteCount on a GPS point that sits far
		/// from both its GPS neighbours.
		/// </summary>
		public void RemoveDuplicatePoints()
		{
			if ( Data.Count == 0 )
				return;

			List<TrackingDataCell> lNewData = new List<TrackingDataCell>( Data.Count );

			TrackingDataCell lLastMercatorData = Data[0];
			lNewData.Add( lLastMercatorData );
			
			TrackingDataCell lLastCell = lLastMercatorData;

			TrackingDataCell lPrevCell = null, lPrevPrevCell = null;
			for ( int i = 1; i < Data.Count; ++i )
			{
				lLastMercatorData = Data[i];
				if ( !lLastMercatorData.HasGPS || lLastMercatorData.EventTime != lLastCell.EventTime )
				{
					lNewData.Add( lLastMercatorData );

					if (lLastMercatorData.HasGPS)
					{
						if (lPrevCell != null && lPrevPrevCell != null)
						{
							// The limit is twice the distance from the newest point to the
							// second-previous GPS point, at least 0.5. With points at 0, 5 and 0.1
							// on one axis, the limit is 0.5 and 4.9 exceeds it, so the middle
							// point at 5 gets SatelliteCount 0.
							float lMaxDist = (lLastMercatorData.Position - lPrevCell.Position).Length() * 2.0f;
							if (lMaxDist < 0.5)
								lMaxDist = 0.5f;

							if (((lLastMercatorData.Position - lPrevPrevCell.Position).Length() > lMaxDist) ||
								((lPrevCell.Position - lPrevPrevCell.Position).Length() > lMaxDist))
								lPrevPrevCell.SatelliteCount = 0;
						}

						// lPrevPrevCell ends up as the newest GPS cell and lPrevCell as the one
						// before it; Data[0] never enters this pair.
						lPrevCell = lPrevPrevCell;
						lPrevPrevCell = lLastMercatorData;
					}

					// Non-GPS cells also update lLastCell, so the duplicate test compares against
					// the last kept cell of any kind.
					lLastCell = lLastMercatorData;
				}
			}

			Data = lNewData;
		}

		/// <summary>
		/// Keeps cells whose time-of-day seconds lie within from..to inclusive, so 28800..64800
		/// keeps 08:00–18:00. A full-day window, or to not after from, leaves Data unchanged.
		/// </summary>
		public void FilterByIntervals( int from, int to )
		{
			if ( Data.Count == 0 )
				return;

            if (from < 1 && to >= 86399)
                return;

			if ( to <= from )
				return;

			List<TrackingDataCell> lNewData = new List<TrackingDataCell>( Data.Count );

			for ( int i = 0; i < Data.Count; ++i )
			{
				TrackingDataCell lLastData = Data[i];
				double lSecs = lLastData.DEventTime.TimeOfDay.TotalSeconds;
				if ( lSecs >= from && lSecs <= to )
				{
					lNewData.Add( lLastData );
				}
			}

			Data = lNewData;
		}

		/// <summary>
		/// Loads the cache lazily on first use and returns null for unknown transports.
		/// </summary>
		public static TrackingDataCell[] LoadLastData( long pTransportID )
		{
			if ( mLastDataCache == null )
				LoadAllLastData();

			TrackingDataCell[] lCells;

			if ( mLastDataCache.TryGetValue( pTransportID, out lCells ) )
				return lCells;
			else
				return null;
		}

		public static string GetLastDataName( long pTransportID )
		{
			// Creating the directory here is a side effect of asking for the name.
			string lFileName = string.Format( "{1}/db/{0}/", pTransportID, GGSettings.ConfigPath );
			if ( !Directory.Exists( lFileName ) )
				Directory.CreateDirectory( lFileName );
			lFileName = lFileName + "lastdata.bin";
			return lFileName;
		}

		/// <summary>
		/// Removes the whole db tree, including the cache file, and only logs errors; the in-memory
		/// cache is kept.
		/// </summary>
		public static void DeleteData()
		{
			string lDir = string.Format("{0}/db", GGSettings.ConfigPath);
			if ( Directory.Exists( lDir ) )
			{
				try
				{
					Directory.Delete( lDir, true );
				}
				catch ( Exception e )
				{
					CLog.Instance.AppendError( e );
				}
			}
		}

		/// <summary>
		/// The cache format is an Int32 count followed by, for each entry, an Int64 transport ID
		/// and two cells. On an error it is logged and the entries read so far remain.
		/// </summary>
		public static void LoadAllLastData()
		{
			try
			{
				CLog.Instance.AppendDebug( "Loading last trackers data" );
				mLastDataCache = new Dictionary<long, TrackingDataCell[]>();

				// With no cache yet, it is built from each vehicle's own last data file.
				if ( !File.Exists( LastDataCachePath ) )
				{
					ConvertLastData();
					return;
				}

				using ( FileStream lStream = new FileStream( LastDataCachePath, FileMode.Open, FileAccess.Read, FileShare.None ) )
				{
					BinaryReader lReader = new BinaryReader( lStream );
					int	lCount = lReader.ReadInt32();

					for ( int i = 0; i < lCount; ++i )
					{
						long lTransportID = lReader.ReadInt64();
						TrackingDataCell[] lCells = new TrackingDataCell[2];

						lCells[0] = new TrackingDataCell();
						lCells[0].ReadBin( lReader );

						lCells[1] = new TrackingDataCell();
						lCells[1].ReadBin( lReader );

						mLastDataCache[lTransportID] = lCells;
					}
				}
			}
			catch ( Exception e )
			{
				CLog.Instance.AppendError( e );
			}
		}

		/// <summary>
		/// Caches only files holding exactly two cells; a DataLoadException propagates to
		/// LoadAllLastData, which logs it before SaveCache runs.
		/// </summary>
		private static void ConvertLastData()
		{
			CLog.Instance.AppendDebug( "Converting last trackers data" );
			mLastDataCache = new Dictionary<long, TrackingDataCell[]>();

			foreach ( GGTransport lTransport in GGTransport.GetAll() )
			{
				IList<TrackingDataCell> lCells = LoadDataFile( lTransport.ID, GetLastDataName( lTransport.ID ) );
				if ( lCells != null && lCells.Count == 2 )
				{
					TrackingDataCell[] lCellsArray = new TrackingDataCell[2];
					lCells.CopyTo( lCellsArray, 0 );

					mLastDataCache[lTransport.ID] = lCellsArray;
				}
			}

			SaveCache();
		}

		/// <summary>
		/// Updates memory at once and restarts a one-shot timer that writes the file after
		/// SyncRefreshTime, so rapid calls write once after they stop. It expects the cache to be
		/// loaded already.
		/// </summary>
		public static void SaveLastData( long pTransportID, TrackingDataCell pLastData, TrackingDataCell pLastPosition )
		{
			lock ( mCacheLocker )
			{
				mLastDataCache[pTransportID] = new TrackingDataCell[] { pLastData, pLastPosition };

				if ( mSaveShotTimer != null )
					mSaveShotTimer.Dispose();
				mSaveShotTimer = new Timer( RealSaveCache, null, GGSettings.Instance.SyncRefreshTime, System.Threading.Timeout.Infinite );
			}
		}

		public static void SaveCache()
		{
			// Writes immediately on the caller's thread.
			RealSaveCache( null );
		}

		/// <summary>
		/// Runs on a timer thread or from SaveCache. It disposes any pending timer, then writes the
		/// format LoadAllLastData reads, and the shared lock keeps SaveLastData from changing the
		/// dictionary mid-write.
		/// </summary>
		private static void RealSaveCache( object pState )
		{
			lock ( mCacheLocker )
			{
				try
				{
					CLog.Instance.AppendDebug( "Saving last trackers data" );

					if ( mSaveShotTimer != null )
						mSaveShotTimer.Dispose();
					mSaveShotTimer = null;

					using ( FileStream lFile = new FileStream( LastDataCachePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None ) )
					{
						lFile.SetLength( 0 );

						BinaryWriter lWriter = new BinaryWriter( lFile );
						lWriter.Write( mLastDataCache.Keys.Count );
						
						foreach ( long lID in mLastDataCache.Keys )
						{
							TrackingDataCell[] lCells = mLastDataCache[lID];
							lWriter.Write( lID );
							
							lCells[0].WriteBin4( lWriter );
							lCells[1].WriteBin4( lWriter );
						}
						
						lWriter.Flush();
						lFile.Flush();
					}
				}
				catch ( Exception e )
				{
					CLog.Instance.AppendError( e );
				}
			}
		}

		private static string LastDataCachePath
		{
			get
			{
				return string.Format( "{0}/db/lastdata.cache", GGSettings.ConfigPath );
			}
		}

		/// <summary>
		/// Marks GPS cells at a near-zero position, and those farther than pMaxDist from the last
		/// accepted cell; marked cells never become the reference. With pMaxDist 1 and a reference
		/// at (0,0), a cell at (3,0) is blocked and (0.5,0) becomes the new reference. A value of
		/// 90 or more disables the check.
		/// </summary>
		public static void BlockGPS( List<TrackingDataCell> pCells, float pMaxDist )
		{
			if ( pMaxDist >= 90.0f )
				return;

			TrackingDataCell lPrevGoodCell = null;
			for ( int i = 0; i < pCells.Count; ++i )
			{
				TrackingDataCell lCell = pCells[i];

				if ( lCell.HasGPS )
				{
					if ( lCell.Position.Length() < 0.00001f )
						lCell.BlockGPS = true;
					else if ( lPrevGoodCell == null )
						lPrevGoodCell = lCell;
					else if ( Math.Abs( ( lCell.Position - lPrevGoodCell.Position ).Length() ) > pMaxDist )
						lCell.BlockGPS = true;
					else
						lPrevGoodCell = lCell;
				}
			}
		}

	#endregion
	}
}
