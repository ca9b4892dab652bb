/*
 * Detects rises (fuelings) and drops (sinks) of an analog sensor's filtered value around a halt,
 * by walking a linked list of tracking cells. Detect steps back a few cells before the halt, then
 * alternately calls TryFindFueling and TryFindSink. Each scan walks forward while the value keeps
 * moving in its direction, measures the level before and after with CalcAvg, and records a
 * FuelingSink in the shared result list when the change is large enough and no tripping sensor is
 * active. CheckCompensation later disables pairs of opposite events that cancel out, and Save and
 * Load persist the thresholds as XML attributes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using gartenix.Core;

namespace GGExplorer.Common {

	/// <summary>
	/// Простой детектор заправок\сливов с датчика, вся его суть заключается в том,
	/// что значение по x\y\z должны измениться на определенную величину после останова
	/// и сохраняться на уровне после заправки\слива. Для гашения нестабильностей на фонах
	/// появилась нехитрая проверка по среднему значению по нескольким точкам со значениями фона.
	/// </summary>
	internal class FuelingDetectorSimple : IFuelingDetector {
		/// <summary>
		/// Both tripping indexes start at -1 in the constructor. Save writes and Load reads only
		/// these indexes, not the sensor objects below.
		/// </summary>
		public int TrippingSensorIdx { get; set; }
		public int TrippingDigiSensorIdx { get; set; }
		public bool Enabled { get { return mEnabled; } set { mEnabled = value; } }
		public string Name { get { return "Простий детектор заправок"; } }
		public SensorConfigAdc Adc { get; set; }
		public SensorConfigAdc TrippingSensor { get; set; }
		public SensorConfigDigital TrippingDigiSensor { get; set; }

		/// <summary>
		/// Shared output buffer: every Detect call clears it and returns it, so a list returned
		/// earlier is emptied by the next call. Results kept beyond that are the copies added to
		/// the halt's Fueling.
		/// </summary>
		private readonly List<FuelingSink> mResult = new List<FuelingSink>();
		private bool mEnabled = true;

		/// <summary>
		/// Number of consecutive readings with a change below MinFuelChangeValue that a scan
		/// tolerates. The counter is pre-decremented, so with 5 the fourth small step still
		/// continues and the fifth ends the scan.
		/// </summary>
		public int NotChangeMaxInSerie = 5;
		/// <summary>
		/// Upper bound on the readings CalcAvg averages, including the starting cell.
		/// </summary>
		public int AvgPointCount = 10;
		public float MinFuelChangeValue = 5;
		public float MinFueling = 10;
		public float MinSink = 10;
		/// <summary>
		/// Largest deviation from the starting value that CalcAvg still accepts into the average.
		/// </summary>
		public float StopAvgDiff = 5;
		/// <summary>
		/// PreHaltOffset is the number of cells to step back before the halt start. PostHaltOffset
		/// is the number of cells after the halt end that a scan may still consume.
		/// </summary>
		public int PreHaltOffset = 3;
		public int PostHaltOffset = 3;
		/// <summary>
		/// Opposite events less than CompensateMaxHours apart, whose values differ by less than
		/// CompensateMaxFuel, cancel each other in CheckCompensation.
		/// </summary>
		public float CompensateMaxFuel = 10;
		public int CompensateMaxHours = 12;
		public int MaxFuelingTimeSpanSec = 3600;
		/// <summary>
		/// A fueling scan stops when a reading falls more than this below the running value.
		/// Because it is negative, small dips are tolerated.
		/// </summary>
		public float MaxDropValue = -2;

		public FuelingDetectorSimple() {
			TrippingSensorIdx = -1;
			TrippingDigiSensorIdx = -1;
		}

		/// <summary>
		/// Finds the settings form by name in the executing assembly through reflection, builds it
		/// with this detector as the constructor argument and calls its parameterless ShowSettings.
		/// If the type is absent, nothing happens.
		/// </summary>
		public void ShowSettingsForm() {
			var ass = Assembly.GetExecutingAssembly();
			var t = ass.GetType("GGExplorer.Client.Forms.Sensor.FFuelingDetectorSimple");
			if (t == null) return;
			var f = Activator.CreateInstance(t, this);

			var m = t.GetMethod("ShowSettings");
			m.Invoke(f, new object[0]);
		}

		/// <summary>
		/// ClassName is written so a loader can pick the detector type. The remaining attributes
		/// mirror the fields read in Load.
		/// </summary>
		public void Save(XmlWriter pWriter) {
			pWriter.WriteStartElement("Detector");
			pWriter.WriteAttributeString("ClassName", "GGExplorer.Common.FuelingDetectorSimple");
			pWriter.WriteAttributeString("MinFuelChangeValue", MinFuelChangeValue.ToString());
			pWriter.WriteAttributeString("NotChangeMaxInSerie", NotChangeMaxInSerie.ToString());
			pWriter.WriteAttributeString("MinFueling", MinFueling.ToString());
			pWriter.WriteAttributeString("MinSink", MinSink.ToString());
			pWriter.WriteAttributeString("StopAvgDiff", StopAvgDiff.ToString());
			pWriter.WriteAttributeString("AvgPointCount", AvgPointCount.ToString());
			pWriter.WriteAttributeString("PreHaltOffset", PreHaltOffset.ToString());
			pWriter.WriteAttributeString("PostHaltOffset", PostHaltOffset.ToString());
			pWriter.WriteAttributeString("CompensateMaxFuel", CompensateMaxFuel.ToString());
			pWriter.WriteAttributeString("CompensateMaxHours", CompensateMaxHours.ToString());
			pWriter.WriteAttributeString("MaxFuelingTimeSpanSec", MaxFuelingTimeSpanSec.ToString());
			pWriter.WriteAttributeString("MaxDropValue", MaxDropValue.ToString());
			pWriter.WriteAttributeString("Enabled", Enabled.ToString());
			pWriter.WriteAttributeString("TrippingSensorIdx", TrippingSensorIdx.ToString());
			pWriter.WriteAttributeString("TrippingDigiSensorIdx", TrippingDigiSensorIdx.ToString());
			pWriter.WriteEndElement();
		}

		/// <summary>
		/// Only attributes that are present overwrite fields, so an element missing some of them
		/// keeps the defaults or previously loaded values.
		/// </summary>
		public void Load(XmlElement pElement) {
			if (pElement.HasAttribute("MinFuelChangeValue")) MinFuelChangeValue = pElement.Attributes["MinFuelChangeValue"].Value.GetFloat();
			if (pElement.HasAttribute("NotChangeMaxInSerie")) NotChangeMaxInSerie = pElement.Attributes["NotChangeMaxInSerie"].Value.GetInt();
			if (pElement.HasAttribute("MinFueling")) MinFueling = pElement.Attributes["MinFueling"].Value.GetFloat();
			if (pElement.HasAttribute("MinSink")) MinSink = pElement.Attributes["MinSink"].Value.GetFloat();
			if (pElement.HasAttribute("StopAvgDiff")) StopAvgDiff = pElement.Attributes["StopAvgDiff"].Value.GetFloat();
			if (pElement.HasAttribute("AvgPointCount")) AvgPointCount = pElement.Attributes["AvgPointCount"].Value.GetInt();
			if (pElement.HasAttribute("PreHaltOffset")) PreHaltOffset = pElement.Attributes["PreHaltOffset"].Value.GetInt();
			if (pElement.HasAttribute("PostHaltOffset")) PostHaltOffset = pElement.Attributes["PostHaltOffset"].Value.GetInt();
			if (pElement.HasAttribute("CompensateMaxFuel")) CompensateMaxFuel = pElement.Attributes["CompensateMaxFuel"].Value.GetFloat();
			if (pElement.HasAttribute("CompensateMaxHours")) CompensateMaxHours = pElement.Attributes["CompensateMaxHours"].Value.GetInt();
			if (pElement.HasAttribute("MaxDropValue")) MaxDropValue = pElement.Attributes["MaxDropValue"].Value.GetFloat();
			if (pElement.HasAttribute("MaxFuelingTimeSpanSec")) MaxFuelingTimeSpanSec = pElement.Attributes["MaxFuelingTimeSpanSec"].Value.GetInt();
			if (pElement.HasAttribute("Enabled")) Enabled = pElement.Attributes["Enabled"].Value.GetBoolean();
			if (pElement.HasAttribute("TrippingSensorIdx")) TrippingSensorIdx = pElement.Attributes["TrippingSensorIdx"].Value.GetInt();
			if (pElement.HasAttribute("TrippingDigiSensorIdx")) TrippingDigiSensorIdx = pElement.Attributes["TrippingDigiSensorIdx"].Value.GetInt();
		}

		/// <summary>
		/// Проверить точки трекинга на предмет заправки(слива)
		/// Стартуем за несколько точек до останова, точки без значения пропускаем.
		/// Затем ищем изменения значения по Y и сравниваем его со значением после
		/// очередного останова.
		/// </summary>
		public List<FuelingSink> Detect(Halt pHalt) {
			// Clearing first and returning early when disabled means a disabled detector yields an
			// empty list and adds nothing to the halt.
			mResult.Clear();
			if (!Enabled) return mResult;

			var startpoint = pHalt.StartCell;
			// Steps back up to PreHaltOffset cells and stops early at the list head. From the
			// second step on, a halt replacement cell is first swapped for the start of its halt,
			// then the walk moves back from there.
			for (int i = 0; i < PreHaltOffset; i++) {
				if (i > 0 && startpoint.HasFlag(ETrackingDataFlags.HaltReplacement)) startpoint = startpoint.Halt.StartCell;
				if (startpoint.Prev == null) break;
				startpoint = startpoint.Prev;
			}

			while (startpoint != null) {
				//ищем "точку старта проверки"
				if (float.IsNaN(Adc.GetValueFiltered(startpoint))) {
					startpoint = startpoint.Next;
					continue;
				}
				// A replacement cell stands for its halt, so scanning resumes at that halt's start
				// cell.
				if (startpoint.HasFlag(ETrackingDataFlags.HaltReplacement)) startpoint = startpoint.Halt.StartCell;
				//уже прошли останов, для которого ищем заправку, и точка не относится к нему
				if (startpoint.EventTime > pHalt.StartCell.EventTime && startpoint.Halt != pHalt) break;

				//обе проверки будут возвращать пустое значение вплоть до окончания массива
				// таким образом мы будем пропускать все значения кроме инициализирующих производные переменные
				startpoint = TryFindFueling(pHalt, startpoint);
				// Both scanners return null only when they run off the end of the list. Otherwise
				// TryFindFueling returns its start cell when nothing qualified, so the sink scan
				// tries the same point. When a rise was found it returns the cell that closed it,
				// and that cell becomes the sink scan's start.
				if (startpoint == null) break;
				startpoint = TryFindSink(pHalt, startpoint);
				if (startpoint == null) break;

				startpoint = startpoint.Next; //пропускаем значение замыкающее заправку = стартовое для слива
			}
			pHalt.Fueling.AddRange(mResult);
			return mResult;
		}

		/// <summary>
		/// Walks forward from pFromCell while readings do not rise, using the last reading as the
		/// running value. It returns null at the list end, and pFromCell when the drop takes too
		/// long or is too small by the averages. Otherwise it returns the closing cell. If a
		/// tripping sensor is active at the start, that cell is returned without recording
		/// anything, so the span is skipped.
		/// </summary>
		private TrackingDataCell TryFindSink(Halt pHalt, TrackingDataCell pFromCell) {
			var ptr = pFromCell.Next;
			var beginval = Adc.GetValueFiltered(pFromCell);
			if (float.IsNaN(beginval)) return pFromCell;

			var notchange = NotChangeMaxInSerie;
			var posthaltoffset = PostHaltOffset;
			while (ptr != null) {
				if (ptr.HasFlag(ETrackingDataFlags.HaltReplacement)) ptr = ptr.Halt.StartCell;
				// Cells after the halt's end that belong to another halt count down
				// PostHaltOffset. When it reaches zero the scan stops there.
				if (ptr.Halt != pHalt && ptr.EventTime > pHalt.EndCell.EventTime)
					if (--posthaltoffset <= 0) break;

				var curval = Adc.GetValueFiltered(ptr);
				if (float.IsNaN(curval)) {
					ptr = ptr.Next;
					continue;
				}
				var diff = beginval - curval;
				// Any rise ends a drain at once.
				if (diff < 0) break;
				if (diff < MinFuelChangeValue) {
					if (--notchange > 0) {
						// beginval -= diff sets beginval to curval, so the small step becomes the
						// new reference.
						beginval -= diff;
						ptr = ptr.Next;
						continue;
					}
					break;
				}
				notchange = NotChangeMaxInSerie;
				beginval -= diff;
				ptr = ptr.Next;
			}

			if (ptr == null) return null;
			// Spans of MaxFuelingTimeSpanSec or longer are rejected here, while the fueling scan
			// uses a strict comparison.
			if ((ptr.DEventTime - pFromCell.DEventTime).TotalSeconds >= MaxFuelingTimeSpanSec) return pFromCell;
			// The level before is averaged backward from the start, and the level after forward
			// from the closing cell. For example, 80 before and 65 after give 15, which passes a
			// MinSink of 10.
			var avg1 = CalcAvg(pFromCell, false);
			var avg2 = CalcAvg(ptr, true);
			if (float.IsNaN(avg1) || float.IsNaN(avg2)) return pFromCell;
			if (avg1 - avg2 < MinSink) return pFromCell;
			//лучше чтобы датчики для двигателя были выделены отлекльно, нежели на конкретно для проверки сливов\заправок
			if (TrippingSensor != null)
				if (TrippingSensor.GetValue(pFromCell) > 0f) return ptr;
			if (TrippingDigiSensor != null)
				if (TrippingDigiSensor.GetValue(pFromCell)) return ptr;

			var f = new FuelingSink(avg1, avg2, pFromCell, ptr, Adc);
			mResult.Add(f);
			return ptr;
		}

		private TrackingDataCell TryFindFueling(Halt pHalt, TrackingDataCell pFromCell) {
			var ptr = pFromCell.Next;

			var beginval = Adc.GetValueFiltered(pFromCell);
			if (float.IsNaN(beginval)) return pFromCell;

			var notchange = NotChangeMaxInSerie;
			var posthaltoffset = PostHaltOffset;
			while (ptr != null) {
				if (ptr.HasFlag(ETrackingDataFlags.HaltReplacement)) ptr = ptr.Halt.StartCell;
				// Only cells flagged Operate are measured and counted against PostHaltOffset.
				// Other cells are stepped over without touching the counters.
				if (ptr.HasFlag(ETrackingDataFlags.Operate)) {
					if (ptr.Halt != pHalt && ptr.EventTime > pHalt.EndCell.EventTime)
						if (--posthaltoffset <= 0) break;
					var curval = Adc.GetValueFiltered(ptr);
					if (float.IsNaN(curval)) {
						ptr = ptr.Next;
						continue;
					}
					var diff = curval - beginval;
					// With MaxDropValue at -2, a reading 3 below the running value ends the rise,
					// while a dip of 1 counts as a small change.
					if (diff < MaxDropValue) break;
					if (diff < MinFuelChangeValue) {
						if (--notchange > 0) {
							beginval += diff;
							ptr = ptr.Next;
							continue;
						}
						break;
					}
					notchange = NotChangeMaxInSerie;
					beginval += diff;
				}
				ptr = ptr.Next;
			}
			if (ptr == null) return null;
			if ((ptr.DEventTime - pFromCell.DEventTime).TotalSeconds > MaxFuelingTimeSpanSec) return pFromCell;
			var avg1 = CalcAvg(pFromCell, false);
			var avg2 = CalcAvg(ptr, true);
			if (float.IsNaN(avg2) || float.IsNaN(avg1)) return pFromCell;
			if (avg2 - avg1 < MinFueling) return pFromCell;
			//лучше чтобы датчики для двигателя были выделены отлекльно, нежели на конкретно для проверки сливов\заправок
			if (TrippingSensor != null)
				if (TrippingSensor.GetValue(pFromCell) > 0f) return ptr;
			if (TrippingDigiSensor != null)
				if (TrippingDigiSensor.GetValue(pFromCell)) return ptr;

			var f = new FuelingSink(avg1, avg2, pFromCell, ptr, Adc);
			mResult.Add(f);
			return ptr;
		}

		/// <summary>
		/// Вычислить среднее значение по AvgPointCount сигналов
		/// </summary>
		private float CalcAvg(TrackingDataCell pFromCell, bool pForward) {
			int n = 1;
			float beginval = Adc.GetValueFiltered(pFromCell);
			float res = beginval;
			pFromCell = pForward ? pFromCell.Next : pFromCell.Prev;
			while (pFromCell != null) {
				if (pFromCell.HasFlag(ETrackingDataFlags.HaltReplacement)) pFromCell = pFromCell.Halt.StartCell;

				var curval = Adc.GetValueFiltered(pFromCell);
				if (float.IsNaN(curval)) {
					// Going backward, a missing reading ends the average. Going forward, it is
					// skipped.
					if (!pForward) break;
				} else {
					if (Math.Abs(curval - beginval) > StopAvgDiff) break;
					res += curval;
					if (++n >= AvgPointCount) break;
				}

				pFromCell = pForward ? pFromCell.Next : pFromCell.Prev;
			}

			return res / n;
		}

		/// <summary>
		/// Проверка компенсации слива\заправки
		/// </summary>
		public void CheckCompensation(List<FuelingSink> pFueling) {
			for (int i = 0; i < pFueling.Count; i++) {
				var sink = pFueling[i];
				for (int j = i + 1; j < pFueling.Count; j++) {
					var candidate = pFueling[j];
					if (!sink.Enabled || !candidate.Enabled) continue;
					if (sink.IsSink && !candidate.IsSink || !sink.IsSink && candidate.IsSink) {
						if ((candidate.CellFrom.DEventTime - sink.CellFrom.DEventTime).TotalHours < CompensateMaxHours && Math.Abs(sink.Value - candidate.Value) < CompensateMaxFuel) {
							sink.Enabled = false;
							candidate.Enabled = false;
							break;
						}
					}
				}
			}
		}
	}
}
