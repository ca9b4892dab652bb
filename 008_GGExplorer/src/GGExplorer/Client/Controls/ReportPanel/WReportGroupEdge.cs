/*
 * A Windows Forms panel that shows a group of vehicles at one chosen moment: one grid row per
 * vehicle with address, fuel, ignition, event time, speed and position, plus a map overlay.
 * BindReport builds the row table from the request's transport list and sets the slider and picker
 * ranges. BindTime then looks up each vehicle's GPS cell at the picked date and time in its own
 * report, fills the row and feeds the overlay. Each date and time control keeps its partner in
 * step and calls BindTime. Printing resumes from mPrintedRows on each page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using gartenix.Calc;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Tools;
using GGExplorer.Client.Report;
using GGExplorer.Common;
using GGExplorer.Client.Map;

namespace GGExplorer.Client.Controls.ReportPanel
{
	class	WReportGroupEdge : WReportPanelBase
	{
		ReportGroup					mReport;
		VEdgeReport					mMapReport;
		/// <summary>
		/// Number of grid rows already printed, so each page starts where the last stopped; reset
		/// by Print and BeginPrint.
		/// </summary>
		int							mPrintedRows		= 0;

		private IContainer							components			= null;
		private DataGridView						grdReport;
		private Label								label1;
		private Label								label2;
		private DateTimePicker						dtpDate;
		private DateTimePicker						dtpTime;
		private TrackBar							trkDate;
		private TrackBar							trkTime;
		private PrintDocument						docPrint;
		private DataGridViewTextBoxColumn			Column1;
		private DataGridViewTextBoxColumn			Address;
		private DataGridViewTextBoxColumn			Column3;
		private DataGridViewTextBoxColumn			Column4;
		private DataGridViewTextBoxColumn			Column5;
		private DataGridViewTextBoxColumn			Column2;
		private DataGridViewTextBoxColumn			Column6;
		private DataGridViewTextBoxColumn			AddressLocation;
		private DataGridViewTextBoxColumn			CLocation;

		public						WReportGroupEdge()
		{
			InitializeComponent(); 
		}

		/// <summary>
		/// Hiding first lets OnVisibleChanged hide the overlay and restore vehicle alpha while
		/// mReport is still set.
		/// </summary>
		public void					Close()
		{
			this.Visible		= false;

			GGUser.Current.GuiSettings.SaveDataGridView(grdReport);

			mReport	= null;
			if (mMapReport != null)
				FMain.Instance.CustomMapObjects.Remove(mMapReport);
		}

		private void				SetPrintDocName()
		{
			docPrint.DocumentName = String.Format("Звіт-зріз c {0} по {1}", mReport.Request.DateFrom, mReport.Request.DateTo);
		}

		public override PrintDocument[] Print()
		{
			SetPrintDocName();
			mPrintedRows			= 0;
			docPrint.DefaultPageSettings.Margins = GGSettings.Instance.DefaultPrinterMargins;
			return new PrintDocument[] { docPrint };
		}
		
		void						printDoc_PrintPage(object sender, PrintPageEventArgs e)
		{
			// PrintDataGrid returns the rows it fit on this page. With 120 rows at 50 per page the
			// count goes 50, 100, 120, and only the first two pages ask for more.
			mPrintedRows += PrinterTool.PrintDataGrid( docPrint.DocumentName, Font, grdReport, e, mPrintedRows);
			if (mPrintedRows < grdReport.Rows.Count)
				e.HasMorePages = true;
		}

		void						printDoc_BeginPrint(object sender, PrintEventArgs e)
		{
			mPrintedRows			= 0;
		}

		public override void		ExportXls()
		{
			Exporter.ExportXLS( Exporter.Head("Звіт-зріза", mReport.Request), grdReport);
		}

		public override bool		SupportFeature(string pFeature)
		{
			// Matches any feature name containing "xls".
			return pFeature.Contains("xls");
		}

		public void					BindReport(ReportGroup pReport)
		{
			mReport					= pReport;
			mMapReport				= new VEdgeReport(mReport);

			//----timebar settings
			trkDate.Minimum			= 0;
			// Whole days between the bounds, truncated: a 3 day 12 hour span gives 3.
			trkDate.Maximum			= (int)(pReport.Request.DateTo - pReport.Request.DateFrom).TotalDays;

			trkTime.Minimum			= 0;
			// 48 half-hour steps: 47 × 30 = 1410 minutes, which is 23:30.
			trkTime.Maximum			= 47;

			dtpDate.MinDate			= pReport.Request.DateFrom;
			dtpDate.MaxDate			= pReport.Request.DateTo;

			DataTable	dt			= new DataTable();
			// Holds the GGTransport object. BindTime reads it back to match reports by ID, and the
			// hidden Column6 binds to it.
			dt.Columns.Add(new DataColumn("Transport", typeof(Object)));
			dt.Columns.Add(new DataColumn("TransportName", typeof(string)));
			dt.Columns.Add(new DataColumn("Address", typeof(string)));
			dt.Columns.Add(new DataColumn("Fuel", typeof(float)));
			dt.Columns.Add(new DataColumn("Ignintion", typeof(string)));
			dt.Columns.Add(new DataColumn("EventTime", typeof(System.DateTime)));
			dt.Columns.Add(new DataColumn("AddressLocation", typeof(Vector2F)));
			dt.Columns.Add(new DataColumn("Location", typeof(Vector2F)));
			dt.Columns.Add(new DataColumn("Speed", typeof(System.UInt16)));

			foreach (var tr in mReport.Request.TransportList)
			{
				DataRow		dr	= dt.NewRow();
				dr["Transport"]			= tr;
				dr["TransportName"]		= tr.DisplayName;
				// Other columns stay DBNull until a GPS cell is found.
				dr["Address"]			= "Немає даних";
				dt.Rows.Add(dr);
			}

			dt.AcceptChanges();
			grdReport.DataSource	= dt;

			//---apply
			dtpDate.Value			= mReport.Request.EdgeDate;
			dtpTime.Value			= mReport.Request.EdgeDate;
			BindTime();

			// On a single-day request the date controls are hidden and the grid grows 24 px into
			// the freed space.
			if (mReport.Request.DateTo.Date == mReport.Request.DateFrom.Date)
			{
				dtpDate.Visible		= false;
				trkDate.Visible		= false;
				label1.Visible		= false;
				grdReport.Height	+= 24;
			}
		}
		
		void						BindTime()
		{
			// ValueChanged can fire before BindReport has set a data source.
			if (grdReport.DataSource == null)
				return;

			DateTime	dd			= dtpDate.Value.Date;
			System.DateTime	dt	= dd.Add(dtpTime.Value.TimeOfDay);

			foreach (DataRow dr in (grdReport.DataSource as DataTable).Rows)
			{
				GGTransport		tr	= (GGTransport)dr["Transport"];
				
				// The first report whose single vehicle matches the row's ID and has a cell at
				// this time fills the row. If none matches, the row keeps its earlier values.
				foreach (var rep in mReport.ReportList)
				{
					TrackingDataCell	cell	= rep.GetGPSCellByDateTime(dt);
					if (cell == null)
						continue;
					if (rep.Request.TransportSingle.ID	== tr.ID)
					{
						// The region name is looked up only when no refined address is stored or
						// the vehicle is over 100 m from it. Clearing AddressLocation marks the
						// address as coarse, so a double-click may refine it.
						if (dr["AddressLocation"]	== null	|| 
							System.DBNull.Value.Equals(dr["AddressLocation"]) ||
							GeoTools.GetMeterDistance((Vector2F)dr["AddressLocation"], cell.Position, cell.Alt) > 100)
						{
							string address	= FMain.Instance.GeoRegions.GetObjectByPoint(GeoTools.MercatorToWorld(cell.Position)).Name;

							dr["Address"]			= string.IsNullOrEmpty(address)? "Натисніть , щоб отримати адресу": address;
							dr["AddressLocation"]	= System.DBNull.Value;
						}
						dr["Fuel"]				= cell.FuelTotalFiltered;
						dr["Ignintion"]			= tr.IgnintionSensor == null ? "Не підключено": tr.IgnintionSensor.GetValueStr(cell);
						dr["EventTime"]			= cell.DEventTime;
						dr["Location"]			= cell.Position;
						dr["Speed"]				= cell.Speed;
						
						// Keeps the row unmodified after the programmatic update.
						dr.AcceptChanges();
						mMapReport.SetTrackingCell(cell);

						break;
					}
				}

			}

			FMain.Instance.CurrentMap.Refresh();
		}

		private void trkTime_Scroll(object sender, EventArgs e)
		{
			// The slider counts half hours: 17 gives 08:30 on the picked date.
			dtpTime.Value			= dtpDate.Value.Date.AddMinutes(trkTime.Value * 30);
			BindTime();
		}

		private void trkDate_Scroll(object sender, EventArgs e)
		{
			dtpDate.Value			= mReport.Request.DateFrom.AddDays(trkDate.Value);
			BindTime();
		}

		private void dtpDate_ValueChanged(object sender, EventArgs e)
		{
			// Truncated to whole days, matching the slider's scale.
			trkDate.Value			= (int)(dtpDate.Value - mReport.Request.DateFrom).TotalDays;
			BindTime();
		}

		private void dtpTime_ValueChanged(object sender, EventArgs e)
		{
			// 08:45 is 525 minutes; 525 / 30 truncates to 17.
			trkTime.Value			= (int)(dtpTime.Value.TimeOfDay.TotalMinutes / 30);
			BindTime();
		}

		private void	grdReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= grdReport.ColumnCount)
				return;
			DataGridViewRow	dr	= grdReport.Rows[e.RowIndex];
			
			// Rows with no position yet are ignored.
			if (System.DBNull.Value.Equals(dr.Cells["CLocation"].Value))
				return;
			Vector2F	v		= (Vector2F)dr.Cells["CLocation"].Value;

			FMain.Instance.CurrentMap.CenterMap(v);
			mMapReport.CenterDot	= v;
			mMapReport.Highlight();

			// Only a click in the Address column queries VisicomAPI. It asks again only when no
			// refined location is stored or the point is over 100 m from it.
			if (grdReport.Columns[e.ColumnIndex].DataPropertyName == "Address")
			{
				object		oAddressLocation= dr.Cells["AddressLocation"].Value;
				if (System.DBNull.Value.Equals(oAddressLocation) || GeoTools.GetMeterDistance((Vector2F)oAddressLocation, v) > 100)
				{
					string		address	= VisicomAPI.PointToAddress(GeoTools.MercatorToWorld(v));
					
					// An empty or "Невідомо" answer keeps the old text marked " (неточно)". In
					// both cases the point is stored, so a nearby re-click does not query again.
					if (address != "" && address != "Невідомо")
						dr.Cells["Address"].Value	= address ;
					else
						dr.Cells["Address"].Value	= dr.Cells["Address"].Value + " (неточно)";

					dr.Cells["AddressLocation"].Value	= v;
				}
			}
		}
		
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			if (mMapReport != null)
			{
				// While the panel is shown, the overlay is visible and the vehicles are drawn at
				// half alpha; hiding restores full alpha.
				mMapReport.Visible	= Visible;
				foreach (GGTransport	tr in mReport.Request.TransportList)
					tr.Alpha		= Visible? 0.5f: 1;
			}
		}

		private void					grdReport_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			DataTable	dt			= grdReport.DataSource as DataTable;
			// DBNull cells are left alone. Fuel is the only float column, and NaN there shows as
			// "н/д".
			if (dt == null || e.Value == System.DBNull.Value)
				return;

			foreach (DataColumn dc in dt.Columns)
			{
				if (dc.ColumnName == grdReport.Columns[e.ColumnIndex].DataPropertyName && 
					dc.DataType == typeof(float) && float.IsNaN((float)e.Value))
				{
					e.Value					= "н/д";
					e.FormattingApplied		= true;
				}
			}
		}

		protected override void			Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The track bars' ValueChanged events are wired to the *_Scroll handlers, so code changes
		/// to them also trigger BindTime.
		/// </summary>
		private void					InitializeComponent()
		{
			DataGridViewCellStyle	headerStyle		= new DataGridViewCellStyle();
			DataGridViewCellStyle	fuelStyle		= new DataGridViewCellStyle();
			this.grdReport			= new DataGridView();
			this.label1				= new Label();
			this.label2				= new Label();
			this.dtpDate			= new DateTimePicker();
			this.dtpTime			= new DateTimePicker();
			this.trkDate			= new TrackBar();
			this.trkTime			= new TrackBar();
			this.docPrint			= new PrintDocument();
			this.Column1			= new DataGridViewTextBoxColumn();
			this.Address			= new DataGridViewTextBoxColumn();
			this.Column3			= new DataGridViewTextBoxColumn();
			this.Column4			= new DataGridViewTextBoxColumn();
			this.Column5			= new DataGridViewTextBoxColumn();
			this.Column2			= new DataGridViewTextBoxColumn();
			this.Column6			= new DataGridViewTextBoxColumn();
			this.AddressLocation	= new DataGridViewTextBoxColumn();
			this.CLocation			= new DataGridViewTextBoxColumn();
			((ISupportInitialize)(this.grdReport)).BeginInit();
			((ISupportInitialize)(this.trkDate)).BeginInit();
			((ISupportInitialize)(this.trkTime)).BeginInit();
			this.SuspendLayout();
			//
			// grdReport
			//
			this.grdReport.AllowUserToAddRows			= false;
			this.grdReport.AllowUserToDeleteRows		= false;
			this.grdReport.AllowUserToOrderColumns		= true;
			this.grdReport.Anchor						= AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grdReport.AutoSizeColumnsMode			= DataGridViewAutoSizeColumnsMode.AllCells;
			headerStyle.Alignment						= DataGridViewContentAlignment.MiddleLeft;
			headerStyle.BackColor						= SystemColors.Control;
			headerStyle.Font							= new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			headerStyle.ForeColor						= SystemColors.WindowText;
			headerStyle.SelectionBackColor				= SystemColors.Highlight;
			headerStyle.SelectionForeColor				= SystemColors.HighlightText;
			headerStyle.WrapMode						= DataGridViewTriState.False;
			this.grdReport.ColumnHeadersDefaultCellStyle	= headerStyle;
			this.grdReport.ColumnHeadersHeightSizeMode	= DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdReport.Columns.AddRange(new DataGridViewColumn[] {
				this.Column1,
				this.Address,
				this.Column3,
				this.Column4,
				this.Column5,
				this.Column2,
				this.Column6,
				this.AddressLocation,
				this.CLocation});
			this.grdReport.Location						= new Point(3, 3);
			this.grdReport.Name							= "grdReport";
			this.grdReport.ReadOnly						= true;
			this.grdReport.SelectionMode				= DataGridViewSelectionMode.FullRowSelect;
			this.grdReport.Size							= new Size(715, 382);
			this.grdReport.TabIndex						= 0;
			this.grdReport.CellDoubleClick				+= new DataGridViewCellEventHandler(this.grdReport_CellDoubleClick);
			this.grdReport.CellFormatting				+= new DataGridViewCellFormattingEventHandler(this.grdReport_CellFormatting);
			//
			// label1
			//
			this.label1.Anchor			= AnchorStyles.Bottom | AnchorStyles.Left;
			this.label1.AutoSize		= true;
			this.label1.Location		= new Point(21, 396);
			this.label1.Name			= "label1";
			this.label1.Size			= new Size(36, 13);
			this.label1.TabIndex		= 1;
			this.label1.Text			= "Дата:";
			//
			// label2
			//
			this.label2.Anchor			= AnchorStyles.Bottom | AnchorStyles.Left;
			this.label2.AutoSize		= true;
			this.label2.Location		= new Point(21, 427);
			this.label2.Name			= "label2";
			this.label2.Size			= new Size(43, 13);
			this.label2.TabIndex		= 2;
			this.label2.Text			= "Час:";
			//
			// dtpDate
			//
			this.dtpDate.Anchor			= AnchorStyles.Bottom | AnchorStyles.Right;
			this.dtpDate.Location		= new Point(571, 392);
			this.dtpDate.Name			= "dtpDate";
			this.dtpDate.Size			= new Size(147, 20);
			this.dtpDate.TabIndex		= 3;
			this.dtpDate.ValueChanged	+= new EventHandler(this.dtpDate_ValueChanged);
			//
			// dtpTime
			//
			this.dtpTime.Anchor			= AnchorStyles.Bottom | AnchorStyles.Right;
			this.dtpTime.Format			= DateTimePickerFormat.Time;
			this.dtpTime.Location		= new Point(571, 423);
			this.dtpTime.Name			= "dtpTime";
			this.dtpTime.ShowUpDown		= true;
			this.dtpTime.Size			= new Size(147, 20);
			this.dtpTime.TabIndex		= 4;
			this.dtpTime.ValueChanged	+= new EventHandler(this.dtpTime_ValueChanged);
			//
			// trkDate
			//
			this.trkDate.Anchor			= AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.trkDate.Location		= new Point(70, 392);
			this.trkDate.Name			= "trkDate";
			this.trkDate.Size			= new Size(495, 42);
			this.trkDate.TabIndex		= 5;
			this.trkDate.ValueChanged	+= new EventHandler(this.trkDate_Scroll);
			//
			// trkTime
			//
			this.trkTime.Anchor			= AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.trkTime.Location		= new Point(70, 423);
			this.trkTime.Maximum		= 47;
			this.trkTime.Name			= "trkTime";
			this.trkTime.Size			= new Size(495, 42);
			this.trkTime.TabIndex		= 6;
			this.trkTime.ValueChanged	+= new EventHandler(this.trkTime_Scroll);
			//
			// docPrint
			//
			this.docPrint.PrintPage		+= new PrintPageEventHandler(this.printDoc_PrintPage);
			this.docPrint.BeginPrint	+= new PrintEventHandler(this.printDoc_BeginPrint);
			//
			// Column1
			//
			this.Column1.DataPropertyName	= "TransportName";
			this.Column1.HeaderText			= "Транспорт";
			this.Column1.Name				= "Column1";
			this.Column1.ReadOnly			= true;
			this.Column1.Width				= 86;
			//
			// Address
			//
			this.Address.DataPropertyName	= "Address";
			this.Address.HeaderText			= "Адреса (клік для уточнення)";
			this.Address.Name				= "Address";
			this.Address.ReadOnly			= true;
			this.Address.Width				= 171;
			//
			// Column3
			//
			this.Column3.DataPropertyName	= "Fuel";
			fuelStyle.Format				= "f2";
			this.Column3.DefaultCellStyle	= fuelStyle;
			this.Column3.HeaderText			= "Паливо, л";
			this.Column3.Name				= "Column3";
			this.Column3.ReadOnly			= true;
			this.Column3.Width				= 87;
			//
			// Column4
			//
			this.Column4.DataPropertyName	= "Ignintion";
			this.Column4.HeaderText			= "Запалювання";
			this.Column4.Name				= "Column4";
			this.Column4.ReadOnly			= true;
			this.Column4.Width				= 88;
			//
			// Column5
			//
			this.Column5.DataPropertyName	= "EventTime";
			this.Column5.HeaderText			= "Час події";
			this.Column5.Name				= "Column5";
			this.Column5.ReadOnly			= true;
			this.Column5.Width				= 111;
			//
			// Column2
			//
			this.Column2.DataPropertyName	= "Speed";
			this.Column2.HeaderText			= "Швидкість, км/ч";
			this.Column2.Name				= "Column2";
			this.Column2.ReadOnly			= true;
			this.Column2.Width				= 110;
			//
			// Column6
			//
			this.Column6.DataPropertyName	= "Transport";
			this.Column6.HeaderText			= "Column6";
			this.Column6.Name				= "Column6";
			this.Column6.ReadOnly			= true;
			this.Column6.Visible			= false;
			this.Column6.Width				= 73;
			//
			// AddressLocation
			//
			this.AddressLocation.DataPropertyName	= "AddressLocation";
			this.AddressLocation.HeaderText			= "Column7";
			this.AddressLocation.Name				= "AddressLocation";
			this.AddressLocation.ReadOnly			= true;
			this.AddressLocation.Visible			= false;
			this.AddressLocation.Width				= 73;
			//
			// CLocation
			//
			this.CLocation.DataPropertyName	= "Location";
			this.CLocation.HeaderText		= "Column7";
			this.CLocation.Name				= "CLocation";
			this.CLocation.ReadOnly			= true;
			this.CLocation.Visible			= false;
			this.CLocation.Width			= 73;
			//
			// WReportGroupEdge
			//
			this.AutoScaleDimensions	= new SizeF(6F, 13F);
			this.AutoScaleMode			= AutoScaleMode.Font;
			this.Controls.Add(this.trkTime);
			this.Controls.Add(this.trkDate);
			this.Controls.Add(this.dtpTime);
			this.Controls.Add(this.dtpDate);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.grdReport);
			this.Name					= "WReportGroupEdge";
			this.Size					= new Size(721, 457);
			((ISupportInitialize)(this.grdReport)).EndInit();
			((ISupportInitialize)(this.trkDate)).EndInit();
			((ISupportInitialize)(this.trkTime)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
