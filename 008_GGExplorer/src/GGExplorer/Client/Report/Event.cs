/*
 * Describes one report event between two tracking cells, identified by a new GUID string and able
 * to hold related events in Ref. Only its type and cells are set on construction; zone and sensor
 * stay assignable.
 */
namespace GGExplorer.Client.Report
{
    using GGExplorer.Client.BusinessLogic;
    using GGExplorer.Common;
    using System;
    using System.Collections.Generic;

    class Event
    {
        public readonly string ID;
        public readonly EventType Type;
        public GGZone Zone;
        public readonly TrackingDataCell Start;
        public readonly TrackingDataCell End;
        public SensorConfigAdc Adc;
        public TimeSpan Duration { get { return End.DEventTime - Start.DEventTime; } }

        public readonly List<Event> Ref = new List<Event>();

        public Event(ReportResult pRep, EventType pType, TrackingDataCell pStart, TrackingDataCell pEnd)
        {
            Type = pType;
            Start = pStart;
            End = pEnd;
            this.ID = Guid.NewGuid().ToString();
        }
    }
}
