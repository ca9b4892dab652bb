/*
 * Smooths an ADC series in up to three stages that ApplyFilter runs in a fixed order on the
 * filtered values. DoLinear flattens short bumps and dips whose endpoints are close. DoBorder
 * replaces the first cells of real data with their average. DoNonLinear applies a seven-point
 * weighted average NonLinearPassCount times. Each stage reads what the previous one wrote, so
 * reordering the calls changes the result.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;
using gartenix.Core;
using System.Runtime.InteropServices;

namespace GGExplorer.Common
{
    class AdcFilterLinear : IAdcFilter
    {
        /// <summary>
        /// Width is the largest number of interior cells DoLinear flattens at once. RunCount
        /// repeats the whole DoLinear sweep. MaxPointDiff is the largest endpoint gap a window may
        /// have. NonLinearPassCount of zero turns DoNonLinear off.
        /// </summary>
        public int Width = 20;
        public int RunCount = 5;
        public float MaxPointDiff = 15;
        public int NonLinearPassCount = 0;
        public int BorderPointsToFilter = 0;
        public int BorderPointsForAvg = 0;

        public SensorConfigAdc Adc { get; set; }
        public SensorConfigDigital Ignintion { get; set; }


        public void ApplyFilter(IList<TrackingDataCell> pList)
        {
            // Fewer cells than Width skip all three stages, the border and non-linear ones
            // included.
            if (pList.Count < Width)
                return;

            CLog.Instance.AppendInfo("AdcFilterLinear::ApplyFilter to {0} cells", pList.Count);

            DoLinear(pList);

            DoBorder(pList);

            DoNonLinear(pList);
        }

        private void DoNonLinear(IList<TrackingDataCell> pList)
        {

            int firstRealIdx = 0;
            for (firstRealIdx = 0; firstRealIdx < pList.Count; firstRealIdx++)
            {
                if (!float.IsNaN(Adc.GetValueFiltered(pList[firstRealIdx], Ignintion)))
                    break;
            }
            // At least seven cells are needed from the first real one, so the edge formulas below
            // can read firstRealIdx + 6.
            if (firstRealIdx > pList.Count - 7 || NonLinearPassCount == 0)
                return;
            float val;//первые три отфильтровали сами
            // Edge weights for the first three cells each sum to 42, so a constant run such as 50,
            // 50, ... stays 50. They are computed once, before the passes, and in order, so the
            // second and third formulas already read the rewritten first cell.
            val = 39 * Adc.GetValueFiltered(pList[firstRealIdx], Ignintion) +
                8 * Adc.GetValueFiltered(pList[firstRealIdx + 1], Ignintion) -
                4 * (Adc.GetValueFiltered(pList[firstRealIdx + 2], Ignintion) + Adc.GetValueFiltered(pList[firstRealIdx + 3], Ignintion) -
                Adc.GetValueFiltered(pList[firstRealIdx + 4], Ignintion)) + Adc.GetValueFiltered(pList[firstRealIdx + 5], Ignintion) - 2 * Adc.GetValueFiltered(pList[firstRealIdx + 6], Ignintion);
            Adc.SetFilteredValue(pList[firstRealIdx], val / 42);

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

            for (int pass = 0; pass < NonLinearPassCount; pass++)
            {
                // Interior cells use the seven-point quadratic Savitzky-Golay weights -2, 3, 6, 7,
                // 6, 3, -2 over 21. They are updated in place, so cells to the left are already
                // smoothed in this pass. This loop never rewrites the last three cells.
                for (int i = firstRealIdx + 3; i < pList.Count - 3; i++)
                {
                    TrackingDataCell cell = pList[i];
                    val = 7 * Adc.GetValueFiltered(cell, Ignintion) +
                            6 * (Adc.GetValueFiltered(pList[i + 1], Ignintion) + Adc.GetValueFiltered(pList[i - 1], Ignintion)) +
                            3 * (Adc.GetValueFiltered(pList[i + 2], Ignintion) + Adc.GetValueFiltered(pList[i - 2], Ignintion)) -
                            2 * (Adc.GetValueFiltered(pList[i + 3], Ignintion) + Adc.GetValueFiltered(pList[i - 3], Ignintion));
                    Adc.SetFilteredValue(cell, val / 21);
                }
            }            
        }

        /// <summary>
        /// Like the fuel-lift version, this loop stops after the first real cell. Only that cell
        /// starts a run of averaging and overwriting.
        /// </summary>
        private void DoBorder(IList<TrackingDataCell> pList)
        {
            if (BorderPointsToFilter == 0 || BorderPointsForAvg == 0)
                return;
            for(int i = 0; i < pList.Count; i++)
            {
                if (!float.IsNaN(Adc.GetValueFiltered(pList[i], Ignintion)))
                {
                    int iCount = 0;
                    float sum = 0;
                    for (int j = i; j < pList.Count; j++)
                    {
                        if (iCount >= BorderPointsForAvg)
                            break;
                        iCount++;
                        sum += Adc.GetValueFiltered(pList[j], Ignintion);
                    }
                    // iCount is the number of cells summed. Example: 3 cells at 10 give 30 / 3 = 10.
                    sum /= iCount;

                    // The post-increment makes this write exactly BorderPointsToFilter cells from
                    // the first real one; for 2, cells i and i + 1.
                    iCount = 0;
                    for (int j = i; j < pList.Count; j++)
                    {
                        if (iCount++ >= BorderPointsToFilter)
                            break;
                        Adc.SetFilteredValue(pList[j], sum);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// For every window size from 1 to Width interior cells and every start offset from 0 to
        /// that size, runs PassFilter, so windows stepping by size + 1 are tried at every
        /// alignment. Each run makes Width(Width + 1)/2 + Width passes over the list, 230 for the
        /// default Width of 20, and this repeats RunCount times.
        /// </summary>
        private void DoLinear(IList<TrackingDataCell> pList)
        {
            for (int nRun = 0; nRun < RunCount; nRun++)
            {
                for (int fndPtsCount = 1; fndPtsCount <= Width; fndPtsCount++)//сколько точек ищут
                {
                    for (int firstPt = 0; firstPt <= fndPtsCount; firstPt++)//первая точка
                    {
                        this.PassFilter(pList, firstPt, fndPtsCount);
                    }
                }
            }
        }

        /// <summary>
        /// Splits the list from pFirstIdx into windows of pAnalyseCnt interior cells between two
        /// endpoint cells, with adjacent windows sharing an endpoint. The loop bound keeps i +
        /// pAnalyseCnt + 1 inside the list. If the endpoints differ by at most MaxPointDiff and
        /// every interior cell lies strictly above both or strictly below both, the interior takes
        /// the endpoints' mean. Example: pAnalyseCnt 2 over 10, 14, 13, 11 sets both middle cells
        /// to 10.5.
        /// </summary>
        private void PassFilter(IList<TrackingDataCell> pList, int pFirstIdx, int pAnalyseCnt)
        {
            //не смотрелась последняя точка последовательности графика
            for (int i = pFirstIdx; i < pList.Count - pAnalyseCnt - 1; i += (pAnalyseCnt + 1))
            {
                float va = Adc.GetValueFiltered(pList[i], Ignintion);
                float vb = Adc.GetValueFiltered(pList[i + pAnalyseCnt + 1], Ignintion);
                if (Math.Abs(va - vb) > MaxPointDiff)
                    continue;
                int upLinesCount = 0;
                int downLinesCount = 0;
                for (int j = i + 1; j < i + 1 + pAnalyseCnt; j++)
                {
                    float curVal = Adc.GetValueFiltered(pList[j], Ignintion);
                    if (curVal > va && curVal > vb)
                        upLinesCount++;
                    else if (curVal < va && curVal < vb)
                        downLinesCount++;
                }
                if (upLinesCount == pAnalyseCnt || downLinesCount == pAnalyseCnt)
                {
                    float avg = (va + vb) / 2;
                    for (int j = i + 1; j < i + 1 + pAnalyseCnt; j++)
                    {
                        TrackingDataCell cell = pList[j];
                        Adc.SetFilteredValue(cell, avg);
                    }
                }
            }
        }

        public string Name
        {
            get { return "Лінійне згладжування"; }
        }

        /// <summary>
        /// The settings form type is looked up by name at run time and built with this filter as
        /// its constructor argument; if the assembly lacks it, nothing is shown.
        /// </summary>
        public void ShowSettingsForm()
        {
            Type formType = Assembly.GetExecutingAssembly().GetType("GGExplorer.Client.Forms.Sensor.FAdcFilterLinear");
            if (formType == null)
                return;
            object form = Activator.CreateInstance(formType, this);
            formType.GetMethod("ShowSettings").Invoke(form, new object[0]);
        }

        public void Save(XmlWriter pWriter)
        {
            pWriter.WriteStartElement("Filter");
            pWriter.WriteAttributeString("ClassName", this.GetType().FullName);
            pWriter.WriteAttributeString("Width", this.Width.ToString());
            pWriter.WriteAttributeString("RunCount", this.RunCount.ToString());
            pWriter.WriteAttributeString("MaxPointDiff", this.MaxPointDiff.ToString());
            pWriter.WriteAttributeString("NonLinearPassCount", this.NonLinearPassCount.ToString());
            pWriter.WriteAttributeString("BorderPointsForAvg", this.BorderPointsForAvg.ToString());
            pWriter.WriteAttributeString("BorderPointsToFilter", this.BorderPointsToFilter.ToString());

            pWriter.WriteEndElement();
        }

        /// <summary>
        /// Attributes missing from the element leave the current values in place.
        /// </summary>
        public void Load(XmlElement pElement)
        {
            if (pElement.HasAttribute("RunCount"))
                this.RunCount = CConvert.GetInt(pElement.Attributes["RunCount"].Value);
            if (pElement.HasAttribute("Width"))
                this.Width = CConvert.GetInt(pElement.Attributes["Width"].Value);
            if (pElement.HasAttribute("MaxPointDiff"))
                this.MaxPointDiff = CConvert.GetFloat(pElement.Attributes["MaxPointDiff"].Value);
            if (pElement.HasAttribute("NonLinearPassCount"))
                this.NonLinearPassCount = CConvert.GetInt(pElement.Attributes["NonLinearPassCount"].Value);
            if (pElement.HasAttribute("BorderPointsForAvg"))
                this.BorderPointsForAvg = CConvert.GetInt(pElement.Attributes["BorderPointsForAvg"].Value);
            if (pElement.HasAttribute("BorderPointsToFilter"))
                this.BorderPointsToFilter = CConvert.GetInt(pElement.Attributes["BorderPointsToFilter"].Value);
        }


        /// <summary>
        /// Native entry point whose parameters mirror Width, RunCount and MaxPointDiff over an int
        /// array of pCount values.
        /// </summary>
        [DllImport("GGExplorer.NativeHelper.dll", EntryPoint = "AdcLinearFilter")]
        public static extern void AdcLinearFilter(int[] pData, int pCount, int pWidth, int pRunCount, float pMaxPointDiff);
    }
}
