/*
 * Runs a two-step dialog that turns a list of trackers into new transport records for a company
 * chosen from a combo. The first step collects shared settings and an optional transport to copy
 * from. The first button press hides those controls and shows a grid where the user types a
 * transport ID for each tracker. The second press calls Save, which validates the IDs and
 * normalises the phone list. For each tracker it then builds a GGTransport with fixed defaults and
 * sensor templates, optionally copies the chosen transport's settings, and activates and inserts
 * it over one connection while GGSync.SuppressSync is true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using gartenix.Data;
using GGExplorer.DataLib;
using GGExplorer.Common;
using gartenix.GL;
using gartenix.Core;
using GGExplorer.Client.Properties;

namespace GGExplorer.Client.Forms.Transport
{
    internal class FActivateTrackers : FBase
    {
        /// <summary>
        /// Trackers given to the constructor; ShowIDGrid builds one grid row per item, and Save
        /// maps rows back to these trackers by comparing IMEI text.
        /// </summary>
        List<GGTracker> mTrackers;

        private IContainer components;
        private Label label1;
        private ComboBox cmbCompany;
        private GroupBox grpSettings;
        private TextBox txtAccessPhones;
        private Label label2;
        private Label label6;
        private Button btnOK;
        private Button btnCancel;
        private DataGridView grdAssignID;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private NumericUpDown numIdleSendTimer;
        private NumericUpDown numIdleMaxSpeed;
        private Label label5;
        private NumericUpDown numMinDriveSpeed;
        private Label label4;
        private NumericUpDown numDriveSendTimer;
        private Label label3;
        private Label label7;
        private DateTimePicker dtpSwitchOffNoApps;
        private Label label8;
        private ComboBox cmbCopyFrom;

        /// <summary>
        /// Loads every company into cmbCompany; setting SelectedIndex to 0 throws
        /// ArgumentOutOfRangeException if GetAll returns no companies.
        /// </summary>
        public FActivateTrackers(List<GGTracker> pTrackers)
        {
            InitializeComponent();
            Icon = Resources.gg_tech;
            
            mTrackers = pTrackers;
            cmbCompany.Items.Clear();
            foreach (GGCompany comp in GGCompany.GetAll())
            {
                cmbCompany.Items.Add(new ComboItem<GGCompany>(comp.Name, comp));
            }
            cmbCompany.SelectedIndex = 0;

            // Value is set first, while the default date range still allows it; the picker then
            // allows today up to one month ahead, with a default of seven days ahead.
            dtpSwitchOffNoApps.Value = DateTime.Now.Date.AddDays(7);
            dtpSwitchOffNoApps.MinDate = DateTime.Now.Date;
            dtpSwitchOffNoApps.MaxDate = DateTime.Now.Date.AddMonths(1);

            // Relabels the button for the first step; ShowIDGrid sets the activation text back
            // when the grid appears.
            btnOK.Text = "Далі";

            // Offers transports of the company fetched by ID 1, with "Ні" as the null choice, and
            // preselects the transport last used as a copy source from the user's GUI settings.
            ComboItem<GGTransport>.FillCombo(cmbCopyFrom, GGTransport.GetByCompany(GGCompany.GetByID(1)),
                "DisplayName", "Ні", null, GGTransport.GetByID(GGUser.Current.GuiSettings.LastActivateTrackerCopy));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Grid visibility is the only step flag: hidden means first step, visible means the
            // IDs are being entered.
            if (grdAssignID.Visible)
            {
                if (Save())
                {
                    Close();
                }
            }
            else
            {
                // The hidden controls keep their values, and Save still reads them.
                label1.Visible = false;
                cmbCompany.Visible = false;
                grpSettings.Visible = false;

                ShowIDGrid();
            }
        }
        /// <summary>
        /// Places the grid over the area freed by the hidden controls; with designer values its
        /// height is 55 + 263 = 318.
        /// </summary>
        private void ShowIDGrid()
        {
            grdAssignID.Top = 10;
            grdAssignID.Left = 10;
            grdAssignID.Width = Width - 20;
            grdAssignID.Height = grpSettings.Top + grpSettings.Height;
            grdAssignID.Visible = true;

            btnOK.Text = "Активувати";


            // Column names match the grid columns' DataPropertyName values, so the designer
            // columns bind to them; IMEI is stored as text because Save compares it as a string.
            var data = new DataTable();
            data.Columns.Add("IMEI");
            data.Columns.Add("Serial");
            data.Columns.Add("ID");

            foreach (GGTracker tr in mTrackers)
            {
                var row = data.NewRow();
                row["IMEI"] = tr.IMEI.ToString();
                row["Serial"] = tr.SerialNumber;
                row["ID"] = "";
                data.Rows.Add(row);
            }

            grdAssignID.DataSource = data;

        }
        /// <summary>
        /// Returns false at the first invalid ID, before any transport is created; once validation
        /// passes it returns true, even if activation or insert failed for some trackers.
        /// </summary>
        private bool Save()
        {
            var comp = ((ComboItem<GGCompany>)cmbCompany.SelectedItem).Object;

            var data = grdAssignID.DataSource as DataTable;

            // Maps tracker ID to the transport ID entered for it; the creation loop below reads it
            // by tracker.ID.
            var trAss = new Dictionary<long, string>();
            foreach (DataRow row in data.Rows)
            {
                // A cell the user cleared may hold DBNull; the as-cast turns that into null, which
                // the empty check rejects.
                string trID = row["ID"] as string;
                string trIMEI = row["IMEI"] as string;
                if (string.IsNullOrEmpty(trID))
                {
                    MessageBox.Show("Номер транспорту не може бути пустим. Заповніть усі ID номера",
                        "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                // Compares the ID with every row and skips the row itself by IMEI; for example,
                // two rows both entered as "12" with different IMEIs are rejected, and the
                // comparison is exact and case-sensitive.
                foreach (DataRow row1 in data.Rows)
                {
                    if (trID.Equals(row1["ID"]) && !trIMEI.Equals(row1["IMEI"]))
                    {
                        MessageBox.Show("Номер транспорту '" + trID + "' вже використовується! Змініть номер.",
                        "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                // Also rejects IDs already held by an existing transport.
                if (GGTransport.GetByCustomID(trID) != null)
                {
                    MessageBox.Show("Номер транспорту '" + trID + "' вже використовується! Змініть номер.",
                    "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                // Records the entered ID under the tracker whose IMEI text matches this row.
                foreach (GGTracker tr in mTrackers)
                {
                    if (trIMEI.Equals(tr.IMEI.ToString()))
                    {
                        trAss[tr.ID] = trID;
                        break;
                    }
                }
            }

            // Keeps digits and '+', collapses each run of other characters into one '|', and drops
            // leading separators; "+380 12\r\n+38" becomes "+380|12|+38", while trailing text such
            // as "123\r\n" leaves "123|".
            string accPhones = "";
            foreach (char ch in txtAccessPhones.Text)
            {
                if (char.IsDigit(ch) || ch == '+')
                {
                    accPhones += ch;
                }
                else if (accPhones.Length > 0 && accPhones[accPhones.Length - 1] != '|')
                {
                    accPhones += "|";
                }
            }

            // Creates one transport per tracker; trAss holds an entry for each tracker matched
            // during validation.
            foreach (GGTracker tracker in mTrackers)
            {
                var transp = new GGTransport(comp);

                // Random colour, max speed 100 and type OtherTruck are fixed defaults that the
                // optional copy below may replace.
                transp.Color = ColorGL.RandomColor();
                transp.CustomID = trAss[tracker.ID];
                transp.MaxSpeed = 100;
                transp.VehicleType = EVehicleType.OtherTruck;
                
                TransportConfig config = transp.Config;
                // The same timer values go to both the extended profile periods and the basic
                // config; the designer caps them at 1000 and the speeds at 255, so the ushort and
                // byte casts fit.
                config.Ext.SettingsWorkModeMainProfile1.PeriodSendMove = (ushort)numDriveSendTimer.Value;
                config.Ext.SettingsWorkModeMainProfile1.PeriodSendStay = (ushort)numIdleSendTimer.Value;
                config.AccessPhones = accPhones;
                config.DistCorrection = 1;
                config.DriveSendTimer = (ushort)numDriveSendTimer.Value;
                config.IdleSendTimer = (ushort)numIdleSendTimer.Value;
                config.SpeedDriveMin = (byte)numMinDriveSpeed.Value;
                config.SpeedIdleMax = (byte)numIdleMaxSpeed.Value;
                config.SwitchOffNoApplication = dtpSwitchOffNoApps.Value;
                // Arguments follow CreateAdcSensor's parameter order; for slot 0, the chart spans
                // 0 to 1000, ADC 1..1023 maps to values 1..600, and the IO event ID is 9.
                config.SensorAdc[0] = CreateAdcSensor(EAdcSensorType.Fueling, 0, "Паливо", "Літри", "л", "{0:f2}л",
                    new AdcFilterLinear(), EAdcType.Direct, EChartType.Distance, true, 0, 1000, 1, 1, 1023, 600, 9); 
                config.SensorAdc[1] = CreateAdcSensor(EAdcSensorType.Fueling, 1, "Паливо 2", "Літри", "л", "{0:f2}л",
                    new AdcFilterLinear(), EAdcType.Direct, EChartType.Distance, true, 0, 1000, 1, 1, 1023, 600, 10);
                // A null filter becomes an AdcFilterDummy inside CreateAdcSensor.
                config.SensorAdc[2] = CreateAdcSensor(EAdcSensorType.Temperature, 2, "Температура палива", "Градуси", 
                    "°C", "{0:f0}°C",null, 
                    EAdcType.Direct, EChartType.Date, false, -50, 80, 0, -100, 0, 100, 72); 
                config.SensorAdc[3] = CreateAdcSensor(EAdcSensorType.Temperature, 3, "Температура палива 2", "Градуси", 
                    "°C", "{0:f0}°C", null, 
                    EAdcType.Direct, EChartType.Date, false, -50, 80, 0, -100, 0, 100, 73); 
                config.SensorAdc[4] = CreateAdcSensor(EAdcSensorType.Revs, 4, "Тахометр", "Оборотів/хв",
                    "Об/хв", "{0:f0}Об/хв", null, 
                    EAdcType.Direct, EChartType.Range, true, 0, 100, 0, 0, 0, 0, 11);
                // The Linear type maps ADC 0..1023 to 0..35.892, with a chart range of 0 to 36.
                config.SensorAdc[5] = CreateAdcSensor(EAdcSensorType.Voltage, 5, "Бортова напруга", "Вольти",
                    "В", "{0:f2}В", null, 
                    EAdcType.Linear, EChartType.Distance, false, 0, 36, 0, 0, 1023, 35.892f, 66);
                config.SensorAdc[6] = CreateAdcSensor(EAdcSensorType.Temperature, 6, "Температура модуля", "Градуси",
                    "°C", "{0:f0}°C", null, 
                    EAdcType.Direct, EChartType.Date, false, -50, 80, 0, -100, 0, 100, 70);
                config.SensorAdc[7] = CreateAdcSensor(EAdcSensorType.Voltage, 7, "Напруга акумулятора", "Вольти",
                    "В", "{0:f2}В", null, EAdcType.Linear, EChartType.Date, true, 0, 6, 0, 0, 1023, 5, 67);

                // Only digital slots 1, 4, 5, 6 and 7 are set here; other slots keep whatever
                // transp.Config already holds.
                config.SensorDigital[1] = CreateDigitalSensor(EDigitalSensorType.Ignition, 1, "Запалювання", "Увімкнено", "Увімк",
                    "Вимкнено", "Вимк", false, 1, true, EChronologicMode.OnToggle);
                config.SensorDigital[4] = CreateDigitalSensor(EDigitalSensorType.WorkOnBattery, 4, "Питание от АКБ", "Увімкнено",
                    "Увімк", "Вимкнено", "Вимк", false, -1, true, EChronologicMode.None);
                config.SensorDigital[5] = CreateDigitalSensor(EDigitalSensorType.Generic, 5, "Перезавантаження GPS", 
                    "Перезавантаження", "Так", "Нормально", "Ні", false, -1, true, EChronologicMode.None);
                config.SensorDigital[6] = CreateDigitalSensor(EDigitalSensorType.Generic, 6, "GSM-подавитель", "Увімкнено", 
                    "Увімк", "Вимкнено", "Вимк", false, -1, true, EChronologicMode.None);
                config.SensorDigital[7] = CreateDigitalSensor(EDigitalSensorType.Generic, 7, "GSM отключен",
                    "Увімкнено", "Увімк", "Вимкнено", "Вимк", false, -1, true, EChronologicMode.None);

                
                // The source is read inside the loop and saved as the last copy for the next
                // dialog. The three copy calls run after the defaults, so whatever they copy
                // replaces the values set above.
                GGTransport copy = ComboItem<GGTransport>.GetSelected(cmbCopyFrom);
                if (copy != null)
                {
                    GGUser.Current.GuiSettings.LastActivateTrackerCopy = copy.ID;

                    transp.CopyFrom(copy, false);
                    transp.CopyExtConfigFrom(copy, false);
                    transp.CopyStabilityFrom(copy, false);
                }

                try
                {
                    // Set before the database work and reset in finally, so it is cleared even
                    // when Activate or Insert throws.
                    GGSync.SuppressSync = true;

                    // Activation and insert share one connection, and Activate is given transp.ID
                    // before the transport is inserted.
                    using (IDataConnection conn = CConnectionSource.GetConnection(false))
                    {
                        tracker.Activate(conn, comp.ID, transp.ID);
                        transp.Insert(conn);
                    }
                }
                catch (Exception ex)
                {
                    // The error is logged and shown, then the loop moves on to the next tracker.
                    CLog.Instance.AppendError(ex);
                    MessageBox.Show(ex.Message, "GG-Explorer - Помилка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    GGSync.SuppressSync = false;
                }
            }
            return true;
        }

        /// <summary>
        /// Copies every parameter into a new SensorConfigDigital and sets Enabled to false.
        /// </summary>
        private SensorConfigDigital CreateDigitalSensor(EDigitalSensorType pSensorType, byte pIndex, string pName, 
            string pActive, string pActiveShort, string pPassive, string pPassiveShort, 
            bool pNormalState, int pIOEventID, bool pPrefByDate, EChronologicMode pChronoMode)
        {
            return new SensorConfigDigital()
            {
                ChronologicMode = pChronoMode,
                PrefChartByDate = pPrefByDate,
                SensorType = pSensorType,
                ActiveStateName = pActive,
                ActiveShortStateName = pActiveShort,
                Enabled = false,
                Index = pIndex,
                Name = pName,
                NormalState = pNormalState,
                PassiveShortStateName = pPassiveShort,
                PassiveStateName = pPassive,
                IOEventID = pIOEventID
            };
        }
        /// <summary>
        /// The initializer sets Type to Direct and PrefChartFiltered to true, but the parameters
        /// below overwrite both. Enabled is false, IgnitionTinkDots is 0, and UseScale is set to
        /// true. The direct min and max copy the min and max values.
        /// </summary>
        private SensorConfigAdc CreateAdcSensor(EAdcSensorType pSensorType, byte pIndex, string pName,
            string pUnit, string pUnitShort, string pFormat, IAdcFilter pFilter, EAdcType pType,
            EChartType pChartType, bool pFiltered, float pChartMinVal, float pChartMaxVal, 
            short pMinAdcVal, float pMinVal, short pMaxAdcVal, float pMaxVal, int pIOEventID)
        {
            var sensor = new SensorConfigAdc()
            {
                SensorType = pSensorType,
                Enabled = false,
                FormatString = pFormat,
                Index = pIndex,
                Name = pName,
                PrefChartFiltered = true,
                Type = EAdcType.Direct,
                UnitName = pUnit,
                UnitShortName = pUnitShort,
                IgnitionTinkDots = 0
            };
            // Replacing null here means Filter is never null on the returned sensor.
            if (pFilter == null)
            {
                pFilter = new AdcFilterDummy();
            }
            sensor.Filter = pFilter;

            sensor.Type = pType;
            sensor.ChartMinValue = pChartMinVal;
            sensor.ChartMaxValue = pChartMaxVal;
            sensor.ChartType = pChartType;
            sensor.PrefChartFiltered = pFiltered;
            sensor.MinAdcValue = pMinAdcVal;
            sensor.MinValue = pMinVal;
            sensor.MaxAdcValue = pMaxAdcVal;
            sensor.MaxValue = pMaxVal;
            sensor.DirectMinValue = pMinVal;
            sensor.DirectMaxValue = pMaxVal;
            sensor.IOEventID = pIOEventID;
            sensor.UseScale = true;
            return sensor;
        }

        /// <summary>
        /// Releases designer components before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid starts hidden with small bounds that ShowIDGrid replaces, and only its ID
        /// column is editable. Send timers range from 1 to 1000 with defaults of 900 and 15; speeds
        /// range from 0 to 255 with defaults of 5 and 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCompany = new System.Windows.Forms.ComboBox();
            this.grpSettings = new System.Windows.Forms.GroupBox();
            this.cmbCopyFrom = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpSwitchOffNoApps = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.numIdleMaxSpeed = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numMinDriveSpeed = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numDriveSendTimer = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numIdleSendTimer = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAccessPhones = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grdAssignID = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIdleMaxSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinDriveSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDriveSendTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIdleSendTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAssignID)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Прив'язати до організації:";
            // 
            // cmbCompany
            // 
            this.cmbCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompany.FormattingEnabled = true;
            this.cmbCompany.Location = new System.Drawing.Point(160, 28);
            this.cmbCompany.Name = "cmbCompany";
            this.cmbCompany.Size = new System.Drawing.Size(294, 21);
            this.cmbCompany.TabIndex = 1;
            // 
            // grpSettings
            // 
            this.grpSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSettings.Controls.Add(this.cmbCopyFrom);
            this.grpSettings.Controls.Add(this.label8);
            this.grpSettings.Controls.Add(this.dtpSwitchOffNoApps);
            this.grpSettings.Controls.Add(this.label7);
            this.grpSettings.Controls.Add(this.numIdleMaxSpeed);
            this.grpSettings.Controls.Add(this.label5);
            this.grpSettings.Controls.Add(this.numMinDriveSpeed);
            this.grpSettings.Controls.Add(this.label4);
            this.grpSettings.Controls.Add(this.numDriveSendTimer);
            this.grpSettings.Controls.Add(this.label3);
            this.grpSettings.Controls.Add(this.numIdleSendTimer);
            this.grpSettings.Controls.Add(this.label6);
            this.grpSettings.Controls.Add(this.txtAccessPhones);
            this.grpSettings.Controls.Add(this.label2);
            this.grpSettings.Location = new System.Drawing.Point(12, 55);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Size = new System.Drawing.Size(442, 263);
            this.grpSettings.TabIndex = 2;
            this.grpSettings.TabStop = false;
            this.grpSettings.Text = "Загальні налаштування";
            // 
            // cmbCopyFrom
            // 
            this.cmbCopyFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCopyFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCopyFrom.FormattingEnabled = true;
            this.cmbCopyFrom.Location = new System.Drawing.Point(298, 228);
            this.cmbCopyFrom.Name = "cmbCopyFrom";
            this.cmbCopyFrom.Size = new System.Drawing.Size(138, 21);
            this.cmbCopyFrom.TabIndex = 20;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(145, 232);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(147, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Копіювати налаштування з:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpSwitchOffNoApps
            // 
            this.dtpSwitchOffNoApps.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpSwitchOffNoApps.Location = new System.Drawing.Point(299, 202);
            this.dtpSwitchOffNoApps.Name = "dtpSwitchOffNoApps";
            this.dtpSwitchOffNoApps.Size = new System.Drawing.Size(137, 20);
            this.dtpSwitchOffNoApps.TabIndex = 18;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 204);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(280, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "Дата, до якої транспорт працює без заяв:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numIdleMaxSpeed
            // 
            this.numIdleMaxSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numIdleMaxSpeed.Location = new System.Drawing.Point(299, 176);
            this.numIdleMaxSpeed.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numIdleMaxSpeed.Name = "numIdleMaxSpeed";
            this.numIdleMaxSpeed.Size = new System.Drawing.Size(137, 20);
            this.numIdleMaxSpeed.TabIndex = 16;
            this.numIdleMaxSpeed.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(82, 178);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(211, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Максимальна швидкість стоянки, км/год:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numMinDriveSpeed
            // 
            this.numMinDriveSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numMinDriveSpeed.Location = new System.Drawing.Point(299, 150);
            this.numMinDriveSpeed.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numMinDriveSpeed.Name = "numMinDriveSpeed";
            this.numMinDriveSpeed.Size = new System.Drawing.Size(137, 20);
            this.numMinDriveSpeed.TabIndex = 14;
            this.numMinDriveSpeed.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(79, 152);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(214, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Максимальна швидкість руху, км/год:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numDriveSendTimer
            // 
            this.numDriveSendTimer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numDriveSendTimer.Location = new System.Drawing.Point(299, 124);
            this.numDriveSendTimer.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numDriveSendTimer.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDriveSendTimer.Name = "numDriveSendTimer";
            this.numDriveSendTimer.Size = new System.Drawing.Size(137, 20);
            this.numDriveSendTimer.TabIndex = 12;
            this.numDriveSendTimer.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 126);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(284, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Період відправлення пакетів у стані руху, сек:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numIdleSendTimer
            // 
            this.numIdleSendTimer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numIdleSendTimer.Location = new System.Drawing.Point(299, 98);
            this.numIdleSendTimer.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numIdleSendTimer.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numIdleSendTimer.Name = "numIdleSendTimer";
            this.numIdleSendTimer.Size = new System.Drawing.Size(137, 20);
            this.numIdleSendTimer.TabIndex = 10;
            this.numIdleSendTimer.Value = new decimal(new int[] {
            900,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 100);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(275, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Період відправлення пакетів у стані стоянки, сек:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAccessPhones
            // 
            this.txtAccessPhones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAccessPhones.Location = new System.Drawing.Point(299, 19);
            this.txtAccessPhones.Multiline = true;
            this.txtAccessPhones.Name = "txtAccessPhones";
            this.txtAccessPhones.Size = new System.Drawing.Size(137, 70);
            this.txtAccessPhones.TabIndex = 1;
            this.txtAccessPhones.Text = "+380000000001\r\n+380000000002\r\n+380000000003\r\n+380000000004";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(55, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(238, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Телефони з яких дозволено керувати:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(316, 337);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(121, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Активувати";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(189, 337);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(121, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Відміна";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grdAssignID
            // 
            this.grdAssignID.AllowUserToAddRows = false;
            this.grdAssignID.AllowUserToDeleteRows = false;
            this.grdAssignID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdAssignID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAssignID.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.grdAssignID.Location = new System.Drawing.Point(289, 1);
            this.grdAssignID.Name = "grdAssignID";
            this.grdAssignID.RowTemplate.Height = 20;
            this.grdAssignID.Size = new System.Drawing.Size(110, 127);
            this.grdAssignID.TabIndex = 15;
            this.grdAssignID.Visible = false;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.DataPropertyName = "IMEI";
            this.Column1.FillWeight = 33F;
            this.Column1.HeaderText = "IMEI";
            this.Column1.MaxInputLength = 255;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.DataPropertyName = "Serial";
            this.Column2.FillWeight = 33F;
            this.Column2.HeaderText = "Серійний номер";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column3.DataPropertyName = "ID";
            this.Column3.FillWeight = 34F;
            this.Column3.HeaderText = "ID номер транспорту";
            this.Column3.Name = "Column3";
            // 
            // FActivateTrackers
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(466, 372);
            this.Controls.Add(this.grdAssignID);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpSettings);
            this.Controls.Add(this.cmbCompany);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(474, 399);
            this.Name = "FActivateTrackers";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "GG-Explorer: Активація трасерів";
            this.grpSettings.ResumeLayout(false);
            this.grpSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIdleMaxSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinDriveSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDriveSendTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIdleSendTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAssignID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
