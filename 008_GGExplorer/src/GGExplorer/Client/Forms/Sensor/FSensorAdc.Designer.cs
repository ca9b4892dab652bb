namespace GGExplorer.Client.Forms.Sensor
{
	partial class FSensorAdc
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.tabMain = new System.Windows.Forms.TabControl();
			this.tabProperties = new System.Windows.Forms.TabPage();
			this.chkShowInClientKey = new System.Windows.Forms.CheckBox();
			this.chkShowInLogBar = new System.Windows.Forms.CheckBox();
			this.label37 = new System.Windows.Forms.Label();
			this.numActionCode = new System.Windows.Forms.NumericUpDown();
			this.txtComment = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.chkDiffFlowmeter = new System.Windows.Forms.CheckBox();
			this.numIOEventID = new System.Windows.Forms.NumericUpDown();
			this.label20 = new System.Windows.Forms.Label();
			this.cmbMotohourAdc = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbSensorType = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.numValueSearchAvgCount = new System.Windows.Forms.NumericUpDown();
			this.label15 = new System.Windows.Forms.Label();
			this.numIgnintionTink = new System.Windows.Forms.NumericUpDown();
			this.label10 = new System.Windows.Forms.Label();
			this.txtUnitNameShort = new System.Windows.Forms.TextBox();
			this.txtUnitName = new System.Windows.Forms.TextBox();
			this.lblUnitsAbbr = new System.Windows.Forms.Label();
			this.lblUnits = new System.Windows.Forms.Label();
			this.chkActive = new System.Windows.Forms.CheckBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblParametr = new System.Windows.Forms.Label();
			this.tabCalibration = new System.Windows.Forms.TabPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.grpCalibrate = new System.Windows.Forms.GroupBox();
			this.numCalibrateVolume = new System.Windows.Forms.NumericUpDown();
			this.label46 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.txtCalibrateID = new System.Windows.Forms.TextBox();
			this.btnCloneCalibrate = new System.Windows.Forms.Button();
			this.btnLoadTAR = new System.Windows.Forms.Button();
			this.label44 = new System.Windows.Forms.Label();
			this.txtCalibrateComment = new System.Windows.Forms.TextBox();
			this.btnEditCalibrPoint = new System.Windows.Forms.Button();
			this.btnCalibrPointDown = new System.Windows.Forms.Button();
			this.btnCalibrPointUp = new System.Windows.Forms.Button();
			this.btnDeleteCalibrPoint = new System.Windows.Forms.Button();
			this.btnAddCalibrPoint = new System.Windows.Forms.Button();
			this.btnCalibrate = new System.Windows.Forms.Button();
			this.lstCalibrationData = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.lblLastCalibrateDate = new System.Windows.Forms.Label();
			this.grpVirtualSum = new System.Windows.Forms.GroupBox();
			this.pnlVirtualSum = new System.Windows.Forms.Panel();
			this.numVirtMaxValue = new System.Windows.Forms.NumericUpDown();
			this.label40 = new System.Windows.Forms.Label();
			this.numVirtMinValue = new System.Windows.Forms.NumericUpDown();
			this.label41 = new System.Windows.Forms.Label();
			this.txtVirtualExpression = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.grpLinear = new System.Windows.Forms.GroupBox();
			this.numMaxAdcValue = new System.Windows.Forms.NumericUpDown();
			this.numMinAdcValue = new System.Windows.Forms.NumericUpDown();
			this.numMaxValue = new System.Windows.Forms.NumericUpDown();
			this.numMinValue = new System.Windows.Forms.NumericUpDown();
			this.lblMaxPropertyVoltage = new System.Windows.Forms.Label();
			this.lblMinPropertyVoltage = new System.Windows.Forms.Label();
			this.lblUnitShort2 = new System.Windows.Forms.Label();
			this.lblUnitShort1 = new System.Windows.Forms.Label();
			this.lblMaxValue = new System.Windows.Forms.Label();
			this.lblMinValue = new System.Windows.Forms.Label();
			this.grpCAN = new System.Windows.Forms.GroupBox();
			this.grpCANParams = new System.Windows.Forms.GroupBox();
			this.numCANMaxValue = new System.Windows.Forms.NumericUpDown();
			this.label38 = new System.Windows.Forms.Label();
			this.numCANMinValue = new System.Windows.Forms.NumericUpDown();
			this.label39 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.txtCANFormula = new System.Windows.Forms.TextBox();
			this.numCANConditionEq = new System.Windows.Forms.NumericUpDown();
			this.label34 = new System.Windows.Forms.Label();
			this.numCANConditionMask = new System.Windows.Forms.NumericUpDown();
			this.label33 = new System.Windows.Forms.Label();
			this.numCANConditionIdx = new System.Windows.Forms.NumericUpDown();
			this.label32 = new System.Windows.Forms.Label();
			this.numCANSPNLen = new System.Windows.Forms.NumericUpDown();
			this.label31 = new System.Windows.Forms.Label();
			this.numCANSPN = new System.Windows.Forms.NumericUpDown();
			this.label30 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.txtCANDescription = new System.Windows.Forms.TextBox();
			this.numCANPGN = new System.Windows.Forms.NumericUpDown();
			this.label28 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.lstCAN = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.grpDirect = new System.Windows.Forms.GroupBox();
			this.numDirectMaxValue = new System.Windows.Forms.NumericUpDown();
			this.numDirectMinValue = new System.Windows.Forms.NumericUpDown();
			this.lblUnitShort7 = new System.Windows.Forms.Label();
			this.lblUnitShort6 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radCAN = new System.Windows.Forms.RadioButton();
			this.radVirtualSum = new System.Windows.Forms.RadioButton();
			this.radDirectValue = new System.Windows.Forms.RadioButton();
			this.radCalibrate = new System.Windows.Forms.RadioButton();
			this.radLinear = new System.Windows.Forms.RadioButton();
			this.tabGraphic = new System.Windows.Forms.TabPage();
			this.numConsumptionStep = new System.Windows.Forms.NumericUpDown();
			this.numConsumptionWindow = new System.Windows.Forms.NumericUpDown();
			this.label43 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.cmbChartType = new System.Windows.Forms.ComboBox();
			this.label19 = new System.Windows.Forms.Label();
			this.chkChartVisible = new System.Windows.Forms.CheckBox();
			this.chkPrefFilter = new System.Windows.Forms.CheckBox();
			this.numSecondaryAlpha = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.txtFormatString = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.btnFuelingSettings = new System.Windows.Forms.Button();
			this.btnFilterSettings = new System.Windows.Forms.Button();
			this.cmbFuelingAlgo = new System.Windows.Forms.ComboBox();
			this.cmbFilterAlgo = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlSecondLineColor = new GGExplorer.Client.Controls.Panel.WColorPanel();
			this.pnlMainLineColor = new GGExplorer.Client.Controls.Panel.WColorPanel();
			this.numScaleMax = new System.Windows.Forms.NumericUpDown();
			this.numScaleMin = new System.Windows.Forms.NumericUpDown();
			this.numSecondLineWidth = new System.Windows.Forms.NumericUpDown();
			this.numMainLineWidth = new System.Windows.Forms.NumericUpDown();
			this.lblLineThickness = new System.Windows.Forms.Label();
			this.lblLineType = new System.Windows.Forms.Label();
			this.cmbSecondLineType = new System.Windows.Forms.ComboBox();
			this.cmbMainLineType = new System.Windows.Forms.ComboBox();
			this.lblTo = new System.Windows.Forms.Label();
			this.lblFrom = new System.Windows.Forms.Label();
			this.chkRangeScale = new System.Windows.Forms.CheckBox();
			this.lblUnitShort5 = new System.Windows.Forms.Label();
			this.lblUnitShort4 = new System.Windows.Forms.Label();
			this.tabMapView = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.chkUseValAsOutlineWidth = new System.Windows.Forms.CheckBox();
			this.numOutlineMinWidth = new System.Windows.Forms.NumericUpDown();
			this.trkOutlineMinWidth = new System.Windows.Forms.TrackBar();
			this.label18 = new System.Windows.Forms.Label();
			this.numOutlineWidth = new System.Windows.Forms.NumericUpDown();
			this.label17 = new System.Windows.Forms.Label();
			this.txtOutlineColorCode = new System.Windows.Forms.TextBox();
			this.trkOutlineWidth = new System.Windows.Forms.TrackBar();
			this.label11 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkShowSinkOnMap = new System.Windows.Forms.CheckBox();
			this.chkShowFuelingOnMap = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radOutlineOnActiveReportTab = new System.Windows.Forms.RadioButton();
			this.radOutlineEnabled = new System.Windows.Forms.RadioButton();
			this.radOutlineDisabled = new System.Windows.Forms.RadioButton();
			this.tabStability = new System.Windows.Forms.TabPage();
			this.numStabilityRangeFailTime = new System.Windows.Forms.NumericUpDown();
			this.label26 = new System.Windows.Forms.Label();
			this.numStabilityRangeFailCount = new System.Windows.Forms.NumericUpDown();
			this.label27 = new System.Windows.Forms.Label();
			this.numStabilityRangeHigh = new System.Windows.Forms.NumericUpDown();
			this.label25 = new System.Windows.Forms.Label();
			this.numStabilityRangeLow = new System.Windows.Forms.NumericUpDown();
			this.label24 = new System.Windows.Forms.Label();
			this.numStabilityFailTime = new System.Windows.Forms.NumericUpDown();
			this.label23 = new System.Windows.Forms.Label();
			this.numStabilityFailCount = new System.Windows.Forms.NumericUpDown();
			this.label22 = new System.Windows.Forms.Label();
			this.chkStability = new System.Windows.Forms.CheckBox();
			this.tabString = new System.Windows.Forms.TabPage();
			this.grdStrings = new System.Windows.Forms.DataGridView();
			this.fromDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.toDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.valueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dsADCStrings = new System.Data.DataSet();
			this.dtRange = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.label36 = new System.Windows.Forms.Label();
			this.dlgOpenTAR = new System.Windows.Forms.OpenFileDialog();
			this.btnExportTAR = new System.Windows.Forms.Button();
			this.dlgSaveTAR = new System.Windows.Forms.SaveFileDialog();
			this.tabMain.SuspendLayout();
			this.tabProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numActionCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numIOEventID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numValueSearchAvgCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numIgnintionTink)).BeginInit();
			this.tabCalibration.SuspendLayout();
			this.panel2.SuspendLayout();
			this.grpCalibrate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numCalibrateVolume)).BeginInit();
			this.grpVirtualSum.SuspendLayout();
			this.pnlVirtualSum.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numVirtMaxValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numVirtMinValue)).BeginInit();
			this.grpLinear.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMaxAdcValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinAdcValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMaxValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinValue)).BeginInit();
			this.grpCAN.SuspendLayout();
			this.grpCANParams.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numCANMaxValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCANMinValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCANConditionEq)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCANConditionMask)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCANConditionIdx)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCANSPNLen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCANSPN)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCANPGN)).BeginInit();
			this.groupBox4.SuspendLayout();
			this.grpDirect.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numDirectMaxValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numDirectMinValue)).BeginInit();
			this.panel1.SuspendLayout();
			this.tabGraphic.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numConsumptionStep)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numConsumptionWindow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSecondaryAlpha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numScaleMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numScaleMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSecondLineWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMainLineWidth)).BeginInit();
			this.tabMapView.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numOutlineMinWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trkOutlineMinWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numOutlineWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trkOutlineWidth)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabStability.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numStabilityRangeFailTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStabilityRangeFailCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStabilityRangeHigh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStabilityRangeLow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStabilityFailTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStabilityFailCount)).BeginInit();
			this.tabString.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdStrings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsADCStrings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtRange)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(584, 510);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(111, 22);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Відміна";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.Location = new System.Drawing.Point(467, 510);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(111, 22);
			this.btnSave.TabIndex = 6;
			this.btnSave.Text = "Зберегти";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// tabMain
			// 
			this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabMain.Controls.Add(this.tabProperties);
			this.tabMain.Controls.Add(this.tabCalibration);
			this.tabMain.Controls.Add(this.tabGraphic);
			this.tabMain.Controls.Add(this.tabMapView);
			this.tabMain.Controls.Add(this.tabStability);
			this.tabMain.Controls.Add(this.tabString);
			this.tabMain.Location = new System.Drawing.Point(12, 12);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(687, 492);
			this.tabMain.TabIndex = 7;
			// 
			// tabProperties
			// 
			this.tabProperties.Controls.Add(this.chkShowInClientKey);
			this.tabProperties.Controls.Add(this.chkShowInLogBar);
			this.tabProperties.Controls.Add(this.label37);
			this.tabProperties.Controls.Add(this.numActionCode);
			this.tabProperties.Controls.Add(this.txtComment);
			this.tabProperties.Controls.Add(this.label21);
			this.tabProperties.Controls.Add(this.chkDiffFlowmeter);
			this.tabProperties.Controls.Add(this.numIOEventID);
			this.tabProperties.Controls.Add(this.label20);
			this.tabProperties.Controls.Add(this.cmbMotohourAdc);
			this.tabProperties.Controls.Add(this.label2);
			this.tabProperties.Controls.Add(this.cmbSensorType);
			this.tabProperties.Controls.Add(this.label16);
			this.tabProperties.Controls.Add(this.numValueSearchAvgCount);
			this.tabProperties.Controls.Add(this.label15);
			this.tabProperties.Controls.Add(this.numIgnintionTink);
			this.tabProperties.Controls.Add(this.label10);
			this.tabProperties.Controls.Add(this.txtUnitNameShort);
			this.tabProperties.Controls.Add(this.txtUnitName);
			this.tabProperties.Controls.Add(this.lblUnitsAbbr);
			this.tabProperties.Controls.Add(this.lblUnits);
			this.tabProperties.Controls.Add(this.chkActive);
			this.tabProperties.Controls.Add(this.txtName);
			this.tabProperties.Controls.Add(this.lblParametr);
			this.tabProperties.Location = new System.Drawing.Point(4, 22);
			this.tabProperties.Name = "tabProperties";
			this.tabProperties.Padding = new System.Windows.Forms.Padding(3);
			this.tabProperties.Size = new System.Drawing.Size(734, 511);
			this.tabProperties.TabIndex = 0;
			this.tabProperties.Text = "Загальні налаштування";
			this.tabProperties.UseVisualStyleBackColor = true;
			// 
			// chkShowInClientKey
			// 
			this.chkShowInClientKey.AutoSize = true;
			this.chkShowInClientKey.Checked = true;
			this.chkShowInClientKey.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkShowInClientKey.Location = new System.Drawing.Point(212, 343);
			this.chkShowInClientKey.Name = "chkShowInClientKey";
			this.chkShowInClientKey.Size = new System.Drawing.Size(197, 17);
			this.chkShowInClientKey.TabIndex = 80;
			this.chkShowInClientKey.Text = "Відображати в клієнтських ключах";
			this.chkShowInClientKey.ThreeState = true;
			this.chkShowInClientKey.UseVisualStyleBackColor = true;
			// 
			// chkShowInLogBar
			// 
			this.chkShowInLogBar.AutoSize = true;
			this.chkShowInLogBar.Checked = true;
			this.chkShowInLogBar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkShowInLogBar.Location = new System.Drawing.Point(212, 320);
			this.chkShowInLogBar.Name = "chkShowInLogBar";
			this.chkShowInLogBar.Size = new System.Drawing.Size(177, 17);
			this.chkShowInLogBar.TabIndex = 79;
			this.chkShowInLogBar.Text = "Відображати у нижній панелі";
			this.chkShowInLogBar.UseVisualStyleBackColor = true;
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(17, 246);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(97, 13);
			this.label37.TabIndex = 78;
			this.label37.Text = "Код впливу:";
			// 
			// numActionCode
			// 
			this.numActionCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.numActionCode.Location = new System.Drawing.Point(212, 244);
			this.numActionCode.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numActionCode.Name = "numActionCode";
			this.numActionCode.Size = new System.Drawing.Size(404, 20);
			this.numActionCode.TabIndex = 77;
			// 
			// txtComment
			// 
			this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtComment.Location = new System.Drawing.Point(212, 366);
			this.txtComment.Multiline = true;
			this.txtComment.Name = "txtComment";
			this.txtComment.Size = new System.Drawing.Size(404, 76);
			this.txtComment.TabIndex = 75;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(17, 369);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(54, 13);
			this.label21.TabIndex = 76;
			this.label21.Text = "нотатки:";
			// 
			// chkDiffFlowmeter
			// 
			this.chkDiffFlowmeter.AutoSize = true;
			this.chkDiffFlowmeter.Checked = true;
			this.chkDiffFlowmeter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDiffFlowmeter.Location = new System.Drawing.Point(212, 274);
			this.chkDiffFlowmeter.Name = "chkDiffFlowmeter";
			this.chkDiffFlowmeter.Size = new System.Drawing.Size(195, 17);
			this.chkDiffFlowmeter.TabIndex = 74;
			this.chkDiffFlowmeter.Text = "Диференціальний витратомір";
			this.chkDiffFlowmeter.UseVisualStyleBackColor = true;
			// 
			// numIOEventID
			// 
			this.numIOEventID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.numIOEventID.Location = new System.Drawing.Point(212, 218);
			this.numIOEventID.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numIOEventID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
			this.numIOEventID.Name = "numIOEventID";
			this.numIOEventID.Size = new System.Drawing.Size(404, 20);
			this.numIOEventID.TabIndex = 73;
			this.numIOEventID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(17, 220);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(95, 13);
			this.label20.TabIndex = 72;
			this.label20.Text = "ID введення-виведення:";
			// 
			// cmbMotohourAdc
			// 
			this.cmbMotohourAdc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbMotohourAdc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMotohourAdc.FormattingEnabled = true;
			this.cmbMotohourAdc.Location = new System.Drawing.Point(212, 191);
			this.cmbMotohourAdc.Name = "cmbMotohourAdc";
			this.cmbMotohourAdc.Size = new System.Drawing.Size(404, 21);
			this.cmbMotohourAdc.TabIndex = 71;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(17, 194);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(115, 13);
			this.label2.TabIndex = 70;
			this.label2.Text = "Джерело мотогодин:";
			// 
			// cmbSensorType
			// 
			this.cmbSensorType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbSensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSensorType.FormattingEnabled = true;
			this.cmbSensorType.Location = new System.Drawing.Point(212, 16);
			this.cmbSensorType.Name = "cmbSensorType";
			this.cmbSensorType.Size = new System.Drawing.Size(404, 21);
			this.cmbSensorType.TabIndex = 69;
			this.cmbSensorType.SelectedIndexChanged += new System.EventHandler(this.cmbSensorType_SelectedIndexChanged);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(17, 19);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(72, 13);
			this.label16.TabIndex = 68;
			this.label16.Text = "Тип датчика:";
			// 
			// numValueSearchAvgCount
			// 
			this.numValueSearchAvgCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.numValueSearchAvgCount.Location = new System.Drawing.Point(212, 165);
			this.numValueSearchAvgCount.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.numValueSearchAvgCount.Name = "numValueSearchAvgCount";
			this.numValueSearchAvgCount.Size = new System.Drawing.Size(404, 20);
			this.numValueSearchAvgCount.TabIndex = 67;
			this.numValueSearchAvgCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(17, 167);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(189, 13);
			this.label15.TabIndex = 66;
			this.label15.Text = "Вважати середнє при пошуку, точок:";
			// 
			// numIgnintionTink
			// 
			this.numIgnintionTink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.numIgnintionTink.Location = new System.Drawing.Point(212, 139);
			this.numIgnintionTink.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.numIgnintionTink.Name = "numIgnintionTink";
			this.numIgnintionTink.Size = new System.Drawing.Size(404, 20);
			this.numIgnintionTink.TabIndex = 65;
			this.numIgnintionTink.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(17, 141);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(160, 13);
			this.label10.TabIndex = 64;
			this.label10.Text = "Брязкіт від запалення, точок:";
			// 
			// txtUnitNameShort
			// 
			this.txtUnitNameShort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtUnitNameShort.Location = new System.Drawing.Point(212, 113);
			this.txtUnitNameShort.MaxLength = 5;
			this.txtUnitNameShort.Name = "txtUnitNameShort";
			this.txtUnitNameShort.Size = new System.Drawing.Size(404, 20);
			this.txtUnitNameShort.TabIndex = 61;
			this.txtUnitNameShort.TextChanged += new System.EventHandler(this.txtUnitNameShort_TextChanged);
			// 
			// txtUnitName
			// 
			this.txtUnitName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtUnitName.Location = new System.Drawing.Point(212, 86);
			this.txtUnitName.Name = "txtUnitName";
			this.txtUnitName.Size = new System.Drawing.Size(404, 20);
			this.txtUnitName.TabIndex = 60;
			// 
			// lblUnitsAbbr
			// 
			this.lblUnitsAbbr.AutoSize = true;
			this.lblUnitsAbbr.Location = new System.Drawing.Point(17, 116);
			this.lblUnitsAbbr.Name = "lblUnitsAbbr";
			this.lblUnitsAbbr.Size = new System.Drawing.Size(74, 13);
			this.lblUnitsAbbr.TabIndex = 59;
			this.lblUnitsAbbr.Text = "Скорочено:";
			// 
			// lblUnits
			// 
			this.lblUnits.AutoSize = true;
			this.lblUnits.Location = new System.Drawing.Point(17, 89);
			this.lblUnits.Name = "lblUnits";
			this.lblUnits.Size = new System.Drawing.Size(114, 13);
			this.lblUnits.TabIndex = 58;
			this.lblUnits.Text = "Одиниці виміру:";
			// 
			// chkActive
			// 
			this.chkActive.AutoSize = true;
			this.chkActive.Checked = true;
			this.chkActive.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkActive.Location = new System.Drawing.Point(212, 297);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new System.Drawing.Size(107, 17);
			this.chkActive.TabIndex = 54;
			this.chkActive.Text = "Датчик активний";
			this.chkActive.UseVisualStyleBackColor = true;
			// 
			// txtName
			// 
			this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtName.Location = new System.Drawing.Point(212, 60);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(404, 20);
			this.txtName.TabIndex = 53;
			// 
			// lblParametr
			// 
			this.lblParametr.AutoSize = true;
			this.lblParametr.Location = new System.Drawing.Point(17, 63);
			this.lblParametr.Name = "lblParametr";
			this.lblParametr.Size = new System.Drawing.Size(90, 13);
			this.lblParametr.TabIndex = 57;
			this.lblParametr.Text = "Ім'я параметра:";
			// 
			// tabCalibration
			// 
			this.tabCalibration.Controls.Add(this.panel2);
			this.tabCalibration.Controls.Add(this.panel1);
			this.tabCalibration.Location = new System.Drawing.Point(4, 22);
			this.tabCalibration.Name = "tabCalibration";
			this.tabCalibration.Padding = new System.Windows.Forms.Padding(3);
			this.tabCalibration.Size = new System.Drawing.Size(679, 466);
			this.tabCalibration.TabIndex = 1;
			this.tabCalibration.Text = "Джерело даних";
			this.tabCalibration.UseVisualStyleBackColor = true;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.grpCalibrate);
			this.panel2.Controls.Add(this.grpVirtualSum);
			this.panel2.Controls.Add(this.grpLinear);
			this.panel2.Controls.Add(this.grpCAN);
			this.panel2.Controls.Add(this.grpDirect);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(3, 128);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(673, 335);
			this.panel2.TabIndex = 84;
			// 
			// grpCalibrate
			// 
			this.grpCalibrate.Controls.Add(this.btnExportTAR);
			this.grpCalibrate.Controls.Add(this.numCalibrateVolume);
			this.grpCalibrate.Controls.Add(this.label46);
			this.grpCalibrate.Controls.Add(this.label45);
			this.grpCalibrate.Controls.Add(this.txtCalibrateID);
			this.grpCalibrate.Controls.Add(this.btnCloneCalibrate);
			this.grpCalibrate.Controls.Add(this.btnLoadTAR);
			this.grpCalibrate.Controls.Add(this.label44);
			this.grpCalibrate.Controls.Add(this.txtCalibrateComment);
			this.grpCalibrate.Controls.Add(this.btnEditCalibrPoint);
			this.grpCalibrate.Controls.Add(this.btnCalibrPointDown);
			this.grpCalibrate.Controls.Add(this.btnCalibrPointUp);
			this.grpCalibrate.Controls.Add(this.btnDeleteCalibrPoint);
			this.grpCalibrate.Controls.Add(this.btnAddCalibrPoint);
			this.grpCalibrate.Controls.Add(this.btnCalibrate);
			this.grpCalibrate.Controls.Add(this.lstCalibrationData);
			this.grpCalibrate.Controls.Add(this.lblLastCalibrateDate);
			this.grpCalibrate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpCalibrate.Location = new System.Drawing.Point(0, 0);
			this.grpCalibrate.Name = "grpCalibrate";
			this.grpCalibrate.Size = new System.Drawing.Size(673, 335);
			this.grpCalibrate.TabIndex = 1;
			this.grpCalibrate.TabStop = false;
			this.grpCalibrate.Text = "Налаштування вимірювання за калібрувальними даними";
			this.grpCalibrate.Visible = false;
			// 
			// numCalibrateVolume
			// 
			this.numCalibrateVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.numCalibrateVolume.Location = new System.Drawing.Point(478, 243);
			this.numCalibrateVolume.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
			this.numCalibrateVolume.Name = "numCalibrateVolume";
			this.numCalibrateVolume.Size = new System.Drawing.Size(186, 20);
			this.numCalibrateVolume.TabIndex = 122;
			this.numCalibrateVolume.ValueChanged += new System.EventHandler(this.numCalibrateVolume_ValueChanged);
			// 
			// label46
			// 
			this.label46.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(475, 226);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(69, 13);
			this.label46.TabIndex = 121;
			this.label46.Text = "Об'єм бака";
			// 
			// label45
			// 
			this.label45.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(314, 226);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(67, 13);
			this.label45.TabIndex = 119;
			this.label45.Text = "ID таблиці:";
			// 
			// txtCalibrateID
			// 
			this.txtCalibrateID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCalibrateID.Location = new System.Drawing.Point(317, 243);
			this.txtCalibrateID.Name = "txtCalibrateID";
			this.txtCalibrateID.ReadOnly = true;
			this.txtCalibrateID.Size = new System.Drawing.Size(155, 20);
			this.txtCalibrateID.TabIndex = 118;
			// 
			// btnCloneCalibrate
			// 
			this.btnCloneCalibrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCloneCalibrate.Location = new System.Drawing.Point(448, 112);
			this.btnCloneCalibrate.Name = "btnCloneCalibrate";
			this.btnCloneCalibrate.Size = new System.Drawing.Size(216, 31);
			this.btnCloneCalibrate.TabIndex = 117;
			this.btnCloneCalibrate.Text = "Копіювати таблицю з ...";
			this.btnCloneCalibrate.UseVisualStyleBackColor = true;
			this.btnCloneCalibrate.Click += new System.EventHandler(this.btnCloneCalibrate_Click);
			// 
			// btnLoadTAR
			// 
			this.btnLoadTAR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnLoadTAR.Location = new System.Drawing.Point(448, 75);
			this.btnLoadTAR.Name = "btnLoadTAR";
			this.btnLoadTAR.Size = new System.Drawing.Size(216, 31);
			this.btnLoadTAR.TabIndex = 116;
			this.btnLoadTAR.Text = "Завантажити таріровку";
			this.btnLoadTAR.UseVisualStyleBackColor = true;
			this.btnLoadTAR.Click += new System.EventHandler(this.btnLoadTAR_Click);
			// 
			// label44
			// 
			this.label44.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(314, 266);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(133, 13);
			this.label44.TabIndex = 115;
			this.label44.Text = "Коментар до таблиці:";
			// 
			// txtCalibrateComment
			// 
			this.txtCalibrateComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCalibrateComment.Location = new System.Drawing.Point(317, 283);
			this.txtCalibrateComment.Name = "txtCalibrateComment";
			this.txtCalibrateComment.Size = new System.Drawing.Size(347, 20);
			this.txtCalibrateComment.TabIndex = 114;
			// 
			// btnEditCalibrPoint
			// 
			this.btnEditCalibrPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEditCalibrPoint.Location = new System.Drawing.Point(313, 70);
			this.btnEditCalibrPoint.Name = "btnEditCalibrPoint";
			this.btnEditCalibrPoint.Size = new System.Drawing.Size(119, 23);
			this.btnEditCalibrPoint.TabIndex = 113;
			this.btnEditCalibrPoint.Text = "Змінити точку";
			this.btnEditCalibrPoint.UseVisualStyleBackColor = true;
			this.btnEditCalibrPoint.Click += new System.EventHandler(this.btnEditCalibrPoint_Click);
			// 
			// btnCalibrPointDown
			// 
			this.btnCalibrPointDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCalibrPointDown.Image = global::GGExplorer.Client.Properties.Resources.barmenudown;
			this.btnCalibrPointDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCalibrPointDown.Location = new System.Drawing.Point(313, 187);
			this.btnCalibrPointDown.Name = "btnCalibrPointDown";
			this.btnCalibrPointDown.Size = new System.Drawing.Size(119, 23);
			this.btnCalibrPointDown.TabIndex = 112;
			this.btnCalibrPointDown.Text = "Вниз";
			this.btnCalibrPointDown.UseVisualStyleBackColor = true;
			this.btnCalibrPointDown.Click += new System.EventHandler(this.btnCalibrPointDown_Click);
			// 
			// btnCalibrPointUp
			// 
			this.btnCalibrPointUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCalibrPointUp.Image = global::GGExplorer.Client.Properties.Resources.barmenuup;
			this.btnCalibrPointUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCalibrPointUp.Location = new System.Drawing.Point(313, 158);
			this.btnCalibrPointUp.Name = "btnCalibrPointUp";
			this.btnCalibrPointUp.Size = new System.Drawing.Size(119, 23);
			this.btnCalibrPointUp.TabIndex = 111;
			this.btnCalibrPointUp.Text = "Вгору";
			this.btnCalibrPointUp.UseVisualStyleBackColor = true;
			this.btnCalibrPointUp.Click += new System.EventHandler(this.btnCalibrPointUp_Click);
			// 
			// btnDeleteCalibrPoint
			// 
			this.btnDeleteCalibrPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDeleteCalibrPoint.Location = new System.Drawing.Point(313, 99);
			this.btnDeleteCalibrPoint.Name = "btnDeleteCalibrPoint";
			this.btnDeleteCalibrPoint.Size = new System.Drawing.Size(119, 23);
			this.btnDeleteCalibrPoint.TabIndex = 110;
			this.btnDeleteCalibrPoint.Text = "Видалити крапку";
			this.btnDeleteCalibrPoint.UseVisualStyleBackColor = true;
			this.btnDeleteCalibrPoint.Click += new System.EventHandler(this.btnDeleteCalibrPoint_Click);
			// 
			// btnAddCalibrPoint
			// 
			this.btnAddCalibrPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddCalibrPoint.Location = new System.Drawing.Point(313, 41);
			this.btnAddCalibrPoint.Name = "btnAddCalibrPoint";
			this.btnAddCalibrPoint.Size = new System.Drawing.Size(119, 23);
			this.btnAddCalibrPoint.TabIndex = 109;
			this.btnAddCalibrPoint.Text = "Додати крапку";
			this.btnAddCalibrPoint.UseVisualStyleBackColor = true;
			this.btnAddCalibrPoint.Click += new System.EventHandler(this.btnAddCalibrPoint_Click);
			// 
			// btnCalibrate
			// 
			this.btnCalibrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCalibrate.Location = new System.Drawing.Point(448, 38);
			this.btnCalibrate.Name = "btnCalibrate";
			this.btnCalibrate.Size = new System.Drawing.Size(216, 31);
			this.btnCalibrate.TabIndex = 108;
			this.btnCalibrate.Text = "Провести калібрування датчика";
			this.btnCalibrate.UseVisualStyleBackColor = true;
			this.btnCalibrate.Click += new System.EventHandler(this.btnCalibrate_Click);
			// 
			// lstCalibrationData
			// 
			this.lstCalibrationData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstCalibrationData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.lstCalibrationData.FullRowSelect = true;
			this.lstCalibrationData.GridLines = true;
			this.lstCalibrationData.HideSelection = false;
			this.lstCalibrationData.Location = new System.Drawing.Point(12, 19);
			this.lstCalibrationData.MultiSelect = false;
			this.lstCalibrationData.Name = "lstCalibrationData";
			this.lstCalibrationData.Size = new System.Drawing.Size(295, 284);
			this.lstCalibrationData.TabIndex = 80;
			this.lstCalibrationData.UseCompatibleStateImageBehavior = false;
			this.lstCalibrationData.View = System.Windows.Forms.View.Details;
			this.lstCalibrationData.ItemActivate += new System.EventHandler(this.lstCalibrationData_ItemActivate);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Значення АЦП";
			this.columnHeader1.Width = 97;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Значення датчика";
			this.columnHeader2.Width = 121;
			// 
			// lblLastCalibrateDate
			// 
			this.lblLastCalibrateDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblLastCalibrateDate.AutoSize = true;
			this.lblLastCalibrateDate.ForeColor = System.Drawing.Color.Teal;
			this.lblLastCalibrateDate.Location = new System.Drawing.Point(9, 316);
			this.lblLastCalibrateDate.Name = "lblLastCalibrateDate";
			this.lblLastCalibrateDate.Size = new System.Drawing.Size(221, 13);
			this.lblLastCalibrateDate.TabIndex = 79;
			this.lblLastCalibrateDate.Text = "Дата останнього калібрування: 12.02.2009г.";
			// 
			// grpVirtualSum
			// 
			this.grpVirtualSum.Controls.Add(this.pnlVirtualSum);
			this.grpVirtualSum.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpVirtualSum.Location = new System.Drawing.Point(0, 0);
			this.grpVirtualSum.Name = "grpVirtualSum";
			this.grpVirtualSum.Size = new System.Drawing.Size(673, 335);
			this.grpVirtualSum.TabIndex = 114;
			this.grpVirtualSum.TabStop = false;
			this.grpVirtualSum.Text = "Налаштування віртуального датчика";
			// 
			// pnlVirtualSum
			// 
			this.pnlVirtualSum.Controls.Add(this.numVirtMaxValue);
			this.pnlVirtualSum.Controls.Add(this.label40);
			this.pnlVirtualSum.Controls.Add(this.numVirtMinValue);
			this.pnlVirtualSum.Controls.Add(this.label41);
			this.pnlVirtualSum.Controls.Add(this.txtVirtualExpression);
			this.pnlVirtualSum.Controls.Add(this.label14);
			this.pnlVirtualSum.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlVirtualSum.Location = new System.Drawing.Point(3, 16);
			this.pnlVirtualSum.Name = "pnlVirtualSum";
			this.pnlVirtualSum.Size = new System.Drawing.Size(667, 316);
			this.pnlVirtualSum.TabIndex = 105;
			// 
			// numVirtMaxValue
			// 
			this.numVirtMaxValue.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.numVirtMaxValue.Location = new System.Drawing.Point(250, 232);
			this.numVirtMaxValue.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
			this.numVirtMaxValue.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
			this.numVirtMaxValue.Name = "numVirtMaxValue";
			this.numVirtMaxValue.Size = new System.Drawing.Size(312, 20);
			this.numVirtMaxValue.TabIndex = 23;
			// 
			// label40
			// 
			this.label40.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(104, 234);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(137, 13);
			this.label40.TabIndex = 22;
			this.label40.Text = "Максимальне значення:";
			// 
			// numVirtMinValue
			// 
			this.numVirtMinValue.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.numVirtMinValue.Location = new System.Drawing.Point(250, 205);
			this.numVirtMinValue.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
			this.numVirtMinValue.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
			this.numVirtMinValue.Name = "numVirtMinValue";
			this.numVirtMinValue.Size = new System.Drawing.Size(312, 20);
			this.numVirtMinValue.TabIndex = 21;
			// 
			// label41
			// 
			this.label41.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(113, 207);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(131, 13);
			this.label41.TabIndex = 20;
			this.label41.Text = "Мінімальне значення:";
			// 
			// txtVirtualExpression
			// 
			this.txtVirtualExpression.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtVirtualExpression.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtVirtualExpression.Location = new System.Drawing.Point(9, 38);
			this.txtVirtualExpression.Multiline = true;
			this.txtVirtualExpression.Name = "txtVirtualExpression";
			this.txtVirtualExpression.Size = new System.Drawing.Size(646, 149);
			this.txtVirtualExpression.TabIndex = 1;
			// 
			// label14
			// 
			this.label14.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(29, 17);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(247, 13);
			this.label14.TabIndex = 0;
			this.label14.Text = "Вираз для обчислення значення датчика:";
			// 
			// grpLinear
			// 
			this.grpLinear.Controls.Add(this.numMaxAdcValue);
			this.grpLinear.Controls.Add(this.numMinAdcValue);
			this.grpLinear.Controls.Add(this.numMaxValue);
			this.grpLinear.Controls.Add(this.numMinValue);
			this.grpLinear.Controls.Add(this.lblMaxPropertyVoltage);
			this.grpLinear.Controls.Add(this.lblMinPropertyVoltage);
			this.grpLinear.Controls.Add(this.lblUnitShort2);
			this.grpLinear.Controls.Add(this.lblUnitShort1);
			this.grpLinear.Controls.Add(this.lblMaxValue);
			this.grpLinear.Controls.Add(this.lblMinValue);
			this.grpLinear.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpLinear.Location = new System.Drawing.Point(0, 0);
			this.grpLinear.Name = "grpLinear";
			this.grpLinear.Size = new System.Drawing.Size(673, 335);
			this.grpLinear.TabIndex = 0;
			this.grpLinear.TabStop = false;
			this.grpLinear.Text = "Налаштування лінійного виміру даних";
			// 
			// numMaxAdcValue
			// 
			this.numMaxAdcValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.numMaxAdcValue.Location = new System.Drawing.Point(544, 75);
			this.numMaxAdcValue.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
			this.numMaxAdcValue.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
			this.numMaxAdcValue.Name = "numMaxAdcValue";
			this.numMaxAdcValue.Size = new System.Drawing.Size(74, 20);
			this.numMaxAdcValue.TabIndex = 102;
			this.numMaxAdcValue.Value = new decimal(new int[] {
            48,
            0,
            0,
            0});
			// 
			// numMinAdcValue
			// 
			this.numMinAdcValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.numMinAdcValue.Location = new System.Drawing.Point(544, 49);
			this.numMinAdcValue.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
			this.numMinAdcValue.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
			this.numMinAdcValue.Name = "numMinAdcValue";
			this.numMinAdcValue.Size = new System.Drawing.Size(74, 20);
			this.numMinAdcValue.TabIndex = 101;
			// 
			// numMaxValue
			// 
			this.numMaxValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.numMaxValue.DecimalPlaces = 3;
			this.numMaxValue.Location = new System.Drawing.Point(260, 75);
			this.numMaxValue.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
			this.numMaxValue.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
			this.numMaxValue.Name = "numMaxValue";
			this.numMaxValue.Size = new System.Drawing.Size(75, 20);
			this.numMaxValue.TabIndex = 100;
			this.numMaxValue.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			// 
			// numMinValue
			// 
			this.numMinValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.numMinValue.DecimalPlaces = 3;
			this.numMinValue.Location = new System.Drawing.Point(260, 49);
			this.numMinValue.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
			this.numMinValue.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
			this.numMinValue.Name = "numMinValue";
			this.numMinValue.Size = new System.Drawing.Size(75, 20);
			this.numMinValue.TabIndex = 99;
			// 
			// lblMaxPropertyVoltage
			// 
			this.lblMaxPropertyVoltage.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblMaxPropertyVoltage.AutoSize = true;
			this.lblMaxPropertyVoltage.Location = new System.Drawing.Point(361, 77);
			this.lblMaxPropertyVoltage.Name = "lblMaxPropertyVoltage";
			this.lblMaxPropertyVoltage.Size = new System.Drawing.Size(177, 13);
			this.lblMaxPropertyVoltage.TabIndex = 94;
			this.lblMaxPropertyVoltage.Text = "відповідне значення АЦП:";
			// 
			// lblMinPropertyVoltage
			// 
			this.lblMinPropertyVoltage.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblMinPropertyVoltage.AutoSize = true;
			this.lblMinPropertyVoltage.Location = new System.Drawing.Point(361, 51);
			this.lblMinPropertyVoltage.Name = "lblMinPropertyVoltage";
			this.lblMinPropertyVoltage.Size = new System.Drawing.Size(177, 13);
			this.lblMinPropertyVoltage.TabIndex = 95;
			this.lblMinPropertyVoltage.Text = "відповідне значення АЦП:";
			// 
			// lblUnitShort2
			// 
			this.lblUnitShort2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblUnitShort2.AutoSize = true;
			this.lblUnitShort2.Location = new System.Drawing.Point(341, 77);
			this.lblUnitShort2.Name = "lblUnitShort2";
			this.lblUnitShort2.Size = new System.Drawing.Size(16, 13);
			this.lblUnitShort2.TabIndex = 90;
			this.lblUnitShort2.Text = "л.";
			// 
			// lblUnitShort1
			// 
			this.lblUnitShort1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblUnitShort1.AutoSize = true;
			this.lblUnitShort1.Location = new System.Drawing.Point(341, 51);
			this.lblUnitShort1.Name = "lblUnitShort1";
			this.lblUnitShort1.Size = new System.Drawing.Size(16, 13);
			this.lblUnitShort1.TabIndex = 92;
			this.lblUnitShort1.Text = "л.";
			// 
			// lblMaxValue
			// 
			this.lblMaxValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblMaxValue.AutoSize = true;
			this.lblMaxValue.Location = new System.Drawing.Point(55, 77);
			this.lblMaxValue.Name = "lblMaxValue";
			this.lblMaxValue.Size = new System.Drawing.Size(195, 13);
			this.lblMaxValue.TabIndex = 88;
			this.lblMaxValue.Text = "Максимальне значення параметра:";
			// 
			// lblMinValue
			// 
			this.lblMinValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblMinValue.AutoSize = true;
			this.lblMinValue.Location = new System.Drawing.Point(55, 51);
			this.lblMinValue.Name = "lblMinValue";
			this.lblMinValue.Size = new System.Drawing.Size(189, 13);
			this.lblMinValue.TabIndex = 89;
			this.lblMinValue.Text = "Мінімальне значення параметра:";
			// 
			// grpCAN
			// 
			this.grpCAN.Controls.Add(this.grpCANParams);
			this.grpCAN.Controls.Add(this.groupBox4);
			this.grpCAN.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpCAN.Location = new System.Drawing.Point(0, 0);
			this.grpCAN.Name = "grpCAN";
			this.grpCAN.Size = new System.Drawing.Size(673, 335);
			this.grpCAN.TabIndex = 107;
			this.grpCAN.TabStop = false;
			this.grpCAN.Text = "Блок даних CAN";
			// 
			// grpCANParams
			// 
			this.grpCANParams.Controls.Add(this.numCANMaxValue);
			this.grpCANParams.Controls.Add(this.label38);
			this.grpCANParams.Controls.Add(this.numCANMinValue);
			this.grpCANParams.Controls.Add(this.label39);
			this.grpCANParams.Controls.Add(this.label35);
			this.grpCANParams.Controls.Add(this.txtCANFormula);
			this.grpCANParams.Controls.Add(this.numCANConditionEq);
			this.grpCANParams.Controls.Add(this.label34);
			this.grpCANParams.Controls.Add(this.numCANConditionMask);
			this.grpCANParams.Controls.Add(this.label33);
			this.grpCANParams.Controls.Add(this.numCANConditionIdx);
			this.grpCANParams.Controls.Add(this.label32);
			this.grpCANParams.Controls.Add(this.numCANSPNLen);
			this.grpCANParams.Controls.Add(this.label31);
			this.grpCANParams.Controls.Add(this.numCANSPN);
			this.grpCANParams.Controls.Add(this.label30);
			this.grpCANParams.Controls.Add(this.label29);
			this.grpCANParams.Controls.Add(this.txtCANDescription);
			this.grpCANParams.Controls.Add(this.numCANPGN);
			this.grpCANParams.Controls.Add(this.label28);
			this.grpCANParams.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpCANParams.Location = new System.Drawing.Point(203, 16);
			this.grpCANParams.Name = "grpCANParams";
			this.grpCANParams.Size = new System.Drawing.Size(467, 316);
			this.grpCANParams.TabIndex = 1;
			this.grpCANParams.TabStop = false;
			this.grpCANParams.Text = "Параметри";
			// 
			// numCANMaxValue
			// 
			this.numCANMaxValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.numCANMaxValue.Location = new System.Drawing.Point(189, 320);
			this.numCANMaxValue.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
			this.numCANMaxValue.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
			this.numCANMaxValue.Name = "numCANMaxValue";
			this.numCANMaxValue.Size = new System.Drawing.Size(266, 20);
			this.numCANMaxValue.TabIndex = 19;
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(43, 322);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(137, 13);
			this.label38.TabIndex = 18;
			this.label38.Text = "Максимальне значення:";
			// 
			// numCANMinValue
			// 
			this.numCANMinValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.numCANMinValue.Location = new System.Drawing.Point(189, 293);
			this.numCANMinValue.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
			this.numCANMinValue.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
			this.numCANMinValue.Name = "numCANMinValue";
			this.numCANMinValue.Size = new System.Drawing.Size(266, 20);
			this.numCANMinValue.TabIndex = 17;
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(52, 295);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(131, 13);
			this.label39.TabIndex = 16;
			this.label39.Text = "Мінімальне значення:";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(43, 183);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(140, 13);
			this.label35.TabIndex = 15;
			this.label35.Text = "Формула пост-обробки:";
			// 
			// txtCANFormula
			// 
			this.txtCANFormula.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCANFormula.Location = new System.Drawing.Point(189, 180);
			this.txtCANFormula.Multiline = true;
			this.txtCANFormula.Name = "txtCANFormula";
			this.txtCANFormula.Size = new System.Drawing.Size(266, 45);
			this.txtCANFormula.TabIndex = 14;
			// 
			// numCANConditionEq
			// 
			this.numCANConditionEq.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.numCANConditionEq.Location = new System.Drawing.Point(189, 154);
			this.numCANConditionEq.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numCANConditionEq.Name = "numCANConditionEq";
			this.numCANConditionEq.Size = new System.Drawing.Size(266, 20);
			this.numCANConditionEq.TabIndex = 13;
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(12, 158);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(171, 13);
			this.label34.TabIndex = 12;
			this.label34.Text = "Перевірочне значення умови:";
			// 
			// numCANConditionMask
			// 
			this.numCANConditionMask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.numCANConditionMask.Location = new System.Drawing.Point(189, 127);
			this.numCANConditionMask.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numCANConditionMask.Name = "numCANConditionMask";
			this.numCANConditionMask.Size = new System.Drawing.Size(266, 20);
			this.numCANConditionMask.TabIndex = 11;
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(96, 131);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(87, 13);
			this.label33.TabIndex = 10;
			this.label33.Text = "Маска умови:";
			// 
			// numCANConditionIdx
			// 
			this.numCANConditionIdx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.numCANConditionIdx.Location = new System.Drawing.Point(189, 100);
			this.numCANConditionIdx.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numCANConditionIdx.Name = "numCANConditionIdx";
			this.numCANConditionIdx.Size = new System.Drawing.Size(266, 20);
			this.numCANConditionIdx.TabIndex = 9;
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(91, 104);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(92, 13);
			this.label32.TabIndex = 8;
			this.label32.Text = "Індекс умови:";
			// 
			// numCANSPNLen
			// 
			this.numCANSPNLen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.numCANSPNLen.Location = new System.Drawing.Point(189, 73);
			this.numCANSPNLen.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numCANSPNLen.Name = "numCANSPNLen";
			this.numCANSPNLen.Size = new System.Drawing.Size(266, 20);
			this.numCANSPNLen.TabIndex = 7;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(70, 77);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(113, 13);
			this.label31.TabIndex = 6;
			this.label31.Text = "Довжина сенсора SPN:";
			// 
			// numCANSPN
			// 
			this.numCANSPN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.numCANSPN.Location = new System.Drawing.Point(189, 46);
			this.numCANSPN.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numCANSPN.Name = "numCANSPN";
			this.numCANSPN.Size = new System.Drawing.Size(266, 20);
			this.numCANSPN.TabIndex = 5;
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(65, 50);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(118, 13);
			this.label30.TabIndex = 4;
			this.label30.Text = "Індекс сенсора SPN:";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(123, 236);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(60, 13);
			this.label29.TabIndex = 3;
			this.label29.Text = "Опис:";
			// 
			// txtCANDescription
			// 
			this.txtCANDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCANDescription.Location = new System.Drawing.Point(189, 233);
			this.txtCANDescription.Multiline = true;
			this.txtCANDescription.Name = "txtCANDescription";
			this.txtCANDescription.Size = new System.Drawing.Size(266, 54);
			this.txtCANDescription.TabIndex = 2;
			// 
			// numCANPGN
			// 
			this.numCANPGN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.numCANPGN.Location = new System.Drawing.Point(189, 19);
			this.numCANPGN.Maximum = new decimal(new int[] {
            16777216,
            0,
            0,
            0});
			this.numCANPGN.Name = "numCANPGN";
			this.numCANPGN.Size = new System.Drawing.Size(266, 20);
			this.numCANPGN.TabIndex = 1;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(113, 23);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(70, 13);
			this.label28.TabIndex = 0;
			this.label28.Text = "Номер PGN:";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.lstCAN);
			this.groupBox4.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupBox4.Location = new System.Drawing.Point(3, 16);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(200, 316);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Передвстановлення CAN";
			// 
			// lstCAN
			// 
			this.lstCAN.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
			this.lstCAN.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstCAN.FullRowSelect = true;
			this.lstCAN.HideSelection = false;
			this.lstCAN.Location = new System.Drawing.Point(3, 16);
			this.lstCAN.MultiSelect = false;
			this.lstCAN.Name = "lstCAN";
			this.lstCAN.Size = new System.Drawing.Size(194, 297);
			this.lstCAN.TabIndex = 0;
			this.lstCAN.UseCompatibleStateImageBehavior = false;
			this.lstCAN.View = System.Windows.Forms.View.Details;
			this.lstCAN.SelectedIndexChanged += new System.EventHandler(this.lstCAN_SelectedIndexChanged);
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "";
			this.columnHeader3.Width = 180;
			// 
			// grpDirect
			// 
			this.grpDirect.Controls.Add(this.numDirectMaxValue);
			this.grpDirect.Controls.Add(this.numDirectMinValue);
			this.grpDirect.Controls.Add(this.lblUnitShort7);
			this.grpDirect.Controls.Add(this.lblUnitShort6);
			this.grpDirect.Controls.Add(this.label12);
			this.grpDirect.Controls.Add(this.label13);
			this.grpDirect.Controls.Add(this.label3);
			this.grpDirect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpDirect.Location = new System.Drawing.Point(0, 0);
			this.grpDirect.Name = "grpDirect";
			this.grpDirect.Size = new System.Drawing.Size(673, 335);
			this.grpDirect.TabIndex = 8;
			this.grpDirect.TabStop = false;
			this.grpDirect.Text = "Пряме значення";
			// 
			// numDirectMaxValue
			// 
			this.numDirectMaxValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.numDirectMaxValue.Location = new System.Drawing.Point(329, 123);
			this.numDirectMaxValue.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
			this.numDirectMaxValue.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
			this.numDirectMaxValue.Name = "numDirectMaxValue";
			this.numDirectMaxValue.Size = new System.Drawing.Size(197, 20);
			this.numDirectMaxValue.TabIndex = 106;
			this.numDirectMaxValue.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			// 
			// numDirectMinValue
			// 
			this.numDirectMinValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.numDirectMinValue.Location = new System.Drawing.Point(329, 97);
			this.numDirectMinValue.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
			this.numDirectMinValue.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
			this.numDirectMinValue.Name = "numDirectMinValue";
			this.numDirectMinValue.Size = new System.Drawing.Size(197, 20);
			this.numDirectMinValue.TabIndex = 105;
			this.numDirectMinValue.Value = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
			// 
			// lblUnitShort7
			// 
			this.lblUnitShort7.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblUnitShort7.AutoSize = true;
			this.lblUnitShort7.Location = new System.Drawing.Point(532, 125);
			this.lblUnitShort7.Name = "lblUnitShort7";
			this.lblUnitShort7.Size = new System.Drawing.Size(16, 13);
			this.lblUnitShort7.TabIndex = 103;
			this.lblUnitShort7.Text = "л.";
			// 
			// lblUnitShort6
			// 
			this.lblUnitShort6.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblUnitShort6.AutoSize = true;
			this.lblUnitShort6.Location = new System.Drawing.Point(532, 99);
			this.lblUnitShort6.Name = "lblUnitShort6";
			this.lblUnitShort6.Size = new System.Drawing.Size(16, 13);
			this.lblUnitShort6.TabIndex = 104;
			this.lblUnitShort6.Text = "л.";
			// 
			// label12
			// 
			this.label12.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(124, 125);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(195, 13);
			this.label12.TabIndex = 101;
			this.label12.Text = "Максимальне значення параметра:";
			// 
			// label13
			// 
			this.label13.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(124, 99);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(189, 13);
			this.label13.TabIndex = 102;
			this.label13.Text = "Мінімальне значення параметра:";
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(155, 34);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(363, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "У цьому режимі значення АЦП сприймається як значення датчика";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radCAN);
			this.panel1.Controls.Add(this.radVirtualSum);
			this.panel1.Controls.Add(this.radDirectValue);
			this.panel1.Controls.Add(this.radCalibrate);
			this.panel1.Controls.Add(this.radLinear);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(673, 125);
			this.panel1.TabIndex = 83;
			// 
			// radCAN
			// 
			this.radCAN.AutoSize = true;
			this.radCAN.Location = new System.Drawing.Point(12, 95);
			this.radCAN.Name = "radCAN";
			this.radCAN.Size = new System.Drawing.Size(115, 17);
			this.radCAN.TabIndex = 89;
			this.radCAN.Text = "Блок даних CAN";
			this.radCAN.UseVisualStyleBackColor = true;
			this.radCAN.CheckedChanged += new System.EventHandler(this.radCalibrate_CheckedChanged);
			// 
			// radVirtualSum
			// 
			this.radVirtualSum.AutoSize = true;
			this.radVirtualSum.Location = new System.Drawing.Point(12, 72);
			this.radVirtualSum.Name = "radVirtualSum";
			this.radVirtualSum.Size = new System.Drawing.Size(129, 17);
			this.radVirtualSum.TabIndex = 88;
			this.radVirtualSum.Text = "Віртуальний датчик";
			this.radVirtualSum.UseVisualStyleBackColor = true;
			this.radVirtualSum.CheckedChanged += new System.EventHandler(this.radCalibrate_CheckedChanged);
			// 
			// radDirectValue
			// 
			this.radDirectValue.AutoSize = true;
			this.radDirectValue.Location = new System.Drawing.Point(12, 49);
			this.radDirectValue.Name = "radDirectValue";
			this.radDirectValue.Size = new System.Drawing.Size(115, 17);
			this.radDirectValue.TabIndex = 83;
			this.radDirectValue.Text = "Пряме значення";
			this.radDirectValue.UseVisualStyleBackColor = true;
			this.radDirectValue.CheckedChanged += new System.EventHandler(this.radCalibrate_CheckedChanged);
			// 
			// radCalibrate
			// 
			this.radCalibrate.AutoSize = true;
			this.radCalibrate.Location = new System.Drawing.Point(12, 26);
			this.radCalibrate.Name = "radCalibrate";
			this.radCalibrate.Size = new System.Drawing.Size(225, 17);
			this.radCalibrate.TabIndex = 82;
			this.radCalibrate.Text = "Вимірювання за калібрувальними даними";
			this.radCalibrate.UseVisualStyleBackColor = true;
			this.radCalibrate.CheckedChanged += new System.EventHandler(this.radCalibrate_CheckedChanged);
			// 
			// radLinear
			// 
			this.radLinear.AutoSize = true;
			this.radLinear.Checked = true;
			this.radLinear.Location = new System.Drawing.Point(12, 3);
			this.radLinear.Name = "radLinear";
			this.radLinear.Size = new System.Drawing.Size(134, 17);
			this.radLinear.TabIndex = 81;
			this.radLinear.TabStop = true;
			this.radLinear.Text = "Лінійний вимір";
			this.radLinear.UseVisualStyleBackColor = true;
			// 
			// tabGraphic
			// 
			this.tabGraphic.Controls.Add(this.numConsumptionStep);
			this.tabGraphic.Controls.Add(this.numConsumptionWindow);
			this.tabGraphic.Controls.Add(this.label43);
			this.tabGraphic.Controls.Add(this.label42);
			this.tabGraphic.Controls.Add(this.cmbChartType);
			this.tabGraphic.Controls.Add(this.label19);
			this.tabGraphic.Controls.Add(this.chkChartVisible);
			this.tabGraphic.Controls.Add(this.chkPrefFilter);
			this.tabGraphic.Controls.Add(this.numSecondaryAlpha);
			this.tabGraphic.Controls.Add(this.label6);
			this.tabGraphic.Controls.Add(this.label9);
			this.tabGraphic.Controls.Add(this.label8);
			this.tabGraphic.Controls.Add(this.txtFormatString);
			this.tabGraphic.Controls.Add(this.label4);
			this.tabGraphic.Controls.Add(this.btnFuelingSettings);
			this.tabGraphic.Controls.Add(this.btnFilterSettings);
			this.tabGraphic.Controls.Add(this.cmbFuelingAlgo);
			this.tabGraphic.Controls.Add(this.cmbFilterAlgo);
			this.tabGraphic.Controls.Add(this.label7);
			this.tabGraphic.Controls.Add(this.label5);
			this.tabGraphic.Controls.Add(this.label1);
			this.tabGraphic.Controls.Add(this.pnlSecondLineColor);
			this.tabGraphic.Controls.Add(this.pnlMainLineColor);
			this.tabGraphic.Controls.Add(this.numScaleMax);
			this.tabGraphic.Controls.Add(this.numScaleMin);
			this.tabGraphic.Controls.Add(this.numSecondLineWidth);
			this.tabGraphic.Controls.Add(this.numMainLineWidth);
			this.tabGraphic.Controls.Add(this.lblLineThickness);
			this.tabGraphic.Controls.Add(this.lblLineType);
			this.tabGraphic.Controls.Add(this.cmbSecondLineType);
			this.tabGraphic.Controls.Add(this.cmbMainLineType);
			this.tabGraphic.Controls.Add(this.lblTo);
			this.tabGraphic.Controls.Add(this.lblFrom);
			this.tabGraphic.Controls.Add(this.chkRangeScale);
			this.tabGraphic.Controls.Add(this.lblUnitShort5);
			this.tabGraphic.Controls.Add(this.lblUnitShort4);
			this.tabGraphic.Location = new System.Drawing.Point(4, 22);
			this.tabGraphic.Name = "tabGraphic";
			this.tabGraphic.Padding = new System.Windows.Forms.Padding(3);
			this.tabGraphic.Size = new System.Drawing.Size(734, 511);
			this.tabGraphic.TabIndex = 2;
			this.tabGraphic.Text = "Графік";
			this.tabGraphic.UseVisualStyleBackColor = true;
			// 
			// numConsumptionStep
			// 
			this.numConsumptionStep.Location = new System.Drawing.Point(221, 363);
			this.numConsumptionStep.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numConsumptionStep.Name = "numConsumptionStep";
			this.numConsumptionStep.Size = new System.Drawing.Size(197, 20);
			this.numConsumptionStep.TabIndex = 90;
			// 
			// numConsumptionWindow
			// 
			this.numConsumptionWindow.Location = new System.Drawing.Point(221, 337);
			this.numConsumptionWindow.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.numConsumptionWindow.Name = "numConsumptionWindow";
			this.numConsumptionWindow.Size = new System.Drawing.Size(197, 20);
			this.numConsumptionWindow.TabIndex = 89;
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(16, 365);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(163, 13);
			this.label43.TabIndex = 88;
			this.label43.Text = "Графік витрати – крок, метрів:";
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(16, 339);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(168, 13);
			this.label42.TabIndex = 87;
			this.label42.Text = "Графік витрати – вікно, метрів:";
			// 
			// cmbChartType
			// 
			this.cmbChartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbChartType.FormattingEnabled = true;
			this.cmbChartType.Items.AddRange(new object[] {
            "Дати",
            "Пробігу",
            "Мотогодин",
            "Діапазонів"});
			this.cmbChartType.Location = new System.Drawing.Point(221, 36);
			this.cmbChartType.Name = "cmbChartType";
			this.cmbChartType.Size = new System.Drawing.Size(197, 21);
			this.cmbChartType.TabIndex = 86;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(16, 39);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(201, 13);
			this.label19.TabIndex = 85;
			this.label19.Text = "За замовчуванням показувати графік від:";
			// 
			// chkChartVisible
			// 
			this.chkChartVisible.AutoSize = true;
			this.chkChartVisible.Location = new System.Drawing.Point(19, 9);
			this.chkChartVisible.Name = "chkChartVisible";
			this.chkChartVisible.Size = new System.Drawing.Size(129, 17);
			this.chkChartVisible.TabIndex = 82;
			this.chkChartVisible.Text = "Показувати графік";
			this.chkChartVisible.UseVisualStyleBackColor = true;
			// 
			// chkPrefFilter
			// 
			this.chkPrefFilter.AutoSize = true;
			this.chkPrefFilter.Location = new System.Drawing.Point(19, 55);
			this.chkPrefFilter.Name = "chkPrefFilter";
			this.chkPrefFilter.Size = new System.Drawing.Size(298, 17);
			this.chkPrefFilter.TabIndex = 81;
			this.chkPrefFilter.Text = "За промовчанням показувати відфільтрований графік";
			this.chkPrefFilter.UseVisualStyleBackColor = true;
			// 
			// numSecondaryAlpha
			// 
			this.numSecondaryAlpha.Location = new System.Drawing.Point(221, 201);
			this.numSecondaryAlpha.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numSecondaryAlpha.Name = "numSecondaryAlpha";
			this.numSecondaryAlpha.Size = new System.Drawing.Size(82, 20);
			this.numSecondaryAlpha.TabIndex = 79;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(16, 203);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(183, 13);
			this.label6.TabIndex = 78;
			this.label6.Text = "Прозорість вторинної функції:";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(16, 177);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(152, 13);
			this.label9.TabIndex = 77;
			this.label9.Text = "Лінія згладженої функції:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(16, 151);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(139, 13);
			this.label8.TabIndex = 76;
			this.label8.Text = "Лінія основної функції:";
			// 
			// txtFormatString
			// 
			this.txtFormatString.Location = new System.Drawing.Point(221, 241);
			this.txtFormatString.Name = "txtFormatString";
			this.txtFormatString.Size = new System.Drawing.Size(197, 20);
			this.txtFormatString.TabIndex = 72;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(16, 244);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(167, 13);
			this.label4.TabIndex = 71;
			this.label4.Text = "Рядок форматування осі Y:";
			// 
			// btnFuelingSettings
			// 
			this.btnFuelingSettings.Location = new System.Drawing.Point(424, 310);
			this.btnFuelingSettings.Name = "btnFuelingSettings";
			this.btnFuelingSettings.Size = new System.Drawing.Size(75, 21);
			this.btnFuelingSettings.TabIndex = 70;
			this.btnFuelingSettings.Text = "Налаштувати";
			this.btnFuelingSettings.UseVisualStyleBackColor = true;
			this.btnFuelingSettings.Click += new System.EventHandler(this.btnFuelingSettings_Click);
			// 
			// btnFilterSettings
			// 
			this.btnFilterSettings.Location = new System.Drawing.Point(424, 283);
			this.btnFilterSettings.Name = "btnFilterSettings";
			this.btnFilterSettings.Size = new System.Drawing.Size(75, 21);
			this.btnFilterSettings.TabIndex = 69;
			this.btnFilterSettings.Text = "Налаштувати";
			this.btnFilterSettings.UseVisualStyleBackColor = true;
			this.btnFilterSettings.Click += new System.EventHandler(this.btnFilterSettings_Click);
			// 
			// cmbFuelingAlgo
			// 
			this.cmbFuelingAlgo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFuelingAlgo.FormattingEnabled = true;
			this.cmbFuelingAlgo.Location = new System.Drawing.Point(221, 310);
			this.cmbFuelingAlgo.Name = "cmbFuelingAlgo";
			this.cmbFuelingAlgo.Size = new System.Drawing.Size(197, 21);
			this.cmbFuelingAlgo.TabIndex = 68;
			this.cmbFuelingAlgo.SelectedIndexChanged += new System.EventHandler(this.cmbFuelingAlgo_SelectedIndexChanged);
			// 
			// cmbFilterAlgo
			// 
			this.cmbFilterAlgo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFilterAlgo.FormattingEnabled = true;
			this.cmbFilterAlgo.Location = new System.Drawing.Point(221, 283);
			this.cmbFilterAlgo.Name = "cmbFilterAlgo";
			this.cmbFilterAlgo.Size = new System.Drawing.Size(197, 21);
			this.cmbFilterAlgo.TabIndex = 67;
			this.cmbFilterAlgo.SelectedIndexChanged += new System.EventHandler(this.cmbFilterAlgo_SelectedIndexChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(16, 313);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(179, 13);
			this.label7.TabIndex = 66;
			this.label7.Text = "Алгоритм визначення заправок:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(16, 286);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(123, 13);
			this.label5.TabIndex = 65;
			this.label5.Text = "Алгоритм фільтрації:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(246, 129);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(33, 13);
			this.label1.TabIndex = 64;
			this.label1.Text = "колір:";
			// 
			// pnlSecondLineColor
			// 
			this.pnlSecondLineColor.Color = System.Drawing.Color.Empty;
			this.pnlSecondLineColor.Location = new System.Drawing.Point(221, 174);
			this.pnlSecondLineColor.Name = "pnlSecondLineColor";
			this.pnlSecondLineColor.Size = new System.Drawing.Size(82, 21);
			this.pnlSecondLineColor.TabIndex = 63;
			// 
			// pnlMainLineColor
			// 
			this.pnlMainLineColor.Color = System.Drawing.Color.Empty;
			this.pnlMainLineColor.Location = new System.Drawing.Point(221, 148);
			this.pnlMainLineColor.Name = "pnlMainLineColor";
			this.pnlMainLineColor.Size = new System.Drawing.Size(82, 21);
			this.pnlMainLineColor.TabIndex = 62;
			// 
			// numScaleMax
			// 
			this.numScaleMax.Location = new System.Drawing.Point(339, 93);
			this.numScaleMax.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
			this.numScaleMax.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
			this.numScaleMax.Name = "numScaleMax";
			this.numScaleMax.Size = new System.Drawing.Size(79, 20);
			this.numScaleMax.TabIndex = 61;
			// 
			// numScaleMin
			// 
			this.numScaleMin.Location = new System.Drawing.Point(221, 93);
			this.numScaleMin.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
			this.numScaleMin.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
			this.numScaleMin.Name = "numScaleMin";
			this.numScaleMin.Size = new System.Drawing.Size(82, 20);
			this.numScaleMin.TabIndex = 60;
			// 
			// numSecondLineWidth
			// 
			this.numSecondLineWidth.Location = new System.Drawing.Point(460, 174);
			this.numSecondLineWidth.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numSecondLineWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numSecondLineWidth.Name = "numSecondLineWidth";
			this.numSecondLineWidth.Size = new System.Drawing.Size(33, 20);
			this.numSecondLineWidth.TabIndex = 44;
			this.numSecondLineWidth.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// numMainLineWidth
			// 
			this.numMainLineWidth.Location = new System.Drawing.Point(460, 148);
			this.numMainLineWidth.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numMainLineWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numMainLineWidth.Name = "numMainLineWidth";
			this.numMainLineWidth.Size = new System.Drawing.Size(33, 20);
			this.numMainLineWidth.TabIndex = 40;
			this.numMainLineWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// lblLineThickness
			// 
			this.lblLineThickness.AutoSize = true;
			this.lblLineThickness.Location = new System.Drawing.Point(449, 129);
			this.lblLineThickness.Name = "lblLineThickness";
			this.lblLineThickness.Size = new System.Drawing.Size(54, 13);
			this.lblLineThickness.TabIndex = 50;
			this.lblLineThickness.Text = "товщина:";
			// 
			// lblLineType
			// 
			this.lblLineType.AutoSize = true;
			this.lblLineType.Location = new System.Drawing.Point(348, 129);
			this.lblLineType.Name = "lblLineType";
			this.lblLineType.Size = new System.Drawing.Size(60, 13);
			this.lblLineType.TabIndex = 49;
			this.lblLineType.Text = "тип лінії:";
			// 
			// cmbSecondLineType
			// 
			this.cmbSecondLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSecondLineType.Location = new System.Drawing.Point(339, 174);
			this.cmbSecondLineType.Name = "cmbSecondLineType";
			this.cmbSecondLineType.Size = new System.Drawing.Size(79, 21);
			this.cmbSecondLineType.TabIndex = 43;
			// 
			// cmbMainLineType
			// 
			this.cmbMainLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMainLineType.Location = new System.Drawing.Point(339, 148);
			this.cmbMainLineType.Name = "cmbMainLineType";
			this.cmbMainLineType.Size = new System.Drawing.Size(79, 21);
			this.cmbMainLineType.TabIndex = 39;
			// 
			// lblTo
			// 
			this.lblTo.AutoSize = true;
			this.lblTo.Location = new System.Drawing.Point(369, 77);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(19, 13);
			this.lblTo.TabIndex = 47;
			this.lblTo.Text = "до";
			// 
			// lblFrom
			// 
			this.lblFrom.AutoSize = true;
			this.lblFrom.Location = new System.Drawing.Point(254, 77);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(18, 13);
			this.lblFrom.TabIndex = 48;
			this.lblFrom.Text = "від";
			// 
			// chkRangeScale
			// 
			this.chkRangeScale.AutoSize = true;
			this.chkRangeScale.Location = new System.Drawing.Point(19, 96);
			this.chkRangeScale.Name = "chkRangeScale";
			this.chkRangeScale.Size = new System.Drawing.Size(117, 17);
			this.chkRangeScale.TabIndex = 34;
			this.chkRangeScale.Text = "Діапазон шкали:";
			this.chkRangeScale.UseVisualStyleBackColor = true;
			this.chkRangeScale.CheckedChanged += new System.EventHandler(this.chkRangeScale_CheckedChanged);
			// 
			// lblUnitShort5
			// 
			this.lblUnitShort5.AutoSize = true;
			this.lblUnitShort5.Location = new System.Drawing.Point(424, 95);
			this.lblUnitShort5.Name = "lblUnitShort5";
			this.lblUnitShort5.Size = new System.Drawing.Size(16, 13);
			this.lblUnitShort5.TabIndex = 45;
			this.lblUnitShort5.Text = "л.";
			// 
			// lblUnitShort4
			// 
			this.lblUnitShort4.AutoSize = true;
			this.lblUnitShort4.Location = new System.Drawing.Point(309, 95);
			this.lblUnitShort4.Name = "lblUnitShort4";
			this.lblUnitShort4.Size = new System.Drawing.Size(16, 13);
			this.lblUnitShort4.TabIndex = 46;
			this.lblUnitShort4.Text = "л.";
			// 
			// tabMapView
			// 
			this.tabMapView.Controls.Add(this.groupBox3);
			this.tabMapView.Controls.Add(this.groupBox2);
			this.tabMapView.Controls.Add(this.groupBox1);
			this.tabMapView.Location = new System.Drawing.Point(4, 22);
			this.tabMapView.Name = "tabMapView";
			this.tabMapView.Padding = new System.Windows.Forms.Padding(3);
			this.tabMapView.Size = new System.Drawing.Size(734, 511);
			this.tabMapView.TabIndex = 3;
			this.tabMapView.Text = "Вид на мапі";
			this.tabMapView.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.chkUseValAsOutlineWidth);
			this.groupBox3.Controls.Add(this.numOutlineMinWidth);
			this.groupBox3.Controls.Add(this.trkOutlineMinWidth);
			this.groupBox3.Controls.Add(this.label18);
			this.groupBox3.Controls.Add(this.numOutlineWidth);
			this.groupBox3.Controls.Add(this.label17);
			this.groupBox3.Controls.Add(this.txtOutlineColorCode);
			this.groupBox3.Controls.Add(this.trkOutlineWidth);
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Location = new System.Drawing.Point(6, 188);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(700, 216);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Параметри підсвічування";
			// 
			// chkUseValAsOutlineWidth
			// 
			this.chkUseValAsOutlineWidth.AutoSize = true;
			this.chkUseValAsOutlineWidth.Location = new System.Drawing.Point(157, 170);
			this.chkUseValAsOutlineWidth.Name = "chkUseValAsOutlineWidth";
			this.chkUseValAsOutlineWidth.Size = new System.Drawing.Size(301, 17);
			this.chkUseValAsOutlineWidth.TabIndex = 17;
			this.chkUseValAsOutlineWidth.Text = "Використовувати значення датчика як ширину в метрах";
			this.chkUseValAsOutlineWidth.UseVisualStyleBackColor = true;
			// 
			// numOutlineMinWidth
			// 
			this.numOutlineMinWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numOutlineMinWidth.Location = new System.Drawing.Point(628, 139);
			this.numOutlineMinWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numOutlineMinWidth.Name = "numOutlineMinWidth";
			this.numOutlineMinWidth.Size = new System.Drawing.Size(63, 20);
			this.numOutlineMinWidth.TabIndex = 16;
			this.numOutlineMinWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numOutlineMinWidth.ValueChanged += new System.EventHandler(this.numOutlineMinWidth_ValueChanged);
			// 
			// trkOutlineMinWidth
			// 
			this.trkOutlineMinWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.trkOutlineMinWidth.Location = new System.Drawing.Point(146, 131);
			this.trkOutlineMinWidth.Maximum = 100;
			this.trkOutlineMinWidth.Minimum = 1;
			this.trkOutlineMinWidth.Name = "trkOutlineMinWidth";
			this.trkOutlineMinWidth.Size = new System.Drawing.Size(476, 45);
			this.trkOutlineMinWidth.TabIndex = 15;
			this.trkOutlineMinWidth.Value = 1;
			this.trkOutlineMinWidth.Scroll += new System.EventHandler(this.trkOutlineMinWidth_Scroll);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(8, 141);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(92, 13);
			this.label18.TabIndex = 14;
			this.label18.Text = "мін. ширина, px:";
			// 
			// numOutlineWidth
			// 
			this.numOutlineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numOutlineWidth.Location = new System.Drawing.Point(628, 97);
			this.numOutlineWidth.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
			this.numOutlineWidth.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numOutlineWidth.Name = "numOutlineWidth";
			this.numOutlineWidth.Size = new System.Drawing.Size(63, 20);
			this.numOutlineWidth.TabIndex = 13;
			this.numOutlineWidth.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numOutlineWidth.ValueChanged += new System.EventHandler(this.numOutlineWidth_ValueChanged);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(8, 32);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(146, 13);
			this.label17.TabIndex = 12;
			this.label17.Text = "Формула кольору підсвічування:";
			// 
			// txtOutlineColorCode
			// 
			this.txtOutlineColorCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtOutlineColorCode.Location = new System.Drawing.Point(157, 32);
			this.txtOutlineColorCode.Multiline = true;
			this.txtOutlineColorCode.Name = "txtOutlineColorCode";
			this.txtOutlineColorCode.Size = new System.Drawing.Size(534, 51);
			this.txtOutlineColorCode.TabIndex = 11;
			// 
			// trkOutlineWidth
			// 
			this.trkOutlineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.trkOutlineWidth.Location = new System.Drawing.Point(146, 89);
			this.trkOutlineWidth.Maximum = 300;
			this.trkOutlineWidth.Minimum = 3;
			this.trkOutlineWidth.Name = "trkOutlineWidth";
			this.trkOutlineWidth.Size = new System.Drawing.Size(476, 45);
			this.trkOutlineWidth.TabIndex = 10;
			this.trkOutlineWidth.Value = 3;
			this.trkOutlineWidth.Scroll += new System.EventHandler(this.trkOutlineWidth_Scroll);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(8, 99);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(119, 13);
			this.label11.TabIndex = 9;
			this.label11.Text = "Ширина підсвічування, м:";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.chkShowSinkOnMap);
			this.groupBox2.Controls.Add(this.chkShowFuelingOnMap);
			this.groupBox2.Location = new System.Drawing.Point(6, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(700, 73);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Ширина підсвічування";
			// 
			// chkShowSinkOnMap
			// 
			this.chkShowSinkOnMap.AutoSize = true;
			this.chkShowSinkOnMap.Enabled = false;
			this.chkShowSinkOnMap.Location = new System.Drawing.Point(14, 44);
			this.chkShowSinkOnMap.Name = "chkShowSinkOnMap";
			this.chkShowSinkOnMap.Size = new System.Drawing.Size(124, 17);
			this.chkShowSinkOnMap.TabIndex = 3;
			this.chkShowSinkOnMap.Text = "Показувати Зливи";
			this.chkShowSinkOnMap.UseVisualStyleBackColor = true;
			// 
			// chkShowFuelingOnMap
			// 
			this.chkShowFuelingOnMap.AutoSize = true;
			this.chkShowFuelingOnMap.Enabled = false;
			this.chkShowFuelingOnMap.Location = new System.Drawing.Point(14, 21);
			this.chkShowFuelingOnMap.Name = "chkShowFuelingOnMap";
			this.chkShowFuelingOnMap.Size = new System.Drawing.Size(140, 17);
			this.chkShowFuelingOnMap.TabIndex = 2;
			this.chkShowFuelingOnMap.Text = "Показувати заправки";
			this.chkShowFuelingOnMap.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.radOutlineOnActiveReportTab);
			this.groupBox1.Controls.Add(this.radOutlineEnabled);
			this.groupBox1.Controls.Add(this.radOutlineDisabled);
			this.groupBox1.Location = new System.Drawing.Point(6, 85);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(700, 97);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Підсвічувати стан на треку";
			// 
			// radOutlineOnActiveReportTab
			// 
			this.radOutlineOnActiveReportTab.AutoSize = true;
			this.radOutlineOnActiveReportTab.Location = new System.Drawing.Point(14, 69);
			this.radOutlineOnActiveReportTab.Name = "radOutlineOnActiveReportTab";
			this.radOutlineOnActiveReportTab.Size = new System.Drawing.Size(258, 17);
			this.radOutlineOnActiveReportTab.TabIndex = 9;
			this.radOutlineOnActiveReportTab.TabStop = true;
			this.radOutlineOnActiveReportTab.Text = "Підсвічувати при активній вкладці у звіті";
			this.radOutlineOnActiveReportTab.UseVisualStyleBackColor = true;
			// 
			// radOutlineEnabled
			// 
			this.radOutlineEnabled.AutoSize = true;
			this.radOutlineEnabled.Location = new System.Drawing.Point(14, 46);
			this.radOutlineEnabled.Name = "radOutlineEnabled";
			this.radOutlineEnabled.Size = new System.Drawing.Size(135, 17);
			this.radOutlineEnabled.TabIndex = 1;
			this.radOutlineEnabled.TabStop = true;
			this.radOutlineEnabled.Text = "Підсвічувати завжди";
			this.radOutlineEnabled.UseVisualStyleBackColor = true;
			// 
			// radOutlineDisabled
			// 
			this.radOutlineDisabled.AutoSize = true;
			this.radOutlineDisabled.Location = new System.Drawing.Point(14, 23);
			this.radOutlineDisabled.Name = "radOutlineDisabled";
			this.radOutlineDisabled.Size = new System.Drawing.Size(112, 17);
			this.radOutlineDisabled.TabIndex = 0;
			this.radOutlineDisabled.TabStop = true;
			this.radOutlineDisabled.Text = "Не підсвічувати";
			this.radOutlineDisabled.UseVisualStyleBackColor = true;
			// 
			// tabStability
			// 
			this.tabStability.Controls.Add(this.numStabilityRangeFailTime);
			this.tabStability.Controls.Add(this.label26);
			this.tabStability.Controls.Add(this.numStabilityRangeFailCount);
			this.tabStability.Controls.Add(this.label27);
			this.tabStability.Controls.Add(this.numStabilityRangeHigh);
			this.tabStability.Controls.Add(this.label25);
			this.tabStability.Controls.Add(this.numStabilityRangeLow);
			this.tabStability.Controls.Add(this.label24);
			this.tabStability.Controls.Add(this.numStabilityFailTime);
			this.tabStability.Controls.Add(this.label23);
			this.tabStability.Controls.Add(this.numStabilityFailCount);
			this.tabStability.Controls.Add(this.label22);
			this.tabStability.Controls.Add(this.chkStability);
			this.tabStability.Location = new System.Drawing.Point(4, 22);
			this.tabStability.Name = "tabStability";
			this.tabStability.Padding = new System.Windows.Forms.Padding(3);
			this.tabStability.Size = new System.Drawing.Size(734, 511);
			this.tabStability.TabIndex = 4;
			this.tabStability.Text = "Контроль стабільності";
			this.tabStability.UseVisualStyleBackColor = true;
			// 
			// numStabilityRangeFailTime
			// 
			this.numStabilityRangeFailTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.numStabilityRangeFailTime.Location = new System.Drawing.Point(287, 217);
			this.numStabilityRangeFailTime.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
			this.numStabilityRangeFailTime.Name = "numStabilityRangeFailTime";
			this.numStabilityRangeFailTime.Size = new System.Drawing.Size(388, 20);
			this.numStabilityRangeFailTime.TabIndex = 12;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(25, 219);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(182, 13);
			this.label26.TabIndex = 11;
			this.label26.Text = "Час некоректних даних, сек:";
			// 
			// numStabilityRangeFailCount
			// 
			this.numStabilityRangeFailCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.numStabilityRangeFailCount.Location = new System.Drawing.Point(287, 191);
			this.numStabilityRangeFailCount.Name = "numStabilityRangeFailCount";
			this.numStabilityRangeFailCount.Size = new System.Drawing.Size(388, 20);
			this.numStabilityRangeFailCount.TabIndex = 10;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(25, 193);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(203, 13);
			this.label27.TabIndex = 9;
			this.label27.Text = "Кількість пакетів некоректних даних:";
			// 
			// numStabilityRangeHigh
			// 
			this.numStabilityRangeHigh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.numStabilityRangeHigh.Location = new System.Drawing.Point(287, 165);
			this.numStabilityRangeHigh.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
			this.numStabilityRangeHigh.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
			this.numStabilityRangeHigh.Name = "numStabilityRangeHigh";
			this.numStabilityRangeHigh.Size = new System.Drawing.Size(388, 20);
			this.numStabilityRangeHigh.TabIndex = 8;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(25, 167);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(188, 13);
			this.label25.TabIndex = 7;
			this.label25.Text = "Максимальне валідне значення:";
			// 
			// numStabilityRangeLow
			// 
			this.numStabilityRangeLow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.numStabilityRangeLow.Location = new System.Drawing.Point(287, 139);
			this.numStabilityRangeLow.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
			this.numStabilityRangeLow.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
			this.numStabilityRangeLow.Name = "numStabilityRangeLow";
			this.numStabilityRangeLow.Size = new System.Drawing.Size(388, 20);
			this.numStabilityRangeLow.TabIndex = 6;
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(25, 141);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(182, 13);
			this.label24.TabIndex = 5;
			this.label24.Text = "Мінімальне валідне значення:";
			// 
			// numStabilityFailTime
			// 
			this.numStabilityFailTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.numStabilityFailTime.Location = new System.Drawing.Point(287, 113);
			this.numStabilityFailTime.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.numStabilityFailTime.Name = "numStabilityFailTime";
			this.numStabilityFailTime.Size = new System.Drawing.Size(388, 20);
			this.numStabilityFailTime.TabIndex = 4;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(25, 115);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(166, 13);
			this.label23.TabIndex = 3;
			this.label23.Text = "Час відсутності даних, сек:";
			// 
			// numStabilityFailCount
			// 
			this.numStabilityFailCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.numStabilityFailCount.Location = new System.Drawing.Point(287, 87);
			this.numStabilityFailCount.Name = "numStabilityFailCount";
			this.numStabilityFailCount.Size = new System.Drawing.Size(388, 20);
			this.numStabilityFailCount.TabIndex = 2;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(25, 89);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(187, 13);
			this.label22.TabIndex = 1;
			this.label22.Text = "Кількість пакетів відсутності даних:";
			// 
			// chkStability
			// 
			this.chkStability.AutoSize = true;
			this.chkStability.Location = new System.Drawing.Point(25, 26);
			this.chkStability.Name = "chkStability";
			this.chkStability.Size = new System.Drawing.Size(210, 17);
			this.chkStability.TabIndex = 0;
			this.chkStability.Text = "Бере участь у контролі стабільності";
			this.chkStability.UseVisualStyleBackColor = true;
			// 
			// tabString
			// 
			this.tabString.Controls.Add(this.grdStrings);
			this.tabString.Controls.Add(this.label36);
			this.tabString.Location = new System.Drawing.Point(4, 22);
			this.tabString.Name = "tabString";
			this.tabString.Padding = new System.Windows.Forms.Padding(3);
			this.tabString.Size = new System.Drawing.Size(734, 511);
			this.tabString.TabIndex = 5;
			this.tabString.Text = "Текстові значення";
			this.tabString.UseVisualStyleBackColor = true;
			// 
			// grdStrings
			// 
			this.grdStrings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grdStrings.AutoGenerateColumns = false;
			this.grdStrings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdStrings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fromDataGridViewTextBoxColumn,
            this.toDataGridViewTextBoxColumn,
            this.valueDataGridViewTextBoxColumn});
			this.grdStrings.DataMember = "TRange";
			this.grdStrings.DataSource = this.dsADCStrings;
			this.grdStrings.Location = new System.Drawing.Point(17, 46);
			this.grdStrings.Name = "grdStrings";
			this.grdStrings.Size = new System.Drawing.Size(693, 468);
			this.grdStrings.TabIndex = 1;
			this.grdStrings.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdStrings_DataError);
			// 
			// fromDataGridViewTextBoxColumn
			// 
			this.fromDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.fromDataGridViewTextBoxColumn.DataPropertyName = "From";
			this.fromDataGridViewTextBoxColumn.HeaderText = "Початкове значення";
			this.fromDataGridViewTextBoxColumn.Name = "fromDataGridViewTextBoxColumn";
			// 
			// toDataGridViewTextBoxColumn
			// 
			this.toDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.toDataGridViewTextBoxColumn.DataPropertyName = "To";
			this.toDataGridViewTextBoxColumn.HeaderText = "Кінцеве значення";
			this.toDataGridViewTextBoxColumn.Name = "toDataGridViewTextBoxColumn";
			// 
			// valueDataGridViewTextBoxColumn
			// 
			this.valueDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.valueDataGridViewTextBoxColumn.DataPropertyName = "Value";
			this.valueDataGridViewTextBoxColumn.HeaderText = "Текст";
			this.valueDataGridViewTextBoxColumn.Name = "valueDataGridViewTextBoxColumn";
			// 
			// dsADCStrings
			// 
			this.dsADCStrings.DataSetName = "NewDataSet";
			this.dsADCStrings.Tables.AddRange(new System.Data.DataTable[] {
            this.dtRange});
			// 
			// dtRange
			// 
			this.dtRange.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
			this.dtRange.TableName = "TRange";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "From";
			this.dataColumn1.DataType = typeof(float);
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "To";
			this.dataColumn2.DataType = typeof(float);
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "Value";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(28, 19);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(470, 13);
			this.label36.TabIndex = 0;
			this.label36.Text = "Строкові значення, що видаються датчиком на підставі значення датчика (АЦП фільтр)";
			// 
			// dlgOpenTAR
			// 
			this.dlgOpenTAR.Filter = "TAR-files|*.tar|CSV-files|*.csv";
			this.dlgOpenTAR.RestoreDirectory = true;
			// 
			// btnExportTAR
			// 
			this.btnExportTAR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExportTAR.Location = new System.Drawing.Point(448, 179);
			this.btnExportTAR.Name = "btnExportTAR";
			this.btnExportTAR.Size = new System.Drawing.Size(216, 31);
			this.btnExportTAR.TabIndex = 123;
			this.btnExportTAR.Text = "Вивантажити таріровку в CSV";
			this.btnExportTAR.UseVisualStyleBackColor = true;
			this.btnExportTAR.Click += new System.EventHandler(this.btnExportTAR_Click);
			// 
			// dlgSaveTAR
			// 
			this.dlgSaveTAR.DefaultExt = "csv";
			this.dlgSaveTAR.Filter = "CSV|*.csv";
			this.dlgSaveTAR.RestoreDirectory = true;
			// 
			// FSensorAdc
			// 
			this.AcceptButton = this.btnSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(711, 552);
			this.Controls.Add(this.tabMain);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(727, 590);
			this.Name = "FSensorAdc";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "TORVITRO-Explorer: Налаштування аналогового датчика";
			this.tabMain.ResumeLayout(false);
			this.tabProperties.ResumeLayout(false);
			this.tabProperties.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numActionCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numIOEventID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numValueSearchAvgCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numIgnintionTink)).EndInit();
			this.tabCalibration.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.grpCalibrate.ResumeLayout(false);
			this.grpCalibrate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numCalibrateVolume)).EndInit();
			this.grpVirtualSum.ResumeLayout(false);
			this.pnlVirtualSum.ResumeLayout(false);
			this.pnlVirtualSum.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numVirtMaxValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numVirtMinValue)).EndInit();
			this.grpLinear.ResumeLayout(false);
			this.grpLinear.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMaxAdcValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinAdcValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMaxValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinValue)).EndInit();
			this.grpCAN.ResumeLayout(false);
			this.grpCANParams.ResumeLayout(false);
			this.grpCANParams.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numCANMaxValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCANMinValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCANConditionEq)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCANConditionMask)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCANConditionIdx)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCANSPNLen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCANSPN)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCANPGN)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.grpDirect.ResumeLayout(false);
			this.grpDirect.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numDirectMaxValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numDirectMinValue)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tabGraphic.ResumeLayout(false);
			this.tabGraphic.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numConsumptionStep)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numConsumptionWindow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSecondaryAlpha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numScaleMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numScaleMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSecondLineWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMainLineWidth)).EndInit();
			this.tabMapView.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numOutlineMinWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trkOutlineMinWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numOutlineWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trkOutlineWidth)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabStability.ResumeLayout(false);
			this.tabStability.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numStabilityRangeFailTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStabilityRangeFailCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStabilityRangeHigh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStabilityRangeLow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStabilityFailTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStabilityFailCount)).EndInit();
			this.tabString.ResumeLayout(false);
			this.tabString.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdStrings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsADCStrings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtRange)).EndInit();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.TabControl tabMain;
		private System.Windows.Forms.TabPage tabProperties;
		private System.Windows.Forms.TabPage tabCalibration;
		private System.Windows.Forms.Label lblUnitsAbbr;
		private System.Windows.Forms.Label lblUnits;
		private System.Windows.Forms.CheckBox chkActive;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblParametr;
		private System.Windows.Forms.TabPage tabGraphic;
		private System.Windows.Forms.TextBox txtUnitNameShort;
		private System.Windows.Forms.TextBox txtUnitName;
		private System.Windows.Forms.Label lblLastCalibrateDate;
		private System.Windows.Forms.NumericUpDown numSecondLineWidth;
		private System.Windows.Forms.NumericUpDown numMainLineWidth;
		private System.Windows.Forms.Label lblLineThickness;
		private System.Windows.Forms.Label lblLineType;
		private System.Windows.Forms.ComboBox cmbSecondLineType;
		private System.Windows.Forms.ComboBox cmbMainLineType;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.CheckBox chkRangeScale;
		private System.Windows.Forms.Label lblUnitShort5;
		private System.Windows.Forms.Label lblUnitShort4;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox grpLinear;
		private System.Windows.Forms.Label lblMaxPropertyVoltage;
		private System.Windows.Forms.Label lblMinPropertyVoltage;
		private System.Windows.Forms.Label lblUnitShort2;
		private System.Windows.Forms.Label lblUnitShort1;
		private System.Windows.Forms.Label lblMaxValue;
		private System.Windows.Forms.Label lblMinValue;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton radCalibrate;
		private System.Windows.Forms.RadioButton radLinear;
		private System.Windows.Forms.GroupBox grpCalibrate;
		private System.Windows.Forms.NumericUpDown numMaxAdcValue;
		private System.Windows.Forms.NumericUpDown numMinAdcValue;
		private System.Windows.Forms.NumericUpDown numMaxValue;
		private System.Windows.Forms.NumericUpDown numMinValue;
		private System.Windows.Forms.NumericUpDown numScaleMax;
		private System.Windows.Forms.NumericUpDown numScaleMin;
		private System.Windows.Forms.Label label1;
		private GGExplorer.Client.Controls.Panel.WColorPanel pnlSecondLineColor;
		private GGExplorer.Client.Controls.Panel.WColorPanel pnlMainLineColor;
		private System.Windows.Forms.ListView lstCalibrationData;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Button btnCalibrate;
		private System.Windows.Forms.RadioButton radDirectValue;
		private System.Windows.Forms.GroupBox grpDirect;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnFuelingSettings;
		private System.Windows.Forms.Button btnFilterSettings;
		private System.Windows.Forms.ComboBox cmbFuelingAlgo;
		private System.Windows.Forms.ComboBox cmbFilterAlgo;
		private System.Windows.Forms.Button btnCalibrPointDown;
		private System.Windows.Forms.Button btnCalibrPointUp;
		private System.Windows.Forms.Button btnDeleteCalibrPoint;
		private System.Windows.Forms.Button btnAddCalibrPoint;
		private System.Windows.Forms.Button btnEditCalibrPoint;
		private System.Windows.Forms.TextBox txtFormatString;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown numSecondaryAlpha;
		private System.Windows.Forms.NumericUpDown numIgnintionTink;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.NumericUpDown numDirectMaxValue;
		private System.Windows.Forms.NumericUpDown numDirectMinValue;
		private System.Windows.Forms.Label lblUnitShort7;
		private System.Windows.Forms.Label lblUnitShort6;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.RadioButton radVirtualSum;
		private System.Windows.Forms.GroupBox grpVirtualSum;
		private System.Windows.Forms.Panel pnlVirtualSum;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.NumericUpDown numValueSearchAvgCount;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ComboBox cmbSensorType;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox txtVirtualExpression;
		private System.Windows.Forms.ComboBox cmbMotohourAdc;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox chkChartVisible;
		private System.Windows.Forms.TabPage tabMapView;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chkShowSinkOnMap;
		private System.Windows.Forms.CheckBox chkShowFuelingOnMap;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radOutlineEnabled;
		private System.Windows.Forms.RadioButton radOutlineDisabled;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox txtOutlineColorCode;
		private System.Windows.Forms.TrackBar trkOutlineWidth;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.RadioButton radOutlineOnActiveReportTab;
		private System.Windows.Forms.NumericUpDown numOutlineMinWidth;
		private System.Windows.Forms.TrackBar trkOutlineMinWidth;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.NumericUpDown numOutlineWidth;
		private System.Windows.Forms.ComboBox cmbChartType;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.CheckBox chkPrefFilter;
		private System.Windows.Forms.NumericUpDown numIOEventID;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.CheckBox chkDiffFlowmeter;
		private System.Windows.Forms.TextBox txtComment;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TabPage tabStability;
		private System.Windows.Forms.CheckBox chkStability;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.NumericUpDown numStabilityFailTime;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.NumericUpDown numStabilityFailCount;
		private System.Windows.Forms.NumericUpDown numStabilityRangeHigh;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.NumericUpDown numStabilityRangeLow;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.NumericUpDown numStabilityRangeFailTime;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.NumericUpDown numStabilityRangeFailCount;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.RadioButton radCAN;
		private System.Windows.Forms.GroupBox grpCAN;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox grpCANParams;
		private System.Windows.Forms.ListView lstCAN;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TextBox txtCANDescription;
		private System.Windows.Forms.NumericUpDown numCANPGN;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.NumericUpDown numCANConditionEq;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.NumericUpDown numCANConditionMask;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.NumericUpDown numCANConditionIdx;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.NumericUpDown numCANSPNLen;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.NumericUpDown numCANSPN;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.TextBox txtCANFormula;
		private System.Windows.Forms.TabPage tabString;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.DataGridView grdStrings;
		private System.Data.DataSet dsADCStrings;
		private System.Data.DataTable dtRange;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn fromDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn toDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn valueDataGridViewTextBoxColumn;
		private System.Windows.Forms.CheckBox chkUseValAsOutlineWidth;
		private System.Windows.Forms.NumericUpDown numActionCode;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.CheckBox chkShowInLogBar;
		private System.Windows.Forms.NumericUpDown numCANMaxValue;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.NumericUpDown numCANMinValue;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.NumericUpDown numVirtMaxValue;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.NumericUpDown numVirtMinValue;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.NumericUpDown numConsumptionStep;
		private System.Windows.Forms.NumericUpDown numConsumptionWindow;
		private System.Windows.Forms.Button btnLoadTAR;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.TextBox txtCalibrateComment;
		private System.Windows.Forms.Button btnCloneCalibrate;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.TextBox txtCalibrateID;
		private System.Windows.Forms.OpenFileDialog dlgOpenTAR;
		private System.Windows.Forms.NumericUpDown numCalibrateVolume;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.CheckBox chkShowInClientKey;
		private System.Windows.Forms.Button btnExportTAR;
		private System.Windows.Forms.SaveFileDialog dlgSaveTAR;
	}
}
