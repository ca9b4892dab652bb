/*
 * Draws one ADC sensor from a single-vehicle report as a chart with three possible X axes (date,
 * distance in km, motohours), each with a raw and a filtered line, plus a pie for revs sensors
 * and, for fuel sensors, fueling/sink markers and a computed consumption line. DataBind builds the
 * area and fills every series through CreateAdcArea and FillSeries, adds halt bands, then picks
 * the starting view by simulating menu clicks. Each view handler stores mViewMode and calls
 * SetView, which only toggles series, axis format, cursor and annotations over data that is
 * already filled. Fueling markers keep their FuelingSink in Tag, so the context menu and the label
 * code read state back from the selected annotation or point. Enabling or disabling a fueling, or
 * editing the sensor, persists the change and offers to rebuild the whole report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using GGExplorer.Common;
using System.Drawing;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Report;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Forms.Sensor;

namespace GGExplorer.Client.Controls.ReportPanel {
    /// <summary>
    /// Графіки з даними ADC-датчиків автомобіля
    /// </summary>
    /// <remarks>
    /// Один екземпляр вказаний для одного датчика. Наприклад, температура, тиск, ...
    /// </remarks>
    internal partial class WReportAdcChart : WReportChartBase {
        /// <summary>
        /// Датчик (один), параметри якого відображаються на цьому графіку.
        /// </summary>
        SensorConfigAdc mAdc;
        /// <summary>
        /// Показує, чи є датчик ADC паливним
        /// </summary>
        bool mIsFuelSensor = false;
        /// <summary>
        /// Series come in groups per X axis: raw value, filtered value, fueling markers and halt
        /// bands. They are created in CreateAdcArea, except the halt series, which DataBind creates
        /// only when serDate has points and which otherwise stay null.
        /// </summary>
        Series serDate;
        Series serDist;
        Series serMotohour;
        Series serDateFilter;
        Series serDistFilter;
        Series serMotohourFilter;
        Series serDateFueling;
        Series serDistFueling;
        Series serMotohourFueling;
        Series serDateHalts;
        Series serDistHalts;
        Series serMotohourHalts;
        /// <summary>
        /// Pie of time spent per revs range; filled only for sensors of type Revs and shown only in
        /// Pie mode, where the legend is also enabled.
        /// </summary>
        Series serPie;
        /// <summary>
        /// Computed consumption line; created only when mAdc.IsFuelSensor is true and left null
        /// otherwise, so every use checks for null.
        /// </summary>
        Series serConsumption;
        /// <summary>
        /// Показати меню відображення даних
        /// </summary>
        ToolStripDropDownButton btnFuelingView;
        /// <summary>
        /// Показати по пробігу
        /// </summary>
        ToolStripMenuItem mnuByDist;
        /// <summary>
        /// Показати графік лише по даті
        /// </summary>
        ToolStripMenuItem mnuByDate;
        ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Показати графік по пробігу з фільтром заправок
        /// </summary>
        ToolStripMenuItem mnuByDistFilter;
        /// <summary>
        /// Показати графік лише по даті з фільтром заправок
        /// </summary>
        ToolStripMenuItem mnuByDateFilter;
        /// <summary>
        /// Made visible in DataBind only for Revs sensors.
        /// </summary>
        ToolStripMenuItem mnuByPie;
        /// <summary>
        /// Показувати день-ніч
        /// </summary>
        ToolStripButton btnShowDayNight;
        /// <summary>
        /// Збільшити виділений діапазон
        /// </summary>
        ToolStripButton btnZoomSelection;
        /// <summary>
        /// Enabled and disabled together with btnZoomSelection whenever the selection range
        /// changes.
        /// </summary>
        ToolStripButton btnReportBySelection;
        /// <summary>
        /// Показати лінії з даними про палива або підказки
        /// </summary>
        ToolStripDropDownButton btnFuelingLineView;
        /// <summary>
        /// Показувати лінії з даними про палива
        /// </summary>
        ToolStripMenuItem mnuLines;
        /// <summary>
        /// Показувати підказки для заправок
        /// </summary>
        ToolStripMenuItem mnuBaloon;
        /// <summary>
        /// Інформація про заправки або злива
        /// </summary>
        ContextMenuStrip mnuFueling;
        /// <summary>
        /// Включити обробку заправки/зливу
        /// </summary>
        ToolStripMenuItem mnuEnableFueling;
        /// <summary>
        /// Виключити обробку заправки/згиву
        /// </summary>
        ToolStripMenuItem mnuDisableFueling;
        /// <summary>
        /// Відкрити налаштування датчика
        /// </summary>
        ToolStripButton btnAdcSettings;

        /// <summary>
        /// Показати меню вибору в панелі
        /// </summary>
        ContextMenuStrip mnuChart;
        /// <summary>
        /// Показати налаштування поточного датчика
        /// </summary>
        ToolStripMenuItem mnuSensorConfig;
        /// <summary>
        /// Створити нову АЗС за позицією заправки
        /// </summary>
        ToolStripMenuItem mnuCreateNewGasStation;
        ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Both motohour view items are enabled only when the sensor has a related motohour ADC
        /// (mMotohourAdcIndex &gt;= 0).
        /// </summary>
        ToolStripMenuItem mnuByMotohour;
        ToolStripMenuItem mnuByMotohoursFilter;

        /// <summary>
        /// Параметри датчика, для якого побуто графік
        /// </summary>
        public SensorConfigAdc Sensor {
            // Read-only; the sensor is fixed in the constructor.
            get { return mAdc; }
        }

        /// <summary>
        /// Створює графік по датчику
        /// </summary>
        public WReportAdcChart(ReportResult pReport, SensorConfigAdc pSensor)
            : base(pReport) {
            // The designer must create the menus and buttons first, because the lines below wire
            // them to chtSensor and read their state.
            InitializeComponent();
            // Only the reference is stored here; series are built later in DataBind.
            mAdc = pSensor;
            // Подія - праву кнопкою мишею показується меню
            chtSensor.ContextMenuStrip = mnuChart;
            // Подія - вибір сектора діаграми
            chtSensor.MouseDown += chtSensor_MouseDown;
            // Подія - з даними про заправку
            chtSensor.Click += chtSensor_Click;
            // Редагувати налаштування ADC датчиків дозволяється тільки з правом редагування транспорту
            btnAdcSettings.Enabled = mnuSensorConfig.Enabled = GGUser.Current.Can(DataLib.EGroupPermission.TransportEdit);
            // Створити нову АЗС
            mnuCreateNewGasStation.Click += mnuCreateNewGasStation_Click;
            // Вказуємо заголовок вікна на вкладці
            this.Text = pSensor.Name;
        }

        /// <summary>
        /// При натисненні на графік
        /// </summary>
        void chtSensor_MouseDown(object sender, MouseEventArgs e) {
            // Exploding pie slices only makes sense in Pie mode; in other modes a mouse press does
            // nothing here.
            if (mViewMode == EViewMode.Pie) {
                // HitTest tells whether the press landed on a slice (DataPoint) or on a legend
                // entry; both give the index of the point to explode.
                var hitResult = chtSensor.HitTest(e.X, e.Y);
                // Прибираємо відкрившиюся діаграму
                foreach (var p in serPie.Points)
                    p.CustomProperties = "";
                // Включаємо вибрану діаграму
                if ((hitResult.ChartElementType == ChartElementType.DataPoint) &&
                    hitResult.PointIndex >= 0 && hitResult.PointIndex < serDate.Points.Count)
                    serPie.Points[hitResult.PointIndex].CustomProperties = "Exploded = true";
                // A legend click explodes the matching slice as well, after all slices were reset
                // above, so at most one slice is exploded at a time.
                if (hitResult.ChartElementType == ChartElementType.LegendItem)
                    serPie.Points[hitResult.PointIndex].CustomProperties = "Exploded = true";
            }
        }

        /// <summary>
        /// Коли користувач вибрав діапазон для графіка
        /// </summary>
        protected override void chtSensors_SelectionRangeChanged(object sender, CursorEventArgs e) {
            // The base updates the shared selection first, so HasSelection read below already
            // reflects the new range.
            base.chtSensors_SelectionRangeChanged(sender, e);
            btnReportBySelection.Enabled = mReport.Selection.HasSelection;
            btnZoomSelection.Enabled = mReport.Selection.HasSelection;
        }

        /// <summary>
        /// Встановлює вигляд графіка для поточної позиції ToolStrip
        /// </summary>
        /// <remarks>
        /// Коли незрозуміло, як побудувати графік -
        /// видаляє графіки, а легенду приховує
        /// </remarks>
        private void SetView() {
            // Before DataBind has created the area there is nothing to set up, for example when
            // Activate runs early.
            if (chtSensor.ChartAreas.Count == 0)
                return;
            // Only the first area is configured, because CreateAdcArea adds a single area per
            // chart.
            ChartArea area = chtSensor.ChartAreas[0];
            // Each mode gets a new X axis with its own label format: general date/time, or two
            // decimals with a km or motohour suffix. For example, 12.345 km is shown as "12.35км".
            // Pie mode keeps the current axis.
            switch (mViewMode) {
                case EViewMode.ByDate:
                case EViewMode.ByDateFilter:
                    area.AxisX = CreateAxis("{0:g}");
                    break;
                case EViewMode.ByDist:
                case EViewMode.ByDistFilter:
                    area.AxisX = CreateAxis("{0:f2}км");
                    break;
                case EViewMode.ByMotohour:
                case EViewMode.ByMotohourFilter:
                    area.AxisX = CreateAxis("{0:f2}мч");
                    break;
            }
            // Ховаємо всі графіки
            foreach (Series ser in chtSensor.Series)
                ser.Enabled = false;
            // Ховаємо легенду
            chtSensor.Legends[0].Enabled = false;
            // Графік витрати палива (обчислений)
            if (serConsumption != null)
                serConsumption.Enabled = false;
            // In each line mode the chosen series is drawn fully opaque (alpha 255) and its
            // counterpart (raw or filtered) is drawn with mAdc.SecondaryLineAlpha. When that alpha
            // is 0, the counterpart stays hidden. Fueling markers show only for fuel sensors.
            switch (mViewMode) {
                case EViewMode.ByDate:
                    serDate.Enabled = true;
                    serDateFueling.Enabled = mIsFuelSensor;
                    if (serDateHalts != null)
                        serDateHalts.Enabled = true;
                    // Цей графік середньою яскравістю, але видно
                    serDate.Color = Color.FromArgb(255, serDate.Color);
                    if (mAdc.SecondaryLineAlpha > 0) {
                        serDateFilter.Enabled = true;
                        serDateFilter.Color = Color.FromArgb(mAdc.SecondaryLineAlpha, serDateFilter.Color);
                    }
                    break;
                case EViewMode.ByDateFilter:
                    serDateFilter.Enabled = true;
                    serDateFueling.Enabled = mIsFuelSensor;
                    if (serDateHalts != null)
                        serDateHalts.Enabled = true;
                    // Цей графік низькою яскравістю, але видно
                    serDateFilter.Color = Color.FromArgb(255, serDateFilter.Color);
                    if (mAdc.SecondaryLineAlpha > 0) {
                        serDate.Enabled = true;
                        serDate.Color = Color.FromArgb(mAdc.SecondaryLineAlpha, serDate.Color);
                    }
                    break;
                case EViewMode.ByDist:
                    serDist.Enabled = true;
                    serDistFueling.Enabled = mIsFuelSensor;
                    if (serDateHalts != null)
                        serDistHalts.Enabled = true;
                    // Цей графік середньою яскравістю, але видно
                    serDist.Color = Color.FromArgb(255, serDist.Color);
                    if (mAdc.SecondaryLineAlpha > 0) {
                        serDistFilter.Enabled = true;
                        serDistFilter.Color = Color.FromArgb(mAdc.SecondaryLineAlpha, serDistFilter.Color);
                    }
                    break;
                case EViewMode.ByDistFilter:
                    serDistFilter.Enabled = true;
                    serDistFueling.Enabled = mIsFuelSensor;
                    if (serDistHalts != null)
                        serDistHalts.Enabled = true;
                    // Цей графік низькою яскравістю, але видно
                    serDistFilter.Color = Color.FromArgb(255, serDistFilter.Color);
                    if (mAdc.SecondaryLineAlpha > 0) {
                        serDist.Enabled = true;
                        serDist.Color = Color.FromArgb(mAdc.SecondaryLineAlpha, serDist.Color);
                    }
                    // The consumption line is shown only in the filtered-by-distance view, because
                    // its X values are distances in km.
                    if (serConsumption != null) 
                        serConsumption.Enabled = true;
                    break;
                case EViewMode.ByMotohour:
                    serMotohour.Enabled = true;
                    serMotohourFueling.Enabled = mIsFuelSensor;
                    if (serMotohourHalts != null)
                        serMotohourHalts.Enabled = true;
                    // Цей графік середньою яскравістю, але видно
                    serMotohour.Color = Color.FromArgb(255, serDist.Color);
                    if (mAdc.SecondaryLineAlpha > 0) {
                        serMotohourFilter.Enabled = true;
                        serMotohourFilter.Color = Color.FromArgb(mAdc.SecondaryLineAlpha, serDistFilter.Color);
                    }
                    break;
                case EViewMode.ByMotohourFilter:
                    serMotohourFilter.Enabled = true;
                    serMotohourFueling.Enabled = mIsFuelSensor;
                    if (serMotohourHalts != null)
                        serMotohourHalts.Enabled = true;
                    // Цей графік низькою яскравістю, але видно
                    serMotohourFilter.Color = Color.FromArgb(255, serDistFilter.Color);
                    if (mAdc.SecondaryLineAlpha > 0) {
                        serMotohour.Enabled = true;
                        serMotohour.Color = Color.FromArgb(mAdc.SecondaryLineAlpha, serDist.Color);
                    }
                    break;
                case EViewMode.Pie:
                    serPie.Enabled = true;
                    // Показуємо легенду
                    chtSensor.Legends[0].Enabled = true;
                    break;
            }
            // A new cursor is set on every call, because the axis was just replaced above. It
            // allows dragging a selection in millisecond steps, which raises
            // chtSensors_SelectionRangeChanged and enables the zoom and report buttons.
            area.CursorX = new System.Windows.Forms.DataVisualization.Charting.Cursor();
            area.CursorX.IsUserEnabled = true;
            area.CursorX.IsUserSelectionEnabled = true;
            area.CursorX.IntervalType = DateTimeIntervalType.Milliseconds;
            area.CursorX.SelectionColor = GGUser.Current.GuiSettings.ReportSelectionColor;

            // Потрібно, щоб встановила потрібні значення
            if (mReport != null) {
                SetSelection(area);
                if (btnShowDayNight.Checked)
                    CreateDayNightStrip(area);
            }

            // Показуємо / ховаємо підказки заправок на графіках
            foreach (Annotation ann in chtSensor.Annotations) {
                switch (mViewMode) {
                    case EViewMode.ByDate:
                    case EViewMode.ByDateFilter:
                        ann.Visible = (mnuBaloon.Checked) && ann.Name.StartsWith("annByDate");
                        break;
                    case EViewMode.ByDist:
                    case EViewMode.ByDistFilter:
                        ann.Visible = (mnuBaloon.Checked) && ann.Name.StartsWith("annByDist");
                        break;
                    case EViewMode.ByMotohour:
                    case EViewMode.ByMotohourFilter:
                        ann.Visible = mnuBaloon.Checked && ann.Name.StartsWith("annByMoto");
                        break;
                }
                // Колір анотації залежить від того, включена вона чи ні
                if (ann.Visible) {
                    var f = ann.Tag as FuelingSink;
                    ann.BackColor = Color.FromArgb(f.Enabled ? 64 : 32, ann.BackColor);
                    ann.ForeColor = Color.FromArgb(f.Enabled ? 255 : 32, ann.ForeColor);
                    ann.ShadowColor = Color.FromArgb(f.Enabled ? 255 : 32, ann.ShadowColor);
                    ann.LineColor = Color.FromArgb(f.Enabled ? 255 : 32, ann.LineColor);
                }
            }
            // Налаштовуємо точки заправок і зливів на всіх графіках
            foreach (DataPoint dp in serDateFueling.Points)
                SetUpFuelingPoint(dp);
            foreach (DataPoint dp in serDistFueling.Points)
                SetUpFuelingPoint(dp);
            foreach (DataPoint dp in serMotohourFueling.Points)
                SetUpFuelingPoint(dp);
            // Smart label placement is turned on together with balloon mode.
            serDateFueling.SmartLabelStyle.Enabled = mnuBaloon.Checked;
            serDistFueling.SmartLabelStyle.Enabled = mnuBaloon.Checked;
            serMotohourFueling.SmartLabelStyle.Enabled = mnuBaloon.Checked;

            Zoom(0);

            chtSensor.HitTest(0, 0);
        }

        /// <summary>
        /// Встановити позицію точки скрапливу або заправки на графіку
        /// </summary>
        private void SetUpFuelingPoint(DataPoint pPoint) {
            // In balloon mode the callout annotation carries the text, so the column point loses
            // its label and becomes transparent. In lines mode the point itself is colored and
            // labeled.
            if (mnuBaloon.Checked) {
                pPoint.Label = "";
                pPoint.Color = Color.Transparent;
            } else {
                var fs = (FuelingSink)pPoint.Tag;
                // Sinks are red and fuelings lime green; a disabled one gets alpha 32 on both the
                // point and its label.
                if (fs.IsSink) {
                    pPoint.Color = fs.Enabled ? Color.Red : Color.FromArgb(32, Color.Red);
                    pPoint.LabelForeColor = fs.Enabled ? pPoint.LabelForeColor : Color.FromArgb(32, pPoint.LabelForeColor);
                    // Each marker adds two points: one at the fuel level and one at ChartMaxValue
                    // + 1 for the vertical line. This check labels only the first, so the tall
                    // line point stays unlabeled.
                    if (pPoint.YValues[0] < mAdc.ChartMaxValue)
                        pPoint.Label = string.Format("Злив {0:f1}л", fs.FuelFrom - fs.FuelTo);
                } else {
                    pPoint.Color = fs.Enabled ? Color.LimeGreen : Color.FromArgb(32, Color.LimeGreen);
                    pPoint.LabelForeColor = fs.Enabled ? pPoint.LabelForeColor : Color.FromArgb(32, pPoint.LabelForeColor);
                    if (pPoint.YValues[0] < mAdc.ChartMaxValue) {
                        // The fueling volume is the level after minus the level before, with the
                        // station name appended when one is linked.
                        pPoint.Label = string.Format("Заправка {0:f1}л", fs.FuelTo - fs.FuelFrom);
                        if (fs.GasStation != null)
                            pPoint.Label += " на " + fs.GasStation.DisplayName;
                    }
                }
            }
        }

        /// <summary>
        /// При клацанні на графіку. Глобальне меню заправки/зливу
        /// </summary>
        protected void chtSensor_Click(object sender, EventArgs e) {
            // The menu opens on any click at the mouse position; mnuFueling_Opening cancels it
            // unless a fueling annotation is selected.
            mnuFueling.Show(Control.MousePosition);
        }

        /// <summary>
        /// Ініціалізувати дані
        /// </summary>
        public override void DataBind() {
            // A negative index means no related motohour sensor. It must be set before
            // CreateAdcArea, because FillSeries uses it to index x.Motohour.
            mMotohourAdcIndex = mAdc.RelatedMotohourAdcID;
            // Motohour views are enabled only when a related motohour sensor exists.
            mnuByMotohour.Enabled = mMotohourAdcIndex >= 0;
            // Для тахометру зручно показувати по різному
            mnuByPie.Visible = mAdc.SensorType == EAdcSensorType.Revs;
            mnuByMotohoursFilter.Enabled = mMotohourAdcIndex >= 0;
            
            // The base binding runs after the menu states are set and before this ADC's series are
            // filled.
            base.DataBind();
            // Computed before CreateAdcArea, because FillSeries decides from this flag whether to
            // add fueling markers.
            mIsFuelSensor = mReport.Request.TransportSingle.FuelAdc.Contains(mAdc);

            CreateAdcArea();

            // Halt bands occupy a thin strip at the bottom of the Y range. With a scale from 0 to
            // 200 they span 0 to 2 (1% of the range); without a scale they span 0 to 5.
            float chartMinValue = mAdc.UseScale ? mAdc.ChartMinValue : 0;
            float chartMaxValue = mAdc.UseScale ? mAdc.ChartMinValue + (mAdc.ChartMaxValue - mAdc.ChartMinValue) * 0.01f : 5;
            // With no points (for example, no raw data or no cells with the Operate flag) the halt
            // series stay null, which SetView checks.
            if (serDate.Points.Count > 0) {
                serDateHalts = CreateDateHaltSeries(chtSensor.ChartAreas[0], "serDateHalts", chartMinValue, chartMaxValue);
                serDistHalts = CreateDistHaltSeries(chtSensor.ChartAreas[0], "serDistHalts", chartMinValue, chartMaxValue);
                serMotohourHalts = CreateMotohourHaltSeries(chtSensor.ChartAreas[0], "serMotohourHalts", chartMinValue, chartMaxValue);
            }

            // Показуємо підказки або лінії (в залежності від кількості точок)
            if (mReport.Fueling.Count > 10)
                mnuLines.PerformClick();
            else
                mnuBaloon.PerformClick();

            // Обираємо звідки починається графік
            switch (mAdc.ChartType) {
                default:
                    return;
                case EChartType.Date:
                    if (mAdc.PrefChartFiltered)
                        mnuByDateFilter.PerformClick();
                    else
                        mnuByDate.PerformClick();
                    return;
                case EChartType.Distance:
                    if (mnuByDist.Enabled && mnuByDistFilter.Enabled) {
                        if (mAdc.PrefChartFiltered)
                            mnuByDistFilter.PerformClick();
                        else
                            mnuByDist.PerformClick();
                    }
                    else if (mAdc.PrefChartFiltered)
                        mnuByDateFilter.PerformClick();
                    else
                        mnuByDate.PerformClick();
                    return;
                case EChartType.Motohours:
                    if (mnuByMotohour.Enabled) {
                        if (mAdc.PrefChartFiltered)
                            mnuByMotohoursFilter.PerformClick();
                        else
                            mnuByMotohour.PerformClick();
                    } else if (mAdc.PrefChartFiltered)
                        mnuByDateFilter.PerformClick();
                    else
                        mnuByDate.PerformClick();
                    return;
                case EChartType.Range:
                    if (mnuByPie.Enabled)
                        mnuByPie.PerformClick();
                    else if (mAdc.PrefChartFiltered)
                        mnuByDateFilter.PerformClick();
                    else
                        mnuByDate.PerformClick();
                    return;
            }
        }

        private void CreateAdcArea() {
            // One chart area per sensor, named after the sensor. Its Y labels use the sensor's
            // format string.
            ChartArea area = CreateArea("areaAdc" + mAdc.Name, "", mAdc.FormatString, "");
            // Встановлюємо мінімумі і максимум згідно з конфігурації
            if (mAdc.UseScale) {
                area.AxisY.Minimum = mAdc.ChartMinValue;
                area.AxisY.Maximum = mAdc.ChartMaxValue;
            } else {
                area.AxisY.Minimum = double.NaN;
                area.AxisY.Maximum = double.NaN;
            }
            // Середня яскравість
            serDist = CreateSeries("serDist", area, SeriesChartType.FastLine, ChartValueType.Double, mAdc.MainLine);
            // Низька яскравість
            serDistFilter = CreateSeries("serDistFilter", area, SeriesChartType.FastLine, ChartValueType.Double, mAdc.SecondLine);
            // Заправки
            serDistFueling = CreateSeries("serDistFueling", area, SeriesChartType.Column, ChartValueType.Double, mAdc.MainLine.Color);
            // Часовий графік
            serDate = CreateSeries("serDate", area, SeriesChartType.FastLine, ChartValueType.DateTime, mAdc.MainLine);
            serDateFilter = CreateSeries("serDateFilter", area, SeriesChartType.FastLine, ChartValueType.DateTime, mAdc.SecondLine);
            // Заправки
            serDateFueling = CreateSeries("serDateFueling", area, SeriesChartType.Column, ChartValueType.DateTime, mAdc.SecondLine.Color);
            // По мотогодинах
            serMotohour = CreateSeries("serMotohour", area, SeriesChartType.FastLine, ChartValueType.Double, mAdc.MainLine);
            serMotohourFilter = CreateSeries("serMotohourFilter", area, SeriesChartType.FastLine, ChartValueType.Double, mAdc.SecondLine);
            serMotohourFueling = CreateSeries("serMotohourFueling", area, SeriesChartType.Column, ChartValueType.Double, mAdc.SecondLine.Color);
            // Графік тахометру у вигляді діаграми
            serPie = CreateSeries("serPie", area, SeriesChartType.Pie, ChartValueType.Int32, Color.Blue);
            serPie["PieDrawingStyle"] = "SoftEdge";
            serPie["PieLabelStyle"] = "Outside";
            // Чорний навколо
            serPie.BorderColor = Color.Black;
            if (mAdc.IsFuelSensor) {
                serConsumption = CreateSeries("serConsumption", area, SeriesChartType.FastLine, ChartValueType.Double, Color.Teal);
            }
            // The legend is added once per area. SetView enables it only in Pie mode.
            chtSensor.Legends.Add(new Legend());
            FillSeries(area);
        }

        /// <summary>
        /// Заповнити графіки даними
        /// </summary>
        private void FillSeries(ChartArea pArea) {
            // With no raw data every series stays empty and the zoom limits are left untouched.
            int cnt = mReport.DataRaw.Count;
            if (cnt == 0)
                return;

            // The minimum time starts at the first raw cell, even if that cell is later skipped
            // for lacking the Operate flag.
            mMinTime = mReport.DataRaw[0].DEventTime.ToOADate();

            Dictionary<float, int> pieData = new Dictionary<float, int>();
            TrackingDataCell prevCell = null;
            int piePartsTotal = 0;

            for (int i = 0; i < cnt; i++) {
                TrackingDataCell x = mReport.DataRaw[i];
                // Cells without the Operate flag are not plotted and do not count toward the pie.
                if (!x.HasFlag(ETrackingDataFlags.Operate))
                    continue;
                DateTime dt = x.DEventTime;
                double d1 = dt.ToOADate();
                // Distance is divided by 1000 to plot kilometres; the motohour value is 0 when no
                // related sensor exists.
                double d2 = x.Distance / 1000.0f;
                double d3 = mMotohourAdcIndex >= 0 ? x.Motohour[mMotohourAdcIndex] : 0;
                // Точки - фільтровані
                double antistatValue = mAdc.GetValueFiltered(x, mReport.Request.TransportSingle.IgnintionSensor);
                serDateFilter.Points.AddXY(d1, antistatValue);
                serDistFilter.Points.AddXY(d2, antistatValue);
                if (mMotohourAdcIndex >= 0)
                    serMotohourFilter.Points.AddXY(d3, antistatValue);
                // Точки - оригінальні
                double value = mAdc.GetValue(x);
                serDate.Points.AddXY(d1, value);
                serDist.Points.AddXY(d2, value);
                if (mMotohourAdcIndex >= 0)
                    serMotohour.Points.AddXY(d3, value);

                // Максимуми
                if (d1 > mMaxTime)
                    mMaxTime = d1;
                if (d1 < mMinTime)
                    mMinTime = d1;
                if (d2 > mMaxDist)
                    mMaxDist = d2;
                if (d3 > mMaxMotohour)
                    mMaxMotohour = d3;
                if (d3 < mMinMotohour)
                    mMinMotohour = d3;

                // Накопичуємо дані для гістограми тахометра
                if ((mAdc.SensorType == EAdcSensorType.Revs) && (prevCell != null)) {
                    int timeSpan = x.EventTime - prevCell.EventTime;
                    if (timeSpan < mReport.Request.TransportSingle.Config.IdleSendTimer &&
                        antistatValue > 1e-05f) {
                        int pieDataElement = 0;
                        // The total time is kept per distinct value. For example, gaps of 30 s and
                        // 45 s at value 4 give 75 s for key 4.
                        if (!pieData.TryGetValue((float)antistatValue, out pieDataElement)) {
                            pieData[(float)antistatValue] = timeSpan;
                        } else {
                            pieData[(float)antistatValue] = pieDataElement + timeSpan;
                        }
                        piePartsTotal += timeSpan;
                    }
                }
                prevCell = x;
            }

            // Заповнюємо графік тахометру у вигляді діаграми
            if (pieData.Count > 0 && piePartsTotal > 0) {
                foreach (float revs in pieData.Keys) {
                    // Keys at zero are dropped so that no "Вимкнено" slice is drawn.
                    if (Math.Abs(revs) <= 1e-05f)
                        continue;
                    DataPoint point = new DataPoint();
                    point.XValue = revs;
                    int pieDataElement = pieData[revs];
                    point.YValues = new double[] { pieDataElement };
                    string pieText = GetPieText((int)revs);
                    point.Label = pieText + " (" + (pieDataElement * 100 / piePartsTotal).ToString() + "%)";
                    point.Color = GetPieColor((int)revs);
                    // The tooltip converts seconds to hours; for example, 5400 s is shown as
                    // "1.50".
                    point.ToolTip = string.Format("Робота двигуна в діапазоні \"{0}\" ({1:f2}години)", pieText, pieDataElement / 60f / 60f);
                    serPie.Points.Add(point);
                }
            }

            // The fallbacks give a non-empty range when no value was recorded: one unit of
            // distance, or one second after the first raw cell.
            if (mMaxDist < 0)
                mMaxDist = mMinDist + 1;
            if (mMaxTime < 0)
                mMaxTime = mReport.DataRaw[0].DEventTime.AddSeconds(1).ToOADate();

            // When the distance barely changes, the distance views are disabled, and DataBind then
            // falls back to date views.
            if (Math.Abs(mMaxDist - mMinDist) <= 1e-05f) {
                mnuByDistFilter.Enabled = false;
                mnuByDist.Enabled = false;
            }

            // The full data spans are stored as zoom widths for the base zoom logic.
            mDateZoomWidth = mMaxTime - mMinTime;
            mDistZoomWidth = mMaxDist - mMinDist;
            mMotohourZoomWidth = mMaxMotohour - mMinMotohour;

            // Fueling markers use narrow 2-pixel columns with labels below and to the right. Only
            // fuelings whose Adc is this sensor are drawn.
            if (mIsFuelSensor) {
                serDateFueling.Enabled = true;
                serDateFueling.SmartLabelStyle.Enabled = mnuBaloon.Checked;
                serDateFueling["PixelPointWidth"] = "2";
                serDateFueling["LabelStyle"] = "BottomRight";

                serDistFueling.Enabled = true;
                serDistFueling.SmartLabelStyle.Enabled = mnuBaloon.Checked;
                serDistFueling["PixelPointWidth"] = "2";
                serDistFueling["LabelStyle"] = "BottomRight";

                serMotohourFueling.Enabled = true;
                serMotohourFueling.SmartLabelStyle.Enabled = mnuBaloon.Checked;
                serMotohourFueling["PixelPointWidth"] = "2";
                serMotohourFueling["LabelStyle"] = "BottomRight";

                // The running counter makes annotation names unique within each axis prefix.
                int cnt2 = 0;
                foreach (FuelingSink fs in mReport.Fueling) {
                    if (fs.Adc != mAdc)
                        continue;
                    // Фіксуємо заправки
                    CreateFuelingMarker(fs, cnt2);
                    cnt2++;
                }

                // Графік витрати палива по поточному датчику
                if (mAdc.ConsumptionWindow > 0 && mAdc.ConsumptionStep > 0) {
                    serConsumption.Enabled = true;
                    float step = mAdc.ConsumptionStep;
                    float window = mAdc.ConsumptionWindow;
                    float d2Prev = 0;
                    for (int i = 0; i < mReport.DataCompactedHalts.Count; i++) {
                        TrackingDataCell x = mReport.DataCompactedHalts[i];
                        // Start points closer than one step after the previous start are skipped,
                        // so the samples are spaced about one step apart.
                        if (x.Distance < d2Prev)
                            continue;
                        float yStart = mAdc.GetValueFiltered(x, mReport.Request.TransportSingle.IgnintionSensor);
                        if (float.IsNaN(yStart))
                            continue;
                        // The inner loop finds the first later cell at least one window further
                        // along with a valid filtered level.
                        float d2End = x.Distance + window;
                        for (int j = i; j < mReport.DataCompactedHalts.Count; j++) {
                            TrackingDataCell y = mReport.DataCompactedHalts[j];
                            if (y.Distance < d2End)
                                continue;
                            float yEnd = mAdc.GetValueFiltered(y, mReport.Request.TransportSingle.IgnintionSensor);
                            if (float.IsNaN(yEnd))
                                continue;
                            // Успішно отримали дві точки виміру
                            float res = yStart - yEnd;
                            // A level that rose over the window is left to the fueling markers, so
                            // no consumption point is added for that start.
                            if (res < 0)
                                // Заправка вже обробляється іншим рядком!
                                break;
                            // The drop is scaled to litres per 100 km, with distance in metres: a
                            // 2 l drop over a 5000 m window gives 2 * (1000/5000) * 100 = 40.
                            serConsumption.Points.AddXY(y.Distance / 1000, res * (1000.0f / window) * 100);
                            break;
                        }
                        // The next start must be at least one step beyond this cell's distance.
                        d2Prev = x.Distance + step;
                    }
                }
            } else {
                // For non-fuel sensors the marker series are disabled and stay empty.
                serDateFueling.Enabled = false;
                serDistFueling.Enabled = false;
                serMotohourFueling.Enabled = false;
            }
        }

        /// <summary>
        /// Повертає назву секстора діаграми
        /// </summary>
        private string GetPieText(int pVal) {
            // Maps integer revs range codes 1 to 6 to names; any other value is shown as off.
            switch (pVal) {
                case 1:
                    return "Холості";
                case 2:
                    return "Небезпечно низькі";
                case 3:
                    return "Занижені";
                case 4:
                    return "Економічний режим";
                case 5:
                    return "Підвищені";
                case 6:
                    return "Небезпечно високі";
                default:
                    return "Вимкнено";
            }
        }

        /// <summary>
        /// Повертає колір сектора діаграми
        /// </summary>
        private Color GetPieColor(int pVal) {
            // Uses the same codes as GetPieText, with white for any other value.
            switch (pVal) {
                case 1:
                    return Color.SkyBlue;
                case 2:
                    return Color.DodgerBlue;
                case 3:
                    return Color.Khaki;
                case 4:
                    return Color.Green;
                case 5:
                    return Color.DarkOrange;
                case 6:
                    return Color.Red;
                default:
                    return Color.White;
            }
        }

        /// <summary>
        /// Створити маркер, який буде відображати заправку або злів
        /// </summary>
        private void CreateFuelingMarker(FuelingSink pFs, int pJ) {
            // A sink is anchored at its starting cell and a fueling at its ending cell, so the
            // marker sits at the higher fuel level in both cases.
            TrackingDataCell x = pFs.IsSink ? pFs.CellFrom : pFs.CellTo;
            // A date marker point at the filtered level, which the callout annotation uses as its
            // anchor.
            DataPoint p = new DataPoint(x.DEventTime.ToOADate(), mAdc.GetValueFiltered(x, mReport.Request.TransportSingle.IgnintionSensor));
            serDateFueling.Points.Add(p);
            p.Tag = pFs;
            p.LabelAngle = -90;
            CalloutAnnotation ann = new CalloutAnnotation();
            ann.Name = "annByDate" + pJ.ToString(); ;
            ann.Tag = pFs;
            ann.CalloutStyle = CalloutStyle.RoundedRectangle;
            ann.AnchorDataPoint = p;
            ann.SmartLabelStyle.Enabled = true;
            ann.AllowSelecting = true;
            ApplyAnnotationStyleAndText(ann, pFs);
            // The initial background alpha is 128 when enabled and 10 when disabled; SetView
            // overwrites the alpha whenever the annotation is shown.
            ann.BackColor = Color.FromArgb(pFs.Enabled ? 128 : 10, pFs.IsSink ? Color.Red : Color.LimeGreen);
            chtSensor.Annotations.Add(ann);
            // Вертикальна лінія до верху графіка
            p = new DataPoint(x.DEventTime.ToOADate(), mAdc.ChartMaxValue + 1);
            p.Tag = pFs;
            p.Color = pFs.IsSink ? Color.Red : Color.LimeGreen;
            serDateFueling.Points.Add(p);

            // The same marker on the distance axis, in km, with its own annotation.
            p = new DataPoint(x.Distance / 1000.0f, mAdc.GetValueFiltered(x, mReport.Request.TransportSingle.IgnintionSensor));
            p.Tag = pFs;
            serDistFueling.Points.Add(p);
            p.LabelAngle = -90;
            ann = new CalloutAnnotation();
            ann.Name = "annByDist" + pJ.ToString();
            ann.CalloutStyle = CalloutStyle.RoundedRectangle;
            ann.AnchorDataPoint = p;
            ann.Tag = pFs;
            ann.SmartLabelStyle.Enabled = true;
            ann.AllowSelecting = true;
            ApplyAnnotationStyleAndText(ann, pFs);
            ann.BackColor = Color.FromArgb(64, p.Color);
            chtSensor.Annotations.Add(ann);

            p = new DataPoint(x.Distance / 1000.0f, mAdc.GetValueFiltered(x, mReport.Request.TransportSingle.IgnintionSensor));
            p.Tag = pFs;
            serDistFueling.Points.Add(p);
            p.LabelAngle = -90;
            // Motohour markers are added only when a related motohour sensor exists.
            if (mMotohourAdcIndex >= 0) {
                float motohourValue = x.Motohour[mMotohourAdcIndex];
                // Щоб заправка починалася не з 0 мотогодин, бо білий фон
                if (motohourValue < 0.01)
                    motohourValue = 0.01f;
                p = new DataPoint(motohourValue, mAdc.GetValueFiltered(x, mReport.Request.TransportSingle.IgnintionSensor));
                serMotohourFueling.Points.Add(p);
                p.Tag = pFs;
                p.LabelAngle = -90;
                ann = new CalloutAnnotation();
                ann.Name = "annByMotohour" + pJ.ToString();
                ann.CalloutStyle = CalloutStyle.RoundedRectangle;
                ann.AnchorDataPoint = p;
                ann.Tag = pFs;
                ann.SmartLabelStyle.Enabled = true;
                ann.AllowSelecting = true;
                ApplyAnnotationStyleAndText(ann, pFs);
                ann.BackColor = Color.FromArgb(64, p.Color);
                chtSensor.Annotations.Add(ann);
                // Вертикальна лінія до верху графіка
                p = new DataPoint(motohourValue, mAdc.ChartMaxValue + 1);
                p.Tag = pFs;
                p.Color = pFs.IsSink ? Color.Red : Color.LimeGreen;
                serMotohourFueling.Points.Add(p);
            }
        }

        /// <summary>
        /// Дії, після того як графік було активовано
        /// </summary>
        public override void Activate() {
            // After the base runs, the shared selection is applied to the last area, which is this
            // sensor's area.
            base.Activate();
            // Встановлюємо виділення на графіку
            SetSelection(chtSensor.ChartAreas[chtSensor.ChartAreas.Count - 1]);
            txtScroll.Focus();
            // ПОказуємо день-ніч або ховаємо его
            if (GGUser.Current.GuiSettings.ShowNightInReports && !btnShowDayNight.Checked)
                btnShowDayNight.PerformClick();
            if (!GGUser.Current.GuiSettings.ShowNightInReports && btnShowDayNight.Checked)
                btnShowDayNight.PerformClick();
            // The view is rebuilt afterwards, using the button state that was just brought in
            // line.
            SetView();
        }

        private void MenuViewClick(ToolStripMenuItem pMenuItem, EViewMode pViewMode, ToolStripDropDownButton pBtn) {
            // Clears the other items under the drop-down, checks the chosen one and shows its text
            // on the button.
            UncheckAll(pBtn);
            btnFuelingView.Text = pMenuItem.Text;
            pMenuItem.Checked = true;
            mViewMode = pViewMode;
            // The report's filtered flag is true only for the date and distance filter views; the
            // selection is then refreshed for the new mode.
            mReport.FilteredView = pViewMode == EViewMode.ByDateFilter || pViewMode == EViewMode.ByDistFilter;
            mReport.Selection.RefreshSelection();
            SetView();
        }

        /// <summary>
        /// Показувати день-ніч
        /// </summary>
        private void btnShowDayNight_Click(object sender, EventArgs e) {
            // The checked state has already flipped when Click fires, so it becomes the saved
            // setting before ScheduleUpdate queues it.
            GGUser.Current.GuiSettings.ShowNightInReports = btnShowDayNight.Checked;
            GGUser.Current.ScheduleUpdate();
            SetView();
        }

        private void mnuByDist_Click(object sender, EventArgs e) {
            MenuViewClick((ToolStripMenuItem)sender, EViewMode.ByDist, btnFuelingView);
        }

        private void mnuByDate_Click(object sender, EventArgs e) {
            MenuViewClick((ToolStripMenuItem)sender, EViewMode.ByDate, btnFuelingView);
        }

        private void mnuByDistFilter_Click(object sender, EventArgs e) {
            MenuViewClick((ToolStripMenuItem)sender, EViewMode.ByDistFilter, btnFuelingView);
        }

        private void mnuByDateFilter_Click(object sender, EventArgs e) {
            MenuViewClick((ToolStripMenuItem)sender, EViewMode.ByDateFilter, btnFuelingView);
        }

        private void mnuByPie_Click(object sender, EventArgs e) {
            MenuViewClick((ToolStripMenuItem)sender, EViewMode.Pie, btnFuelingView);
        }

        /// <summary>
        /// Показувати лінії з даними парвої заправки
        /// </summary>
        private void mnuLines_Click(object sender, EventArgs e) {
            // Switches to line labels on the points; SetView hides callouts and recolors the
            // marker points.
            btnFuelingLineView.Text = mnuLines.Text;
            mnuLines.Checked = true;
            mnuBaloon.Checked = false;
            SetView();
        }

        /// <summary>
        /// Показувати підказки із даними про заправку
        /// </summary>
        private void mnuBaloon_Click(object sender, EventArgs e) {
            // Switches to callouts; SetView clears point labels and shows the annotations of the
            // current axis.
            btnFuelingLineView.Text = mnuBaloon.Text;
            mnuLines.Checked = false;
            mnuBaloon.Checked = true;
            SetView();
        }

        /// <summary>
        /// Збільшити виділену область
        /// </summary>
        private void btnZoomSelection_Click(object sender, EventArgs e) {
            ZoomSelection();
        }

        private void btnReportBySelection_Click(object sender, EventArgs e) {
            MakeReportBySelection();
        }

        /// <summary>
        /// Показати меню для поточного обєкту для датчика
        /// </summary>
        private void mnuFueling_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            // With no selected annotation the menu is cancelled, so clicks elsewhere on the chart
            // show nothing.
            FuelingSink pFueling = GetSelectedFueling();
            if (pFueling == null) {
                e.Cancel = true;
                return;
            }
            // Відмічаємо відповідний пункт меню, згідно з даними у відповідній структурі
            mnuDisableFueling.Enabled = pFueling.Enabled;
            mnuEnableFueling.Enabled = !pFueling.Enabled;
            mnuCreateNewGasStation.Enabled = pFueling.GasStation == null;
            // Переводимо карту у це місце
            FMain.Instance.CurrentMap.CenterMap(pFueling.CellFrom.Position);
            // Подія про вибір точки треку
            Cmd.Do(ECmd.TrackingDotSelected, pFueling.CellFrom);
        }

        private FuelingSink GetSelectedFueling() {
            // The first selected annotation is used; its Tag holds the FuelingSink set in
            // CreateFuelingMarker.
            Annotation selAnn = GetSelectedAnnotation();
            if (selAnn == null)
                return null;
            return (FuelingSink)selAnn.Tag;
        }

        /// <summary>
        /// Повертає вибрані аннотації, яці відповідають заправці
        /// </summary>
        private Annotation GetSelectedAnnotation() {
            foreach (Annotation ann in chtSensor.Annotations)
                if (ann.IsSelected)
                    return ann;
            return null;
        }

        private void mnuEnableFueling_Click(object sender, EventArgs e) {
            FuelingSink pFueling = GetSelectedFueling();
            if (pFueling == null)
                return;
            // The flag is changed in memory and stored for this vehicle. Totals are recomputed
            // only if the report is rebuilt; otherwise SetView just redraws the marker dimmed or
            // undimmed.
            pFueling.Enabled = true;
            GGFuelingStatus.SetFuelingStatus(mReport.Request.TransportSingle, pFueling, true);
            if (MessageBox.Show("Усі дані щодо витрат палива будуть перераховані після перебудови звіту. Побудувати звіт заново?", "Увага!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                ReportView.Instance.RebuildReport();
            else
                SetView();
        }

        private void mnuDisableFueling_Click(object sender, EventArgs e) {
            FuelingSink pFueling = GetSelectedFueling();
            if (pFueling == null)
                return;
            pFueling.Enabled = false;
            GGFuelingStatus.SetFuelingStatus(mReport.Request.TransportSingle, pFueling, false);
            if (MessageBox.Show("Усі дані щодо витрат палива будуть перераховані після перебудови звіту. Побудувати звіт заново?", "Увага!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                ReportView.Instance.RebuildReport();
            else
                SetView();
        }

        /// <summary>
        /// Дії, після того як графік звернуто
        /// </summary>
        public override void Deactivate() {
            // Deactivation leaves the chart state as it is.
            return;
        }

        /// <summary>
        /// Налаштування датчику
        /// </summary>
        private void mnuSensorConfig_Click(object sender, EventArgs e) {
            if (!GGUser.Current.Can(DataLib.EGroupPermission.TransportEdit))
                return;
            // The dialog edits the sensor of this vehicle. On OK the vehicle is updated, and the
            // user can rebuild the report so that the new settings take effect.
            FSensorAdc f = new FSensorAdc(mAdc,  mReport.Request.TransportSingle);
            if (f.ShowDialog() == DialogResult.OK) {
                mReport.Request.TransportSingle.Update();
                if (MessageBox.Show("Перестворити звіт із новими налаштуваннями?", "GG-Explorer", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    ReportView.Instance.RebuildReport();
            }
        }

        private void btnAdcSettings_Click(object sender, EventArgs e) {
            // Goes through the menu item so that both entry points share one handler.
            mnuSensorConfig.PerformClick();
        }

        /// <summary>
        /// Виводить заголовок зі списком транспорту, діапазоном звітів і заголовком графіка
        /// </summary>
        public override System.Drawing.Printing.PrintDocument[] Print() {
            // The document name lists the sensor, the vehicle and the report period before base
            // printing runs.
            docPrint.DocumentName = string.Format("Графік датчика \"{0}\" по авто {1} з {2} по {3}",
                 mAdc.Name, mReport.Request.TransportSingle.DisplayName, mReport.Request.DateFrom, mReport.Request.DateTo);
            return base.Print();
        }

        /// <summary>
        /// Створити нову АЗС за позицією заправки
        /// </summary>
        private void mnuCreateNewGasStation_Click(object sender, EventArgs e) {
            FuelingSink fs = GetSelectedFueling();
            if (fs == null)
                return;
            // The new station has no provider; its location is the fueling's starting position and
            // its quality is Good. StartEdit opens it for editing.
            GGGasStation azs = new GGGasStation((GGGasProvider)null);
            azs.Description = "Створено під час перегляду звіту";
            azs.Location = fs.CellFrom.Position;
            azs.ServiceQuality = DataLib.EServiceQuality.Good;
            azs.StartEdit(null, false);
            // Оновлюємо текст вибраної анотації
            var ann = GetSelectedAnnotation() as CalloutAnnotation;
            ApplyAnnotationStyleAndText(ann, fs);
        }

        /// <summary>
        /// Надруковувати розмір, тип, місце розташування заправки
        /// </summary>
        private void ApplyAnnotationStyleAndText(CalloutAnnotation pAnn, FuelingSink pFs) {
            // In balloon mode nothing is changed here. In lines mode the anchor point gets its
            // color and its volume label, which are copied into the annotation text.
            if (!mnuBaloon.Checked) {
                if (pFs.IsSink) {
                    pAnn.AnchorDataPoint.Color = Color.Red;
                    pAnn.AnchorDataPoint.Label = string.Format("Злив {0:f1}л", pFs.FuelFrom - pFs.FuelTo);
                } else {
                    pAnn.AnchorDataPoint.Color = Color.LimeGreen;
                    pAnn.AnchorDataPoint.Label = string.Format("Заправка {0:f1}л", pFs.FuelTo - pFs.FuelFrom);
                    if (pFs.GasStation != null)
                        pAnn.AnchorDataPoint.Label += " на " + pFs.GasStation.DisplayName;
                }
                pAnn.Text = pAnn.AnchorDataPoint.Label;
            }
        }

        private void mnuByMotohour_Click(object sender, EventArgs e) {
            // The motohour handlers work like the other view items; MenuViewClick leaves
            // FilteredView false for both of them.
            MenuViewClick((ToolStripMenuItem)sender, EViewMode.ByMotohour, btnFuelingView);
        }

        private void mnuByMotohoursFilter_Click(object sender, EventArgs e) {
            MenuViewClick((ToolStripMenuItem)sender, EViewMode.ByMotohourFilter, btnFuelingView);
        }
    }
}
