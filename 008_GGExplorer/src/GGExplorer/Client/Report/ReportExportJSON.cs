/*
 * Turns a finished ReportResult into one compact JSON object with summary totals, vehicle and
 * sensor settings, a delta-encoded point track, event intervals and zone polygons. It stores that
 * object through the network singleton and returns a portal link carrying the code that comes
 * back. Event and track times are seconds offset from the request's DateFrom as Unix time, held in
 * mBaseDate, which Export sets before any section is built; only ExportTimes writes absolute
 * times. mTr, the report's single vehicle, supplies the speed limit, ignition sensor and ADC
 * settings that several sections read.
 */
namespace GGExplorer.Client.Report
{
    using GGExplorer.Client.BusinessLogic;
    using GGExplorer.Client.Network;
    using GGExplorer.Common;
    using gartenix.Calc;
    using gartenix.Core;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Linq;

    class ReportExportJSON
    {
        /// <summary>
        /// Single vehicle of the request; set in the constructor and again at the start of Export.
        /// </summary>
        private GGTransport mTr;
        private ReportResult mReport;
        /// <summary>
        /// Subtracted from every event time to give small offsets, e.g. DateFrom at Unix 1000 and a
        /// cell at 1360 gives 360.
        /// </summary>
        private int mBaseDate;

        public ReportExportJSON(ReportResult pReport)
        {
            mReport = pReport;
            mTr = pReport.Request.TransportSingle;
        }

        public string Export()
        {
            mTr = mReport.Request.TransportSingle;

            // Must be set before ExportEvents runs, because every interval there subtracts it;
            // ExportData computes the same base itself.
            mBaseDate = CConvert.DateTimeToUnixTime(mReport.Request.DateFrom);
            JObject json = new JObject();
            json.Add("v", GGExplorerMain.Version);
            json.Add("comment", mReport.Request.Comment);
            json.Add("distance", mReport.Distance);
            json.Add("time", ExportTimes());
            json.Add("speed", ExportSpeed());
            json.Add("tr", ExportTransport());
            json.Add("fuel", ExportFuel());
            json.Add("odom", ExportOdom());
            json.Add("data", ExportData());
            json.Add("events", ExportEvents());
            json.Add("zones", ExportZones());

            // The JSON is stored without indentation, and the string the store call yields becomes
            // the link's query string.
            string code = GGNetwork.Instance.StoreReport(json.ToString(Formatting.None)).Start();
            return "https://portal.example/report?" + code;
        }

        /// <summary>
        /// Builds an object keyed by zone ID with name, colour as unsigned ARGB and polygon
        /// vertices converted from Mercator to world coordinates as [x, y] pairs. A zone entered
        /// several times is written once, since later tracks find its key already present.
        /// </summary>
        private JToken ExportZones()
        {
            var zones = new JObject();
            foreach (var tr in mReport.ZoneTracks)
            {
                if (zones.Property(tr.Zone.ID.ToString()) == null)
                {
                    zones.Add(tr.Zone.ID.ToString(), new JObject
                    {
                        { "name", tr.Zone.Name },
                        { "color", (uint)tr.Zone.Color.IntARGB },
                        { "pts", new JArray(tr.Zone.Polygon.Select(pt =>
                        {
                            pt = GeoTools.MercatorToWorld(pt);
                            return new JArray{ pt.X, pt.Y };
                        })) }
                    });
                }
            }
            return zones;
        }

