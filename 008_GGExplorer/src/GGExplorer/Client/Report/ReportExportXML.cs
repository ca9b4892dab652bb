/*
 * Runs a one-day report for every vehicle in turn and exports them to one XML file when the
 * program is started with --exportXmlReport. Each report's completion handler writes its report
 * element and starts the next vehicle, so only one report uses the shared XmlWriter and mReport at
 * a time. Written events are tracked in mEventPeriods by report and event ID. After the last
 * vehicle, FinishExport appends visited zones, saves the raw text, reloads it to add ref children
 * linking overlapping events, and writes the target file.
 */
namespace GGExplorer.Client.Report
{
    using GGExplorer.Client.BusinessLogic;
    using GGExplorer.Client.Map;
    using GGExplorer.Client.Tools;
    using GGExplorer.Common;
    using gartenix.Calc;
    using gartenix.Core;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml;

    class ReportExportXML
    {
        /// <summary>
        /// Time span of one written event and the IDs of events in the same report that start or
        /// end inside it.
        /// </summary>
        private class Period
        {
            public DateTime From;
            public DateTime To;
            public List<string> Refs = new List<string>();
        }

        /// <summary>
        /// Keyed by report request ID, then event GUID; static, so every instance shares it.
        /// </summary>
        private static CDictionary<long, CDictionary<string, Period>> mEventPeriods = new CDictionary<long, CDictionary<string, Period>>();

        /// <summary>
        /// Acts only when --exportXmlReport is present. Whatever argument follows it is the output
        /// path, even another flag, and a fixed default path is used when the flag comes last.
        /// </summary>
        public static void AutoExport()
        {
            int kk = GGExplorerMain.Args.IndexOf("--exportXmlReport");
            if (kk >= 0)
            {
                var exp = new ReportExportXML();
                string filePath = kk >= GGExplorerMain.Args.Count - 1 ? @"C:\export-report.xml" : GGExplorerMain.Args[kk + 1];
                exp.Start(filePath);
            }
        }

        private StringBuilder mSb = new StringBuilder();
        private int mTrIndex = 0;
        private ReadOnlyCollection<GGTransport> mTr = GGTransport.GetAll();
        private XmlWriter mWr;
        private ReportResult mReport;
        private List<GGZone> mZones = new List<GGZone>();
        private string mFilePath;
        private VPopup mPopup;

        public ReportExportXML()
        {
            var stt = new XmlWriterSettings();
            stt.Indent = true;
            // The text is saved as UTF-8 later, so it carries no declaration of its UTF-16 builder.
            stt.OmitXmlDeclaration = true;
            // All elements are written into mSb and only reach disk in FinishExport.
            mWr = XmlWriter.Create(mSb, stt);
        }

        private void Start(string pFilePath)
        {
            // Shows an error box and exports nothing when there are no vehicles or more than 200.
            if (mTr.Count <= 0 || mTr.Count > 200)
            {
                GGMessageBox.Error("Експорт звіту в XML підтримується тільки для компаній з кіл-ком транспорту 1-200");
                return;
            }
            mPopup = new VPopup(ELogStatus.Success, 0, "Виконується звіт", "Програма формує звіт по всьому транспорту з експортом до XML", false);
            mFilePath = pFilePath;
            // The export root opened here is closed in FinishExport after the last vehicle.
            mWr.WriteStartElement("export");
            Export(mTr[mTrIndex]);
        }

        private void Export(GGTransport pTr)
        {
            int kk;

            // Yesterday by default; the argument after --date, if present, is parsed as the day
            // instead, and the report runs from its midnight to one second before the next.
            DateTime start = DateTime.Now.Date.AddDays(-1);
            kk = GGExplorerMain.Args.IndexOf("--date");
            if (kk >= 0)
                start = DateTime.Parse(GGExplorerMain.Args[kk + 1]);

            GGReport rtr = new GGReport(start.Date, start.Date.AddDays(1).AddSeconds(-1), new GGTransport[] { pTr });
            CLog.Instance.AppendDebug("ReportExportXML::Export {0}", pTr.DisplayName);

            // If creating or starting the report throws, an error report element is written and
            // the run moves to the next vehicle instead of stopping.
            try
            {
                mReport = new ReportResult(rtr);
                mReport.Completed += new ReportCompleteHandler(mReport_Completed);
                mReport.Start();
            }
            catch (Exception ex)
            {
                CLog.Instance.AppendError(ex);
                mWr.WriteStartElement("report");
                mWr.WriteAttributeString("id", rtr.ID.ToString());
                mWr.WriteAttributeString("statenum", rtr.TransportSingle.StateNumber);
                // DateTo is 23:59:59 of the report day, so subtracting a minute keeps the same
                // date.
                mWr.WriteAttributeString("date", rtr.DateTo.AddMinutes(-1).ToString("yyyy-MM-dd"));
                mWr.WriteAttributeString("error", ex.Message);
                mWr.WriteEndElement();
                RunNext();
            }
        }

