/*
 * Shows the stability events of one transport over a requested date range as a per-day grid with a
 * detail grid below. The first Activate runs BindData, which builds one filter menu item per
 * allowed event type and binds both grids. GetFilter turns the checked items into a bit mask.
 * Every change to that mask rebinds both grids, and item changes also save the mask to the user's
 * settings. Clicking a day row where no event bar lies under the cursor sets the report-wide
 * selection to that whole day.
 */
namespace GGExplorer.Client.Controls.ReportPanel
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Windows.Forms;
	using BusinessLogic;
	using Common;
	using GGExplorer.Common;
	using Controls.Grid;
	using DataLib;
	using Forms.Tool;
	using Properties;
	using Report;
	using Tools;
	using DataGridViewAutoSizeColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode;

	internal class WReportStability : WReportPanelBase
	{
		/// <summary>
		/// Supplies request dates, transport, stability rows and fueling records to every binding
		/// and calculation here.
		/// </summary>
		private ReportResult mReport;
		/// <summary>
		/// Lets BindData run only on the first Activate, so filter items are never inserted into
		/// the menu twice.
		/// </summary>
		private bool mDataBound;
		/// <summary>
		/// UnselectAll clears Selected on each entry here and then empties the list.
		/// </summary>
		private List<DataGridViewPeriodBarValue> mPrevSelectedPeriod = new List<DataGridViewPeriodBarValue>();
		private System.ComponentModel.IContainer components;
		private DataGridView grdStabilityByDay;
		private Splitter splitter1;
		private PrintDocument docPrint;
		private PrintDocument docPrintDetails;
		private DataGridViewTextBoxColumn colDate;
		private DataGridViewTextBoxColumn colBar;
		private ToolStrip toolStrip1;
		private ToolStripDropDownButton btnTypeFilter;
		private WStabilityDetailGrid pnlDetail;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem mnuSelectAllFilter;
		private ToolStripMenuItem mnuUnselectAllFilter;
		private Label lblTrackerFW;
		private Button btnUpgradeFWRequest;
		private Label lblPeriodFail;

		public WReportStability(ReportResult pReport)
		{
			this.InitializeComponent();
			this.mReport = pReport;
			// Draws hour labels in the bar column header in place of its default header.
			this.grdStabilityByDay.CellPainting += new DataGridViewCellPaintingEventHandler(this.grdStabilityByDay_CellPainting);
		}

		private void BindData()
		{
            // Firmware widgets stay hidden, and only lblPeriodFail can be shown again below.
            this.btnUpgradeFWRequest.Visible = false;
            this.lblTrackerFW.Visible = false;
            this.lblPeriodFail.Visible = false;
			// hiding stability data for trackers before the upgrade
            if (!GGUser.Current.Can(EGroupPermission.ViewFullStabilityControl) && mReport.Request.DateFrom < mReport.Request.TransportSingle.Tracker.GGTrackerConfig.TortUpgradeTime)
            {
                // Applies when the user lacks full permission and the range starts before the
                // tracker's upgrade time; the filter and grids are still bound below, just hidden.
                this.grdStabilityByDay.Visible = false;
                this.pnlDetail.Visible = false;
                this.btnTypeFilter.Visible = false;
                this.lblPeriodFail.Visible = true;
            }
			// Enum value 0 and All get no menu item; without full permission only the listed
			// subset of types does.
			foreach (EStabilityEventType type in Enum.GetValues(typeof(EStabilityEventType)))
				if ((type != 0) && (type != EStabilityEventType.All))
					{
						if (!GGUser.Current.Can(EGroupPermission.ViewFullStabilityControl))
							if((type!=EStabilityEventType.NoGPS)&&
                                (type != EStabilityEventType.OfflineByTime) &&
                                (type != EStabilityEventType.SensorAbsent) &&
                                (type != EStabilityEventType.SensorIncorrect) &&
								(type!=EStabilityEventType.HighPing && (type!=EStabilityEventType.UnstableGPS && (type!=EStabilityEventType.PowerOn  && type!=EStabilityEventType.OfflineWorkTime)))) continue;

						ToolStripMenuItem itm = new ToolStripMenuItem();
						itm.Text = Format.GetEnumFieldDescription(type);
						itm.CheckOnClick = true;
						itm.Tag = type;
						// An item starts checked only when all of its type's bits are present in
						// the saved filter mask.
						itm.Checked = (GGUser.Current.GuiSettings.StabilityFilter & type) == type;
						// Count - 3 places each new item before the separator and the two
						// select/unselect items, so those three must stay last in the menu.
						this.btnTypeFilter.DropDownItems.Insert(this.btnTypeFilter.DropDownItems.Count - 3, itm);
						itm.CheckedChanged += new EventHandler(this.itmFilter_CheckedChanged);
					}

			this.pnlDetail.BindDetailGrid(this.mReport.Stability, this.GetFilter(), this.mReport.Request.TransportSingle, this.mReport);
			this.BindDayGrid();
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed(e);
		}

		private void itmFilter_CheckedChanged(object sender, EventArgs e)
		{
			this.BindDayGrid();
			this.pnlDetail.BindDetailGrid(this.mReport.Stability, this.GetFilter(), this.mReport.Request.TransportSingle, this.mReport);

			// Stores the mask after rebinding; ScheduleUpdate queues the settings for saving.
			GGUser.Current.GuiSettings.StabilityFilter = this.GetFilter();
			GGUser.Current.ScheduleUpdate();
		}

		private EStabilityEventType GetFilter()
		{
			// Starts at None, so with nothing checked no event type passes the filter.
			EStabilityEventType v = EStabilityEventType.None;
			foreach (ToolStripItem item in this.btnTypeFilter.DropDownItems)
				if ((item as ToolStripMenuItem) != null && ((ToolStripMenuItem)item).Checked)
					v |= (EStabilityEventType)item.Tag;
			return v;
		}

		/// <summary>
		/// Returns fuel per 100 km, with pDist in metres: 5 litres over 50000 m gives 5 / 50 * 100
		/// = 10. The result is then passed through the transport's correction for pFrom's time, and
		/// any distance under 0.00001 returns 0.
		/// </summary>
		private float CalcDepletion(float pDist, TrackingDataCell pFrom, TrackingDataCell pTo)
		{
			if (pDist < 0.00001f) return 0;

			float fuel = pFrom.FuelTotal - pTo.FuelTotal;

			float fuelSinks = 0;
			// A fueling counts when it ends at or after pFrom and starts before pTo; each enabled
			// non-sink one adds its own rise back onto the fuel drop.
			foreach (FuelingSink f in this.mReport.Fueling)
				if (f.Enabled && (f.CellTo.EventTime >= pFrom.EventTime) && (f.CellFrom.EventTime < pTo.EventTime))
					if (!f.IsSink)
					{
						fuelSinks += f.Value;
						fuel = fuel + (f.FuelTo - f.FuelFrom);
						continue;
					}

			return this.mReport.Request.TransportSingle.GetDepletionCorrect((fuel / (pDist / 1000f)) * 100f, pFrom.DEventTime);
		}

		private void BindDayGrid()
		{
			DataTable t = this.GetByDayTable();
			// Builds one row per calendar day, from DateFrom's date through DateTo's date
			// inclusive.
			for (DateTime curDate = this.mReport.Request.DateFrom.Date; curDate < this.mReport.Request.DateTo.Date.AddDays(1); curDate = curDate.AddDays(1))
			{
				DataRow r = t.NewRow();
				r["Date"] = curDate;

				List<DataGridViewPeriodBarValue> l = new List<DataGridViewPeriodBarValue>();
				EStabilityEventType t2 = this.GetFilter();
				foreach (TStabilityReportRow row in this.mReport.Stability)
					if ((t2 & row.EventType) == row.EventType)
						if ((curDate >= row.StartDate.Date) && (curDate <= row.EndDate.Date))
						{
							// Clips the event to this day: it starts at midnight if it began
							// earlier and ends at 23:59:59.999 if it runs on past this day.
							DateTime startTime = (row.StartDate.Date == curDate ? row.StartDate : curDate);
							DateTime endTime = (row.EndDate.Date == curDate ? row.EndDate : curDate.AddDays(1).AddMilliseconds(-1));

							DataGridViewPeriodBarValue v = new DataGridViewPeriodBarValue();
							// Converts times to fractions of the day: 06:00 to 18:00 gives From
							// 0.25 and To 0.75.
							v.From = (float)((startTime - curDate).TotalSeconds / 3600 / 24);
							v.To = (float)((endTime - curDate).TotalSeconds / 3600 / 24);
							v.Tag = row;
							v.Color = row.EventColor;
							// Alpha 128 draws the event colour at half opacity.
							if (v.Color.HasValue) v.Color = Color.FromArgb(128, v.Color.Value);

							l.Add(v);
						}

				r["Bar"] = l;

				t.Rows.Add(r);
			}

			// Replaces the designer columns on every bind; "d" shows a short date, and the bar
			// column is divided into 24 hourly cells.
			this.grdStabilityByDay.Columns.Clear();
			AddColumn(this.grdStabilityByDay, "d", "Date", "Дата", DataGridViewAutoSizeColumnMode.AllCells);
			AddColumn(this.grdStabilityByDay, "G", "Bar", "Графік", DataGridViewAutoSizeColumnMode.Fill, new DataGridViewPeriodBarColumn() { DivideCellsCount = 24 });

			this.grdStabilityByDay.DataSource = t;
		}

		private void grdStabilityByDay_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Only the header cell (row -1) of the bar column, index 1, is drawn here.
			if ((e.ColumnIndex == 1) && (e.RowIndex == -1))
			{
				e.PaintBackground(e.ClipBounds, false);
				Rectangle cellRect = this.grdStabilityByDay.GetCellDisplayRectangle(1, -1, false);

				// A 480 px wide header gives 20 px per hour.
				float p = cellRect.Width / 24f;// width of one hour
				float p2 = p;
				Pen linePen = new Pen(Color.AliceBlue);
				Brush textBrush = new SolidBrush(this.grdStabilityByDay.ForeColor);

				float exceptLeftBound = p2;
				// Draws 23 tick marks for hours 01 to 23. A label is drawn only if the hour width
				// exceeds the text width and the label starts right of the previous one, so narrow
				// columns skip labels instead of overlapping them.
				for (int i = 0; i < 23; i++)
				{
					e.Graphics.DrawLine(linePen, cellRect.X + p2, cellRect.Bottom - 4, cellRect.X + p2, cellRect.Bottom);
					string s = (i + 1).ToString("D2");
					SizeF len = e.Graphics.MeasureString(s, this.grdStabilityByDay.Font);
					float startPos = cellRect.X + p2 - (len.Width / 2);
					if ((p2 > len.Width) && (startPos > exceptLeftBound))
					{
						e.Graphics.DrawString(s, this.grdStabilityByDay.Font, textBrush, startPos, cellRect.Bottom - 4 - len.Height);
						exceptLeftBound = startPos + len.Width;
					}
					p2 += p;
				}

				// Stops the grid from painting its default header text over the ticks.
				e.Handled = true;
			}
		}

		private DataGridViewColumn AddColumn(DataGridView pGrid, String pFormat, String pDataName, String pTitle, DataGridViewAutoSizeColumnMode pAutoSize)
		{
			return AddColumn(pGrid, pFormat, pDataName, pTitle, pAutoSize, new DataGridViewTextBoxColumn());
		}
		private DataGridViewColumn AddColumn(DataGridView pGrid, String pFormat, String pDataName, String pTitle, DataGridViewAutoSizeColumnMode pAutoSize, DataGridViewColumn pColumn)
		{
			pColumn.Name = pDataName;
			pColumn.DataPropertyName = pDataName;
			pColumn.DefaultCellStyle.Format = pFormat;
			// This text is shown for cells whose value is null.
			pColumn.DefaultCellStyle.NullValue = "Невідомо";
			pColumn.HeaderText = pTitle;
			pColumn.AutoSizeMode = pAutoSize;
			pGrid.Columns.Add(pColumn);
			return pColumn;
		}

		private DataTable GetByDayTable()
		{
			DataTable t = new DataTable();
			t.Columns.Add("Date", typeof(DateTime));
			t.Columns.Add("Bar", typeof(object));
			return t;
		}

		public override bool SupportFeature(string pFeature)
		{
			// Only XLS export is offered; Print is still overridden below.
			return pFeature.Contains("xls");
		}

		private void grdDriveByDay_SelectionChanged(object sender, EventArgs e)
		{
			if (this.grdStabilityByDay.SelectedRows.Count > 0)
			{
				// Passes the row's date as a string for the detail grid to filter by.
				string d = this.grdStabilityByDay.SelectedRows[0].Cells["Date"].Value.ToString();
				this.pnlDetail.FilterByDate(d);
				this.UnselectAll();
			}
		}

		private void SelectPeriodValue(DataGridViewPeriodBarValue pVal)
		{
		}

		private void UnselectAll()
		{
			foreach (DataGridViewPeriodBarValue v in this.mPrevSelectedPeriod)
				v.Selected = false;
			this.mPrevSelectedPeriod.Clear();
			this.Refresh();
		}

		public override void Activate()
		{
			if (!this.mDataBound)
			{
				this.BindData();
				this.mDataBound = true;
			}
			base.Activate();

			// Each activation resets the detail pane to half the panel height.
			if (this.Height > 0)
			{
				this.pnlDetail.Height = this.Height / 2;
			}
		}

		public override void Deactivate()
		{
			base.Deactivate();
			SaveHeight();
		}

		private void SaveHeight()
		{
			if (this.pnlDetail.Height > 0)
			{
				// Stores the pane's share of the height, for example 189 / 450 ≈ 0.42, only when
				// it is below 1.
				float p = (float)this.pnlDetail.Height / (float)this.Height;
				if (p < 1)
				{
					GGUser.Current.GuiSettings.DriveReportDetailsHeightPerc = p;
					GGUser.Current.ScheduleUpdate();
				}
			}
		}

		private void grdDriveByDay_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			bool found = false;

			if ((this.grdStabilityByDay.Columns[e.ColumnIndex].Name == "Bar") && (e.RowIndex >= 0) && (e.RowIndex < this.grdStabilityByDay.Rows.Count))
			{
				// Turns the cursor into a 0..1 position along the cell, the same scale as From and
				// To: a click 120 px into a 480 px cell gives 0.25, which is 06:00.
				Point p = this.grdStabilityByDay.PointToClient(Cursor.Position);
				Rectangle cellRect = this.grdStabilityByDay.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
				float pos = ((float)p.X - cellRect.X);
				pos = pos / (float)cellRect.Width;
				foreach (DataGridViewPeriodBarValue val in (List<DataGridViewPeriodBarValue>)this.grdStabilityByDay.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
					if (val.IsInside(pos))
					{
						this.SelectPeriodValue(val);
						found = true;
						break;
					}
			}

			// With no bar hit, clears both selections and selects the whole day in the shared
			// report, from the midnight cell to the 23:59:59.999 cell, with the cursor at the
			// start.
			if (!found && (e.RowIndex >= 0) && (e.RowIndex < this.grdStabilityByDay.Rows.Count))
			{
				this.pnlDetail.ClearSelection();
				this.UnselectAll();

				DateTime d = (DateTime)this.grdStabilityByDay.Rows[e.RowIndex].Cells["Date"].Value;
				ReportView.Instance.CurrentReport.Selection.From = this.mReport.GetCellByDateTime(d.Date);
				ReportView.Instance.CurrentReport.Selection.To = this.mReport.GetCellByDateTime(d.Date.AddDays(1).AddMilliseconds(-1));
				ReportView.Instance.CurrentReport.Selection.Cursor = ReportView.Instance.CurrentReport.Selection.From;
			}
		}

		public override PrintDocument[] Print()
		{
			// The default printer margins are applied only to the main document, not the details
			// document.
			this.docPrint.DefaultPageSettings.Margins = GGSettings.Instance.DefaultPrinterMargins;

			return new PrintDocument[] { this.docPrint, this.docPrintDetails };
		}

		public override void ExportXls()
		{
			// Exports the day grid under the report heading, then the detail grid.
			Exporter.ExportXLS(Exporter.Head("Контроль стабільності", this.mReport.Request), this.grdStabilityByDay);
			this.pnlDetail.ExportXLS();
		}

		private void mnuSelectAllFilter_Click(object sender, EventArgs e)
		{
			this.SelectAllFilter(true);
		}

		private void mnuUnselectAllFilter_Click(object sender, EventArgs e)
		{
			this.SelectAllFilter(false);
		}

		private void SelectAllFilter(bool pChecked)
		{
			foreach (ToolStripItem itm in this.btnTypeFilter.DropDownItems)
			if ((itm as ToolStripMenuItem) != null && (itm.Tag!=null))
					((ToolStripMenuItem)itm).Checked = pChecked;
			this.BindDayGrid();
			this.pnlDetail.BindDetailGrid(this.mReport.Stability, this.GetFilter(), this.mReport.Request.TransportSingle, this.mReport);

		}

		private void btnUpgradeFWRequest_Click(object sender, EventArgs e)
		{
            // Opens the issue report form with the active form as its owner, then switches it to
            // the "upgradetort" page after showing it.
            FIssueReport f = new FIssueReport(Form.ActiveForm);
			f.Show();
			f.SetPage("upgradetort");
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer components before the base control.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WReportStability));
            this.grdStabilityByDay = new System.Windows.Forms.DataGridView();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.docPrint = new System.Drawing.Printing.PrintDocument();
            this.docPrintDetails = new System.Drawing.Printing.PrintDocument();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnTypeFilter = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSelectAllFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUnselectAllFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlDetail = new GGExplorer.Client.Controls.ReportPanel.WStabilityDetailGrid();
            this.lblTrackerFW = new System.Windows.Forms.Label();
            this.btnUpgradeFWRequest = new System.Windows.Forms.Button();
            this.lblPeriodFail = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdStabilityByDay)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdStabilityByDay
            // 
            this.grdStabilityByDay.AllowUserToAddRows = false;
            this.grdStabilityByDay.AllowUserToDeleteRows = false;
            this.grdStabilityByDay.AllowUserToResizeColumns = false;
            this.grdStabilityByDay.AllowUserToResizeRows = false;
            this.grdStabilityByDay.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdStabilityByDay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdStabilityByDay.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDate,
            this.colBar});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdStabilityByDay.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdStabilityByDay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdStabilityByDay.GridColor = System.Drawing.SystemColors.Control;
            this.grdStabilityByDay.Location = new System.Drawing.Point(0, 25);
            this.grdStabilityByDay.MultiSelect = false;
            this.grdStabilityByDay.Name = "grdStabilityByDay";
            this.grdStabilityByDay.ReadOnly = true;
            this.grdStabilityByDay.RowHeadersVisible = false;
            this.grdStabilityByDay.RowTemplate.Height = 32;
            this.grdStabilityByDay.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdStabilityByDay.Size = new System.Drawing.Size(583, 233);
            this.grdStabilityByDay.TabIndex = 0;
            this.grdStabilityByDay.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDriveByDay_CellClick);
            this.grdStabilityByDay.SelectionChanged += new System.EventHandler(this.grdDriveByDay_SelectionChanged);
            // 
            // colDate
            // 
            this.colDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colDate.DataPropertyName = "Date";
            this.colDate.HeaderText = "Дата";
            this.colDate.Name = "colDate";
            this.colDate.ReadOnly = true;
            this.colDate.Width = 58;
            // 
            // colBar
            // 
            this.colBar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBar.DataPropertyName = "Bar";
            this.colBar.HeaderText = "Графік";
            this.colBar.Name = "colBar";
            this.colBar.ReadOnly = true;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 258);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(583, 3);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // docPrint
            // 
            this.docPrint.DocumentName = "Звіт з руху";
            // 
            // docPrintDetails
            // 
            this.docPrintDetails.DocumentName = "Звіт з руху за день";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnTypeFilter});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(583, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnTypeFilter
            // 
            this.btnTypeFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTypeFilter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.mnuSelectAllFilter,
            this.mnuUnselectAllFilter});
            this.btnTypeFilter.Image = global::GGExplorer.Client.Properties.Resources.reportevent;
            this.btnTypeFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTypeFilter.Name = "btnTypeFilter";
            this.btnTypeFilter.Size = new System.Drawing.Size(29, 22);
            this.btnTypeFilter.Text = "Фільтр параметрів контролю стабільності";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(139, 6);
            // 
            // mnuSelectAllFilter
            // 
            this.mnuSelectAllFilter.Name = "mnuSelectAllFilter";
            this.mnuSelectAllFilter.Size = new System.Drawing.Size(142, 22);
            this.mnuSelectAllFilter.Text = "Обрати все";
            this.mnuSelectAllFilter.Click += new System.EventHandler(this.mnuSelectAllFilter_Click);
            // 
            // mnuUnselectAllFilter
            // 
            this.mnuUnselectAllFilter.Name = "mnuUnselectAllFilter";
            this.mnuUnselectAllFilter.Size = new System.Drawing.Size(142, 22);
            this.mnuUnselectAllFilter.Text = "Прибрати все";
            this.mnuUnselectAllFilter.Click += new System.EventHandler(this.mnuUnselectAllFilter_Click);
            // 
            // pnlDetail
            // 
            this.pnlDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDetail.Location = new System.Drawing.Point(0, 261);
            this.pnlDetail.Name = "pnlDetail";
            this.pnlDetail.Size = new System.Drawing.Size(583, 189);
            this.pnlDetail.TabIndex = 4;
            // 
            // lblTrackerFW
            // 
            this.lblTrackerFW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTrackerFW.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTrackerFW.ForeColor = System.Drawing.Color.Teal;
            this.lblTrackerFW.Location = new System.Drawing.Point(0, 187);
            this.lblTrackerFW.Name = "lblTrackerFW";
            this.lblTrackerFW.Size = new System.Drawing.Size(580, 66);
            this.lblTrackerFW.TabIndex = 5;
            this.lblTrackerFW.Text = resources.GetString("lblTrackerFW.Text");
            this.lblTrackerFW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUpgradeFWRequest
            // 
            this.btnUpgradeFWRequest.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnUpgradeFWRequest.Location = new System.Drawing.Point(154, 303);
            this.btnUpgradeFWRequest.Name = "btnUpgradeFWRequest";
            this.btnUpgradeFWRequest.Size = new System.Drawing.Size(275, 23);
            this.btnUpgradeFWRequest.TabIndex = 6;
            this.btnUpgradeFWRequest.Text = "Надіслати запит на оновлення ПО";
            this.btnUpgradeFWRequest.UseVisualStyleBackColor = true;
            this.btnUpgradeFWRequest.Click += new System.EventHandler(this.btnUpgradeFWRequest_Click);
            // 
            // lblPeriodFail
            // 
            this.lblPeriodFail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPeriodFail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPeriodFail.ForeColor = System.Drawing.Color.Teal;
            this.lblPeriodFail.Location = new System.Drawing.Point(1, 192);
            this.lblPeriodFail.Name = "lblPeriodFail";
            this.lblPeriodFail.Size = new System.Drawing.Size(580, 66);
            this.lblPeriodFail.TabIndex = 7;
            this.lblPeriodFail.Text = "За вибраний період відсутні дані щодо контролю стабільності";
            this.lblPeriodFail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WReportStability
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPeriodFail);
            this.Controls.Add(this.btnUpgradeFWRequest);
            this.Controls.Add(this.lblTrackerFW);
            this.Controls.Add(this.grdStabilityByDay);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlDetail);
            this.Controls.Add(this.toolStrip1);
            this.Name = "WReportStability";
            this.Size = new System.Drawing.Size(583, 450);
            ((System.ComponentModel.ISupportInitialize)(this.grdStabilityByDay)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