        /// <summary>
        /// Collects report intervals as from/to offsets under drive, stops, fueling, drain, zones
        /// and speed. A key is added only when its array has entries, so a reader must treat a
        /// missing key as no events.
        /// </summary>
        private JToken ExportEvents()
        {
            var res = new JObject();
            var drives = new JArray();
            foreach (var drv in mReport.DriveReport)
            {
                drives.Add(new JObject
                {
                    { "from", drv.Start.DEventTime.DateTimeToUnixTime() - mBaseDate },
                    { "to", drv.End.DEventTime.DateTimeToUnixTime() - mBaseDate }
                });
            }
            if (drives.Count > 0)
                res.Add("drive", drives);

            // A fresh array is assigned rather than cleared, because the previous one is already
            // attached under its key.
            drives = new JArray();
            foreach (var hlt in mReport.Halts)
            {
                drives.Add(new JObject
                {
                    { "from", hlt.StartTime.DateTimeToUnixTime() - mBaseDate },
                    { "to", hlt.EndTime.DateTimeToUnixTime() - mBaseDate }
                });
            }
            if (drives.Count > 0)
                res.Add("stops", drives);


            var filling = new JArray();
            var sinking = new JArray();
            // Each fuel change goes to drain when IsSink is set, otherwise to fueling, with its
            // amount and disabled as the inverse of Enabled.
            foreach (var fl in mReport.Fueling)
            {
                (fl.IsSink ? sinking : filling).Add(new JObject
                {
                    { "from", fl.CellFrom.DEventTime.DateTimeToUnixTime() - mBaseDate },
                    { "to", fl.CellTo.DEventTime.DateTimeToUnixTime() - mBaseDate },
                    { "amount", fl.Value },
                    { "disabled", !fl.Enabled }
                });
            }
            if (filling.Count > 0)
                res.Add("fueling", filling);
            if (sinking.Count > 0)
                res.Add("drain", sinking);

            drives = new JArray();
            foreach (var fl in mReport.ZoneTracks)
            {
                drives.Add(new JObject
                {
                    { "id", fl.Zone.ID },
                    { "from", fl.Enter.DEventTime.DateTimeToUnixTime() - mBaseDate },
                    { "to", fl.Exit.DEventTime.DateTimeToUnixTime() - mBaseDate }
                });
            }
            if (drives.Count > 0)
                res.Add("zones", drives);

            drives = new JArray();
            // Each speed excess starts at its tracking cell and walks linked cells forward,
            // counting only GPS cells, until one is below the vehicle's MaxSpeed; that closing
            // cell is included. E.g. speeds 95, 110, 80 with limit 90 give max 110, avg
            // (95+110+80)/3 = 95 in integer division, and to at the 80 cell.
            foreach (GGExplorer.Tools.CustomProperty cp in mReport.SpeedExcess)
            {
                TrackingDataCell cur = cp.TrackingCell;
                int spmax = cur.Speed;
                int spsum = 0;
                int spcnt = 0;
                for (; cur != null; cur = cur.Next)
                {
                    if (cur.HasGPS)
                    {
                        if (cur.Speed > spmax)
                        {
                            spmax = cur.Speed;
                        }
                        spsum += cur.Speed;
                        spcnt++;
                        if (cur.Speed < mTr.MaxSpeed)
                        {
                            break;
                        }
                    }
                }

                // When the walk runs off the end of the track without a slower cell, cur is null
                // and to equals from.
                drives.Add(new JObject
                {
                    { "from", cp.TrackingCell.DEventTime.DateTimeToUnixTime() - mBaseDate },
                    { "to", cur == null ? cp.TrackingCell.DEventTime.DateTimeToUnixTime() - mBaseDate : cur.DEventTime.DateTimeToUnixTime() - mBaseDate },
                    { "max", spmax },
                    { "avg", spsum / spcnt },
                });
            }
            if (drives.Count > 0)
                res.Add("speed", drives);

            return res;
        }

        private JToken ExportSpeed()
        {
            return new JObject
            {
                { "max", mReport.SpeedMax },
                { "avg", mReport.SpeedAvg }
            };
        }

        private JToken ExportOdom()
        {
            return new JObject
            {
                { "from", mReport.OdometerStart },
                { "to", mReport.OdometerEnd }
            };
        }

        /// <summary>
        /// from and to are absolute Unix times, unlike the offsets elsewhere; drive and stops are
        /// totals in seconds and may be fractional.
        /// </summary>
        private JToken ExportTimes()
        {
            return new JObject
            {
                { "from", mReport.Request.DateFrom.DateTimeToUnixTime() },
                { "to", mReport.Request.DateTo.DateTimeToUnixTime() },
                { "drive", mReport.RunTime.TotalSeconds },
                { "stops", mReport.TotalHaltTime.TotalSeconds },
            };
        }

