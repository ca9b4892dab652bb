/*
 * Smooths an ADC sensor series in two stages and stores the result as filtered values on each
 * cell. First a spike pass over an integer copy of the raw readings flattens short runs that lie
 * entirely above or below two close-valued neighbours. Then a Douglas–Peucker pass picks the
 * significant points of the filtered curve and replaces every other point with straight-line
 * interpolation between them. Adc and Ignintion must be assigned before ApplyFilter runs; the four
 * tuning fields are persisted through Save and Load and edited through ShowSettingsForm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GGExplorer.DataLib;
using System.Reflection;
using System.Xml;
using gartenix.Calc;
using gartenix.Core;

namespace GGExplorer.Common {
   class AdcFilterCombine : IAdcFilter {
      /// <summary>
      /// Width is the longest run of interior points the spike pass flattens, RunCount repeats the
      /// whole pass, MaxPointDiff caps the gap between the two bounding points, and Tolerance is
      /// the Douglas–Peucker distance threshold.
      /// </summary>
      public int Width = 20;
      public int RunCount = 5;
      public float MaxPointDiff = 15.0f;
      public float Tolerance = 40;
      public SensorConfigAdc Adc { get; set; }
      public SensorConfigDigital Ignintion { get; set; }

      public unsafe void ApplyFilter(IList<TrackingDataCell> pList) {
         // A series shorter than Width is left unfiltered.
         if (pList.Count < Width) {
            return;
         }
         CLog.Instance.AppendInfo("AdcFilterCombine::ApplyFilter to {0} cells", pList.Count);
         mValues = new int[pList.Count];
         for (int i = 0; i < pList.Count; i++) {
            // Readings are truncated to int for the pointer pass.
            mValues[i] = (int) Adc.GetValue(pList[i]);
         }

         fixed (int* ptr = &mValues[0]) {
            for (int n = 0; n < RunCount; n++) {
               for (int w = 1; w <= Width; w++) {
                  // For window w, segments span w+1 steps, and every start offset from 0 to w is
                  // tried, so each alignment of the grid is covered.
                  for (int o = 0; o <= w; o++) {
                     // k stays below Count - w - 1, which keeps the far endpoint k + w + 1 inside
                     // the array.
                     int end = pList.Count - w - 1;
                     int pw = w + 1;
                     int* ps, pe, pc;
                     int localMaxCount = 0, localMinCount = 0, end2 = 0;
                     for (int k = o; k < end; k += pw ) {
                        ps = ptr + k;
                        pe = ptr + k + pw;
                        // Endpoints more than MaxPointDiff apart mark a real level change, not a
                        // spike, so the segment is left alone.
                        if (*ps - *pe > MaxPointDiff || *pe - *ps > MaxPointDiff) {
                           continue;
                        }
                        localMaxCount = localMinCount = 0;
                        end2 = k + pw;
                        for (int j = k + 1; j < end2; j++) {
                           pc = ptr + j;
                           if (*pc > *ps && *pc > *pe) {
                              localMaxCount++;
                           } else if (*pc < *ps && *pc < *pe) {
                              localMinCount++;
                           }
                        }
                        // A segment is flattened only when all w interior points lie strictly
                        // above both endpoints or all lie below both. Example with w=1: for 10,
                        // 40, 12 the endpoints differ by 2 and 40 is above both, so it becomes
                        // (10+12)/2 = 11.
                        if (localMaxCount == w || localMinCount == w) {
                           int value = (*ps + *pe) / 2;
                           for (int j = k + 1; j < end2; j++) {
                              *(ptr + j) = value;
                           }
                        }
                     }
                  }
               }
            }
         }

         CSystemTools.RestoreFPU();

         for (int i = 0; i < pList.Count; i++) {
            int value = mValues[i];
            // int.MinValue is stored back as NaN, treating it as a missing reading.
            Adc.SetFilteredValue(pList[i], value == int.MinValue ? float.NaN : value);
         }
         ApplyDP(pList);
      }

      /// <summary>
      /// Leading cells whose raw value is NaN are skipped, and if every value is NaN nothing
      /// changes. Otherwise the first valid cell and the last cell are marked as kept with Reserved
      /// = 1 before DPSimplify marks more.
      /// </summary>
      private void ApplyDP(IList<TrackingDataCell> pList) {
         int first = 0;
         for (first = 0; first < pList.Count; first++) {
            if (!float.IsNaN(Adc.GetValue(pList[first]))) {
               break;
            }
         }
         if (first >= pList.Count) {
            return;
         }

         pList[first].Reserved = 1;
         pList[pList.Count - 1].Reserved = 1;
         DPSimplify(pList, first, pList.Count - 1);

         TrackingDataCell prev = pList[first];

         int prevIdx = first;
         DateTime startCalc = prev.DEventTime;
         for (int i = first + 1; i < pList.Count; i++) {
            TrackingDataCell cell = pList[i];
            Adc.GetValueFiltered(cell, Ignintion);
            if (cell.Reserved == 0) {
               continue;
            }
            // Builds the line through prev and cell in (seconds since startCalc, filtered value).
            // E.g. prev at 0 s with 100 and cell at 10 s with 80 give a = -2 and b = 100, so a
            // point at 5 s becomes 90.
            float a = (float)((Adc.GetValueFiltered(cell, Ignintion) - Adc.GetValueFiltered(prev, Ignintion)) /
                  ((cell.DEventTime - startCalc).TotalSeconds - (prev.DEventTime - startCalc).TotalSeconds));
            float b = (float)(Adc.GetValueFiltered(prev, Ignintion) - a * (prev.DEventTime - startCalc).TotalSeconds);
            for (int j = prevIdx + 1; j < i; j++) {
               TrackingDataCell interPoint = pList[j];
               Adc.SetFilteredValue(interPoint, (float)(a * (interPoint.DEventTime - startCalc).TotalSeconds) + b);
            }
            prevIdx = i;
            prev = cell;
         }
      }

      /// <summary>
      /// One Douglas–Peucker step on [pFrom, pTo]: finds the interior point farthest from the chord
      /// between the two ends and, if that distance exceeds Tolerance, marks it kept and recurses
      /// on both halves. Time is measured in seconds from pList[0], so the distance mixes seconds
      /// with sensor units.
      /// </summary>
      private void DPSimplify(IList<TrackingDataCell> pList, int pFrom, int pTo) {
         if (pTo - pFrom <= 1) {
            return;
         }
         float maxDist = 0;
         int maxIdx = 0;
         DateTime start = pList[0].DEventTime;
         Vector2F first = new Vector2F((pList[pFrom].DEventTime - start).TotalSeconds, Adc.GetValueFiltered(pList[pFrom], Ignintion));
         Vector2F last = new Vector2F((pList[pTo].DEventTime - start).TotalSeconds, Adc.GetValueFiltered(pList[pTo], Ignintion));
         for (int i = pFrom + 1; i < pTo; i++) {
            TrackingDataCell cur = pList[i];
            // calc distance between straight line and point
            float ce = Adc.GetValueFiltered(cur, Ignintion);
            // Perpendicular distance |(x - x1)(y2 - y1) - (y - y1)(x2 - x1)| divided by the chord
            // length.
            float distance = (float)(Math.Abs((((cur.DEventTime - start).TotalSeconds - first.X) * (last.Y - first.Y)) - ((ce - first.Y) * (last.X - first.X))) /
               Math.Sqrt((last.X - first.X) * (last.X - first.X) + (last.Y - first.Y) * (last.Y - first.Y)));

            if (distance > maxDist) {
               maxDist = distance;
               maxIdx = i;
            }
         }
         if (maxDist > Tolerance) {
            pList[maxIdx].Reserved = 1;
            DPSimplify(pList, pFrom, maxIdx);
            DPSimplify(pList, maxIdx, pTo);
         }
      }

      int[] mValues;

      private void PassFilter(IList<TrackingDataCell> pList, int pFirstIdx, int pAnalyseCnt) {
      }

      public string Name {
         get {
            return "Комбінований фільтр";
         }
      }

      public void ShowSettingsForm() {
         // The settings form is resolved by name through reflection, and nothing happens if the
         // type is absent. It is constructed with this filter, and its parameterless ShowSettings
         // is invoked.
         Type set = Assembly.GetExecutingAssembly().GetType("GGExplorer.Client.Forms.Sensor.FAdcFilterCombine");
         if (set == null) {
            return;
         }
         object o = Activator.CreateInstance(set, this);
         set.GetMethod("ShowSettings").Invoke(o, new object[] { });
      }

      public void Save(XmlWriter pWriter) {
         pWriter.WriteStartElement("Filter");
         // ClassName holds this class's full name next to the four tuning values.
         pWriter.WriteAttributeString("ClassName", "GGExplorer.Common.AdcFilterCombine");
         pWriter.WriteAttributeString("Width", Width.ToString());
         pWriter.WriteAttributeString("RunCount", RunCount.ToString());
         pWriter.WriteAttributeString("MaxPointDiff", MaxPointDiff.ToString());
         pWriter.WriteAttributeString("Tolerance", Tolerance.ToString());
         pWriter.WriteEndElement();
      }

      public void Load(XmlElement pElement) {
         // An absent attribute leaves the current value, so XML missing a setting keeps the
         // default.
         if (pElement.HasAttribute("RunCount")) {
            RunCount = CConvert.GetInt(pElement.Attributes["RunCount"].Value);
         }
         if (pElement.HasAttribute("Width")) {
            Width = CConvert.GetInt(pElement.Attributes["Width"].Value);
         }
         if (pElement.HasAttribute("MaxPointDiff")) {
            MaxPointDiff = CConvert.GetFloat(pElement.Attributes["MaxPointDiff"].Value);
         }
         if (pElement.HasAttribute("Tolerance")) {
            Tolerance = CConvert.GetFloat(pElement.Attributes["Tolerance"].Value);
         }
      }
   }
}
