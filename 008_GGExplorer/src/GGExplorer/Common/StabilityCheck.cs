/*
 * Holds the thresholds for judging one tracker's data stream, and scans its time-ordered tracking
 * cells to build report rows for each irregularity it finds. Load reads settings from an XML
 * element, from child elements or attributes with the same names. SaveV1 writes them as child
 * elements and SaveV2 as attributes, so Load can read either format back. Collect walks
 * consecutive cell pairs once, keeping counters and first-cell markers for runs of low GSM, high
 * ping, poor GPS and ADC sensor faults. It closes each run when a good cell arrives, flushes open
 * runs after the loop, then adds rows for thinly covered working hours.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GGExplorer.DataLib;
using gartenix.Core;
using System.Xml;

namespace GGExplorer.Common
{
    /// <summary>
    /// Every setting is a public value-type field, so callers may change it directly and Clone
    /// gives a fully independent copy.
    /// </summary>
    public class StabilityCheck //Настройки контроля стабильности
    {
        /// <summary>
        /// Compared with gaps in seconds: from pStartTime to the first cell, from the last cell to
        /// the end, and between consecutive cells.
        /// </summary>
        public int OfflineTime = 1200;//иссякла навигация или связь. с
        /// <summary>
        /// Compared with the change in the cells' Distance value since the last cell that had GPS.
        /// </summary>
        public int OfflineDistance = 500;//иссякла навигация или связь. м
        /// <summary>
        /// Minimum current speed before a speed jump is checked, so a stopped vehicle never
        /// produces BreakBySpeed.
        /// </summary>
        public int SpeedModeThreshold = 3;//режим движения резко меняется (с низкого на высокий или наоборот). км/ч. стоять.
        public int SpeedModeMaxDiff = 40;//режим движения резко меняется (с низкого на высокий или наоборот). км/ч. разбежка.
        /// <summary>
        /// Direction jumps are only checked while the current speed is above this.
        /// </summary>
        public int DirectionCheckSpeed = 10;//км/ч. переключения курса.
        public int DirectionCheckMaxDiff = 40;//градусы
        /// <summary>
        /// BreakByPowerOn needs the current cell, the previous cell or the last GPS cell to exceed
        /// this speed.
        /// </summary>
        public int PowerChangeSpeed = 3;//переключение статуса или напряжения. км/ч. резкая остановка или начало движения
        public int GSMLevelLow = -100;//порог, дБм
        /// <summary>
        /// A low-signal run is reported once it has at least this many cells; zero or less turns
        /// off the count test.
        /// </summary>
        public int GSMLevelLowCount = 5;//количество подряд
        /// <summary>
        /// Defaults to 0, which turns off the duration test, because Collect only applies it when
        /// this is above zero.
        /// </summary>
        public int GSMLevelLowTime;//время, с
        /// <summary>
        /// Integer threshold compared directly with GPSAccuracy; any cell above it counts as a bad
        /// GPS cell.
        /// </summary>
        public int MaxHDOP = 1;//порог точности
        public int MinSatellites = 5;//минимум спутников
        /// <summary>
        /// Zero or less turns off UnstableGPS rows entirely, because both the in-loop and the final
        /// checks require it to be above zero.
        /// </summary>
        public int UnstableGPSFailCount = 3;//количество подряд
        public bool CheckAdcSensors = true;//проверять датчики адц
        /// <summary>
        /// Hour h of local time counts as working when bit (1 &lt;&lt; h) is set here.
        /// </summary>
        public int WorkHourMask = 261888;//время работы. маска часов, с 8 до 18 - рабочие
        /// <summary>
        /// Tested with 1 &lt;&lt; (int)DayOfWeek, where Sunday is 0.
        /// </summary>
        public int WorkDayMask = 31;//дни работы. маска дней недели
        /// <summary>
        /// Any cell whose Ping exceeds this starts or extends a high-ping run.
        /// </summary>
        public int MaxPing = 180;//пинг, сек
        /// <summary>
        /// Allowed mismatch, in seconds, between the elapsed tracker time and the elapsed
        /// tachograph counter.
        /// </summary>
        public int AbsoluteTimeMaxDiff = 10;//отклонение абсолютного времени таймера по сравнению со временем тахографа, сек

        /// <summary>
        /// Reads the format from either Save method; unknown names are ignored and settings that
        /// are absent keep their current values.
        /// </summary>
        public void Load(XmlElement pElement)
        {
            // Child elements are applied first and attributes second, so an attribute overrides a
            // child element of the same name.
            foreach (XmlElement e in pElement)
                LoadConfValue(e.Name, e.InnerText);
            foreach (XmlAttribute a in pElement.Attributes)
                LoadConfValue(a.Name, a.Value);
        }
        /// <summary>
        /// Names are matched case-sensitively against exactly the strings SaveV1 and SaveV2 write.
        /// </summary>
        private void LoadConfValue(string pName, string pValue)
        {
            switch (pName)
            {
                case "OfflineTime": OfflineTime = CConvert.GetInt(pValue); break;
                case "OfflineDistance": OfflineDistance = CConvert.GetInt(pValue); break;
                case "SpeedModeThreshold": SpeedModeThreshold = CConvert.GetInt(pValue); break;
                case "SpeedModeMaxDiff": SpeedModeMaxDiff = CConvert.GetInt(pValue); break;
                case "DirectionCheckSpeed": DirectionCheckSpeed = CConvert.GetInt(pValue); break;
                case "DirectionCheckMaxDiff": DirectionCheckMaxDiff = CConvert.GetInt(pValue); break;
                case "PowerChangeSpeed": PowerChangeSpeed = CConvert.GetInt(pValue); break;
                case "GSMLevelLow": GSMLevelLow = CConvert.GetInt(pValue); break;
                case "GSMLevelLowCount": GSMLevelLowCount = CConvert.GetInt(pValue); break;
                case "GSMLevelLowTime": GSMLevelLowTime = CConvert.GetInt(pValue); break;
                case "MaxHDOP": MaxHDOP = CConvert.GetInt(pValue); break;
                case "MinSatellites": MinSatellites = CConvert.GetInt(pValue); break;
                case "UnstableGPSFailCount": UnstableGPSFailCount = CConvert.GetInt(pValue); break;
                case "CheckAdcSensors": CheckAdcSensors = CConvert.GetBoolean(pValue); break;
                case "WorkDayMask": WorkDayMask = CConvert.GetInt(pValue); break;
                case "WorkHourMask": WorkHourMask = CConvert.GetInt(pValue); break;
                case "MaxPing": MaxPing = CConvert.GetInt(pValue); break;
                case "AbsoluteTimeMaxDiff": AbsoluteTimeMaxDiff = CConvert.GetInt(pValue); break;
            }
        }
        /// <summary>
        /// Writes a StabilityConfig element with one child element per setting; CheckAdcSensors
        /// goes out as bool.ToString text.
        /// </summary>
        public void SaveV1(XmlWriter pWr)
        {
            pWr.WriteStartElement("StabilityConfig");
            pWr.WriteElementString("OfflineTime", OfflineTime.ToString());
            pWr.WriteElementString("OfflineDistance", OfflineDistance.ToString());
            pWr.WriteElementString("SpeedModeThreshold", SpeedModeThreshold.ToString());
            pWr.WriteElementString("SpeedModeMaxDiff", SpeedModeMaxDiff.ToString());
            pWr.WriteElementString("DirectionCheckSpeed", DirectionCheckSpeed.ToString());
            pWr.WriteElementString("DirectionCheckMaxDiff", DirectionCheckMaxDiff.ToString());
            pWr.WriteElementString("PowerChangeSpeed", PowerChangeSpeed.ToString());
            pWr.WriteElementString("GSMLevelLow", GSMLevelLow.ToString());
            pWr.WriteElementString("GSMLevelLowCount", GSMLevelLowCount.ToString());
            pWr.WriteElementString("GSMLevelLowTime", GSMLevelLowTime.ToString());
            pWr.WriteElementString("MaxHDOP", MaxHDOP.ToString());
            pWr.WriteElementString("MinSatellites", MinSatellites.ToString());
            pWr.WriteElementString("UnstableGPSFailCount", UnstableGPSFailCount.ToString());
            pWr.WriteElementString("CheckAdcSensors", CheckAdcSensors.ToString());
            pWr.WriteElementString("WorkHourMask", WorkHourMask.ToString());
            pWr.WriteElementString("WorkDayMask", WorkDayMask.ToString());
            pWr.WriteElementString("MaxPing", MaxPing.ToString());
            pWr.WriteElementString("AbsoluteTimeMaxDiff", AbsoluteTimeMaxDiff.ToString());
            pWr.WriteEndElement();
        }
        /// <summary>
        /// Writes the same names and values as SaveV1, but as attributes of a single
        /// StabilityConfig element.
        /// </summary>
        public void SaveV2(XmlWriter pWr)
        {
            pWr.WriteStartElement("StabilityConfig");
            pWr.WriteAttributeString("OfflineTime", OfflineTime.ToString());
            pWr.WriteAttributeString("OfflineDistance", OfflineDistance.ToString());
            pWr.WriteAttributeString("SpeedModeThreshold", SpeedModeThreshold.ToString());
            pWr.WriteAttributeString("SpeedModeMaxDiff", SpeedModeMaxDiff.ToString());
            pWr.WriteAttributeString("DirectionCheckSpeed", DirectionCheckSpeed.ToString());
            pWr.WriteAttributeString("DirectionCheckMaxDiff", DirectionCheckMaxDiff.ToString());
            pWr.WriteAttributeString("PowerChangeSpeed", PowerChangeSpeed.ToString());
            pWr.WriteAttributeString("GSMLevelLow", GSMLevelLow.ToString());
            pWr.WriteAttributeString("GSMLevelLowCount", GSMLevelLowCount.ToString());
            pWr.WriteAttributeString("GSMLevelLowTime", GSMLevelLowTime.ToString());
            pWr.WriteAttributeString("MaxHDOP", MaxHDOP.ToString());
            pWr.WriteAttributeString("MinSatellites", MinSatellites.ToString());
            pWr.WriteAttributeString("UnstableGPSFailCount", UnstableGPSFailCount.ToString());
            pWr.WriteAttributeString("CheckAdcSensors", CheckAdcSensors.ToString());
            pWr.WriteAttributeString("WorkHourMask", WorkHourMask.ToString());
            pWr.WriteAttributeString("WorkDayMask", WorkDayMask.ToString());
            pWr.WriteAttributeString("MaxPing", MaxPing.ToString());
            pWr.WriteAttributeString("AbsoluteTimeMaxDiff", AbsoluteTimeMaxDiff.ToString());
            pWr.WriteEndElement();
        }

        /// <summary>
        /// Relies on pData being in time order, since every check subtracts the previous cell's
        /// time, distance or counters from the current one. Fewer than two cells return an empty
        /// list, with no offline or hourly rows at all.
        /// </summary>
        internal List<TStabilityReportRow> Collect(List<TrackingDataCell> pData, TTransportRow pTransport, TransportConfig pConfig, ETrackerFace pTrackerFace, DateTime pStartTime, DateTime pEndTime)
        {
            var aIssues = new List<TStabilityReportRow>();
            if (pData.Count < 2)
                return aIssues;
            // aCur starts at the first cell; each iteration moves it into aPrev, so pairs run
            // (0,1), (1,2), and so on.
            TrackingDataCell aCur = pData[0];
            // Set from aPrev only, so it is always the latest GPS cell before the current one and
            // never the current cell itself.
            TrackingDataCell aLastGPS = null;
            // Each marker holds the first cell of an open run and is null when no run is open.
            TrackingDataCell aGSMLow = null, aBadGPS = null, aHighPingCell = null;

            int aGSMLowCount = 0, aUnstableGPSFailCount = 0, aHighPing = 0;
            // Indexed by SensorConfigAdc.Index, so every checked sensor's Index must be below
            // MaxAdcSensors.
            int[] aAdcSensorFailCount = new int[TransportConfig.MaxAdcSensors];
            TrackingDataCell[] aAdcSensorFailFirstCell = new TrackingDataCell[TransportConfig.MaxAdcSensors];
            int[] aAdcSensorRangeFailCount = new int[TransportConfig.MaxAdcSensors];
            TrackingDataCell[] aAdcSensorRangeFailFirstCell = new TrackingDataCell[TransportConfig.MaxAdcSensors];

            // Counts cells per hour number from GetHourByDate; pData[0] is not counted because the
            // loop starts at 1.
            CDictionary<int, int> aCellTime = new CDictionary<int, int>();

            // Gap at the start of the period. Example: with OfflineTime 1200, a first cell 25
            // minutes after pStartTime is a 1500 s gap, which is above 1200, so a row covering
            // pStartTime up to that cell is added.
            if ((pData[0].DEventTime - pStartTime).TotalSeconds > OfflineTime)
                aIssues.Add(new TStabilityReportRow
                {
                    CompanyID = pTransport.CompanyID,
                    StartDate = pStartTime,
                    EventType = EStabilityEventType.OfflineByTime,
                    EndDate = pData[0].DEventTime,
                    TransportID = pTransport.ID,
                    Distance = 0,
                    IntParam1 = 0,
                    IntParam2 = 0,
                    PackCount = 2,
                });
            // Clamping the end to the current time keeps a period that ends in the future from
            // counting its future part as offline.
            DateTime aNow = pEndTime >= DateTime.Now ? DateTime.Now : pEndTime;
            if ((aNow - pData[pData.Count - 1].DEventTime).TotalSeconds > OfflineTime)
                aIssues.Add(new TStabilityReportRow
                {
                    CompanyID = pTransport.CompanyID,
                    StartDate = pData[pData.Count - 1].DEventTime,
                    EventType = EStabilityEventType.OfflineByTime,
                    EndDate = aNow,
                    TransportID = pTransport.ID,
                    Distance = 0,
                    IntParam1 = 0,
                    IntParam2 = 0,
                    PackCount = 2,
                });

            // MinValue ensures the first Teltonika cell falls on a different date and gets its
            // PowerOn row.
            DateTime aLastPowerOnDate = DateTime.MinValue;
            for (int i = 1; i < pData.Count; i++)
            {
                TrackingDataCell aPrev = aCur;
                aCur = pData[i];
                if (aPrev.HasGPS) aLastGPS = aPrev;
                int aHour = TrackingDataCell.GetHourByDate(aCur.DEventTime);
                aCellTime[aHour] = aCellTime[aHour] + 1;

                // Teltonika trackers get one PowerOn row at the first looped cell of each calendar
                // day of DEventTime, besides any flag-based PowerOn row added below.
                if (pTrackerFace == ETrackerFace.Teltonika)
                {
                    DateTime aCurDate = aCur.DEventTime;
                    if (aCurDate.Date != aLastPowerOnDate.Date)
                    {
                        aIssues.Add(CreateIssue(aCur, aCur, pTransport, pConfig,
                            EStabilityEventType.PowerOn, 1, (byte)aCur.Flags, 0));
                        aCurDate = aCur.DEventTime;
                        aLastPowerOnDate = aCurDate.Date;
                    }
                }

                // Uses the numeric EventTime difference directly in seconds; the row spans from
                // the previous cell to the current one.
                if (aCur.EventTime - aPrev.EventTime > OfflineTime)
                    aIssues.Add(CreateIssue(aPrev, aCur, pTransport, pConfig,
                        EStabilityEventType.OfflineByTime, 2, 0, 0));
                // A restart only counts as a break while the vehicle is moving by at least one of
                // these three speeds.
                if (aCur.Speed > PowerChangeSpeed || aPrev.Speed > PowerChangeSpeed
                        || aLastGPS != null && aLastGPS.Speed > PowerChangeSpeed)
                {
                    if (aCur.HasFlag(ETrackingDataFlags.PowerOn | ETrackingDataFlags.MKWDT | ETrackingDataFlags.TelitWDT))
                        aIssues.Add(CreateIssue(aPrev, aCur, pTransport, pConfig,
                            EStabilityEventType.BreakByPowerOn, 1, (byte)aCur.Flags, 0));
                }
                // Independent of movement, so a moving cell with these flags can produce both
                // BreakByPowerOn and PowerOn rows.
                if (aCur.HasFlag(ETrackingDataFlags.PowerOn) || (aCur.Digital64 & 2097152) != 0)
                    aIssues.Add(CreateIssue(aCur, aCur, pTransport, pConfig,
                        EStabilityEventType.PowerOn, 1, (byte)aCur.Flags, 0));
                if (aCur.HasFlag(ETrackingDataFlags.MKWDT | ETrackingDataFlags.TelitWDT))
                    aIssues.Add(CreateIssue(aCur, aCur, pTransport, pConfig,
                        EStabilityEventType.Reboot, 1, (byte)aCur.Flags, 0));
                if (aCur.HasFlag(ETrackingDataFlags.InitPhase))
                    aIssues.Add(CreateIssue(aCur, aCur, pTransport, pConfig,
                        EStabilityEventType.InitPack, 1, (byte)aCur.Flags, 0));

                // Only cells with the Operate flag reach the checks below. Other cells leave every
                // open run and its counter untouched, so they neither extend nor close a run.
                if (aCur.HasFlag(ETrackingDataFlags.Operate))
                {
                    if (aLastGPS != null && aCur.HasGPS)
                    {
                        // Only ADC 17's presence is tested, yet ADC 16 is read as well, with 0 as
                        // the fallback passed to GetAdcValue.
                        if (pConfig.SensorAdc[17].HasValue(aCur) && pConfig.SensorAdc[17].HasValue(aLastGPS))
                        {
                            // The tachograph counter is ADC 17 in the high 16 bits and ADC 16 in
                            // the low bits. Example: ADC 17 = 2 and ADC 16 = 100 give 2 * 65536 +
                            // 100 = 131172.
                            uint aTachDown = (uint)(pConfig.SensorAdc[17].GetAdcValue(aCur, 0) * 65536 + pConfig.SensorAdc[16].GetAdcValue(aCur, 0));
                            uint aTachUp = (uint)(pConfig.SensorAdc[17].GetAdcValue(aLastGPS, 0) * 65536 + pConfig.SensorAdc[16].GetAdcValue(aLastGPS, 0));
                            // Example: tracker times 60 s apart while the counter advanced 45 give
                            // |60 - 45| = 15, which is above 10, so an AbsoluteTimeBreak row is
                            // added carrying 60 and 45.
                            if (Math.Abs(aCur.EventTime - aLastGPS.EventTime - (aTachDown - aTachUp)) > AbsoluteTimeMaxDiff)
                                aIssues.Add(CreateIssue(aLastGPS, aCur, pTransport, pConfig,
                                    EStabilityEventType.AbsoluteTimeBreak, 1, (long)(aCur.EventTime - aLastGPS.EventTime), (long)(aTachDown - aTachUp)));
                        }
                        if (aCur.Distance - aLastGPS.Distance > OfflineDistance)
                            aIssues.Add(CreateIssue(aLastGPS, aCur, pTransport, pConfig,
                                EStabilityEventType.BreakByDistance, 2, 0, 0));
                        // Example: last GPS speed 5 and current speed 60 give a difference of 55,
                        // above 40, and 60 is above 3, so a BreakBySpeed row is added.
                        if (aCur.Speed > SpeedModeThreshold && Math.Abs(aCur.Speed - aLastGPS.Speed) > SpeedModeMaxDiff)
                            aIssues.Add(CreateIssue(aLastGPS, aCur, pTransport, pConfig,
                                EStabilityEventType.BreakBySpeed, 2, aCur.Speed, aLastGPS.Speed));
                        // Uses the shorter way around the circle. Example: 350° and 10° give |340|
                        // versus 360 - 340 = 20, and 20 is not above 40, so no row is added.
                        if (aCur.Speed > DirectionCheckSpeed
                            && Math.Min(Math.Abs(aCur.Direction - aLastGPS.Direction), 360 - Math.Abs(aCur.Direction - aLastGPS.Direction)) > DirectionCheckMaxDiff)
                            aIssues.Add(CreateIssue(aLastGPS, aCur, pTransport, pConfig,
                                EStabilityEventType.BreakByDirection, 2, aCur.Direction, aLastGPS.Direction));
                    }
                    //датчики адц
                    if (CheckAdcSensors)
                    {
                        // Each enabled sensor tracks two runs of its own: missing values and
                        // out-of-range values. Range is only judged on cells where the value is
                        // present.
                        foreach (SensorConfigAdc s in pConfig.SensorAdc)
                        {
                            if (!s.Enabled || !s.StabilityCheckEnabled)
                                continue;
                            //отвалились датчики адц

                            if (!s.HasValue(aCur))
                            {
                                ++aAdcSensorFailCount[(int)s.Index];
                                if (aAdcSensorFailFirstCell[(int)s.Index] == null)
                                    aAdcSensorFailFirstCell[(int)s.Index] = aCur;
                            }
                            else
                            {
                                int? aCurValue = s.GetAdcValue(aCur);
                                // A missing-value run closes on the first cell that has a value.
                                // It is reported only if its count is strictly above
                                // StabilityFailCount or its duration is strictly above
                                // StabilityFailTime. Each test is off when its setting is zero or
                                // less.
                                if (aAdcSensorFailFirstCell[(int)s.Index] != null
                                    && (s.StabilityFailCount > 0 && aAdcSensorFailCount[(int)s.Index] > s.StabilityFailCount
                                    || s.StabilityFailTime > 0 && (aCur.DEventTime - aAdcSensorFailFirstCell[(int)s.Index].DEventTime).TotalSeconds > s.StabilityFailTime))
                                    aIssues.Add(CreateIssue(aAdcSensorFailFirstCell[(int)s.Index], aCur, pTransport, pConfig,
                                        EStabilityEventType.SensorAbsent, aAdcSensorFailCount[(int)s.Index], s.Index, 0));
                                // The reset happens whether or not a row was added, so runs below
                                // both limits are dropped.
                                aAdcSensorFailCount[(int)s.Index] = 0;
                                aAdcSensorFailFirstCell[(int)s.Index] = null;
                                //неверно идут датчики адц
                                if (!aCurValue.HasValue || aCurValue < s.StabilityRangeLow || aCurValue > s.StabilityRangeHigh)
                                {
                                    ++aAdcSensorRangeFailCount[(int)s.Index];
                                    if (aAdcSensorRangeFailFirstCell[(int)s.Index] == null)
                                        aAdcSensorRangeFailFirstCell[(int)s.Index] = aCur;
                                }
                                else
                                {
                                    // Same closing rule as the missing-value run, using the range
                                    // count and time limits.
                                    if (aAdcSensorRangeFailFirstCell[(int)s.Index] != null
                                        && (s.StabilityRangeFailCount > 0 && aAdcSensorRangeFailCount[(int)s.Index] > s.StabilityRangeFailCount
                                        || s.StabilityRangeFailTime > 0 && (aCur.DEventTime - aAdcSensorRangeFailFirstCell[(int)s.Index].DEventTime).TotalSeconds > s.StabilityRangeFailTime))
                                        aIssues.Add(CreateIssue(aAdcSensorRangeFailFirstCell[(int)s.Index], aCur, pTransport, pConfig,
                                            EStabilityEventType.SensorIncorrect, aAdcSensorRangeFailCount[(int)s.Index], s.Index, 0));
                                    aAdcSensorRangeFailCount[(int)s.Index] = 0;
                                    aAdcSensorRangeFailFirstCell[(int)s.Index] = null;
                                }
                            }
                        }
                    }
                    //порог сигнала GSM
                    if (aCur.GSMLevelCalc < GSMLevelLow)
                    {
                        // aGSMLow keeps the first low cell, and its GSMLevelCalc becomes IntParam1
                        // of the row.
                        ++aGSMLowCount;
                        if (aGSMLow == null)
                            aGSMLow = aCur;
                    }
                    else
                    {
                        // Unlike the ADC checks, these comparisons use >=. Example: with count 5,
                        // five consecutive low cells followed by a good one produce a GSMLow row
                        // with PackCount 5.
                        if ((aGSMLowCount > 0 || aGSMLow != null) && (
                        GSMLevelLowCount > 0 && aGSMLowCount >= GSMLevelLowCount
                        || GSMLevelLowTime > 0 && (aCur.DEventTime - aGSMLow.DEventTime).TotalSeconds >= GSMLevelLowTime))
                            aIssues.Add(CreateIssue(aGSMLow, aCur, pTransport, pConfig,
                                EStabilityEventType.GSMLow, aGSMLowCount, aGSMLow.GSMLevelCalc, 0));
                        aGSMLowCount = 0;
                        aGSMLow = null;
                    }

                    //пинг
                    if (aCur.Ping > MaxPing)
                    {
                        // Ping runs have no length threshold, so even a single high-ping cell
                        // produces a row.
                        ++aHighPing;
                        if (aHighPingCell == null)
                            aHighPingCell = aCur;
                    }
                    else
                    {
                        // Inside the loop the row ends at aPrev, the last high-ping cell; the
                        // flush after the loop ends it at aCur instead.
                        if (aHighPing > 0 || aHighPingCell != null)
                            aIssues.Add(CreateIssue(aHighPingCell, aPrev, pTransport, pConfig,
                                EStabilityEventType.HighPing, aHighPing, aHighPingCell.Ping, 0));
                        aHighPing = 0;
                        aHighPingCell = null;
                    }

                    //порог спутников и точности gps
                    if (aCur.GPSAccuracy > MaxHDOP || aCur.SatelliteCount < MinSatellites)
                    {
                        // aBadGPS keeps the first bad cell, whose accuracy and satellite count
                        // become the row's parameters.
                        ++aUnstableGPSFailCount;
                        if (aBadGPS == null)
                            aBadGPS = aCur;
                    }
                    else
                    {
                        if (UnstableGPSFailCount > 0 && aUnstableGPSFailCount >= UnstableGPSFailCount)
                            aIssues.Add(CreateIssue(aBadGPS, aCur, pTransport, pConfig,
                                EStabilityEventType.UnstableGPS, aUnstableGPSFailCount, aBadGPS.GPSAccuracy, aBadGPS.SatelliteCount));
                        aUnstableGPSFailCount = 0;
                        aBadGPS = null;
                    }
                }
            }
            // Runs still open after the last cell are flushed here, ending at the final cell and
            // using the same tests as inside the loop.
            if ((aGSMLowCount > 0 || aGSMLow != null) && (
                GSMLevelLowCount > 0 && aGSMLowCount >= GSMLevelLowCount
                || GSMLevelLowTime > 0 && (aCur.DEventTime - aGSMLow.DEventTime).TotalSeconds >= GSMLevelLowTime))
                aIssues.Add(CreateIssue(aGSMLow, aCur, pTransport, pConfig,
                    EStabilityEventType.GSMLow, aGSMLowCount, aGSMLow.GSMLevelCalc, 0));

            if (aHighPing > 0 || aHighPingCell != null)
                aIssues.Add(CreateIssue(aHighPingCell, aCur, pTransport, pConfig,
                    EStabilityEventType.HighPing, aHighPing, aHighPingCell.Ping, 0));
            if (UnstableGPSFailCount > 0 && aUnstableGPSFailCount >= UnstableGPSFailCount)
                aIssues.Add(CreateIssue(aBadGPS, aCur, pTransport, pConfig,
                    EStabilityEventType.UnstableGPS, aUnstableGPSFailCount, aBadGPS.GPSAccuracy, aBadGPS.SatelliteCount));

            // Open ADC runs are flushed with the strict > tests; no counter reset is needed
            // because the method returns afterwards.
            if (CheckAdcSensors)
            {
                foreach (SensorConfigAdc s in pConfig.SensorAdc)
                {
                    if (!s.Enabled || !s.StabilityCheckEnabled)
                        continue;
                    if (aAdcSensorFailFirstCell[(int)s.Index] != null
                        && (s.StabilityFailCount > 0 && aAdcSensorFailCount[(int)s.Index] > s.StabilityFailCount
                        || s.StabilityFailTime > 0 && (aCur.DEventTime - aAdcSensorFailFirstCell[(int)s.Index].DEventTime).TotalSeconds > s.StabilityFailTime))
                        aIssues.Add(CreateIssue(aAdcSensorFailFirstCell[(int)s.Index], aCur, pTransport, pConfig,
                            EStabilityEventType.SensorAbsent, aAdcSensorFailCount[(int)s.Index], s.Index, 0));
                    if (aAdcSensorRangeFailFirstCell[(int)s.Index] != null
                        && (s.StabilityRangeFailCount > 0 && aAdcSensorRangeFailCount[(int)s.Index] > s.StabilityRangeFailCount
                        || s.StabilityRangeFailTime > 0 && (aCur.DEventTime - aAdcSensorRangeFailFirstCell[(int)s.Index].DEventTime).TotalSeconds > s.StabilityRangeFailTime))
                        aIssues.Add(CreateIssue(aAdcSensorRangeFailFirstCell[(int)s.Index], aCur, pTransport, pConfig,
                            EStabilityEventType.SensorIncorrect, aAdcSensorRangeFailCount[(int)s.Index], s.Index, 0));
                }
            }

            // Hourly check from the start hour up to the earlier of the end hour and the current
            // hour, so future hours are never flagged.
            int aStartHour = TrackingDataCell.GetHourByDate(pStartTime);
            int aEndHour = TrackingDataCell.GetHourByDate(pEndTime);
            int aNowHour = TrackingDataCell.GetHourByDate(DateTime.Now);
            aEndHour = Math.Min(aEndHour, aNowHour);
            for (; aStartHour <= aEndHour; aStartHour++)
            {
                int aCnt = aCellTime[aStartHour];
                // An hour with fewer than 3 counted cells is thin; an hour with no cells at all
                // yields 0 and is flagged too.
                if (aCnt < 3)
                {
                    DateTime aStartTime = TrackingDataCell.GetDateByHour(aStartHour);
                    DateTime aLocalTime = aStartTime.ToLocalTime();
                    // Example: for a local time of 9:00, the hour bit is 1 << 9; the row is added
                    // only if both that bit and the weekday bit are set in their masks.
                    if (((1 << (int)aLocalTime.DayOfWeek) & WorkDayMask) != 0 && ((1 << aLocalTime.Hour) & WorkHourMask) != 0)
                        aIssues.Add(new TStabilityReportRow
                        {
                            CompanyID = pTransport.CompanyID,
                            StartDate = aLocalTime,
                            EventType = EStabilityEventType.OfflineWorkTime,
                            EndDate = aLocalTime.AddHours(1),
                            TransportID = pTransport.ID,
                            Distance = 0,
                            IntParam1 = 0,
                            IntParam2 = 0,
                            PackCount = aCnt,
                        });
                }
            }
            return aIssues;
        }
        /// <summary>
        /// Besides building the row, this marks the cells it covers. It follows Next from pFrom,
        /// OR-ing pType into each cell until pTo is reached or Next becomes null, and then marks
        /// pTo itself. Because the marking uses |=, one cell can collect several event types.
        /// </summary>
        private TStabilityReportRow CreateIssue(TrackingDataCell pFrom, TrackingDataCell pTo, TTransportRow pTransport, TransportConfig pConfig, EStabilityEventType pType, int pPackCount, long pParam1, long pParam2)
        {
            TrackingDataCell aCell;
            for (aCell = pFrom; aCell != null && aCell != pTo; aCell = aCell.Next)
            {
                // When a cell stands in for a halt, marking moves to the halt's StartCell and the
                // walk carries on from that cell's Next.
                if (aCell.HasFlag(ETrackingDataFlags.HaltReplacement))
                    aCell = aCell.Halt.StartCell;
                aCell.StabilityEventType |= pType;
            }
            pTo.StabilityEventType |= pType;
            // Distance is the difference of the cells' Distance values, so it is 0 when pFrom and
            // pTo are the same cell.
            float aDist = pTo.Distance - pFrom.Distance;
            return new TStabilityReportRow
                {
                    CompanyID = pTransport.CompanyID,
                    EndDate = pTo.DEventTime,
                    EventType = pType,
                    StartDate = pFrom.DEventTime,
                    TransportID = pTransport.ID,
                    Distance = aDist,
                    IntParam1 = pParam1,
                    IntParam2 = pParam2,
                    PackCount = pPackCount,
                };
        }

        /// <summary>
        /// MemberwiseClone is enough here because every field is a value type.
        /// </summary>
        public StabilityCheck Clone()
        {
            return (StabilityCheck)this.MemberwiseClone();
        }
    }
}