        /// <summary>
        /// Delta-encodes the track: every point carries "t", and other fields appear only when they
        /// differ beyond a threshold from the value last written for that field, so a reader must
        /// carry the last value forward.
        /// </summary>
        private JToken ExportData()
        {
            var arr = new JArray();

            // curdt starts as a default cell and the last* values copy its defaults. So the first
            // point writes only fields that differ from those defaults, and its ignition and
            // outline colour are compared against a default cell.
            TrackingDataCell curdt = new TrackingDataCell();
            Vector2F curpos = new Vector2F();
            var lastAlt = curdt.Alt;
            var lastDir = curdt.Direction;
            var lastSpeed = curdt.Speed;
            var lastDist = curdt.Distance;
            var lastFuel = curdt.FuelTotalFiltered;

            int basedt = CConvert.DateTimeToUnixTime(mReport.Request.DateFrom);
            foreach (var det in mReport.DataRaw)
            {
                var cur = new JObject();

                var pos = GeoTools.MercatorToWorld(det.Position);

                cur.Add("t", det.DEventTime.DateTimeToUnixTime() - basedt);
                if (det.HasGPS)
                {
                    // x and y are written independently, each when it moves more than 1e-7 from
                    // the previous GPS point; a reader carries the other forward.
                    if (Math.Abs(curpos.X - pos.X) > 0.0000001)
                        cur.Add("x", pos.X);
                    if (Math.Abs(curpos.Y - pos.Y) > 0.0000001)
                        cur.Add("y", pos.Y);

                    // Altitude, bearing and speed compare against the last value written, not the
                    // previous point. With last written speed 60, a 61 is skipped and a 62 is
                    // written and becomes the new reference.
                    if (Math.Abs(lastAlt - det.Alt) > 1)
                    {
                        cur.Add("a", det.Alt);
                        lastAlt = det.Alt;
                    }
                    if (Math.Abs(lastDir - det.Direction) > 1)
                    {
                        cur.Add("b", det.Direction);
                        lastDir = det.Direction;
                    }
                    if (Math.Abs(lastSpeed - det.Speed) > 1)
                    {
                        cur.Add("s", det.Speed);
                        lastSpeed = det.Speed;
                    }
                    // curpos follows every GPS point, so position is compared step to step, unlike
                    // the other fields.
                    curpos = pos;
                }
                // Distance is checked whether or not the point has GPS.
                if (Math.Abs(lastDist - det.Distance) > 1)
                {
                    cur.Add("d", det.Distance);
                    lastDist = det.Distance;
                }

                // A NaN reading writes nothing but sets the reference to NaN, so the next valid
                // reading is always written; otherwise the threshold is 0.2.
                if (!float.IsNaN(det.FuelTotalFiltered))
                {
                    if (float.IsNaN(lastFuel) || Math.Abs(lastFuel - det.FuelTotalFiltered) > 0.2)
                    {
                        cur.Add("f", det.FuelTotalFiltered);
                        lastFuel = det.FuelTotalFiltered;
                    }
                }
                else
                    lastFuel = det.FuelTotalFiltered;

                // Ignition is written only on change, as 1 or 0; a vehicle without its sensor has none.
                bool curig = mTr.IgnintionSensor != null && mTr.IgnintionSensor.GetValue(det);
                if (mTr.IgnintionSensor != null && curig != mTr.IgnintionSensor.GetValue(curdt))
                    cur.Add("i", curig ? 1 : 0);

                // For each enabled tech-processing sensor, key o plus its index carries the
                // outline colour as unsigned ARGB whenever it differs from the previous point's
                // colour.
                foreach (var adsc in mTr.Config.SensorAdc)
                {
                    if (adsc.Enabled && adsc.SensorType == EAdcSensorType.TechProcessing)
                    {
                        uint prevOut = (uint)adsc.GetOutlineColor(curdt).IntARGB;
                        uint curOut = (uint)adsc.GetOutlineColor(det).IntARGB;

                        if (curOut != prevOut)
                            cur.Add("o" + adsc.Index, curOut);
                    }
                }

                arr.Add(cur);
                // Every point, with or without GPS, becomes the previous point for the ignition
                // and outline checks.
                curdt = det;
            }
            return arr;
        }

        /// <summary>
        /// max is the largest chart maximum among enabled fueling sensors, with 0 for sensors that
        /// don't qualify; the remaining values are report totals copied as they are.
        /// </summary>
        private JToken ExportFuel()
        {
            return new JObject
            {
                { "max", mTr.Config.SensorAdc.Max(a => a.Enabled && a.SensorType == EAdcSensorType.Fueling ? a.ChartMaxValue : 0) },
                { "from", mReport.FuelAtStart },
                { "to", mReport.FuelAtEnd },
                { "cons", mReport.FuelDepletion },
                { "consHour", mReport.FuelDepletionPerHour },
                { "consKm", mReport.FuelDepletionPerKm },
                { "refueled", mReport.Fueled },
                { "drain", mReport.Sinked }
            };
        }

        /// <summary>
        /// Describes the vehicle and its enabled ADC sensors keyed by sensor index; outline
        /// settings are included only when a sensor's outline mode is not Hidden.
        /// </summary>
        private JToken ExportTransport()
        {
            JObject obj = new JObject();
            obj.Add("stateNum", mTr.StateNumber);
            obj.Add("name", mTr.Name);
            obj.Add("trid", mTr.CustomID);
            obj.Add("id", mTr.ID.ToString());
            obj.Add("stopTime", mTr.Config.HaltDetector.StopTime);

            var adc = new JObject();
            obj.Add("adc", adc);

            foreach (var c in mTr.Config.SensorAdc)
            {
                if (c.Enabled)
                {
                    var sens = new JObject();
                    sens.Add("name", c.Name);
                    sens.Add("sensor", c.SensorType.ToString());
                    if (c.OutlineMode != EOutlineMode.Hidden)
                    {
                        var outline = new JObject();
                        outline.Add("width", c.OutlineWidth);
                        outline.Add("minWidth", c.OutlineMinWidth);
                        outline.Add("valAsWidth", c.UseValAsOutlineWidth);
                        sens.Add("outline", outline);
                    }
                    adc.Add(c.Index.ToString(), sens);
                }
            }
            return obj;
        }
    }
}