        /// <summary>
        /// Called when a vehicle's report finishes. On error it writes an error element; otherwise
        /// it writes summary attributes and one event per zone visit, halt, fuel change and drive,
        /// then links overlapping events and moves on.
        /// </summary>
        private void mReport_Completed(ReportResult pRep)
        {
            CLog.Instance.AppendDebug("ReportExportXML::mReport_Completed {0}", pRep.Request.TransportSingle.DisplayName);
            if (pRep.Error != null)
            {
                CLog.Instance.AppendError(pRep.Error);
                mWr.WriteStartElement("report");
                mWr.WriteAttributeString("id", pRep.Request.ID.ToString());
                mWr.WriteAttributeString("statenum", pRep.Request.TransportSingle.StateNumber);
                mWr.WriteAttributeString("date", pRep.Request.DateTo.AddMinutes(-1).ToString("yyyy-MM-dd"));
                mWr.WriteAttributeString("error", pRep.Error.Message);
                mWr.WriteEndElement();
                RunNext();
            }
            else
            {
                mWr.WriteStartElement("report");
                mWr.WriteAttributeString("id", pRep.Request.ID.ToString());
                mWr.WriteAttributeString("statenum", pRep.Request.TransportSingle.StateNumber);
                mWr.WriteAttributeString("date", pRep.Request.DateTo.AddMinutes(-1).ToString("yyyy-MM-dd"));
                // Distance is divided by 1000 and written without decimals; fuel figures keep two,
                // and a NaN consumption is written as 0.
                mWr.WriteAttributeString("mileage", (pRep.Distance / 1000).ToString("f0"));
                mWr.WriteAttributeString("fueled", pRep.Fueled.ToString("f2"));
                mWr.WriteAttributeString("consumption", float.IsNaN(pRep.FuelDepletion) ? "0" : pRep.FuelDepletion.ToString("f2"));
                mWr.WriteAttributeString("stolen", pRep.Sinked.ToString("f2"));

                // mReport is the report just completed, since Export starts only one at a time.
                mEventPeriods[mReport.Request.ID] = new CDictionary<string, Period>();

                foreach (var zone in pRep.ZoneTracks)
                {
                    // WriteEvent leaves the event element open for extra children, so each call is
                    // followed by a WriteEndElement.
                    WriteEvent("visit", zone.Enter, zone.Exit, new string[] { "zone", zone.Zone.ID.ToString() });

                    mWr.WriteEndElement();

                    if (!mZones.Contains(zone.Zone))
                        mZones.Add(zone.Zone);
                }

                foreach (var halt in pRep.Halts)
                {
                    WriteEvent("halt", halt.StartCell, halt.EndCell);

                    mWr.WriteEndElement();
                }

                foreach (var fuel in pRep.Fueling)
                {
                    WriteEvent("fueling", fuel.CellFrom, fuel.CellTo, new string[]
                    {
                        "value", fuel.Value.ToString("f2")
                    });
                    mWr.WriteEndElement();
                }

                foreach (var drv in pRep.DriveReport)
                {
                    WriteEvent("drive", drv.Start, drv.End);
                    mWr.WriteEndElement();
                }

                mWr.WriteEndElement();

                // Compares each pair of periods and records pe2 on pe when pe2 starts or ends
                // inside pe. Containment is one-way: e.g. a 10:00-12:00 halt gets a ref to a
                // 10:30-11:00 drive, but the drive gets none back since neither end of the halt
                // lies in it.
                foreach (var pe in mEventPeriods[mReport.Request.ID].Values)
                {
                    foreach (string pekey in mEventPeriods[mReport.Request.ID])
                    {
                        var pe2 = mEventPeriods[mReport.Request.ID][pekey];
                        if (pe != pe2)
                        {
                            if ((pe2.From >= pe.From && pe2.From <= pe.To) || (pe2.To >= pe.From && pe2.To <= pe.To))
                            {
                                pe.Refs.Add(pekey);
                            }
                        }
                    }
                }

                RunNext();
            }
        }

        /// <summary>
        /// Advances the index and either reports on the next vehicle or finishes once every vehicle
        /// has been handled.
        /// </summary>
        private void RunNext()
        {
            mTrIndex++;
            if (mTrIndex >= mTr.Count)
            {
                FinishExport();
            }
            else
            {
                Export(mTr[mTrIndex]);
            }
        }

