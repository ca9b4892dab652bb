/*
 * Smooths an ADC sensor series by Douglas-Peucker line simplification. ApplyFilter finds the first
 * cell with a real (non-NaN) raw value and marks it and the last cell by setting Reserved to 1.
 * DPSimplify then works span by span and marks the cell farthest from the span's chord whenever it
 * lies more than Tolerance away. ApplyFilter next walks the marked cells in order and gives each
 * unmarked cell between two marked ones a filtered value on the straight line joining them.
 * Reserved on the cells is the only state handed from the simplify step to the rewrite step.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using gartenix.Calc;
using System.Reflection;
using gartenix.Core;

namespace GGExplorer.Common
{
    class AdcFilterDouglasPeucker : IAdcFilter
    {
        public string Name
        {
            get { return "Алгоритм Дугласа-Пекера"; }
        }

        public SensorConfigAdc Adc { get; set; }
        public SensorConfigDigital Ignintion { get; set; }
        /// <summary>
        /// Largest allowed distance of a cell from a chord. It is measured in a plane whose axes
        /// are seconds and ADC units, so its effect depends on the sensor's scale and the sampling
        /// interval.
        /// </summary>
        public float Tolerance = 40;

        public void ApplyFilter(IList<TrackingDataCell> pList)
        {
            CLog.Instance.AppendInfo("AdcFilterDouglasPeucker::ApplyFilter to {0} cells", pList.Count); 
            int firstRealIdx = 0;
            for (firstRealIdx = 0; firstRealIdx < pList.Count; firstRealIdx++)
            {
                if (!float.IsNaN(Adc.GetValue(pList[firstRealIdx])))
                    break;
            }
            // A series with no real raw value is left untouched.
            if (firstRealIdx >= pList.Count)
                return;

            pList[firstRealIdx].Reserved = 1;
            pList[pList.Count - 1].Reserved = 1;
            DPSimplify(pList, firstRealIdx, pList.Count - 1);

            TrackingDataCell startCell = pList[firstRealIdx];
            int startCellIdx = firstRealIdx;
            DateTime zeroDate = startCell.DEventTime; 
            for (int i = firstRealIdx + 1; i < pList.Count; i++)
            {
                TrackingDataCell endCell = pList[i];
                Adc.GetValueFiltered(endCell, Ignintion);
                if (endCell.Reserved == 0)
                    continue;
                // The slope per second runs from the raw value of the start vertex to the filtered
                // value of the end vertex, with times counted from the first real cell. Example:
                // start 100 at 0 s and end 150 at 10 s give L = 5 and b = 100, so a cell at 4 s
                // gets 120.
                float L = (float)((Adc.GetValueFiltered(endCell, Ignintion) - Adc.GetValue(startCell)) /
                    ((endCell.DEventTime - zeroDate).TotalSeconds - (startCell.DEventTime - zeroDate).TotalSeconds));
                float b = (float)(Adc.GetValue(startCell) - L * (startCell.DEventTime - zeroDate).TotalSeconds);
                // Interior cells strictly between the two vertices are set from the line.
                for (int j = startCellIdx + 1; j < i; j++)
                {
                    TrackingDataCell cell = pList[j];
                    Adc.SetFilteredValue(cell, (float)(L * (cell.DEventTime - zeroDate).TotalSeconds) + b);
                }
                startCellIdx = i;
                startCell = endCell;
            }
        }

        private void DPSimplify(IList<TrackingDataCell> pList, int pFrom, int pTo)
        {
            // Adjacent indices have no cell between them to test, which ends the recursion.
            if (pTo - pFrom <= 1)
                return;
            float maxDelta = 0;
            int maxDeltaIdx = 0;
            // Times here count from the list's first cell, unlike ApplyFilter. The shift moves
            // every point equally and leaves distances unchanged.
            DateTime zeroDate = pList[0].DEventTime;
            Vector2F fromP = new Vector2F(
                (pList[pFrom].DEventTime - zeroDate).TotalSeconds,
                Adc.GetValue(pList[pFrom]));
            Vector2F toP = new Vector2F(
                (pList[pTo].DEventTime - zeroDate).TotalSeconds,
                Adc.GetValue(pList[pTo]));
            for (int i = pFrom + 1; i < pTo; i++)
            {
                TrackingDataCell test = pList[i];
                float heightOverBase = Adc.GetValue(test);
                // Perpendicular distance from the cell to the line through fromP and toP. Example:
                // from (0, 0) to (10, 0), a cell at (5, 50) gives |5*0 - 50*10| / 10 = 50. That
                // exceeds the default 40, so the cell is marked and both halves are simplified
                // again.
                float delta = (float)(Math.Abs(((test.DEventTime - zeroDate).TotalSeconds - fromP.X) * (toP.Y - fromP.Y) -
                    (heightOverBase - fromP.Y) * (toP.X - fromP.X)) / Math.Sqrt(
                        (toP.X - fromP.X) * (toP.X - fromP.X) + (toP.Y - fromP.Y) * (toP.Y - fromP.Y)));

                if (delta > maxDelta)
                {
                    maxDelta = delta;
                    maxDeltaIdx = i;
                }
            }
            if (maxDelta > Tolerance)
            {
                pList[maxDeltaIdx].Reserved = 1;
                DPSimplify(pList, pFrom, maxDeltaIdx);
                DPSimplify(pList, maxDeltaIdx, pTo);
            }
        }
        public void ShowSettingsForm()
        {
            Type formType = Assembly.GetExecutingAssembly().GetType("GGExplorer.Client.Forms.FAdcFilterDouglasPeucker");
            if (formType == null)
                return;
            object form = Activator.CreateInstance(formType, this);
            formType.GetMethod("ShowSettings").Invoke(form, new object[0]);
        }

        public void Save(XmlWriter pWriter)
        {
            pWriter.WriteStartElement("Filter");
            pWriter.WriteAttributeString("ClassName", this.GetType().FullName);
            pWriter.WriteAttributeString("Tolerance", Tolerance.ToString());

            pWriter.WriteEndElement();
        }

        public void Load(XmlElement pElement)
        {
            if (pElement.HasAttribute("Tolerance"))
                this.Tolerance = CConvert.GetFloat(pElement.Attributes["Tolerance"].Value);
        }
    }
}
