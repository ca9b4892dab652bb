/*
 * Smooths an ADC series with a seven-point weighted moving average repeated PassCount times.
 * ApplyFilter needs seven cells from the first cell with a real filtered value. It rewrites the
 * first three of those once with one-sided weights. PassFilter then rewrites each cell from the
 * fourth real one up to the fourth-from-last in place on every pass, and the last three cells are
 * never changed.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;
using gartenix.Core;


namespace GGExplorer.Common
{
    class AdcFilterNonLinear : IAdcFilter
    {
        /// <summary>
        /// Each pass touches every interior cell, so cost grows with PassCount times list length.
        /// </summary>
        public int PassCount = 1000;

        public SensorConfigAdc Adc { get; set; }
        public SensorConfigDigital Ignintion { get; set; }

        public void ApplyFilter(IList<TrackingDataCell> pList)
        {
            if (pList.Count < 7)
                return;

            CLog.Instance.AppendInfo("AdcFilterNonLinear::ApplyFilter to {0} cells", pList.Count);

            int firstRealIdx = 0;
            for (firstRealIdx = 0; firstRealIdx < pList.Count; firstRealIdx++)
            {
                if (!float.IsNaN(Adc.GetValueFiltered(pList[firstRealIdx], Ignintion)))
                    break;
            }
            // firstRealIdx + 6 must be a valid index for the edge formulas.
            if (firstRealIdx > pList.Count - 7)
                return;
            //первые три рчитаем отдельно
            float val = 39 * Adc.GetValueFiltered(pList[firstRealIdx], Ignintion) +
                8 * Adc.GetValueFiltered(pList[firstRealIdx + 1], Ignintion) -
                4 * (Adc.GetValueFiltered(pList[firstRealIdx + 2], Ignintion) + Adc.GetValueFiltered(pList[firstRealIdx + 3], Ignintion) -
                Adc.GetValueFiltered(pList[firstRealIdx + 4], Ignintion)) + Adc.GetValueFiltered(pList[firstRealIdx + 5], Ignintion) - 2 * Adc.GetValueFiltered(pList[firstRealIdx + 6], Ignintion);
            // Each edge weight set sums to 42, so a constant run such as 50 stays 50 after
            // dividing.
            Adc.SetFilteredValue(pList[firstRealIdx], val / 42);

            // Computed after the first cell was rewritten, so this formula and the next read the
            // smoothed first value.
            val = 8 * Adc.GetValueFiltered(pList[firstRealIdx], Ignintion) +
                19 * Adc.GetValueFiltered(pList[firstRealIdx + 1], Ignintion) + 16 * Adc.GetValueFiltered(pList[firstRealIdx + 2], Ignintion) +
                6 * Adc.GetValueFiltered(pList[firstRealIdx + 3], Ignintion) - 4 * Adc.GetValueFiltered(pList[firstRealIdx + 4], Ignintion) -
                7 * Adc.GetValueFiltered(pList[firstRealIdx + 5], Ignintion) + 4 * Adc.GetValueFiltered(pList[firstRealIdx + 6], Ignintion);
            Adc.SetFilteredValue(pList[firstRealIdx + 1], val / 42);

            val = -4 * Adc.GetValueFiltered(pList[firstRealIdx], Ignintion) +
                16 * Adc.GetValueFiltered(pList[firstRealIdx + 1], Ignintion) + 19 * Adc.GetValueFiltered(pList[firstRealIdx + 2], Ignintion) + 
                12 * Adc.GetValueFiltered(pList[firstRealIdx + 3], Ignintion) + 2 * Adc.GetValueFiltered(pList[firstRealIdx + 4], Ignintion) -
                4 * Adc.GetValueFiltered(pList[firstRealIdx + 5], Ignintion) + Adc.GetValueFiltered(pList[firstRealIdx + 6], Ignintion);
            Adc.SetFilteredValue(pList[firstRealIdx + 2], val / 42);

            for (int i = 0; i < PassCount; i++)
            {
                PassFilter(pList, firstRealIdx);
            }
        }

        /// <summary>
        /// Weights -2, 3, 6, 7, 6, 3, -2 over 21 are the seven-point quadratic Savitzky-Golay
        /// smoothing weights and preserve constant input. Updates happen in place, so cells i-1 to
        /// i-3 already carry this pass's values. Example: 0, 0, 0, 21, 0, 0, 0 gives 7 at the
        /// centre.
        /// </summary>
        private void PassFilter(IList<TrackingDataCell> pList, int pStart)
        {
            for (int i = pStart + 3; i < pList.Count - 3; i++)
            {
                TrackingDataCell cell = pList[i];
                float val = 7 * Adc.GetValueFiltered(cell, Ignintion) +
                        6 * (Adc.GetValueFiltered(pList[i + 1], Ignintion) + Adc.GetValueFiltered(pList[i - 1], Ignintion)) +
                        3 * (Adc.GetValueFiltered(pList[i + 2], Ignintion) + Adc.GetValueFiltered(pList[i - 2], Ignintion)) -
                        2 * (Adc.GetValueFiltered(pList[i + 3], Ignintion) + Adc.GetValueFiltered(pList[i - 3], Ignintion));
                Adc.SetFilteredValue(cell, val / 21);
            }
        }


        public string Name
        {
            get { return "Нелінійне згладжування"; }
        }
        public void ShowSettingsForm()
        {
            Type formType = Assembly.GetExecutingAssembly().GetType("GGExplorer.Client.Forms.Sensor.FAdcFilterNonLinear");
            if (formType == null)
                return;
            object form = Activator.CreateInstance(formType, this);
            formType.GetMethod("ShowSettings").Invoke(form, new object[0]);
        }

        public void Save(XmlWriter pWriter)
        {
            pWriter.WriteStartElement("Filter");
            pWriter.WriteAttributeString("ClassName", this.GetType().FullName);
            pWriter.WriteAttributeString("PassCount", this.PassCount.ToString());

            pWriter.WriteEndElement();
        }

        /// <summary>
        /// A missing PassCount attribute keeps the current value.
        /// </summary>
        public void Load(XmlElement pElement)
        {
            if (pElement.HasAttribute("PassCount"))
                this.PassCount = CConvert.GetInt(pElement.Attributes["PassCount"].Value);
        }
    }
}
