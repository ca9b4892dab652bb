/*
 * Shows the telemetry points of one tracker as rows of a grid. Rows come from two sources. A
 * date-range report runs in the background: LoadReport starts it, mReport_Completed receives it,
 * and LoadReport(ReportResult) feeds each cell to AppendData. While no report is held, live
 * TrackerDataUpdated commands append cells one at a time. Column layout presets from the user's
 * GUI settings are applied when the form is shown, and saved back when the preset changes or the
 * form closes. Selecting or double-clicking a row centres the map and broadcasts the selected
 * point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using gartenix.Core;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Common;
using GGExplorer.Client.Tools;
using GGExplorer.Client.Network;
using System.Data;
using GGExplorer.Client.Report;
using GGExplorer.Client.Forms.Tool;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Forms.Transport
{
	internal partial class FTrackingDataTable : FBase, ICmdClient
	{
		/// <summary>
		/// Column names serve three purposes: DataTable column names, grid DataPropertyName values,
		/// and ColName keys in stored presets.
		/// </summary>
		private const string ColTime = "Time";
		private const string ColRecieved = "Received";
		private const string ColInterval = "Interval";
		private const string ColCoords = "Coords";
		private const string ColSpeed = "Speed";
		private const string ColDig = "Digital";
		private const string ColSat = "Sat";
		private const string ColHDOP = "HDOP";
		private const string ColGSM = "GSM";
		private const string ColDir = "Dir";
		private const string ColDistance = "Dist";
		private const string ColDelay = "Delay";
		private const string ColFlags = "Flags";
		private const string ColAlt = "Alt";
		private const string ColStability = "StabilityEventType";

		/// <summary>
		/// Transport may be null. In that case sensor configs are never consulted and only the raw
		/// values are shown.
		/// </summary>
		private readonly GGTracker mTracker;
		/// <summary>
		/// Bound as the grid's DataSource. CreateTable replaces the instance, so every call to it
		/// must be followed by rebinding the grid.
		/// </summary>
		private DataTable mData = new DataTable();

		/// <summary>
		/// A non-null value means a report is loaded or running. In that state Command stops
		/// appending live cells.
		/// </summary>
		private ReportResult mReport;
		/// <summary>
		/// Set on closing so that a late report completion or timer tick leaves the controls alone.
		/// </summary>
		private bool mClosed = false;
		/// <summary>
		/// Stays true until the first ApplyPreset. This stops SaveCurrentPreset from overwriting
		/// the stored preset with the initial layout.
		/// </summary>
		private bool mFirstPresetLoad = true;

		public bool OnlineRefresh = true;

		public FTrackingDataTable(GGTracker pTracker)
		{
			mTracker = pTracker;
			InitializeComponent();

			Icon = Client.Properties.Resources.gg_tech;
			// Uses the transport's name when the tracker is attached to one, otherwise the
			// tracker's own name.
			Text = "Таблиця даних від трасера " + (pTracker.Transport == null ? pTracker.DisplayName : pTracker.Transport.DisplayName);

			// FillGridColumns then replaces the grid's columns with explicit ones, bound to the
			// table's columns by DataPropertyName.
			CreateTable();
			grdTrackingData.DataSource = mData;
			FillGridColumns();
		}
		#region private void SetSelection()
		/// <summary>
		/// Selects every row whose cell lies in the report's selection and scrolls to the first
		/// such row. If nothing matches, first stays -1, and the empty catch absorbs the exception
		/// the grid raises for that index.
		/// </summary>
		private void SetSelection()
		{
			int first = -1;

			if (grdTrackingData == null || grdTrackingData.Rows == null || mReport == null || mReport.Selection == null)
				return;

			foreach (DataGridViewRow row in grdTrackingData.Rows)
			{
				TrackingDataCell cell = (TrackingDataCell)row.Cells["Cell"].Value;
				row.Selected = mReport.Selection.IsCellInSelection(cell);

				if (first < 0 && row.Selected)
					first = row.Index;
			}
			try
			{
				grdTrackingData.FirstDisplayedScrollingRowIndex = first;
			}
			catch
			{
			}
		}
		#endregion
		/// <summary>
		/// Presets and selection are applied only once the form is shown, after the grid exists
		/// with its columns.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			FillPresets();
			SetSelection();
		}
		#region private void FillPresets()
		/// <summary>
		/// Rebuilds the view drop-down, replacing the designer items. It adds one item per stored
		/// preset, checking the one whose name equals the last used preset, then a separator and
		/// the settings item, and finally applies the last used preset.
		/// </summary>
		private void FillPresets()
		{
			btnView.DropDownItems.Clear();
			foreach (string name in GGUser.Current.GuiSettings.TrackingDataTablePresets.Keys)
			{
				ToolStripMenuItem item = new ToolStripMenuItem();
				item.Text = name;
				item.Checked = GGUser.Current.GuiSettings.TrackingDataLastPreset == name;
				item.Click += mnuPreset_Click;
				btnView.DropDownItems.Add(item);
			}
			btnView.DropDownItems.Add(new ToolStripSeparator());
			ToolStripMenuItem presets = new ToolStripMenuItem("Налаштування");
			presets.Click += mnuPresets_Click;
			btnView.DropDownItems.Add(presets);

			ApplyPreset(GGUser.Current.GuiSettings.TrackingDataLastPreset);
		}
		#endregion
		#region private void ApplyPreset(string pName)
		/// <summary>
		/// Saves the outgoing layout before loading the new one. A null list is the default preset,
		/// where every column is shown. Otherwise every column starts hidden, and only columns
		/// named in the list get its width, visibility and, when in range, display order.
		/// </summary>
		private void ApplyPreset(string pName)
		{
			SaveCurrentPreset();
			List<GridColumnSettings> list = GGUser.Current.GuiSettings.TrackingDataTablePresets[pName];

			if (list == null)
			{
				// default preset - all visible
				foreach (DataGridViewColumn col in grdTrackingData.Columns)
					col.Visible = true;
			}
			else
				// need to rearange columns
				foreach (DataGridViewColumn col in grdTrackingData.Columns)
				{
					col.Visible = false;
					foreach (GridColumnSettings sample in list)
					{
						if (sample.ColName == col.DataPropertyName)
						{
							col.Width = sample.Width;
							col.Visible = sample.Visible;

							if (sample.Order >= 0 && sample.Order < grdTrackingData.Columns.Count)
								col.DisplayIndex = sample.Order;

							// The text after "DIG" is the sensor index, so "DIG12" gives 12. The
							// column is hidden when that sensor is disabled.
							if (mTracker.Transport != null && sample.ColName.StartsWith("DIG"))
							{
								int index = CConvert.GetInt(sample.ColName.Substring(3));
								if (!mTracker.Transport.Config.SensorDigital[index].Enabled)
									col.Visible = false;
							}
							// Skips letters after "ADC" to reach the index. For "ADCFilt5", i
							// moves from 3 to 7 and gives 5; "ADC5" and "ADCVal5" also give 5.
							if (mTracker.Transport != null && sample.ColName.StartsWith("ADC"))
							{
								int i = 3;
								while (i < sample.ColName.Length && !char.IsDigit(sample.ColName[i]))
									i++;
								int index = CConvert.GetInt(sample.ColName.Substring(i));
								if (!mTracker.Transport.Config.SensorAdc[index].Enabled)
									col.Visible = false;
							}
							break;
						}
					}
				}

			// Records the preset as current and clears the first-load flag, so later switches save
			// the layout.
			GGUser.Current.GuiSettings.TrackingDataLastPreset = pName;
			mFirstPresetLoad = false;
		}
		#endregion
		#region private void SaveCurrentPreset()
		/// <summary>
		/// Writes each column's display order and width back into the active preset's list, but not
		/// its visibility. It does nothing before the first apply or for the default (null) preset.
		/// </summary>
		private void SaveCurrentPreset()
		{
			if (mFirstPresetLoad)
				return;

			List<GridColumnSettings> list = GGUser.Current.GuiSettings.TrackingDataTablePresets[GGUser.Current.GuiSettings.TrackingDataLastPreset];
			if (list != null)
			{
				foreach (DataGridViewColumn col in grdTrackingData.Columns)
					foreach (GridColumnSettings sample in list)
						if (sample.ColName == col.DataPropertyName)
						{
							sample.Order = col.DisplayIndex;
							sample.Width = col.Width;
						}

				GGUser.Current.ScheduleUpdate();
			}
		}
		#endregion
		#region private void CreateTable()
		/// <summary>
		/// The table has 16 fixed columns, 64 digital columns and 96 ADC columns, 176 in total.
		/// </summary>
		private void CreateTable()
		{
			mData = new System.Data.DataTable();

			// Columns
			mData.Columns.Add(ColTime, typeof(System.DateTime));
			mData.Columns.Add(ColRecieved, typeof(System.DateTime));
			mData.Columns.Add(ColInterval, typeof(int));
			mData.Columns.Add(ColCoords, typeof(string));
			mData.Columns.Add(ColSpeed, typeof(ushort));
			mData.Columns.Add(ColDig, typeof(ulong));

			mData.Columns.Add(ColSat, typeof(byte));
			mData.Columns.Add(ColHDOP, typeof(byte));
			mData.Columns.Add(ColGSM, typeof(int));
			mData.Columns.Add(ColDir, typeof(ushort));
			mData.Columns.Add(ColDistance, typeof(float));
			mData.Columns.Add(ColDelay, typeof(int));
			mData.Columns.Add(ColAlt, typeof(short));
			mData.Columns.Add(ColFlags, typeof(string));
			mData.Columns.Add(ColStability, typeof(string));

			// Holds the TrackingDataCell object itself. Selection, formatting, editing, deletion
			// and live appending read the cell back from here.
			mData.Columns.Add("Cell", typeof(object));

			// Stored as strings because each enabled sensor formats its own value.
			for (int i = 0; i < 64; i++)
				mData.Columns.Add("DIG" + i, typeof(string));

			// Each ADC channel gets three columns: the raw tracker value, the converted value and
			// the filtered value.
			for (int i = 0; i < 32; i++)
			{
				mData.Columns.Add("ADC" + i, typeof(short));
				mData.Columns.Add("ADCVal" + i, typeof(double));
				mData.Columns.Add("ADCFilt" + i, typeof(double));
			}
		}
		#endregion
		#region private void FillGridColumns()
		/// <summary>
		/// Adds one grid column per table column, with only "Cell" hidden. Sensor columns take the
		/// sensor name when it is enabled, otherwise a fallback name with the index.
		/// </summary>
		private void FillGridColumns()
		{
			grdTrackingData.Columns.Clear();

			AddGridColumn("Час", ColTime, "G", true);
			AddGridColumn("Отримано", ColRecieved, "G", true);
			AddGridColumn("Проміжок", ColInterval, "", true);
			AddGridColumn("Швидкість", ColSpeed, "", true);
			// The "X" format shows the 64-bit digital input mask in hexadecimal.
			AddGridColumn("Цифр. вх.", ColDig, "X", true);
			AddGridColumn(ColHDOP, ColHDOP, "", true);
			AddGridColumn(ColGSM, ColGSM, "", true);
			AddGridColumn("Коорд.", ColCoords, "", true);
			AddGridColumn("Напрям.", ColDir, "", true);
			AddGridColumn("Пробіг", ColDistance, "", true);
			AddGridColumn("Пінг", ColDelay, "", true);
			AddGridColumn("Висота", ColAlt, "", true);
			AddGridColumn("Флаги", ColFlags, "", true);
			AddGridColumn("Cell", "Cell", "", false);
			AddGridColumn("Супутники", ColSat, "", true);
			AddGridColumn("Стабільність", ColStability, "", true);

			for (int i = 0; i < 64; i++)
			{
				SensorConfigDigital sensor = mTracker.Transport == null ? null : mTracker.Transport.Config.SensorDigital[i];
				AddGridColumn(sensor == null || !sensor.Enabled ? "DIG" + i : sensor.Name, "DIG" + i, "", true );
			}

			for (int i = 0; i < 32; i++)
			{
				SensorConfigAdc sensor = mTracker.Transport == null ? null : mTracker.Transport.Config.SensorAdc[i];
				string name = sensor == null || !sensor.Enabled ? "АЦП" + i : sensor.Name;
				AddGridColumn(name + " трас.", "ADC" + i, "", true);
				AddGridColumn(name + " знач.", "ADCVal" + i, "N", true);
				AddGridColumn(name + " фільтр.", "ADCFilt" + i, "N", true);
			}
		}
		#endregion
		#region private DataGridViewTextBoxColumn AddGridColumn(string pText, string pColName, string pFormat, bool pVisible)
		private DataGridViewTextBoxColumn AddGridColumn(string pText, string pColName, string pFormat, bool pVisible)
		{
			return AddGridColumn(pText, pColName, pFormat, pVisible, DataGridViewAutoSizeColumnMode.NotSet);
		}
		/// <summary>
		/// The column Name equals its DataPropertyName, so cells can be addressed by table column
		/// name, for example row.Cells["Cell"].
		/// </summary>
		private DataGridViewTextBoxColumn AddGridColumn(string pText, string pColName, string pFormat, bool pVisible, DataGridViewAutoSizeColumnMode pSizeMode)
		{
			DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
			col.HeaderText = pText;
			col.DataPropertyName = pColName;
			col.AutoSizeMode = pSizeMode;
			col.ReadOnly = true;
			col.Name = pColName;
			col.DefaultCellStyle.Format = pFormat;
			col.Visible = pVisible;
			grdTrackingData.Columns.Add(col);
			return col;
		}
		#endregion
		#region private void mnuPreset_Click(object sender, EventArgs e)
		/// <summary>
		/// Unchecks every menu item, checks the clicked one and applies the preset whose key is the
		/// item's text.
		/// </summary>
		private void mnuPreset_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem item = (ToolStripMenuItem)sender;
			foreach (ToolStripItem i in btnView.DropDownItems)
				if (i as ToolStripMenuItem != null)
					(i as ToolStripMenuItem).Checked = false;
			item.Checked = true;
			ApplyPreset(item.Text);
		}
		#endregion
		#region private void AppendData(TrackingDataCell pCell, TrackingDataCell pPrevCell)
		/// <summary>
		/// Builds one row from a cell. The previous cell is used only for the interval, which is 0
		/// when there is none. While "hide Init" is checked, init-phase cells are never added.
		/// </summary>
		private void AppendData(TrackingDataCell pCell, TrackingDataCell pPrevCell)
		{
			if (btnHideInit.Checked && pCell.HasFlag(ETrackingDataFlags.InitPhase))
				return;

			DataRow row = mData.NewRow();

			row[ColTime] = pCell.DEventTime;
			row[ColRecieved] = pCell.DReceivedTime;
			// Difference of consecutive EventTime values: cells at 1000 and 1030 give 30.
			row[ColInterval] = pPrevCell == null ? 0 : pCell.EventTime - pPrevCell.EventTime;
			// Converts the Mercator position to world coordinates. Y is written as latitude with
			// N/S and X as longitude with E/W.
			gartenix.Calc.Vector2F coord = GeoTools.MercatorToWorld(pCell.Position);
			row[ColCoords] = GeoTools.ConvertToDMS(coord.Y,'N','S') + "; " + GeoTools.ConvertToDMS(coord.X,'E','W');
			row[ColSpeed] = pCell.Speed;
			row[ColDig] = pCell.Digital64;
			// Digital columns are filled only for enabled sensors of an attached transport;
			// otherwise they stay null.
			if (mTracker.Transport != null)
			{
				for (int i = 0; i < 64; i++)
				{
					SensorConfigDigital sensor = mTracker.Transport.Config.SensorDigital[i];

					if (sensor != null && sensor.Enabled)
					{
						row["DIG" + i] = sensor.GetValueStr(pCell);
					}
				}
			}
			row[ColSat] = pCell.SatelliteCount;
			row[ColHDOP] = pCell.GPSAccuracy;
			row[ColGSM] = pCell.GSMLevelCalc;
			row[ColDir] = pCell.Direction;
			// Stored divided by 1000, so 2500 becomes 2.5.
			row[ColDistance] = pCell.Distance / 1000f;
			// Delay is the received time minus the event time.
			row[ColDelay] = pCell.ReceivedTime - pCell.EventTime;
			row[ColFlags] = pCell.Flags.ToString();
			row[ColAlt] = pCell.Alt;
			row[ColStability] = pCell.StabilityEventType.ToString();

			row["Cell"] = pCell;

			// Without a transport, pCell.ADC is packed: it holds entries only for channels whose
			// bit is set in ADCMask32, so idx advances only on set bits. A mask of 0b101 gives
			// ADC0 = ADC[0] and ADC2 = ADC[1].
			int idx = 0;
			for (int y = 0; y < 32; y++)
			{
				if (mTracker.Transport == null)
				{
					if ((pCell.ADCMask32 & (1 << y)) != 0)
						row["ADC" + y] = pCell.ADC[idx++];
				}
				else
				{
					// With a transport, an enabled channel is filled only if service access holds.
					// Access is checked over the report's date range when a report exists, or for
					// the present moment for live cells. Otherwise the three columns stay empty.
					SensorConfigAdc config = mTracker.Transport.Config.SensorAdc[y];
					if (config != null && config.Enabled)
					{
						if ((mReport != null && mReport.Request.TransportSingle.HaveServiceAccess(config.ActionCode, mReport.Request.DateFrom, mReport.Request.DateTo))
							|| (mReport == null && mTracker.Transport.HaveServiceAccessNow((EApplicationAction)config.ActionCode)))
						{
							int? adc = config.GetAdcValue(pCell);
							if (adc.HasValue)
								row["ADC" + y] = (short)adc.Value;
							else
								row["ADC" + y] = DBNull.Value;
							row["ADCVal" + y] = config.GetValue(pCell);
							row["ADCFilt" + y] = config.GetValueFiltered(pCell, mTracker.Transport.IgnintionSensor);
						}
					}
				}
			}
			mData.Rows.Add(row);
		}
		#endregion
		/// <summary>
		/// Loads only when the tracker has a transport, and clears any pending scroll target.
		/// </summary>
		private void btnLoadData_Click(object sender, EventArgs e)
		{
			FSelectDateRange dlg = new FSelectDateRange();
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				if (mTracker.Transport != null)
				{
					mScrollTo = null;
					LoadReport(dlg.DateFrom, dlg.DateTo, null);
				}
		}
		/// <summary>
		/// Starts the report in the background and switches the form into a busy state until
		/// mReport_Completed runs. The timer polls progress meanwhile. pScrollTo is the time to
		/// select once rows are loaded.
		/// </summary>
		public void LoadReport(DateTime pFrom, DateTime pTo, DateTime? pScrollTo)
		{
			mScrollTo = pScrollTo;


			GGReport params2 = new GGReport(pFrom, pTo, mTracker.Transport);

			mReport = new ReportResult(params2);
			mReport.Completed += new ReportCompleteHandler(mReport_Completed);
			mReport.Start();
			tmrStatus.Start();
			btnLoadData.Enabled = false;
			btnCancel.Visible = true;
			barProgress.Visible = true;
			lblStatus.Visible = true;
		}

		private DateTime? mScrollTo = null;
		/// <summary>
		/// Ignored after closing. A final tick shows the end state before the busy controls are
		/// hidden.
		/// </summary>
		private void mReport_Completed(ReportResult pReport)
		{
			if (mClosed)
				return;

			mReport = pReport;

			tmrStatus.Stop();
			tmrStatus_Tick(this, EventArgs.Empty);
			btnLoadData.Enabled = true;
			btnCancel.Visible = false;
			barProgress.Visible = false;
			lblStatus.Visible = false;

			if (pReport.State == EReportState.Completed)
			{
				// Success
				ReportDataLoader.SortDataByTime(mReport.DataRaw);
				// Raw data is sorted by time first, so each interval is measured against the
				// preceding point in time.
				LoadReport(pReport);

				if (mScrollTo.HasValue)
				{
					foreach (DataGridViewRow row in grdTrackingData.Rows)
					{
						// Selects the first row within 5 seconds of the target and scrolls so it
						// sits five rows below the top: index 12 puts row 7 at the top, and index
						// 3 puts row 0.
						if (System.Math.Abs(((DateTime)row.Cells[ColTime].Value - mScrollTo.Value).TotalSeconds) < 5d)
						{
							row.Selected = true;
							int idx = row.Index < 5 ? 0 : row.Index - 5;
							grdTrackingData.FirstDisplayedScrollingRowIndex = idx;
							break;
						}
					}
				}
			}
			else if (pReport.State != EReportState.Cancelled)
				MessageBox.Show("Не вдалось сформувати звіт. Причина: " + pReport.Error.Message, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		/// <summary>
		/// Replaces all rows with the report's cells. BeginLoadData and EndLoadData wrap the bulk
		/// insert, and AcceptChanges marks the rows as unchanged.
		/// </summary>
		public void LoadReport(ReportResult pReport)
		{
			TrackingDataCell last = null;

			mData.BeginLoadData();
			mData.Rows.Clear();
			mReport = pReport;

			foreach (TrackingDataCell cell in pReport.DataRaw)
			{
				AppendData(cell, last);
				last = cell;
			}
			mData.EndLoadData();
			mData.AcceptChanges();
		}
		/// <summary>
		/// Copies the report's progress and state text into the status bar.
		/// </summary>
		private void tmrStatus_Tick(object sender, EventArgs e)
		{
			if (mReport != null && !mClosed)
			{
				barProgress.Value = mReport.Progress;
				lblStatus.Text = ReportResult.GetReportStateString(mReport.State);
			}
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			if (mReport != null)
				mReport.Cancel();
		}
		/// <summary>
		/// Sets mClosed first, then cancels any running report and stores the column layout in both
		/// the preset and the grid settings.
		/// </summary>
		private void FTrackingDataTable_FormClosing(object sender, FormClosingEventArgs e)
		{
			mClosed = true;
			tmrStatus.Stop();
			btnCancel_Click(sender, EventArgs.Empty);

			SaveCurrentPreset();

			GGUser.Current.GuiSettings.SaveDataGridView(grdTrackingData);
		}
		/// <summary>
		/// Clearing mReport turns live appending back on in Command.
		/// </summary>
		private void btnClear_Click(object sender, EventArgs e)
		{
			mData.Rows.Clear();
			mReport = null;
		}
		/// <summary>
		/// Negative indexes, such as header clicks, are rejected before the row lookup.
		/// </summary>
		private void grdData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex > grdTrackingData.Rows.Count)
				return;

			DataGridViewRow row = grdTrackingData.Rows[e.RowIndex];
			if (row == null)
				return;

			TrackingDataCell cell = row.Cells["Cell"].Value as TrackingDataCell;

			FMain.Instance.CurrentMap.CenterMap(cell.Position);
			Cmd.Do(ECmd.TrackingDotSelected, cell);
		}
		/// <summary>
		/// Rows whose cell has a non-null Halt are drawn in magenta.
		/// </summary>
		private void grdData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (((TrackingDataCell)grdTrackingData.Rows[e.RowIndex].Cells["Cell"].Value).Halt != null)
				e.CellStyle.ForeColor = System.Drawing.Color.Magenta;
		}
		private void mnuExportHTML_Click(object sender, EventArgs e)
		{
			if (dlgExportDtToHtml.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				GGExplorer.Client.Tools.ReportExportHtml exp = new GGExplorer.Client.Tools.ReportExportHtml();
				exp.Export(dlgExportDtToHtml.FileName, grdTrackingData);
			}
		}

		/// <summary>
		/// The form title becomes the export's title.
		/// </summary>
		private void mnuExportExcel_Click(object sender, EventArgs e)
		{
			Exporter.ExportXLS(Text, grdTrackingData);
		}
		/// <summary>
		/// Handles only the commands listed in AcceptedCommands.
		/// </summary>
		public override void Command(Cmd pCmd)
		{
			switch (pCmd.Command)
			{
				case ECmd.DataRowChanged:
					// When this tracker or its transport changes while a report is held, the table
					// is recreated and rebound, which drops all rows. mReport stays set, so live
					// appending stays off.
					if ((pCmd.TableID == ETableID.TTracker && pCmd.DataRow.ID == mTracker.ID)
					    || (pCmd.TableID == ETableID.TTransport && mTracker.Transport != null && pCmd.DataRow.ID == mTracker.Transport.ID))
						if (mReport != null)
						{
							MessageBox.Show("БД транспорту змінено. Дані необхідно завантажити знову", "GG-Explorer: Таблиця даних", MessageBoxButtons.OK, MessageBoxIcon.Information);
							CreateTable();
							grdTrackingData.DataSource = mData;
						}
					break;
				
				case ECmd.TrackerDataUpdated:
					foreach (TrackingDataCell cell in pCmd.Cells)
					{
						if (cell.Tracker == mTracker)
						{
							// Live cells are appended only when no report is held. The predecessor
							// is the row with the latest Time before the new cell, found through a
							// DataTable filter expression.
							if (mReport == null)
							{
								DataRow[] rows = mData.Select("Time < '" + cell.DEventTime.ToString() + "'", "Time DESC");
								AppendData(cell, rows.Length == 0 ? null : (TrackingDataCell)rows[0]["Cell"]);
							}
						}
					}
					break;
			}
		}
		public override ECmd AcceptedCommands
		{
			get
			{
				// Bit flags combined, so both command kinds reach Command.
				return ECmd.DataRowChanged | ECmd.TrackerDataUpdated;
			}
		}

		/// <summary>
		/// After the presets dialog is confirmed, the menu is rebuilt and the last preset is
		/// re-applied.
		/// </summary>
		private void mnuPresets_Click(object sender, EventArgs e)
		{
			FTrackingDataPresets dlg = new FTrackingDataPresets();
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				FillPresets();
			}
		}

		/// <summary>
		/// Keeps the map in step with the grid: the selected point is centred and broadcast.
		/// </summary>
		private void grdTrackingData_SelectionChanged(object sender, EventArgs e)
		{
			if (grdTrackingData.SelectedRows.Count > 0)
			{
				TrackingDataCell cell = GetSelectedCell();

				if (cell != null)
				{
					FMain.Instance.CurrentMap.CenterMap(cell.Position);
					Cmd.Do(ECmd.TrackingDotSelected, cell);
				}
			}
		}

		/// <summary>
		/// Returns the cell of the first selected row. Callers must make sure at least one row is
		/// selected.
		/// </summary>
		private TrackingDataCell GetSelectedCell()
		{
			DataGridViewRow row = grdTrackingData.SelectedRows[0];
			if (row == null)
				return null;

			return row.Cells["Cell"].Value as TrackingDataCell;
			
		}

		private void mnuEditCell_Click(object sender, EventArgs e)
		{
			TrackingDataCell cell = GetSelectedCell();
			if (cell != null)
			{
				FTrackingDataCellEdit frm = new FTrackingDataCellEdit(cell);
				frm.Show();
			}
		}

		/// <summary>
		/// Only root-group users may delete. The EventTime values of the selected rows identify the
		/// points to delete on the server. The grid itself is not changed, so the user is told to
		/// rebuild the report.
		/// </summary>
		private void mnuDeleteCell_Click(object sender, EventArgs e)
		{
			if (!GGUser.Current.Group.IsRoot)
			{
				GGMessageBox.Error("Недостатньо прав для завершення операції");
				return;
			}
			if (MessageBox.Show("Ви впевнені? Ця операція не може бути скасована надалі!", "Увага!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				try
				{
					List<int> lst = new List<int>();

					foreach (DataGridViewRow row in grdTrackingData.SelectedRows)
					{
						TrackingDataCell tc = row.Cells["Cell"].Value as TrackingDataCell;

						if (tc != null)
							lst.Add(tc.EventTime);
					}
					GGNetwork.Instance.DeleteTrackingCell(mTracker.Transport.ID, lst.ToArray()).Start();
					GGMessageBox.Info("Операцію виконано. Перестворіть звіт");
				}
				catch (Exception ex)
				{
					CLog.Instance.AppendError(ex);
					GGMessageBox.Error(ex.Message);
				}
			}
		}

		/// <summary>
		/// Editing needs exactly one selected row; deleting needs at least one.
		/// </summary>
		private void mnuTrackingData_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			mnuEditCell.Enabled = grdTrackingData.SelectedRows.Count == 1;
			mnuDeleteCell.Enabled = grdTrackingData.SelectedRows.Count > 0;
		}

		/// <summary>
		/// The row filter hides loaded rows whose Flags text contains "Init". Cells skipped by
		/// AppendData while the button was checked are not brought back when it is unchecked.
		/// </summary>
		private void btnHideInit_Click(object sender, EventArgs e)
		{
			if (btnHideInit.Checked)
				mData.DefaultView.RowFilter = "Not Flags LIKE '*Init*'";
			else
				mData.DefaultView.RowFilter = "";
		}
	}
}
