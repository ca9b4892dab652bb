/*
 * Shows a transport's stability events in a read-only grid and links each row to the rest of the
 * report. BindDetailGrid filters the rows by event type, turns each into a row of a DataTable
 * built by GetDetailTable, and rebuilds the grid columns through AddColumn. Selecting a row moves
 * the shared ReportResult selection to that event's time span, and a double-click opens the
 * tracking data for the event's days. FilterByDate and ExportXLS work on the table and report that
 * BindDetailGrid last stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Controls.Grid;
using GGExplorer.Client.Forms.Transport;
using GGExplorer.Client.Report;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;
using GGExplorer.Common;

namespace GGExplorer.Client.Controls.ReportPanel {
	internal partial class WStabilityDetailGrid : GGUserControl {
		public WStabilityDetailGrid() {
			InitializeComponent();
		}

		private ReportResult  mReport;
		private GGTransport   mTransport;

		/// <summary>
		/// Setting DataSource to null first detaches the grid from the previous table. A null
		/// report leaves the grid empty and keeps the earlier mReport and mTransport.
		/// </summary>
		public void BindDetailGrid(List<TStabilityReportRow> pReport, EStabilityEventType pFilter, GGTransport pTransport, ReportResult pReportResult) {
			grdDetails.DataSource = null;
			if (pReport == null) {
				return;
			}

			mReport    = pReportResult;
			mTransport = pTransport;
			DataTable vDataTable = GetDetailTable();

			foreach (TStabilityReportRow vRow in pReport) {
				// Keeps a row only when every bit of its EventType is also in pFilter. With
				// pFilter = A|B, a row of type A gives A and is kept, while a row of type C gives
				// 0 and is skipped.
				if ((vRow.EventType & pFilter) != vRow.EventType) {
					continue;
				}

				DataRow vRowAdd = vDataTable.NewRow();
				// The Image cell holds a one-item list that the period bar column draws in the
				// event's color.
				vRowAdd["Image"] = new List<DataGridViewPeriodBarValue> { new DataGridViewPeriodBarValue { Color = vRow.EventColor } };

				vRowAdd["EventType"] = vRow.EventType;
				// The date-only copies let FilterByDate match whole days, and the full values go
				// to StartTime and EndTime.
				vRowAdd["StartDate"] = vRow.StartDate.Date;
				vRowAdd["EndDate"] = vRow.EndDate.Date;
				vRowAdd["StartTime"] = vRow.StartDate;
				vRowAdd["EndTime"] = vRow.EndDate;
				// Duration is the plain difference, so 10:00 to 10:45 gives 00:45:00.
				vRowAdd["Duration"] = vRow.EndDate - vRow.StartDate;
				vRowAdd["PackCount"] = vRow.PackCount;
				vRowAdd["Distance"] = vRow.Distance;

                // This text is used for any type the switch doesn't name, including values that
                // combine several flags.
                string vReason = "Невідоме порушення";
                switch (vRow.EventType) {
                    case EStabilityEventType.BreakByDirection:
                        vReason = "Порушення по азимуту: {0}->{1} градусів";
                        break;
                    case EStabilityEventType.BreakByDistance:
                        vReason = "Порушення на відстані між точками";
                        break;
					case EStabilityEventType.BreakByPowerOn:
						vReason = "Включення у русі";
						break;
                    case EStabilityEventType.BreakBySpeed:
                        vReason = "Порушення за швидкістю: {0}->{1} км/год";
                        break;
                    case EStabilityEventType.GSMLow:
                        vReason = "Знижений рівень GSM-сигналу: {0}dB";
                        break;
					case EStabilityEventType.HighPing:
						vReason = "Високий пінг: {0}сек";
						break;
					case EStabilityEventType.InitPack:
						vReason = "Init-пакет";
						break;
                    case EStabilityEventType.NoGPS:
                        vReason = "Відсутність GPS-сигналу";
                        break;
                    case EStabilityEventType.OfflineByTime:
                        vReason = "Порушення за часом - прилад не в мережі";
                        break;
                    case EStabilityEventType.PowerOn:
                        // The low byte of IntParam1 is shown as the names of the tracking data
                        // flags it sets.
                        vReason = "Увімкнення пристрою, прапори = " + (((ETrackingDataFlags)(Byte)vRow.IntParam1).ToString());
                        break;
                    case EStabilityEventType.Reboot:
                        vReason = "Перезавантаження пристрою, прапори = " + (((ETrackingDataFlags)(Byte)vRow.IntParam1).ToString());
                        break;
                    case EStabilityEventType.SensorAbsent:
                        // IntParam1 is used here as an index into the transport's ADC sensor list.
                        vReason = "Датчик " + pTransport.Config.SensorAdc[vRow.IntParam1].Name + " не надіслав значення";
                        break;
                    case EStabilityEventType.SensorIncorrect:
                        vReason = "Датчик " + pTransport.Config.SensorAdc[vRow.IntParam1].Name + " надіслав неправильне значення ({1})";
                        break;
                    case EStabilityEventType.UnstableGPS:
                        vReason = "Неправильне значення GPS протягом HDOP={0}, Супутників={1}";
                        break;
                    case EStabilityEventType.OfflineWorkTime:
                        vReason = "Прилад не на зв'язку в робочий час";
                        break;
                    case EStabilityEventType.AbsoluteTimeBreak:
                        vReason = "Порушення показів абсолютного часу";
                        break;
                    default:
                        break;
                }
                // Each template is filled from IntParam1 and IntParam2. Templates without
                // placeholders ignore both, and SensorIncorrect uses only the second.
                vRowAdd["Description"] = String.Format(vReason, vRow.IntParam1, vRow.IntParam2);
				vDataTable.Rows.Add(vRowAdd);
			}

			grdDetails.Columns.Clear();

			// The image column splits its cell into 24 parts and draws balls, at a fixed width of
			// 24 pixels.
			AddColumn(grdDetails, "G", "Image", "", DataGridViewAutoSizeColumnMode.None, new DataGridViewPeriodBarColumn { DivideCellsCount = 24, DrawBalls = true, Width = 24 });
			AddColumn(grdDetails, "", "StartDate", "", DataGridViewAutoSizeColumnMode.None).Visible = false;
			AddColumn(grdDetails, "", "EndDate", "", DataGridViewAutoSizeColumnMode.None).Visible = false;
			AddColumn(grdDetails, "", "EventType", "", DataGridViewAutoSizeColumnMode.None).Visible = false;
			AddColumn(grdDetails, "G", "StartTime", "початок", DataGridViewAutoSizeColumnMode.AllCells);
			AddColumn(grdDetails, "G", "EndTime", "Кінець", DataGridViewAutoSizeColumnMode.AllCells);
			AddColumn(grdDetails, "G", "Description", "Подія", DataGridViewAutoSizeColumnMode.Fill);
			AddColumn(grdDetails, "G", "Duration", "Тривалість", DataGridViewAutoSizeColumnMode.AllCells);
			AddColumn(grdDetails, "G", "PackCount", "Кількість пакетів", DataGridViewAutoSizeColumnMode.AllCells);
			AddColumn(grdDetails, "G", "Distance", "Відстань", DataGridViewAutoSizeColumnMode.AllCells);

			// Binding after the columns exist lets each column attach to the table column of the
			// same DataPropertyName.
			grdDetails.DataSource = vDataTable;
			grdDetails.Columns["StartDate"].Visible = false;
			grdDetails.Columns["EndDate"].Visible = false;
		}

		private DataGridViewColumn AddColumn(DataGridView pGrid, string pFormat, string pDataName, string pTitle, DataGridViewAutoSizeColumnMode pAutoSize) {
			return AddColumn(pGrid, pFormat, pDataName, pTitle, pAutoSize, new DataGridViewTextBoxColumn());
		}

		/// <summary>
		/// Name and DataPropertyName both take the data column name, so later code can look up
		/// cells by names such as "StartTime". Cells with no value show the NullValue text, and "G"
		/// is the general format.
		/// </summary>
		private DataGridViewColumn AddColumn(DataGridView pGrid, string pFormat, string pDataName, string pTitle, DataGridViewAutoSizeColumnMode pAutoSize, DataGridViewColumn pColumn) {
			pColumn.Name = pDataName;
			pColumn.DataPropertyName = pDataName;
			pColumn.DefaultCellStyle.Format = pFormat;
			pColumn.DefaultCellStyle.NullValue = "Невідомо";
			pColumn.HeaderText = pTitle;
			pColumn.AutoSizeMode = pAutoSize;
			pGrid.Columns.Add(pColumn);
			return pColumn;
		}

		private DataTable GetDetailTable() {
			// Image is typed Object because it holds a list of bar values, and EventType is kept
			// as a 64-bit integer.
			var vRet = new DataTable {
				Columns = {
					{"Image", typeof(Object)},
					{"EventType", typeof(Int64)},
					{"StartDate", typeof(DateTime)},
					{"EndDate", typeof(DateTime)},
					{"StartTime", typeof(DateTime)},
					{"EndTime", typeof (DateTime)},
					{"Duration", typeof (TimeSpan)},
					{"PackCount", typeof (Int32)},
					{"Distance", typeof (Int32)},
					{"Description", typeof (String)}
				}
			};

			return vRet;
		}

		/// <summary>
		/// pDate is compared with the date-only columns, so a row is shown when it starts or ends
		/// on that day. Any selection is then cleared.
		/// </summary>
		public void FilterByDate(string pDate) {
			((DataTable)grdDetails.DataSource).DefaultView.RowFilter = "(StartDate='" + pDate + "' or EndDate='" + pDate + "')";
			grdDetails.ClearSelection();
		}

		private void grdDetails_SelectionChanged(object sender, EventArgs e) {
			if (grdDetails.SelectedRows.Count > 0 && mReport != null) {
				if (mReport.Selection == null) {
					return;
				}
				// Skips the update when the StartTime column is not there, as when the columns
				// have been cleared.
				if (grdDetails.Columns.Contains("StartTime")) {
					// Both times are mapped to report cells, and the cursor is moved to the start
					// of the span.
					mReport.Selection.From = mReport.GetCellByDateTime((DateTime)grdDetails.SelectedRows[0].Cells["StartTime"].Value);
					mReport.Selection.To = mReport.GetCellByDateTime((DateTime)grdDetails.SelectedRows[0].Cells["EndTime"].Value);
					mReport.Selection.Cursor = mReport.Selection.From;
				}
			}
		}

		public void ClearSelection() {
			grdDetails.ClearSelection();
		}

		public void ExportXLS() {
			// Uses the request of the report from the last bind as the heading, and the grid as
			// the content.
			Exporter.ExportXLS(Exporter.Head("Контроль стабільності", mReport.Request), grdDetails);
		}

		private void grdDetails_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
			if (grdDetails.DataSource == null || grdDetails.SelectedCells.Count == 0)
				return;
			// A header click gives RowIndex -1, and this check stops it from reaching the row
			// lookups.
			if (e.RowIndex >= 0 && e.RowIndex < grdDetails.Rows.Count) {
				DateTime vDateFrom = (DateTime) grdDetails.Rows[e.RowIndex].Cells["StartDate"].Value;
				DateTime vDateTo = (DateTime) grdDetails.Rows[e.RowIndex].Cells["EndDate"].Value;
				var vForm = new FTrackingDataTable(mTransport.Tracker);
				// EndDate is moved on one day so the whole last day is loaded, and the row's exact
				// StartTime is also passed to the form.
				vForm.LoadReport(vDateFrom, vDateTo.AddDays(1), (DateTime) grdDetails.Rows[e.RowIndex].Cells["StartTime"].Value);
				vForm.Show();
			}
		}


	}
}
