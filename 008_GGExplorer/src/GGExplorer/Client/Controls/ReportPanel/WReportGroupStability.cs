/*
 * A Windows Forms panel that shows a group stability report in two grids: a summary with one row
 * per vehicle, and a detail table of the tracking cells behind each count. BindData walks each
 * vehicle's report, maps stability events to a private fail type, counts them, adds the matching
 * cells to dtFailCells under a running event number, and then adds the vehicle's summary row.
 * Selecting a count in the summary filters the detail view by transport ID and fail type.
 * Double-clicking a detail row opens that vehicle's report and centres the map on the cell. Grid
 * layouts are loaded in the constructor and saved when the handle is destroyed, and either grid
 * can be exported to Excel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using GGExplorer.Common;
using GGExplorer.DataLib;
using GGExplorer.Client.Report;
using GGExplorer.Client.Tools;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms;

namespace GGExplorer.Client.Controls.ReportPanel
{
	internal class WReportGroupStability : WReportPanelBase
	{
		/// <summary>
		/// Holds the group last passed to BindData so the double-click handler can search its
		/// ReportList for the vehicle's report; it is set to null when the handle is destroyed.
		/// </summary>
		private ReportGroup mReport;

		#region 

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView grdReport;
		private System.Data.DataSet dsReport;
		private System.Data.DataTable dtStability;
		private System.Data.DataColumn dcTransportName;
		private System.Data.DataColumn dcOnlineTime;
		private System.Data.DataColumn dcInitCount;
		private System.Data.DataColumn dcInitBreak;
		private System.Data.DataColumn dcBreakCount;
		private System.Data.DataColumn dcLowGSM;
		private System.Data.DataColumn dcNoGPS;
		private System.Data.DataColumn dcSensorFail;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.DataGridView grdFailCell;
		private System.Data.DataColumn dcTransportID;
		private System.Data.DataTable dtFailCells;
		private System.Data.DataColumn dcEventTime;
		private System.Data.DataColumn dcReceivedTime;
		private System.Data.DataColumn dcCoords;
		private System.Data.DataColumn dcSpeed;
		private System.Data.DataColumn dcFlags;
		private System.Data.DataColumn dcGSMLevel;
		private System.Data.DataColumn dcHDOP;
		private System.Data.DataColumn dcDistance;
		private System.Data.DataColumn dcFailType;
		private System.Data.DataColumn dcDigitalIn;
		private System.Data.DataColumn dcCellTransportID;
		private System.Data.DataColumn dcEventNum;
		private System.Data.DataColumn dcCell;

		#endregion

		public WReportGroupStability()
		{
			InitializeComponent();

			if (FMain.IsDesignerMode)
				return;

			// Adds columns ADC0 to ADC31 for AppendTrackingCell, which fills them by sensor index,
			// so a sensor index must lie in 0..31 to find its column.
			for (int i = 0; i < 32; i++)
				dtFailCells.Columns.Add("ADC" + i, typeof(int));

			grdReport.AutoGenerateColumns = true;
			grdFailCell.AutoGenerateColumns = true;
			// The summary grid binds through the data set with DataMember naming the table, while
			// the detail grid binds to the table's DefaultView so the RowFilter set in
			// grdReport_SelectionChanged acts on it.
			grdReport.DataSource = dsReport;
			grdFailCell.DataSource = dtFailCells.DefaultView;
			grdReport.DataMember = dtStability.TableName;

			// Saved layouts are loaded before the service columns are hidden, so FailType,
			// CellTransportID, Cell and TransportID stay hidden whatever the saved settings say.
			GGUser.Current.GuiSettings.LoadDataGridView(grdFailCell);
			GGUser.Current.GuiSettings.LoadDataGridView(grdReport);
			// Both handlers are called once directly, because the first binding may finish before
			// they are subscribed; neither reads its arguments, so null is passed.
			grdReport_DataBindingComplete(grdReport, null);
			grdFailCell_DataBindingComplete(grdFailCell, null);
			grdReport.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(grdReport_DataBindingComplete);
			grdFailCell.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(grdFailCell_DataBindingComplete);
		}

		/// <summary>
		/// Mono's grid makes its columns again when it binds anew, as when the panel shows, so their
		/// captions and the hidden service columns are set after each binding.
		/// </summary>
		private void grdReport_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			TuneGrid(grdReport, dtStability);
			grdReport.Columns[dcTransportID.ColumnName].Visible = false;
		}

		/// <summary>
		/// FailType, CellTransportID and Cell exist only for filtering and for finding the cell
		/// again, so they are hidden; "G" shows each time with its date and long time.
		/// </summary>
		private void grdFailCell_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			TuneGrid(grdFailCell, dtFailCells);
			grdFailCell.Columns[dcFailType.ColumnName].Visible = false;
			grdFailCell.Columns[dcCellTransportID.ColumnName].Visible = false;
			grdFailCell.Columns[dcCell.ColumnName].Visible = false;
			grdFailCell.Columns[dcEventTime.ColumnName].DefaultCellStyle.Format = "G";
			grdFailCell.Columns[dcReceivedTime.ColumnName].DefaultCellStyle.Format = "G";
		}

		#region Properties

		#endregion

		/// <summary>
		/// Mirrors the constructor: layouts are saved only outside designer mode, and the report
		/// reference is dropped together with the grids.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			if (!FMain.IsDesignerMode)
			{
				GGUser.Current.GuiSettings.SaveDataGridView(grdFailCell);
				GGUser.Current.GuiSettings.SaveDataGridView(grdReport);
				mReport = null;
			}
			base.OnHandleDestroyed(e);
		}

		// makes nicer headers and number formattings
		private void TuneGrid(DataGridView pGrid, DataTable pTable)
		{
			// Each grid column is renamed to its data column's ColumnName so the lookups by name
			// in the handlers find it; float columns such as Distance get two decimals.
			foreach (DataGridViewColumn dgCol in pGrid.Columns)
			{
				DataColumn dtCol = pTable.Columns[dgCol.DataPropertyName];
				dgCol.HeaderText = dtCol.Caption;
				dgCol.Name = dtCol.ColumnName;
				if (dtCol.DataType == typeof(float))
					dgCol.DefaultCellStyle.Format = "f2";
			}
		}

		/// <summary>
		/// A row for each vehicle with its time online and its counts: init packets, power-ons while
		/// driving, breaks of the track, runs of low GSM, cells without GPS and sensor failures, each
		/// listed in the detail table by its cells. A report that was not built (refused, or without
		/// data) counts nothing.
		/// </summary>
		public void BindData(ReportGroup pReport)
		{
			// Rows are appended and the tables are never cleared here, so a second call adds the
			// new group's rows after the old ones.
			mReport = pReport;
			foreach (ReportResult report in pReport.ReportList)
			{
				GGTransport transport = report.Request.TransportSingle;
				// counts has one slot for each of the six EFailType values, indexed by them;
				// eventNum restarts at 0 for each vehicle.
				int[] counts = new int[6];
				int online = 0, eventNum = 0;
				if (report.State == EReportState.Completed)
				{
					foreach (TStabilityReportRow issue in report.Stability)
					{
						EFailType failType;
						// The three break kinds fold into Break and the two sensor kinds into
						// SensorFail; any other event type is skipped, so it gets no count and no
						// detail cells.
						switch (issue.EventType)
						{
						case EStabilityEventType.BreakByDistance:
						case EStabilityEventType.BreakBySpeed:
						case EStabilityEventType.BreakByDirection: failType = EFailType.Break;      break;
						case EStabilityEventType.InitPack:         failType = EFailType.Init;       break;
						case EStabilityEventType.BreakByPowerOn:   failType = EFailType.InitBreak;  break;
						case EStabilityEventType.GSMLow:           failType = EFailType.LowGSM;     break;
						case EStabilityEventType.SensorAbsent:
						case EStabilityEventType.SensorIncorrect:  failType = EFailType.SensorFail; break;
						default: continue;
						}
						// Counts go one per event, not per cell, and all of an event's cells share
						// its number; the cell test uses a bitwise AND, so a cell flagged with
						// several types can appear under several events.
						counts[(int)failType]++;
						eventNum++;
						// The event's cells are those the stability check marked with it between its ends.
						foreach (TrackingDataCell cell in report.DataRaw)
							if ((cell.StabilityEventType & issue.EventType) != 0 && cell.DEventTime >= issue.StartDate && cell.DEventTime <= issue.EndDate)
								AppendTrackingCell(cell, failType, eventNum);
					}
					// The stability check reports no missing GPS, so the cells without it are counted
					// here; the vehicle is online between packets no further apart than its offline time.
					TrackingDataCell prev = null;
					foreach (TrackingDataCell cell in report.DataRaw)
					{
						// Each cell without GPS counts as its own event with a fresh number.
						if (!cell.HasGPS)
						{
							counts[(int)EFailType.NoGPS]++;
							AppendTrackingCell(cell, EFailType.NoGPS, ++eventNum);
						}
						// Only gaps no larger than OfflineTime add to the online total; for
						// example, with OfflineTime 300 and cells at 0, 120, 1000 and 1060, the
						// gaps are 120, 880 and 60, so online becomes 180.
						if (prev != null && cell.EventTime - prev.EventTime <= transport.Config.StabilityConfig.OfflineTime)
							online += cell.EventTime - prev.EventTime;
						prev = cell;
					}
				}
				DataRow row = dtStability.NewRow();
				row[dcTransportName] = transport.DisplayName;
				// Online seconds are shown against the requested period; a report that was not
				// completed gives 0 online time and zero counts, but still gets a row.
				row[dcOnlineTime]    = Format.GetTimeSpanPercent(TimeSpan.FromSeconds(online), report.Request.DateTo - report.Request.DateFrom);
				row[dcInitCount]     = counts[(int)EFailType.Init];
				row[dcInitBreak]     = counts[(int)EFailType.InitBreak];
				row[dcBreakCount]    = counts[(int)EFailType.Break];
				row[dcLowGSM]        = counts[(int)EFailType.LowGSM];
				row[dcNoGPS]         = counts[(int)EFailType.NoGPS];
				row[dcSensorFail]    = counts[(int)EFailType.SensorFail];
				row[dcTransportID]   = transport.ID;
				dtStability.Rows.Add(row);
			}
		}

		#region Messages

		/// <summary>
		/// The values serve as indexes into counts and are stored as bytes in FailType, where the
		/// RowFilter built in grdReport_SelectionChanged compares them, so reordering them changes
		/// both.
		/// </summary>
		private enum EFailType { Break, Init, InitBreak, LowGSM, NoGPS, SensorFail}
		private void AppendTrackingCell(TrackingDataCell pCell, EFailType pFailType, int pEventNum)
		{
			// One detail row per cell; the TrackingDataCell object itself is stored in the Cell
			// column so GetSelectedCell can recover it.
			DataRow failRow = dtFailCells.NewRow();
			// The position is stored in Mercator; its Y is formatted as latitude (N/S) once
			// converted, and X as longitude (E/W).
			gartenix.Calc.Vector2F coord = GeoTools.MercatorToWorld(pCell.Position);
			failRow[dcCoords]          = GeoTools.ConvertToDMS(coord.Y, 'N', 'S') + "; " + GeoTools.ConvertToDMS(coord.X, 'E', 'W');
			failRow[dcDigitalIn]       = pCell.Digital64;
			failRow[dcDistance]        = pCell.Distance;
			failRow[dcEventTime]       = pCell.DEventTime;
			failRow[dcFailType]        = (byte)pFailType;
			failRow[dcFlags]           = pCell.Flags.ToString();
			failRow[dcGSMLevel]        = pCell.GSMLevelCalc;
			failRow[dcHDOP]            = pCell.GPSAccuracy;
			failRow[dcReceivedTime]    = pCell.DReceivedTime;
			failRow[dcSpeed]           = pCell.Speed;
			failRow[dcCellTransportID] = pCell.TransportID;
			failRow[dcEventNum]        = pEventNum;
			failRow[dcCell]            = pCell;
			// Only enabled ADC sensors of the cell's own transport fill their columns; the other
			// ADC columns stay DBNull.
			foreach (SensorConfigAdc adc in pCell.Transport.Config.SensorAdc)
			{
				if (!adc.Enabled)
					continue;
				failRow["ADC" + adc.Index] = adc.GetAdcValue(pCell);
			}
			dtFailCells.Rows.Add(failRow);
		}

		#endregion

		#region Events

		private void grdReport_SelectionChanged(object sender, EventArgs e)
		{
			if (grdReport.SelectedCells.Count == 0)
				return;

			DataGridViewCell cell = grdReport.SelectedCells[0];
			// The first selected cell decides the filter: its row supplies the hidden transport
			// ID, and its column supplies the fail type.
			long transportID = (long)grdReport.Rows[cell.RowIndex].Cells[dcTransportID.ColumnName].Value;

			string filter = "CellTransportID=" + transportID + " and FailType=";
			switch (grdReport.Columns[cell.ColumnIndex].DataPropertyName)
			{
			case "BreakCount":   filter += ((byte)EFailType.Break     ).ToString(); break;
			case "InitCount":    filter += ((byte)EFailType.Init      ).ToString(); break;
			case "InitBreak":    filter += ((byte)EFailType.InitBreak ).ToString(); break;
			case "LowGSM":       filter += ((byte)EFailType.LowGSM    ).ToString(); break;
			case "NoGPS":        filter += ((byte)EFailType.NoGPS     ).ToString(); break;
			case "SensorFail":   filter += ((byte)EFailType.SensorFail).ToString(); break;
			// Columns without a count, such as the name or online time, filter on 255, which no
			// EFailType value has, so the detail grid shows no rows.
			default: filter += "255"; break;
			}
			dtFailCells.DefaultView.RowFilter = filter;
		}

		private void grdFailCell_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// колнка EventNum содержит порядковый номер детализированного события
			int eventNum = (int)grdFailCell.Rows[e.RowIndex].Cells[dcEventNum.ColumnName].Value;
			// An event's cells are added one after another under a shared number, so shading odd
			// numbers draws neighbouring events in alternating bands.
			if ((eventNum & 1) != 0)
				e.CellStyle.BackColor = Color.LightGray;
		}

		private void grdFailCell_DoubleClick(object sender, EventArgs e)
		{
			TrackingDataCell cell = GetSelectedCell();
			if (cell != null)
			{
				// найти репорт транспортного средства в списке который строился
				// если нашли, то показать его
				foreach (ReportResult reportLine in mReport.ReportList)
				{
					// Transports are matched by reference, and only the first matching report is
					// shown; the map is centred and the command sent even if no report matched.
					if (reportLine.Request.TransportSingle == cell.Transport)
					{
						ReportView.Instance.ShowReport(reportLine, false);
						break;
					}
				}

				FMain.Instance.CurrentMap.CenterMap(cell.Position);
				Cmd.Do(ECmd.TrackingDotSelected, cell);
			}
		}

		private TrackingDataCell GetSelectedCell()
		{
			if (grdFailCell.SelectedRows.Count == 0)
				return null;
			// The Cell column holds the TrackingDataCell stored by AppendTrackingCell, and
			// FullRowSelect makes SelectedRows reflect the user's pick.
			return (TrackingDataCell)grdFailCell.SelectedRows[0].Cells[dcCell.ColumnName].Value;
		}

		#endregion

		public override bool SupportFeature(string pFeature)
		{
			// Any feature name containing "xls" is accepted; the match is case-sensitive.
			return pFeature.Contains("xls");
		}

		public override void ExportXls()
		{
			// Yes exports the detail grid, No exports the summary, and Cancel exports nothing.
			switch (MessageBox.Show("Експортувати деталізацію?", "GG-Explorer експорт", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
			case DialogResult.Yes:    Client.Tools.Exporter.ExportXLS("Деталізація контролю стабільності", grdFailCell); break;
			case DialogResult.No:     Client.Tools.Exporter.ExportXLS("Контроль стабільності",             grdReport); break;
			}
		}

		#region Designer Generated Code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grdReport = new System.Windows.Forms.DataGridView();
			this.dsReport = new System.Data.DataSet();
			this.dtStability = new System.Data.DataTable();
			this.dcTransportName = new System.Data.DataColumn();
			this.dcOnlineTime = new System.Data.DataColumn();
			this.dcInitCount = new System.Data.DataColumn();
			this.dcInitBreak = new System.Data.DataColumn();
			this.dcBreakCount = new System.Data.DataColumn();
			this.dcLowGSM = new System.Data.DataColumn();
			this.dcNoGPS = new System.Data.DataColumn();
			this.dcSensorFail = new System.Data.DataColumn();
			this.dcTransportID = new System.Data.DataColumn();
			this.dtFailCells = new System.Data.DataTable();
			this.dcEventTime = new System.Data.DataColumn();
			this.dcReceivedTime = new System.Data.DataColumn();
			this.dcCoords = new System.Data.DataColumn();
			this.dcSpeed = new System.Data.DataColumn();
			this.dcFlags = new System.Data.DataColumn();
			this.dcGSMLevel = new System.Data.DataColumn();
			this.dcHDOP = new System.Data.DataColumn();
			this.dcDistance = new System.Data.DataColumn();
			this.dcFailType = new System.Data.DataColumn();
			this.dcDigitalIn = new System.Data.DataColumn();
			this.dcCellTransportID = new System.Data.DataColumn();
			this.dcEventNum = new System.Data.DataColumn();
			this.dcCell = new System.Data.DataColumn();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.grdFailCell = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.grdReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtStability)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtFailCells)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdFailCell)).BeginInit();
			this.SuspendLayout();
			// 
			// grdReport
			// 
			this.grdReport.AllowUserToAddRows = false;
			this.grdReport.AllowUserToDeleteRows = false;
			this.grdReport.AllowUserToOrderColumns = true;
			this.grdReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdReport.Dock = System.Windows.Forms.DockStyle.Top;
			this.grdReport.Location = new System.Drawing.Point(0, 0);
			this.grdReport.MultiSelect = false;
			this.grdReport.Name = "grdReport";
			this.grdReport.ReadOnly = true;
			this.grdReport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.grdReport.Size = new System.Drawing.Size(747, 242);
			this.grdReport.TabIndex = 0;
			this.grdReport.SelectionChanged += new System.EventHandler(this.grdReport_SelectionChanged);
			// 
			// dsReport
			// 
			this.dsReport.DataSetName = "Report";
			this.dsReport.Tables.AddRange(new System.Data.DataTable[] {
																		  this.dtStability,
																		  this.dtFailCells});
			// 
			// dtStability
			// 
			this.dtStability.Columns.AddRange(new System.Data.DataColumn[] {
																					this.dcTransportName,
																					this.dcOnlineTime,
																					this.dcInitCount,
																					this.dcInitBreak,
																					this.dcBreakCount,
																					this.dcLowGSM,
																					this.dcNoGPS,
																					this.dcSensorFail,
																					this.dcTransportID});
			this.dtStability.TableName = "TStability";
			// 
			// dcTransportName
			// 
			this.dcTransportName.Caption = "Транспорт";
			this.dcTransportName.ColumnName = "TransportName";
			// 
			// dcOnlineTime
			// 
			this.dcOnlineTime.Caption = "На зв\'язку";
			this.dcOnlineTime.ColumnName = "OnlineTime";
			// 
			// dcInitCount
			// 
			this.dcInitCount.Caption = "Init-пакетів";
			this.dcInitCount.ColumnName = "InitCount";
			this.dcInitCount.DataType = typeof(int);
			// 
			// dcInitBreak
			// 
			this.dcInitBreak.Caption = "Init-зависання";
			this.dcInitBreak.ColumnName = "InitBreak";
			this.dcInitBreak.DataType = typeof(int);
			// 
			// dcBreakCount
			// 
			this.dcBreakCount.Caption = "Прострілів";
			this.dcBreakCount.ColumnName = "BreakCount";
			this.dcBreakCount.DataType = typeof(int);
			// 
			// dcLowGSM
			// 
			this.dcLowGSM.Caption = "Поганий GSM";
			this.dcLowGSM.ColumnName = "LowGSM";
			this.dcLowGSM.DataType = typeof(int);
			// 
			// dcNoGPS
			// 
			this.dcNoGPS.Caption = "Нема GPS";
			this.dcNoGPS.ColumnName = "NoGPS";
			this.dcNoGPS.DataType = typeof(int);
			// 
			// dcSensorFail
			// 
			this.dcSensorFail.Caption = "Збій датчиків";
			this.dcSensorFail.ColumnName = "SensorFail";
			this.dcSensorFail.DataType = typeof(int);
			// 
			// dcTransportID
			// 
			this.dcTransportID.Caption = "Транспорт";
			this.dcTransportID.ColumnName = "TransportID";
			this.dcTransportID.DataType = typeof(long);
			// 
			// dtFailCells
			// 
			this.dtFailCells.Columns.AddRange(new System.Data.DataColumn[] {
																			   this.dcEventTime,
																			   this.dcReceivedTime,
																			   this.dcCoords,
																			   this.dcSpeed,
																			   this.dcFlags,
																			   this.dcGSMLevel,
																			   this.dcHDOP,
																			   this.dcDistance,
																			   this.dcFailType,
																			   this.dcDigitalIn,
																			   this.dcCellTransportID,
																			   this.dcEventNum,
																			   this.dcCell});
			this.dtFailCells.TableName = "TFailCells";
			// 
			// dcEventTime
			// 
			this.dcEventTime.Caption = "Час";
			this.dcEventTime.ColumnName = "EventTime";
			this.dcEventTime.DataType = typeof(System.DateTime);
			// 
			// dcReceivedTime
			// 
			this.dcReceivedTime.Caption = "Отримано";
			this.dcReceivedTime.ColumnName = "ReceivedTime";
			this.dcReceivedTime.DataType = typeof(System.DateTime);
			// 
			// dcCoords
			// 
			this.dcCoords.Caption = "Координати";
			this.dcCoords.ColumnName = "Coords";
			// 
			// dcSpeed
			// 
			this.dcSpeed.Caption = "Швидкість";
			this.dcSpeed.ColumnName = "Speed";
			this.dcSpeed.DataType = typeof(byte);
			// 
			// dcFlags
			// 
			this.dcFlags.Caption = "Прапори";
			this.dcFlags.ColumnName = "Flags";
			// 
			// dcGSMLevel
			// 
			this.dcGSMLevel.Caption = "Рівень GSM";
			this.dcGSMLevel.ColumnName = "GSMLevel";
			this.dcGSMLevel.DataType = typeof(short);
			// 
			// dcHDOP
			// 
			this.dcHDOP.ColumnName = "HDOP";
			this.dcHDOP.DataType = typeof(byte);
			// 
			// dcDistance
			// 
			this.dcDistance.Caption = "Пробіг";
			this.dcDistance.ColumnName = "Distance";
			this.dcDistance.DataType = typeof(float);
			// 
			// dcFailType
			// 
			this.dcFailType.ColumnName = "FailType";
			this.dcFailType.DataType = typeof(byte);
			// 
			// dcDigitalIn
			// 
			this.dcDigitalIn.Caption = "Цифр. вхід";
			this.dcDigitalIn.ColumnName = "DigitalIn";
			this.dcDigitalIn.DataType = typeof(ulong);
			// 
			// dcCellTransportID
			// 
			this.dcCellTransportID.ColumnName = "CellTransportID";
			this.dcCellTransportID.DataType = typeof(long);
			// 
			// dcEventNum
			// 
			this.dcEventNum.Caption = "№";
			this.dcEventNum.ColumnName = "EventNum";
			this.dcEventNum.DataType = typeof(int);
			// 
			// dcCell
			// 
			this.dcCell.ColumnName = "Cell";
			this.dcCell.DataType = typeof(object);
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 242);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(747, 3);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// grdFailCell
			// 
			this.grdFailCell.AllowUserToAddRows = false;
			this.grdFailCell.AllowUserToDeleteRows = false;
			this.grdFailCell.AllowUserToOrderColumns = true;
			this.grdFailCell.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdFailCell.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdFailCell.Location = new System.Drawing.Point(0, 245);
			this.grdFailCell.MultiSelect = false;
			this.grdFailCell.Name = "grdFailCell";
			this.grdFailCell.ReadOnly = true;
			this.grdFailCell.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdFailCell.Size = new System.Drawing.Size(747, 143);
			this.grdFailCell.TabIndex = 2;
			this.grdFailCell.DoubleClick += new System.EventHandler(this.grdFailCell_DoubleClick);
			this.grdFailCell.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdFailCell_CellFormatting);
			// 
			// WReportGroupStability
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grdFailCell);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.grdReport);
			this.Name = "WReportGroupStability";
			this.Size = new System.Drawing.Size(747, 388);
			((System.ComponentModel.ISupportInitialize)(this.grdReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtStability)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtFailCells)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdFailCell)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
