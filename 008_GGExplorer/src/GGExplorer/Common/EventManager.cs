/*
 * Models event rules over tracking cells. EventSource subclasses decide per cell whether their
 * condition fires and are built by class name through CreateEventSource. EventConfig holds a
 * rule's schedule, notification settings and sources. Its NewCell passes each incoming cell to
 * every source and calls Fire when all of them report true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GGExplorer.DataLib;

namespace GGExplorer.Common
{
    abstract class EventSource
    {
        public int Threshold = 3;
        public abstract bool CheckFire(TrackingDataCell pCell, TTransportRow pTransport, TransportConfig pConfig, List<TrackingDataCell> pCells);
        /// <summary>
        /// Resolves the name inside the GGExplorer.Common namespace of this assembly and needs a
        /// parameterless constructor. An unknown name gives null, and a found type that is not an
        /// EventSource makes the cast throw.
        /// </summary>
        public static EventSource CreateEventSource(string pTypeName)
        {
            Type type = System.Reflection.Assembly.GetExecutingAssembly().GetType(
                "GGExplorer.Common." + pTypeName);
            if (type != null)
                return (EventSource)Activator.CreateInstance(type);
            return null;
        }

        public virtual void Load() { }
    }

    class EventConfig
    {
        public bool RequireAllSources = false;
        public DateTime From;
        public DateTime To;
        public byte Days;
        public UInt32 Hours;
        public List<EventSource> Sources = new List<EventSource>();
        public bool SendToEmail;
        public bool SendSms;
        public bool ShowMessage;
        public bool PlaySignal;
        public string SmsPhones = "";
        public string Emails = "";
        public string EmailText = "";
        public string SmsText = "";
        public string MessageText = "";

        public void Load(string pXmlText)
        { }

        public string Save()
        {
            return "";
        }

        public void NewCell(TrackingDataCell pCell, TTransportRow pTransport, TransportConfig pConfig, List<TrackingDataCell> pCells)
        {
            int ifiredSourcesCount = 0;
            foreach (EventSource source in Sources)
            {
                if (source.CheckFire(pCell, pTransport, pConfig, pCells))
                    ifiredSourcesCount++;
            }
            // With no sources the count 0 equals Sources.Count, so Fire runs for every cell.
            if (ifiredSourcesCount >= Sources.Count)
                Fire(pCell, pTransport, pConfig);
        }

        private void Fire(TrackingDataCell pCell, TTransportRow pTransport, TransportConfig pConfig)
        {
        }
    }

    class ZoneEnterEventSource : EventSource
    {
        public Int64 ZoneID;
        private TZoneRow mZone;
        public override bool CheckFire(TrackingDataCell pCell, TTransportRow pTransport, TransportConfig pConfig, List<TrackingDataCell> pCells)
        {
            // The zone row is looked up once and cached in mZone; while the lookup finds nothing,
            // it is retried on each call.
            if (mZone == null)
            {
                mZone = TZone.SelectRow(ZoneID);
                if(mZone == null)
                return false;
            }
            return false;
        }
    }
}
