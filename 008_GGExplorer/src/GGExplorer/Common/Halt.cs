/*
 * Groups consecutive tracking cells where a transport stood still into one halt. The constructor
 * averages the cells into a replacement cell, optionally splices it into the cells' linked list
 * and tags each cell with this halt. It also sums fuel readings at both ends over all fuel sensors
 * and marks short halts as stops. GetAddress looks up and caches a street address for the
 * replacement position.
 */
using System;
using System.Collections.Generic;
using GGExplorer.Client.BusinessLogic;
using gartenix.Core;
using gartenix.Calc;
using GGExplorer.Client.Map;

namespace GGExplorer.Common
{
    class Halt
    {
        float mDistance;

        /// <summary>
        /// Setting the value also copies it onto every cell in Data.
        /// </summary>
        public float Distance
        {
            set
            {
                for (int i = 0; i < Data.Count; i++)
                {
                    Data[i].Distance = value;
                }
                mDistance = value;
            }
            get
            {
                return mDistance;
            }
        }
        public float FuelAtStart;
        public float FuelAtEnd;
        public string Region;
        public string Address;

        public readonly bool IsStop;
        public readonly bool CalcReplacement;

        public readonly TrackingDataCell ReplacementCell;
        public readonly TrackingDataCell StartCell;
        public readonly TrackingDataCell EndCell;
        public readonly List<TrackingDataCell> Data;
        public readonly List<FuelingSink> Fueling = new List<FuelingSink>();

        public DateTime StartTime
        {
            get
            {
                return StartCell.DEventTime;
            }
        }

        public DateTime EndTime
        {
            get
            {
                // The halt lasts until the first cell after it, when there is one: cells at 10:00
                // and 10:05 followed by one at 10:12 give 12 minutes.
                if(EndCell.Next != null) {
                    return EndCell.Next.DEventTime;
                }
                else {
                    return EndCell.DEventTime;
                }
            }
        }

        public TimeSpan TimeSpan
        {
            get
            {
                return EndTime - StartTime;
            }
        }

        /// <summary>
        /// pCells must hold at least one cell. StartCell and EndCell are set before
        /// CalculateReplacement because it reads their Prev and Next.
        /// </summary>
        public Halt(List<TrackingDataCell> pCells, int pStopTime, bool pCalcReplacement)
        {
            CalcReplacement = pCalcReplacement;
            Data = pCells;
            StartCell = pCells[0];
            EndCell = pCells[pCells.Count-1];

            this.ReplacementCell = CalculateReplacement();

            if (this.CalcReplacement)
            {
                foreach (TrackingDataCell cell in pCells)
                {
                    cell.Halt = this;
                }
            }

            GGTransport transport = this.StartCell.Transport;
            // FuelAtStart and FuelAtEnd start at zero and accumulate, so with several fuel sensors
            // they hold the summed level.
            foreach (SensorConfigAdc lAdc in transport.FuelAdc)
            {
                this.FuelAtStart += lAdc.GetValueFiltered(this.StartCell, transport.IgnintionSensor);
                this.FuelAtEnd += lAdc.GetValueFiltered(this.EndCell, transport.IgnintionSensor);
            }
            // pStopTime is in milliseconds: with 300000, any halt up to 5 minutes counts as a
            // stop.
            this.IsStop = TimeSpan.TotalMilliseconds <= pStopTime;
        }

        /// <summary>
        /// Averages GPS fields only over cells with a fix and GSM level over all cells, using
        /// integer division, so altitudes 101 and 102 average to 101. With no GPS cells, the GPS
        /// fields keep their defaults. Time and IDs come from the first cell.
        /// </summary>
        private TrackingDataCell CalculateReplacement()
        {
            TrackingDataCell lCell = new TrackingDataCell();
            Vector2F pos = new Vector2F();
            int alt = 0;
            int gsmlevel = 0;
            int gpsAccuracy = 0;
            int sat = 0;
            int speed = 0;
            int gpsCount = 0;
            for (int i = 0; i < Data.Count; i++)
            {
                TrackingDataCell cell = Data[i];

                if (cell.HasGPS)
                {
                    alt += cell.Alt;
                    pos += cell.Position;
                    speed += cell.Speed;
                    sat += cell.SatelliteCount;
                    gpsAccuracy += cell.GPSAccuracy;
                    gpsCount++;
                }

                gsmlevel += cell.GSMLevel;
            }

            if (gpsCount > 0)
            {
                lCell.Alt = (short)(alt / gpsCount);
                lCell.Position = pos / (float)gpsCount;
                lCell.Speed = (byte)(speed / gpsCount);
                lCell.SatelliteCount = (byte)(sat / gpsCount);
                lCell.GPSAccuracy = (byte)(gpsAccuracy / gpsCount);
            }

            lCell.EventTime = Data[0].EventTime;
            lCell.GSMLevel = (byte)(gsmlevel / Data.Count);
            lCell.ReceivedTime = Data[0].ReceivedTime;
            lCell.ServerID = Data[0].ServerID;
            lCell.TrackerID = Data[0].TrackerID;
            lCell.TrafIn = 0;
            lCell.TrafOut = 0;
            lCell.TransportID = Data[0].TransportID;
            lCell.Halt = this;

            // The replacement always points outward to the halt's neighbours; the neighbours point
            // back to it only when replacement is on.
            lCell.Prev = this.StartCell.Prev;
            lCell.Next = this.EndCell.Next;

            if (this.CalcReplacement)
            {
                lCell.Flags = ETrackingDataFlags.HaltReplacement;
            }

            // With replacement on, splices the replacement into the linked track so that neighbours
            // skip the halt's own cells.
            if(this.CalcReplacement && lCell.Next != null)
                lCell.Next.Prev = lCell;
            if(this.CalcReplacement && lCell.Prev != null)
                lCell.Prev.Next = lCell;

            return lCell;
        }

        /// <summary>
        /// Looks the address up once and caches it. After a failed lookup the fallback text is
        /// non-empty, so later calls return it without retrying.
        /// </summary>
        public string GetAddress()
        {
            if (string.IsNullOrEmpty(this.Address))
            {
                try
                {
                    // ReplacementCell.Position is treated as Mercator and converted to degrees for
                    // the lookup.
                    this.Address = VisicomAPI.PointToAddress(GeoTools.MercatorToWorld(this.ReplacementCell.Position));
                }
                catch (Exception ex)
                {
                    CLog.Instance.AppendError(ex);
                    this.Address = "Неизвестно";
                }
            }
            return this.Address;
        }
    }
}
