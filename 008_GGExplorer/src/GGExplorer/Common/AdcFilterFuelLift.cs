/*
 * Damps ADC noise while letting sustained level changes through. ApplyFilter needs at least seven
 * cells. It first lets DoBorder overwrite the first cells of real data with their average, then
 * finds the first cell with a real filtered value and runs PassFilter PassCount times from it.
 * PassFilter moves each value only a fraction of the way from its predecessor, unless a jump
 * beyond Noise persists according to IsSplash; then the cell takes the average of the run ahead.
 * All reads and writes go through Adc's filtered values, so each pass works on the previous pass's
 * output.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;
using gartenix.Core;

namespace GGExplorer.Common
{
    class AdcFilterFuelLift : IAdcFilter
    {
        public SensorConfigAdc Adc { get; set; }

        public SensorConfigDigital Ignintion { get; set; }

        /// <summary>
        /// PassCount is the number of smoothing passes, and zero or less skips PassFilter. Noise is
        /// the largest step treated as noise. Divider sets the kept share of a small step as
        /// 1/Divider. FixateDots sets how far IsSplash looks ahead. The two border counts switch
        /// DoBorder off when either is zero.
        /// </summary>
        public int PassCount = 1;
        public float Noise = 5;
        public float Divider = 10;
        public int FixateDots = 5;
        public int BorderPointsToFilter = 0;
        public int BorderPointsForAvg = 0;
        public void ApplyFilter(IList<TrackingDataCell> pList)
        {
            if (pList.Count < 7)
                return;
            
            CLog.Instance.AppendInfo("AdcFilterFuelLift::ApplyFilter to {0} cells", pList.Count);

            //фильтр по краям
            DoBorder(pList);

            int firstRealIdx = 0;
            for (firstRealIdx = 0; firstRealIdx < pList.Count; firstRealIdx++)
            {
                if (!float.IsNaN(Adc.GetValueFiltered(pList[firstRealIdx], Ignintion)))
                    break;
            }
            if (firstRealIdx >= pList.Count)
                return;

            // With PassCount zero or negative no value is set; each later cell's filtered value is
            // only read.
            if (PassCount > 0)
            {
                for (int i = 0; i < PassCount; i++)
                {
                    this.PassFilter(pList, firstRealIdx);
                }
            }
            else
            {
                for (int i = firstRealIdx + 1; i < pList.Count; i++)
                {
                    TrackingDataCell cell = pList[i];
                    Adc.GetValueFiltered(cell, Ignintion);
                }
            }
        }

        private void DoBorder(IList<TrackingDataCell> pList)
        {
            if (BorderPointsToFilter == 0 || BorderPointsForAvg == 0)
                return;
            for (int i = 0; i < pList.Count; i++)
            {
                if (!float.IsNaN(Adc.GetValueFiltered(pList[i], Ignintion)))
                {
                    int iCount = 0;
                    float sum = 0;
                    for (int j = i; j < pList.Count; j++)
                    {
                        // The post-increment leaves iCount one above the cells summed once the
                        // window fills, hence the decrement below. Example: BorderPointsForAvg 3
                        // sums three cells, exits with iCount 4, and divides by 3.
                        if (iCount++ >= BorderPointsForAvg)
                            break;
                        sum += Adc.GetValueFiltered(pList[j], Ignintion);
                    }
                    iCount--;
                    if (iCount <= 0)
                        return;
                    sum /= iCount;

                    iCount = 0;
                    for (int j = i; j < pList.Count; j++)
                    {
                        // Writes BorderPointsToFilter cells starting at the first real one; for 2,
                        // cells i and i + 1 get the average.
                        if (iCount++ >= BorderPointsToFilter)
                            break;
                        Adc.SetFilteredValue(pList[j], sum);
                    }
                    // Only the first cell with a real value starts a border run.
                    break;
                }
            }
        }

        private void PassFilter(IList<TrackingDataCell> pList, int pStart)
        {
            TrackingDataCell prevCell = pList[pStart];
            float prevValue = Adc.GetValueFiltered(prevCell, Ignintion);
            float avgVal = 0;
            for (int i = pStart + 1; i < pList.Count; i++)
            {
                TrackingDataCell curCell = pList[i];
                float val = Adc.GetValueFiltered(curCell, Ignintion);
                // A jump beyond Noise is passed to IsSplash. A zero result means the jump held, so
                // the cell takes the look-ahead average and becomes the new reference.
                if (Math.Abs(val - prevValue) > Noise)
                {
                    int iSplashSize = this.IsSplash(prevValue, pList, i, ref avgVal);
                    if (iSplashSize == 0)
                    {
                        Adc.SetFilteredValue(curCell, avgVal);
                        prevCell = curCell;
                        prevValue = avgVal;
                        continue; // сплеш не получился - продолжаем априорный фильтр
                    }
                }
                // Small steps, and jumps that IsSplash reports as brief, keep only 1/Divider of
                // the change. Example: previous 100, reading 130 and Divider 10 give 103.
                val = prevValue + (val - prevValue) / Divider;
                Adc.SetFilteredValue(curCell, val);
                prevCell = curCell;
                prevValue = val;
            }
        }

        /// <summary>
        /// False when no ignition sensor is configured.
        /// </summary>
        private bool GetIgnintion(TrackingDataCell pCell)
        {
            return Ignintion != null && Ignintion.GetValue(pCell);
        }

        /// <summary>
        /// After an upward jump, returns how many cells past pFrom the series drops below pPrevVal
        /// + Noise; after a downward jump, how many until it rises above pPrevVal - Noise. It
        /// returns 0 if that doesn't happen within FixateDots + 2 cells or before the list ends,
        /// and only then sets pAvgSum to the mean of the cells examined. Example: prev 100, Noise
        /// 5, FixateDots 5, then 130, 102 returns 1; seven values summing to 911 return 0 with
        /// average 130.14.
        /// </summary>
        private int IsSplash(float pPrevVal, IList<TrackingDataCell> pList, int pFrom, ref float pAvgSum)
        {
            int pointsCount = 0;

            bool mustBeMore = pPrevVal < Adc.GetValueFiltered(pList[pFrom], Ignintion);
            float summ = 0;
            pAvgSum = 0;
            for (int i = pFrom; i < pList.Count; i++)
            {
                float val = Adc.GetValueFiltered(pList[i], Ignintion);
                summ += val;
                if (mustBeMore ? (val < pPrevVal + Noise) : (val > pPrevVal - Noise))
                    return i - pFrom;
                if (pointsCount++ > FixateDots)
                    break;
            }
            if(pointsCount > 0)
                pAvgSum = summ / pointsCount;
            return 0;
        }

        public string Name
        {
            get { return "Дільник амплітуди"; }
        }

        public void ShowSettingsForm()
        {
            Type formType = Assembly.GetExecutingAssembly().GetType("GGExplorer.Client.Forms.Sensor.FAdcFilterFuelLift");
            if (formType == null)
                return;
            object form = Activator.CreateInstance(formType, this);
            formType.GetMethod("ShowSettings").Invoke(form, new object[0]);
        }

        public void Save(XmlWriter pWriter)
        {
            pWriter.WriteStartElement("Filter");
            pWriter.WriteAttributeString("ClassName", this.GetType().FullName);
            pWriter.WriteAttributeString("PassCount", PassCount.ToString());
            pWriter.WriteAttributeString("BorderPointsForAvg", BorderPointsForAvg.ToString());
            pWriter.WriteAttributeString("BorderPointsToFilter", BorderPointsToFilter.ToString());
            pWriter.WriteAttributeString("Noise", this.Noise.ToString());
            pWriter.WriteAttributeString("FixateDots", this.FixateDots.ToString());
            pWriter.WriteAttributeString("Divider", this.Divider.ToString());

            pWriter.WriteEndElement();
        }

        /// <summary>
        /// Attributes missing from the element leave the current values in place.
        /// </summary>
        public void Load(XmlElement pElement)
        {
            if (pElement.HasAttribute("PassCount"))
                this.PassCount = CConvert.GetInt(pElement.Attributes["PassCount"].Value);
            if (pElement.HasAttribute("Noise"))
                this.Noise = CConvert.GetFloat(pElement.Attributes["Noise"].Value);
            if (pElement.HasAttribute("Divider"))
                this.Divider = CConvert.GetFloat(pElement.Attributes["Divider"].Value);
            if (pElement.HasAttribute("FixateDots"))
                this.FixateDots = CConvert.GetInt(pElement.Attributes["FixateDots"].Value);
            if (pElement.HasAttribute("BorderPointsForAvg"))
                this.BorderPointsForAvg = CConvert.GetInt(pElement.Attributes["BorderPointsForAvg"].Value);
            if (pElement.HasAttribute("BorderPointsToFilter"))
                this.BorderPointsToFilter = CConvert.GetInt(pElement.Attributes["BorderPointsToFilter"].Value);
        }
    }
}
