/*
 * Fills a two-column list view, grouped by category, with summary rows read from one trip report:
 * per-sensor totals, fuel per sensor index, tech-process totals, and zone and control-trip entries
 * and exits. DataBind stores the report and rebuilds the list; Print and ExportXls then read that
 * stored report for titles, so DataBind must run before them. Printing pages through the list
 * items with a counter that each new print job resets.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using GGExplorer.Client.Report;
using GGExplorer.Client.Tools;
using GGExplorer.Common;

namespace GGExplorer.Client.Controls.ReportPanel
{
	/// <summary>
	/// Summary page of a trip report: per-sensor totals (motohours, engine time, flowmeter
	/// consumption, fuel by sensor, tech processes) and the zone and control trip passages.
	/// </summary>
	internal class WReportTotalStats : WReportPanelBase
	{
		private ReportResult mReport;
		private int mPrintedRows;
		private ListView lstStats;
		private PrintDocument docPrint;

		public WReportTotalStats()
		{
			lstStats = new ListView();
			lstStats.Dock = DockStyle.Fill;
			lstStats.View = View.Details;
			lstStats.FullRowSelect = true;
			lstStats.Columns.Add("Показник", 280);
			lstStats.Columns.Add("Значення", 220);
			docPrint = new PrintDocument();
			docPrint.BeginPrint += delegate { mPrintedRows = 0; };
			docPrint.PrintPage += new PrintPageEventHandler(docPrint_PrintPage);
			Controls.Add(lstStats);
			Name = "WReportTotalStats";
			Text = "Загальна статистика";
		}

		public void DataBind(ReportResult pReport)
		{
			mReport = pReport;
			// Groups are cleared along with the items so groups from an earlier report do not
			// linger empty after a rebind.
			lstStats.Items.Clear();
			lstStats.Groups.Clear();
			foreach (KeyValuePair<SensorConfigAdc, float> p in pReport.Motohours)
				Add("Датчики", p.Key.Name + ": мотогодини", Format.GetMotohours(p.Value));
			foreach (KeyValuePair<SensorConfigAdc, TimeSpan> p in pReport.EngineWorktime)
				Add("Датчики", p.Key.Name + ": час роботи", Format.GetTimeSpan(p.Value));
			foreach (KeyValuePair<SensorConfigAdc, float> p in pReport.ConsumptionByFlowmeter)
				Add("Датчики", p.Key.Name + ": витрата", Format.GetFuelVolume(p.Value));
			foreach (KeyValuePair<SensorConfigAdc, float> p in pReport.ConsumptionPerHour)
				Add("Датчики", p.Key.Name + ": витрата за годину", Format.GetFuelDeplPerHour(p.Value));
			foreach (KeyValuePair<SensorConfigAdc, float> p in pReport.ConsumptionPerMotohour)
				Add("Датчики", p.Key.Name + ": витрата на мотогодину", Format.GetFuelVolume(p.Value));
			// Fuel by sensor is keyed by the sensor index.
			foreach (int index in pReport.FuelBySensor.Keys)
			{
				ReportResult.SensorFueling f = pReport.FuelBySensor[index];
				// The key must be a valid index into the transport's SensorAdc list, which
				// supplies the row label.
				string name = pReport.Request.TransportSingle.Config.SensorAdc[index].Name + ": ";
				Add("Паливо", name + "на початку", Format.GetFuelVolume(f.FuelAtStart));
				Add("Паливо", name + "наприкінці", Format.GetFuelVolume(f.FuelAtEnd));
				Add("Паливо", name + "заправлено", Format.GetFuelVolume(f.Fueled));
				Add("Паливо", name + "злито", Format.GetFuelVolume(f.Sinked));
				Add("Паливо", name + "витрата", Format.GetFuelVolume(f.FuelDepletion));
				Add("Паливо", name + "середня витрата", Format.GetFuelDepl(f.FuelDepletionPerKm));
			}
			// TechProcessTotal maps each sensor to its values, each with one total shown as
			// distance, area and time separated by semicolons.
			foreach (SensorConfigAdc adc in pReport.TechProcessTotal.Keys)
				foreach (string value in pReport.TechProcessTotal[adc].Keys)
				{
					ReportTechProcess t = pReport.TechProcessTotal[adc][value];
					Add("Техпроцеси", adc.Name + ": " + value, String.Format("{0}; {1}; {2}",
						Format.GetDistance(t.Distance), Format.GetAreaHectare(t.Area), Format.GetTimeSpan(t.TimeSpan)));
				}
			// Each tracking cell becomes one row marked entry or exit, valued with its event time.
			foreach (ZoneTrackingCell z in pReport.ZoneTracking)
				Add("Геозони", z.Zone.Name + (z.CameIn ? ": в'їзд" : ": виїзд"), z.TrackingData.DEventTime.ToString());
			foreach (TripTrackingCell t in pReport.TripTracking)
				Add("Контрольні рейси", t.Trip.Name + (t.CameIn ? ": в'їзд" : ": виїзд"), t.TrackingData.DEventTime.ToString());
		}

		/// <summary>
		/// Adds one row under the named group, creating the group on first use with the name as
		/// both key and header, so groups appear in the order they are first used.
		/// </summary>
		private void Add(string pGroup, string pName, string pValue)
		{
			// The string indexer yields null for a missing key, which triggers the Add.
			ListViewGroup group = lstStats.Groups[pGroup] ?? lstStats.Groups.Add(pGroup, pGroup);
			lstStats.Items.Add(new ListViewItem(new string[] { pName, pValue }, group));
		}

		public override PrintDocument[] Print()
		{
			docPrint.DocumentName = String.Format("Зведення звіту з авто {0} з {1} по {2}",
				mReport.Request.TransportSingle.DisplayName, mReport.Request.DateFrom, mReport.Request.DateTo);
			docPrint.DefaultPageSettings.Margins = GGSettings.Instance.DefaultPrinterMargins;
			return new PrintDocument[] { docPrint };
		}

		private void docPrint_PrintPage(object sender, PrintPageEventArgs e)
		{
			// PrintList returns the number of items drawn on this page from mPrintedRows onward;
			// another page is requested while any remain.
			mPrintedRows += PrinterTool.PrintList(docPrint.DocumentName, Font, e, lstStats, mPrintedRows);
			e.HasMorePages = mPrintedRows < lstStats.Items.Count;
		}

		public override bool SupportFeature(string pFeature)
		{
			return pFeature.Contains("xls");
		}

		public override void ExportXls()
		{
			// The header here is built from the request rather than from the whole report.
			Exporter.ExportXLS(Exporter.Head("Зведення", mReport.Request), lstStats);
		}
	}
}
