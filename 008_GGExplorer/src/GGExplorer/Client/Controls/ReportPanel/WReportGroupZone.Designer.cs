#pragma warning disable 1591

namespace GGExplorer.Client.Controls.ReportPanel
{
	partial class WReportGroupZone
	{
		/// <summary> 
		/// Требуется переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором компонентов

		/// <summary> 
		/// Обязательный метод для поддержки конструктора - не изменяйте 
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			this.lstZones = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.grdReport = new System.Windows.Forms.DataGridView();
			this.colZoneName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTransportName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colEnterTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colExitTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colMileage = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colFueled = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSink = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colStopTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colOdometer = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colFuelEnter = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colFuelEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colZoneTrack = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colReport = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.docPrint = new System.Drawing.Printing.PrintDocument();
			((System.ComponentModel.ISupportInitialize)(this.grdReport)).BeginInit();
			this.SuspendLayout();
			// 
			// lstZones
			// 
			this.lstZones.CheckBoxes = true;
			this.lstZones.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.lstZones.Dock = System.Windows.Forms.DockStyle.Left;
			this.lstZones.Location = new System.Drawing.Point(0, 0);
			this.lstZones.Name = "lstZones";
			this.lstZones.Size = new System.Drawing.Size(197, 551);
			this.lstZones.TabIndex = 0;
			this.lstZones.UseCompatibleStateImageBehavior = false;
			this.lstZones.View = System.Windows.Forms.View.Details;
			this.lstZones.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lstZones_ItemChecked);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Гео-зони";
			this.columnHeader1.Width = 180;
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(197, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 551);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// grdReport
			// 
			this.grdReport.AllowUserToAddRows = false;
			this.grdReport.AllowUserToDeleteRows = false;
			this.grdReport.AllowUserToResizeColumns = false;
			this.grdReport.AllowUserToResizeRows = false;
			this.grdReport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
			this.grdReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdReport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colZoneName,
            this.colTransportName,
            this.colEnterTime,
            this.colExitTime,
            this.colMileage,
            this.colFueled,
            this.colSink,
            this.colStopTime,
            this.colOdometer,
            this.colFuelEnter,
            this.colFuelEnd,
            this.colZoneTrack,
            this.colReport});
			this.grdReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdReport.Location = new System.Drawing.Point(200, 0);
			this.grdReport.MultiSelect = false;
			this.grdReport.Name = "grdReport";
			this.grdReport.ReadOnly = true;
			this.grdReport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.grdReport.Size = new System.Drawing.Size(551, 551);
			this.grdReport.TabIndex = 2;
			this.grdReport.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdReport_CellDoubleClick);
			this.grdReport.SelectionChanged += new System.EventHandler(this.grdReport_SelectionChanged);
			// 
			// colZoneName
			// 
			this.colZoneName.DataPropertyName = "ZoneName";
			this.colZoneName.HeaderText = "Зона";
			this.colZoneName.Name = "colZoneName";
			this.colZoneName.ReadOnly = true;
			this.colZoneName.Width = 57;
			// 
			// colTransportName
			// 
			this.colTransportName.DataPropertyName = "TransportName";
			this.colTransportName.HeaderText = "Транспорт";
			this.colTransportName.Name = "colTransportName";
			this.colTransportName.ReadOnly = true;
			this.colTransportName.Width = 86;
			// 
			// colEnterTime
			// 
			this.colEnterTime.DataPropertyName = "EnterTime";
			dataGridViewCellStyle1.Format = "HH:mm:ss dd.MM.yyyy";
			this.colEnterTime.DefaultCellStyle = dataGridViewCellStyle1;
			this.colEnterTime.HeaderText = "Час входу";
			this.colEnterTime.Name = "colEnterTime";
			this.colEnterTime.ReadOnly = true;
			this.colEnterTime.Width = 89;
			// 
			// colExitTime
			// 
			this.colExitTime.DataPropertyName = "ExitTime";
			dataGridViewCellStyle2.Format = "HH:mm:ss dd.MM.yyyy";
			this.colExitTime.DefaultCellStyle = dataGridViewCellStyle2;
			this.colExitTime.HeaderText = "Час виходу";
			this.colExitTime.Name = "colExitTime";
			this.colExitTime.ReadOnly = true;
			this.colExitTime.Width = 97;
			// 
			// colMileage
			// 
			this.colMileage.DataPropertyName = "Mileage";
			dataGridViewCellStyle3.Format = "f2";
			this.colMileage.DefaultCellStyle = dataGridViewCellStyle3;
			this.colMileage.HeaderText = "Пробіг у зоні, км";
			this.colMileage.Name = "colMileage";
			this.colMileage.ReadOnly = true;
			this.colMileage.Width = 102;
			// 
			// colFueled
			// 
			this.colFueled.DataPropertyName = "Fueled";
			dataGridViewCellStyle4.Format = "f1";
			this.colFueled.DefaultCellStyle = dataGridViewCellStyle4;
			this.colFueled.HeaderText = "Заправлено, л";
			this.colFueled.Name = "colFueled";
			this.colFueled.ReadOnly = true;
			this.colFueled.Width = 97;
			// 
			// colSink
			// 
			this.colSink.DataPropertyName = "Sink";
			dataGridViewCellStyle5.Format = "f1";
			this.colSink.DefaultCellStyle = dataGridViewCellStyle5;
			this.colSink.HeaderText = "Злито, л";
			this.colSink.Name = "colSink";
			this.colSink.ReadOnly = true;
			this.colSink.Width = 69;
			// 
			// colStopTime
			// 
			this.colStopTime.DataPropertyName = "StopTime";
			this.colStopTime.HeaderText = "Зупинки";
			this.colStopTime.Name = "colStopTime";
			this.colStopTime.ReadOnly = true;
			this.colStopTime.Width = 87;
			// 
			// colOdometer
			// 
			this.colOdometer.DataPropertyName = "Odometer";
			dataGridViewCellStyle6.Format = "f0";
			this.colOdometer.DefaultCellStyle = dataGridViewCellStyle6;
			this.colOdometer.HeaderText = "Одометр на вході";
			this.colOdometer.Name = "colOdometer";
			this.colOdometer.ReadOnly = true;
			this.colOdometer.Width = 88;
			// 
			// colFuelEnter
			// 
			this.colFuelEnter.DataPropertyName = "FuelEnter";
			dataGridViewCellStyle7.Format = "f1";
			dataGridViewCellStyle7.NullValue = "Невідомо";
			this.colFuelEnter.DefaultCellStyle = dataGridViewCellStyle7;
			this.colFuelEnter.HeaderText = "Паливо на вході, л";
			this.colFuelEnter.Name = "colFuelEnter";
			this.colFuelEnter.ReadOnly = true;
			this.colFuelEnter.Width = 123;
			// 
			// colFuelEnd
			// 
			this.colFuelEnd.DataPropertyName = "FuelEnd";
			dataGridViewCellStyle8.Format = "f1";
			dataGridViewCellStyle8.NullValue = "Невідомо";
			this.colFuelEnd.DefaultCellStyle = dataGridViewCellStyle8;
			this.colFuelEnd.HeaderText = "Паливо на виході, л";
			this.colFuelEnd.Name = "colFuelEnd";
			this.colFuelEnd.ReadOnly = true;
			this.colFuelEnd.Width = 130;
			// 
			// colZoneTrack
			// 
			this.colZoneTrack.DataPropertyName = "ZoneTrack";
			this.colZoneTrack.HeaderText = "ZoneTrack";
			this.colZoneTrack.Name = "colZoneTrack";
			this.colZoneTrack.ReadOnly = true;
			this.colZoneTrack.Visible = false;
			this.colZoneTrack.Width = 85;
			// 
			// colReport
			// 
			this.colReport.DataPropertyName = "Report";
			this.colReport.HeaderText = "Report";
			this.colReport.Name = "colReport";
			this.colReport.ReadOnly = true;
			this.colReport.Visible = false;
			this.colReport.Width = 64;
			// 
			// docPrint
			// 
			this.docPrint.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
			this.docPrint.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDoc_BeginPrint);
			// 
			// WReportGroupZone
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grdReport);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.lstZones);
			this.Name = "WReportGroupZone";
			this.Size = new System.Drawing.Size(751, 551);
			((System.ComponentModel.ISupportInitialize)(this.grdReport)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ListView lstZones;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.DataGridView grdReport;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Drawing.Printing.PrintDocument docPrint;
		private System.Windows.Forms.DataGridViewTextBoxColumn colZoneName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colTransportName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colEnterTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn colExitTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn colMileage;
		private System.Windows.Forms.DataGridViewTextBoxColumn colFueled;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSink;
		private System.Windows.Forms.DataGridViewTextBoxColumn colStopTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn colOdometer;
		private System.Windows.Forms.DataGridViewTextBoxColumn colFuelEnter;
		private System.Windows.Forms.DataGridViewTextBoxColumn colFuelEnd;
		private System.Windows.Forms.DataGridViewTextBoxColumn colZoneTrack;
		private System.Windows.Forms.DataGridViewTextBoxColumn colReport;
	}
}

#pragma warning restore 1591
