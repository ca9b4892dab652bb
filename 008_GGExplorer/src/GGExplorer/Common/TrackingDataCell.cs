/*
 * Holds one tracker record in unpacked form: ReadBin fills the raw fields from a versioned binary
 * layout, and WriteBin0, WriteBin and WriteBin4 write layouts 0, 3 and 5. Derived values (local
 * times, hour index, partition, fuel sums, the linked tracker and transport) are worked out from
 * the raw fields on first access and cached in private fields. Because of this caching, changing
 * EventTime or TransportID after the first read does not update them. ADC readings are packed:
 * ADCMask32 marks the channels that are present and ADC holds only their values in ascending
 * channel order. ADC is filled either from the stream or through AddADC followed by CommitADC.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using gartenix.Calc;
using gartenix.Core;
using gartenix.GL;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.DataLib;
using System.Collections.Generic;

namespace GGExplorer.Common
{
	/// <summary>
	/// Содержит одну строку данных трекера(GPRS), в распакованном бинарном виде
	/// </summary>
	class TrackingDataCell 
	{
		/// <summary>
		/// Holds one entry per set bit of ADCMask32, with no gaps. For mask 0b1011 it holds three
		/// values, for channels 0, 1 and 3 in that order.
		/// </summary>
		public ushort[] ADC;
		public UInt32 ADCMask32;
		public byte ADCMask;
		public Int16 Alt;
		public UInt16 Digital;
		public UInt64 Digital64;
/// <summary>
/// Время события, на стороне трекера
/// </summary>
		public int EventTime;
		public ETrackingDataFlags Flags;
		public UInt16 Direction;
		public UInt16 Reserved;
		public Vector2F Position;
/// <summary>
/// Время получения на сервере
/// </summary>
		public int ReceivedTime;
		public byte SatelliteCount;
		public UInt16 Speed;
		public byte TrafIn;
		public byte TrafOut;
		public byte ServerID;
		public byte GSMLevel;
		public byte GPSAccuracy;
		public long TrackerID;
		public long TransportID;
		public float[] ADCValues;
		public float[] ADCFiltered;
		public float[] Motohour = new float[32];

		/// <summary>
		/// 255 means the partition is not yet computed; a real value is at most 366/3 = 122, so it
		/// never clashes.
		/// </summary>
		private byte mPartition = 255;

		private float mDistance;
        /// <summary>
        /// -1 means the hour is not yet computed; the Hour setter can store a value directly, and
        /// that value is then returned unchanged.
        /// </summary>
        private int mHour = -1;
		/// <summary>
		/// NaN means the sum is not yet computed; a result that is itself NaN is computed again on
		/// every read.
		/// </summary>
		private float mFuelTotal = float.NaN;
		private float mFuelTotalFiltered = float.NaN;
		public Halt Halt;
		public TrackingDataCell Next;
		public TrackingDataCell Prev;
		public ColorGL[] ADCOutlineColors;
		private GGTransport mTransport;
		private GGTracker mTracker;

		public bool Visible;
		public bool Arrow;
		public bool BlockGPS;
		public Dictionary<int, float> Area;
/// <summary>
/// Сорто события
/// </summary>
		public EStabilityEventType StabilityEventType;

		/// <summary>
		/// Computed from DEventTime on first read and cached in mHour.
		/// </summary>
		public int Hour
		{ get 
			{ if (mHour < 0)
				{ mHour = GetHourByDate(DEventTime); }
				return mHour;
			}
            set
            { mHour = value; }
		}
		/// <summary>
		/// Groups days of the year in threes, for example day 365 gives 121; cached after the first
		/// read.
		/// </summary>
		public byte Partition
		{
			get
			{
				if (mPartition == 255)
				{ mPartition = (byte)(DEventTime.DayOfYear / 3); }
				return mPartition; 
			}
		}
		public override string ToString()
		{ return DEventTime.ToString();}

		private DateTime? dEventTime;
		private DateTime? dReceivedTime;

		/// <summary>
		/// A TrackerID of 0 means no tracker; a null lookup result is not cached, so GetByID runs
		/// again on each read.
		/// </summary>
		public GGTracker Tracker
		{
			get
			{
				if (mTracker == null && TrackerID != 0)
				{
					mTracker = GGTracker.GetByID(TrackerID);
				}
				return mTracker;
			}
		}

			public GGTransport Transport
		{
			get
			{
				if (mTransport == null && TransportID != 0)
				{
					mTransport = GGTransport.GetByID(TransportID);
				}
				return mTransport;
			}
		}

/// <summary>
/// Сумма всех ADC, приписанных к Transport.FuelAdc
/// </summary>
		public float FuelTotal
		{
			// When Transport is null the getter returns NaN without caching it, so a later read
			// will look the transport up again.
			get
			{
				if (!float.IsNaN(mFuelTotal)) return mFuelTotal;
				if (Transport == null)
				{ return float.NaN; }
				// Adds the value of every fuel ADC configured on the transport; with no fuel ADCs
				// the total is 0.
				mFuelTotal = 0;
				foreach (SensorConfigAdc a in Transport.FuelAdc)
				{
					mFuelTotal += a.GetValue(this);
				}
				return mFuelTotal;
			}
		}
/// <summary>
/// Сумма всех Filtered ADC, приписанных к Transport.FuelAdc
/// </summary>
		public float FuelTotalFiltered
		{
			get
			{
				if (!float.IsNaN(mFuelTotalFiltered)) return mFuelTotalFiltered;
				if (Transport == null)
				{ return float.NaN; }
				mFuelTotalFiltered = 0;
				foreach (SensorConfigAdc a in Transport.FuelAdc)
				{
					// Same summation as FuelTotal but with filtered values, which also receive the
					// transport's ignition sensor.
					mFuelTotalFiltered += a.GetValueFiltered(this, Transport.IgnintionSensor);
				}
				return mFuelTotalFiltered;
			}
		}

		/// <summary>
		/// Converted to local time once and cached, so EventTime must be set before the first read.
		/// </summary>
		public DateTime DEventTime
		{
			get
			{
				if (!dEventTime.HasValue)
				{ dEventTime = CConvert.UnixTimeToDateTime(EventTime).ToLocalTime(); }
				return dEventTime.Value;
			}
		}
		public DateTime DReceivedTime
		{
			get
			{
				if (!dReceivedTime.HasValue)
				{ dReceivedTime = CConvert.UnixTimeToDateTime(ReceivedTime).ToLocalTime(); }
				return dReceivedTime.Value;
			}
		}

		/// <summary>
		/// True only when GPS is not blocked, there are 3 to 32 satellites, accuracy is at most 10,
		/// and the coordinates lie within the given bounds. Cells zeroed by ReadBin fail the
		/// satellite test.
		/// </summary>
		public bool HasGPS
		{ get {return !BlockGPS && SatelliteCount > 2 && GPSAccuracy < 11 && SatelliteCount <= 32
						&& Position.X>-180 && Position.X<180 && Position.Y>-535 && Position.Y < 535; } }
		public SByte GSMLevelCalc
		{ get { return (SByte) GSMLevel; } }
		/// <summary>
		/// The difference of the two raw timestamps, so it is in the same units as EventTime.
		/// </summary>
		public Int32 Ping
		{
			get
			{ return ReceivedTime - EventTime; }
		}
		/// <summary>
		/// Only the low byte of Flags is tested; any set bit counts as valid.
		/// </summary>
		public bool IsValid
		{ get { return ((byte)Flags) != 0; } }
/// <summary>
/// Расстояние от предыдущей точки маршрута. Сохранено в логе
/// </summary>
		public float Distance
		{
			get
			{ return mDistance; }
			set { mDistance = value; }
		}

		public string ADCString
		{
			get
			{
				StringBuilder pSb = new StringBuilder();
				int b = 0;
				// The number printed is the position b in the ADC array, not the channel bit. Mask
				// 0b1001 gives "0:x; 1:y; ".
				for (int i = 0; i < 32; i++)
				{
					if ((ADCMask32 & (1 << i)) != 0)
					{
						pSb.Append(b);
						pSb.Append(":");
						pSb.Append(ADC[b]);
						pSb.Append("; ");
						b++;
					}
				}
				return pSb.ToString();

			}
		}


		/// <summary>
		/// Чтение одной строки в бинарном формате
		/// </summary>
		/// <param name="pReader"></param>
		public byte ReadBin(BinaryReader pReader)
		{
			// The first byte is the layout version. Versions above 3 carry a 64-bit digital field,
			// and versions below 2 carry an 8-bit ADC mask. The version is returned to the caller.
			byte ver = pReader.ReadByte();
			Flags = (ETrackingDataFlags)pReader.ReadByte();
			EventTime = pReader.ReadInt32();
			ReceivedTime = pReader.ReadInt32();
			Position = new Vector2F(pReader.ReadSingle(), pReader.ReadSingle());
			// The writers store Y before X, and the reader calls SwapCoords after reading both
			// values in stored order.
			Position.SwapCoords();
			Alt = pReader.ReadInt16();
			if (ver > 3)
			{
				// Digital keeps only the low 16 bits of the 64-bit value.
				Digital = (ushort)(Digital64 = pReader.ReadUInt64());
			}
			else
			{
				Digital64 = Digital = pReader.ReadUInt16();
			}

			Direction = pReader.ReadUInt16();
			Reserved = pReader.ReadUInt16();
			SatelliteCount = pReader.ReadByte();
			
			Speed = pReader.ReadUInt16();
			if (ver < 2)
			{
				ADCMask32 = pReader.ReadByte();
			}
			else
			{
				ADCMask32 = pReader.ReadUInt32();
			}
			// The number of ADC values to read equals the number of set mask bits. With a zero
			// mask ADC is not assigned at all and keeps its previous value.
			if (ADCMask32 != 0)
			{
				int adcCount = 0;
				for (int i = 0; i < 32; i++)
				{
					if ((ADCMask32 & (1 << i)) != 0)
					{
                        adcCount++;
					}
				}
				ADC = new ushort[adcCount];
				for (int i = 0; i < adcCount; i++)
				{
					ADC[i] = pReader.ReadUInt16();
				}
			}
			ServerID = pReader.ReadByte();
			TrafIn = pReader.ReadByte();
			TrafOut = pReader.ReadByte();
			GSMLevel = pReader.ReadByte();
			GPSAccuracy = pReader.ReadByte();
// проверяем координаты маршрута			
			if (Position.X > 180 || Position.Y >180)
			{
				// A coordinate above 180 is treated as no fix: position, altitude and speed are
				// zeroed, and satellites 0 with accuracy 15 make HasGPS false.
				Position.X = 0;
				Position.Y = 0;
				SatelliteCount = 0;
				GPSAccuracy = 15;
				Alt = 0;
				Speed = 0;
			}
			// Keeps only channels 0 to 7 of the 32-bit mask.
			ADCMask = (byte)ADCMask32;
			return ver;
		}

		/// <summary>
		/// Писать одну строку в бинарном формате
		/// </summary>
		/// <param name="pWriter"></param>
		public void WriteBin(BinaryWriter pWriter)
		{
			// Version 3 layout: 16-bit Digital and 32-bit mask, which ReadBin reads back through
			// its ver >= 2 and ver <= 3 branches.
			pWriter.Write((byte)3);
			pWriter.Write((byte)Flags);
			pWriter.Write(EventTime);
			pWriter.Write(ReceivedTime);
			// Y is written before X; ReadBin swaps them back after reading.
			pWriter.Write(Position.Y);
			pWriter.Write(Position.X);
			pWriter.Write(Alt);
			pWriter.Write(Digital);
			pWriter.Write(Direction);
			pWriter.Write(Reserved);
			pWriter.Write(SatelliteCount);
			pWriter.Write(Speed);
			pWriter.Write(ADCMask32);
			if (ADCMask32 != 0)
			{
				// Writes every element of ADC, so ADC.Length must equal the number of set mask
				// bits for ReadBin to stay aligned.
				for (int i = 0; i < ADC.Length; i++)
				{
					pWriter.Write(ADC[i]);
				}
			}
			pWriter.Write(ServerID);
			pWriter.Write(TrafIn);
			pWriter.Write(TrafOut);
			pWriter.Write(GSMLevel);
			pWriter.Write(GPSAccuracy);
			pWriter.Flush();
		}

		/// <summary>
		/// Писать одну строку в бинарном формате
		/// </summary>
		/// <param name="pWriter"></param>
		public void WriteBin4(BinaryWriter pWriter)
		{
			// Version 5 layout: same as version 3 except that the full 64-bit Digital64 is
			// written.
			pWriter.Write((byte)5);
			pWriter.Write((byte)Flags);
			pWriter.Write(EventTime);
			pWriter.Write(ReceivedTime);
			pWriter.Write(Position.Y);
			pWriter.Write(Position.X);
			pWriter.Write(Alt);
			pWriter.Write(Digital64);
			pWriter.Write(Direction);
			pWriter.Write(Reserved);
			pWriter.Write(SatelliteCount);
			pWriter.Write(Speed);
			pWriter.Write(ADCMask32);
			if (ADCMask32 != 0)
			{
				for (int i = 0; i < ADC.Length; i++)
				{
					pWriter.Write(ADC[i]);
				}
			}
			pWriter.Write(ServerID);
			pWriter.Write(TrafIn);
			pWriter.Write(TrafOut);
			pWriter.Write(GSMLevel);
			pWriter.Write(GPSAccuracy);
			pWriter.Flush();
		}

		public void WriteBin0(BinaryWriter pWriter)
		{
			// Version 0 layout: 16-bit Digital and a single mask byte, so only channels 0 to 7
			// survive.
			pWriter.Write((byte)0);
			pWriter.Write((byte)Flags);
			pWriter.Write(EventTime);
			pWriter.Write(ReceivedTime);
			pWriter.Write(Position.Y);
			pWriter.Write(Position.X);
			pWriter.Write(Alt);
			pWriter.Write(Digital);
			pWriter.Write(Direction);
			pWriter.Write(Reserved);
			pWriter.Write(SatelliteCount);
			pWriter.Write(Speed);
			pWriter.Write((byte)ADCMask32);
			if (ADCMask32 != 0)
			{
				int adcCount = 0;
				// Counts only the low 8 mask bits, so that exactly as many values are written as
				// ReadBin will expect from the byte mask.
				for (int i = 0; i < 8; i++)
				{
					if ((ADCMask32 & (1 << i)) != 0)
					{
						adcCount ++;
					}
				}
				for (int i = 0; i < adcCount; i++)
				{
					pWriter.Write(ADC[i]);
				}
			}
			pWriter.Write(ServerID);
			pWriter.Write(TrafIn);
			pWriter.Write(TrafOut);
			pWriter.Write(GSMLevel);
			pWriter.Write(GPSAccuracy);
			pWriter.Flush();
		}

		/// <summary>
		/// Возвращает час по текущей дате (от 1 января 2008)
		/// </summary>
		/// <param name="pTime"></param>
		/// <returns></returns>
		public static int GetHourByDate(DateTime pTime)
		{
			// Local and unspecified times are converted to UTC first. The result is whole hours
			// since 2008-01-01, with that date also taken as local time, and the int cast
			// truncates. One day and 90 minutes after the start gives 25.
			if (pTime.Kind == DateTimeKind.Local || pTime.Kind == DateTimeKind.Unspecified)
			{ pTime = pTime.ToUniversalTime(); }
			return (int) (pTime - new DateTime(2008, 1, 1, 0, 0, 0).ToUniversalTime()).TotalHours;
		}
		/// <summary>
		/// Возвращает дату вычитанием 1 января 2000 от времени
		/// </summary>
		/// <param name="pHour"></param>
		/// <returns></returns>
		public static int GetIntDateByHour(int pHour)
		{
			// Returns seconds from 2000-01-01 to the start of hour pHour, on the same scale that
			// GetEventTimeByDate produces.
			DateTime o = new DateTime(2008, 1, 1, 0, 0, 0).ToUniversalTime();
			o = o.AddHours(pHour);
			return (int)(o - new DateTime(2000, 1, 1, 0, 0, 0).ToUniversalTime()).TotalSeconds;
		}
		/// <summary>
		/// Возвращает дату сложением 1 января 2008 с часом
		/// </summary>
		/// <param name="pHour"></param>
		/// <returns></returns>
		public static DateTime GetDateByHour(int pHour)
		{
			// The inverse of GetHourByDate, returned in UTC.
			DateTime o = new DateTime(2008, 1, 1, 0, 0, 0).ToUniversalTime();
			return o.AddHours(pHour);
		}
		public bool HasFlag(ETrackingDataFlags pFlag)
		{ return (Flags & pFlag) != ETrackingDataFlags.InvalidCell;}

		/// <summary>
		/// Seconds since 2000-01-01, with both dates converted to UTC.
		/// </summary>
		public static int GetEventTimeByDate(DateTime pDate)
		{ return (int)(pDate.ToUniversalTime() - new DateTime(2000, 1, 1, 0, 0, 0).ToUniversalTime()).TotalSeconds; }

        /// <summary>
        /// Packs X into the first four bytes of the ulong's memory and Y into the next four;
        /// PositionFromULong reverses this.
        /// </summary>
        public unsafe ulong PositionToULong()
        {
            ulong a = 0;
            float* v = (float*)&a;
            *v = Position.X;
            v++;
            *v = Position.Y;
            return a;
        }
        public unsafe void PositionFromULong(ulong pCoord)
        {
            float* v = (float*)&pCoord;
            Position.X = *v;
            v++;
            Position.Y = *v;
        }
        /// <summary>
        /// A shallow copy: arrays such as ADC, and the Next and Prev links, are shared with the
        /// original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Stages a channel value; a repeated index overwrites the earlier value. Nothing reaches
        /// ADC until CommitADC runs.
        /// </summary>
        internal void AddADC(int pIndex, ushort pValue)
        {
            if (mAdc == null)
            {
                mAdc = new Dictionary<int, ushort>();
            }
            mAdc[pIndex] = pValue;
        }
        /// <summary>
        /// Sorts the staged channel indices so that ADC is in ascending channel order. AddADC(5,10)
        /// and AddADC(1,20) give ADC = [20,10] and set mask bits 1 and 5 (0x22). The staging map is
        /// then dropped.
        /// </summary>
        public void CommitADC()
        {
            if (mAdc != null)
            {
                int[] idx = new int[mAdc.Count];
                mAdc.Keys.CopyTo(idx, 0);

                Array.Sort(idx);				

                ADC = new ushort[idx.Length];
                for (int i = 0; i < idx.Length; i++)
                {
                    int a = idx[i];
                    ushort b = mAdc[a];
                    // Bits are ORed into the existing mask, which is not cleared first.
                    ADCMask32 |= (uint)(1 << a);
                    ADC[i] = b;
                }
                mAdc = null;
            }
        }
        Dictionary<int, ushort> mAdc;
    }
}
