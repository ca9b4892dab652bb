/*
 * Leaves the series unchanged: ApplyFilter only logs the cell count, and with no settings to edit
 * or store, the form, Save and Load members have empty bodies.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using gartenix.Core;

namespace GGExplorer.Common
{
    class AdcFilterDummy : IAdcFilter
    {
        public SensorConfigAdc Adc { get; set; }

        public SensorConfigDigital Ignintion { get; set; }

        public string Name {
            get { return "Без фільтрації"; }
        }

        public void ApplyFilter(IList<TrackingDataCell> pList)
        {
            CLog.Instance.AppendInfo("AdcFilterDummy::ApplyFilter to {0} cells", pList.Count);
        }

        public void ShowSettingsForm() { }

        public void Save(XmlWriter pWriter) { }

        public void Load(XmlElement pElement) { } 
    }
}