        private void FinishExport()
        {
            CLog.Instance.AppendDebug("ReportExportXML::FinishExport");
            // objects lists each distinct zone visited in any report once.
            mWr.WriteStartElement("objects");

            mWr.WriteStartElement("zones");
            foreach (var zone in mZones)
            {
                mWr.WriteStartElement("zone");
                mWr.WriteAttributeString("id", zone.ID.ToString());
                mWr.WriteAttributeString("name", zone.Name);
                var pos = GeoTools.MercatorToWorld(zone.CenterDot);
                mWr.WriteAttributeString("lat", pos.Y.ToString());
                mWr.WriteAttributeString("lng", pos.X.ToString());
                // radius is half the longer of two adjacent bounding-box sides in metres, rounded
                // to whole metres, e.g. sides 300 and 500 give 250.
                mWr.WriteAttributeString("radius", (Math.Max(GeoTools.GetMeterDistance(zone.Polygon.Bounds.A, zone.Polygon.Bounds.B, 0), GeoTools.GetMeterDistance(zone.Polygon.Bounds.B, zone.Polygon.Bounds.C, 0)) / 2).ToString("f0"));
                mWr.WriteEndElement();
            }
            mWr.WriteEndElement();

            mWr.WriteEndElement();
            mWr.WriteEndElement();

            mWr.Flush();

            // The unlinked text is kept at the target path with .xml appended, separate from the
            // final file written below.
            using (StreamWriter sw = new StreamWriter(mFilePath + ".xml", false))
            {
                sw.Write(mSb.ToString());
                sw.Flush();
            }

            // The writer is forward-only, so the text is reloaded to append ref elements to events
            // already written.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(mSb.ToString());

            foreach (XmlElement root in doc["export"])
            {
                if (root.Name == "report")
                {
                    // The id attribute is parsed back to the long key of mEventPeriods, and each
                    // event id is the GUID key set in WriteEvent.
                    long reportId = CConvert.GetLong(root.Attributes["id"].Value);
                    foreach (XmlElement evt in root)
                    {
                        if (evt.Name == "event")
                        {
                            string eventId = evt.Attributes["id"].Value;
                            foreach (string enm in mEventPeriods[reportId][eventId].Refs)
                            {
                                XmlElement refe = doc.CreateElement("ref");
                                XmlAttribute enme = doc.CreateAttribute("id");
                                enme.Value = enm;
                                refe.Attributes.Append(enme);

                                evt.AppendChild(refe);
                            }
                        }
                    }
                }
            }

            XmlWriterSettings stt = new XmlWriterSettings();
            stt.Indent = true;
            XmlWriter wr = XmlWriter.Create(mFilePath, stt);
            doc.WriteTo(wr);
            wr.Flush();

            CLog.Instance.AppendDebug("ReportExportXML::FinishExport");

            if (mPopup != null)
                mPopup.Close();

            // --exit closes the application; --shutdown then starts an immediate system shutdown.
            if (GGExplorerMain.Args.Contains("--exit"))
                System.Windows.Forms.Application.Exit();

            if (GGExplorerMain.Args.Contains("--shutdown"))
                Process.Start("shutdown", "/s /t 0");
        }

        /// <summary>
        /// Registers the period under a new GUID for the current report. It writes type, duration
        /// as a TimeSpan string, id and args read as alternating attribute names and values, then
        /// start and end children, leaving the event element open.
        /// </summary>
        private void WriteEvent(string pType, TrackingDataCell pStart, TrackingDataCell pEnd, params string[] args)
        {
            string id = Guid.NewGuid().ToString();
            mEventPeriods[mReport.Request.ID][id] = new Period { From = pStart.DEventTime, To = pEnd.DEventTime };
            mWr.WriteStartElement("event");
            mWr.WriteAttributeString("type", pType);
            mWr.WriteAttributeString("duration", (pEnd.DEventTime - pStart.DEventTime).ToString());
            mWr.WriteAttributeString("id", id);

            for (int i = 0; i < args.Length; i += 2)
            {
                mWr.WriteAttributeString(args[i], args[i + 1]);
            }
            WriteStartEnd(pStart, pEnd);
        }

        private void WriteStartEnd(TrackingDataCell pStart, TrackingDataCell pEnd)
        {
            mWr.WriteStartElement("start");
            WriteEventEntry(pStart);
            mWr.WriteEndElement();
            mWr.WriteStartElement("end");
            WriteEventEntry(pEnd);
            mWr.WriteEndElement();
        }

        private void WriteEventEntry(TrackingDataCell pCell)
        {
            mWr.WriteAttributeString("time", pCell.DEventTime.ToString("HH:mm:ss"));
            var pos = GeoTools.MercatorToWorld(pCell.Position);
            mWr.WriteAttributeString("lat", pos.Y.ToString());
            mWr.WriteAttributeString("lng", pos.X.ToString());
            mWr.WriteAttributeString("speed", pCell.Speed.ToString());
            // Adds the report's start odometer to the cell's distance and scales by 1000, e.g.
            // 2400 plus 120000 gives 122.
            mWr.WriteAttributeString("odometer", ((pCell.Distance + mReport.OdometerStart) / 1000).ToString("f0"));
            // kk numbers only fuel sensors that produce a value, so tank numbers stay consecutive
            // when one reads NaN.
            int kk = 1;
            foreach (var adc in mReport.Request.TransportSingle.Config.SensorAdc)
            {
                if (adc.IsFuelSensor)
                {
                    float val = adc.GetValueFiltered(pCell, mReport.Request.TransportSingle.IgnintionSensor);
                    if (!float.IsNaN(val))
                    {
                        mWr.WriteStartElement("fuel");
                        mWr.WriteAttributeString("tank", kk.ToString());
                        mWr.WriteAttributeString("value", val.ToString("f2"));
                        mWr.WriteAttributeString("name", adc.Name);
                        kk++;
                        mWr.WriteEndElement();
                    }
                }
            }
        }
    }
}
