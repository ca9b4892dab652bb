namespace GGExplorer.Client.Forms.Sensor
{
    partial class FCalibrateAdc
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlFirst = new System.Windows.Forms.Panel();
            this.radCustom = new System.Windows.Forms.RadioButton();
            this.radFuelTank2 = new System.Windows.Forms.RadioButton();
            this.radFuelTank1 = new System.Windows.Forms.RadioButton();
            this.lblUnit3 = new System.Windows.Forms.Label();
            this.numCustomMaxValue = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.lblUnit2 = new System.Windows.Forms.Label();
            this.numMinValue = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.lblUnit1 = new System.Windows.Forms.Label();
            this.lblFuelTank2 = new System.Windows.Forms.Label();
            this.lblFuelTank1 = new System.Windows.Forms.Label();
            this.lblTransport = new System.Windows.Forms.Label();
            this.numCalibrateStep = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlSecond = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnStartMeasure = new System.Windows.Forms.Button();
            this.pnlFixLevel = new System.Windows.Forms.Panel();
            this.btnFixPanel = new System.Windows.Forms.Button();
            this.numCurrAdcValue = new System.Windows.Forms.NumericUpDown();
            this.lblCalibrateVal = new System.Windows.Forms.Label();
            this.lstAdcHistory = new System.Windows.Forms.CheckedListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblCurrLevelAdcValue = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblCurrLevelValue = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstCalibrationData = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.pnlThird = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lstResultTable = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.pnlBottom.SuspendLayout();
            this.pnlFirst.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCustomMaxValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCalibrateStep)).BeginInit();
            this.pnlSecond.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlFixLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrAdcValue)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.pnlThird.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnNext);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 504);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(598, 47);
            this.pnlBottom.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Відміна";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top |
            System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(433, 12);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(153, 23);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "Далі";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pnlFirst
            // 
            this.pnlFirst.Controls.Add(this.radCustom);
            this.pnlFirst.Controls.Add(this.radFuelTank2);
            this.pnlFirst.Controls.Add(this.radFuelTank1);
            this.pnlFirst.Controls.Add(this.lblUnit3);
            this.pnlFirst.Controls.Add(this.numCustomMaxValue);
            this.pnlFirst.Controls.Add(this.label9);
            this.pnlFirst.Controls.Add(this.lblUnit2);
            this.pnlFirst.Controls.Add(this.numMinValue);
            this.pnlFirst.Controls.Add(this.label4);
            this.pnlFirst.Controls.Add(this.lblUnit1);
            this.pnlFirst.Controls.Add(this.lblFuelTank2);
            this.pnlFirst.Controls.Add(this.lblFuelTank1);
            this.pnlFirst.Controls.Add(this.lblTransport);
            this.pnlFirst.Controls.Add(this.numCalibrateStep);
            this.pnlFirst.Controls.Add(this.label1);
            this.pnlFirst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFirst.Location = new System.Drawing.Point(0, 0);
            this.pnlFirst.Name = "pnlFirst";
            this.pnlFirst.Size = new System.Drawing.Size(598, 551);
            this.pnlFirst.TabIndex = 1;
            // 
            // radCustom
            // 
            this.radCustom.AutoSize = true;
            this.radCustom.Location = new System.Drawing.Point(312, 218);
            this.radCustom.Name = "radCustom";
            this.radCustom.Size = new System.Drawing.Size(115, 17);
            this.radCustom.TabIndex = 4;
            this.radCustom.Text = "Інше значення:";
            this.radCustom.UseVisualStyleBackColor = true;
            this.radCustom.CheckedChanged += new System.EventHandler(this.radCustom_CheckedChanged);
            // 
            // radFuelTank2
            // 
            this.radFuelTank2.AutoSize = true;
            this.radFuelTank2.Location = new System.Drawing.Point(312, 195);
            this.radFuelTank2.Name = "radFuelTank2";
            this.radFuelTank2.Size = new System.Drawing.Size(112, 17);
            this.radFuelTank2.TabIndex = 3;
            this.radFuelTank2.Text = "Паливний бак 2";
            this.radFuelTank2.UseVisualStyleBackColor = true;
            // 
            // radFuelTank1
            // 
            this.radFuelTank1.AutoSize = true;
            this.radFuelTank1.Checked = true;
            this.radFuelTank1.Location = new System.Drawing.Point(312, 172);
            this.radFuelTank1.Name = "radFuelTank1";
            this.radFuelTank1.Size = new System.Drawing.Size(112, 17);
            this.radFuelTank1.TabIndex = 2;
            this.radFuelTank1.TabStop = true;
            this.radFuelTank1.Text = "Паливний бак 1";
            this.radFuelTank1.UseVisualStyleBackColor = true;
            // 
            // lblUnit3
            // 
            this.lblUnit3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUnit3.AutoSize = true;
            this.lblUnit3.Location = new System.Drawing.Point(533, 220);
            this.lblUnit3.Name = "lblUnit3";
            this.lblUnit3.Size = new System.Drawing.Size(16, 13);
            this.lblUnit3.TabIndex = 16;
            this.lblUnit3.Text = "л.";
            this.lblUnit3.Visible = false;
            // 
            // numCustomMaxValue
            // 
            this.numCustomMaxValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numCustomMaxValue.DecimalPlaces = 3;
            this.numCustomMaxValue.Location = new System.Drawing.Point(433, 218);
            this.numCustomMaxValue.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numCustomMaxValue.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.numCustomMaxValue.Name = "numCustomMaxValue";
            this.numCustomMaxValue.Size = new System.Drawing.Size(94, 20);
            this.numCustomMaxValue.TabIndex = 5;
            this.numCustomMaxValue.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(111, 174);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(195, 13);
            this.label9.TabIndex = 14;
            this.label9.Text = "Максимальне значення параметра:";
            // 
            // lblUnit2
            // 
            this.lblUnit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUnit2.AutoSize = true;
            this.lblUnit2.Location = new System.Drawing.Point(533, 148);
            this.lblUnit2.Name = "lblUnit2";
            this.lblUnit2.Size = new System.Drawing.Size(16, 13);
            this.lblUnit2.TabIndex = 13;
            this.lblUnit2.Text = "л.";
            // 
            // numMinValue
            // 
            this.numMinValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numMinValue.DecimalPlaces = 3;
            this.numMinValue.Location = new System.Drawing.Point(312, 146);
            this.numMinValue.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numMinValue.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numMinValue.Name = "numMinValue";
            this.numMinValue.Size = new System.Drawing.Size(215, 20);
            this.numMinValue.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(117, 148);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(189, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Мінімальне значення параметра:";
            // 
            // lblUnit1
            // 
            this.lblUnit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUnit1.AutoSize = true;
            this.lblUnit1.Location = new System.Drawing.Point(533, 122);
            this.lblUnit1.Name = "lblUnit1";
            this.lblUnit1.Size = new System.Drawing.Size(16, 13);
            this.lblUnit1.TabIndex = 10;
            this.lblUnit1.Text = "л.";
            // 
            // lblFuelTank2
            // 
            this.lblFuelTank2.AutoSize = true;
            this.lblFuelTank2.Location = new System.Drawing.Point(20, 44);
            this.lblFuelTank2.Name = "lblFuelTank2";
            this.lblFuelTank2.Size = new System.Drawing.Size(84, 13);
            this.lblFuelTank2.TabIndex = 9;
            this.lblFuelTank2.Text = "Об\'єм бака 2: ";
            // 
            // lblFuelTank1
            // 
            this.lblFuelTank1.AutoSize = true;
            this.lblFuelTank1.Location = new System.Drawing.Point(20, 31);
            this.lblFuelTank1.Name = "lblFuelTank1";
            this.lblFuelTank1.Size = new System.Drawing.Size(84, 13);
            this.lblFuelTank1.TabIndex = 8;
            this.lblFuelTank1.Text = "Об\'єм бака 1: ";
            // 
            // lblTransport
            // 
            this.lblTransport.AutoSize = true;
            this.lblTransport.Location = new System.Drawing.Point(18, 15);
            this.lblTransport.Name = "lblTransport";
            this.lblTransport.Size = new System.Drawing.Size(67, 13);
            this.lblTransport.TabIndex = 7;
            this.lblTransport.Text = "Транспорт: ";
            // 
            // numCalibrateStep
            // 
            this.numCalibrateStep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numCalibrateStep.DecimalPlaces = 3;
            this.numCalibrateStep.Location = new System.Drawing.Point(312, 120);
            this.numCalibrateStep.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numCalibrateStep.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.numCalibrateStep.Name = "numCalibrateStep";
            this.numCalibrateStep.Size = new System.Drawing.Size(215, 20);
            this.numCalibrateStep.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(50, 122);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(256, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Розмір еталонного значення (крок виміру):";
            // 
            // pnlSecond
            // 
            this.pnlSecond.Controls.Add(this.groupBox2);
            this.pnlSecond.Controls.Add(this.groupBox1);
            this.pnlSecond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSecond.Location = new System.Drawing.Point(0, 0);
            this.pnlSecond.Name = "pnlSecond";
            this.pnlSecond.Size = new System.Drawing.Size(598, 551);
            this.pnlSecond.TabIndex = 2;
            this.pnlSecond.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnReset);
            this.groupBox2.Controls.Add(this.btnStartMeasure);
            this.groupBox2.Controls.Add(this.pnlFixLevel);
            this.groupBox2.Controls.Add(this.lstAdcHistory);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.lblCurrLevelAdcValue);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.lblCurrLevelValue);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(267, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(319, 486);
            this.groupBox2.TabIndex = 83;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Налаштування поточного ступеня";
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.Location = new System.Drawing.Point(161, 370);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(139, 23);
            this.btnReset.TabIndex = 9;
            this.btnReset.Text = "Скинути дані";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            this.btnReset.EnabledChanged += new System.EventHandler(this.btnReset_EnabledChanged);
            // 
            // btnStartMeasure
            // 
            this.btnStartMeasure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStartMeasure.Location = new System.Drawing.Point(16, 370);
            this.btnStartMeasure.Name = "btnStartMeasure";
            this.btnStartMeasure.Size = new System.Drawing.Size(139, 23);
            this.btnStartMeasure.TabIndex = 8;
            this.btnStartMeasure.Text = "Почати вимір";
            this.btnStartMeasure.UseVisualStyleBackColor = true;
            this.btnStartMeasure.Click += new System.EventHandler(this.btnStartMeasure_Click);
            // 
            // pnlFixLevel
            // 
            this.pnlFixLevel.Controls.Add(this.btnFixPanel);
            this.pnlFixLevel.Controls.Add(this.numCurrAdcValue);
            this.pnlFixLevel.Controls.Add(this.lblCalibrateVal);
            this.pnlFixLevel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFixLevel.Enabled = false;
            this.pnlFixLevel.Location = new System.Drawing.Point(3, 411);
            this.pnlFixLevel.Name = "pnlFixLevel";
            this.pnlFixLevel.Size = new System.Drawing.Size(313, 72);
            this.pnlFixLevel.TabIndex = 7;
            // 
            // btnFixPanel
            // 
            this.btnFixPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFixPanel.Location = new System.Drawing.Point(13, 33);
            this.btnFixPanel.Name = "btnFixPanel";
            this.btnFixPanel.Size = new System.Drawing.Size(284, 23);
            this.btnFixPanel.TabIndex = 12;
            this.btnFixPanel.Text = "Зафіксувати щабель";
            this.btnFixPanel.UseVisualStyleBackColor = true;
            this.btnFixPanel.Click += new System.EventHandler(this.btnFixPanel_Click);
            // 
            // numCurrAdcValue
            // 
            this.numCurrAdcValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numCurrAdcValue.Location = new System.Drawing.Point(151, 7);
            this.numCurrAdcValue.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numCurrAdcValue.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.numCurrAdcValue.Name = "numCurrAdcValue";
            this.numCurrAdcValue.Size = new System.Drawing.Size(146, 20);
            this.numCurrAdcValue.TabIndex = 11;
            this.numCurrAdcValue.Value = new decimal(new int[] {
            118,
            0,
            0,
            0});
            // 
            // lblCalibrateVal
            // 
            this.lblCalibrateVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCalibrateVal.AutoSize = true;
            this.lblCalibrateVal.Location = new System.Drawing.Point(13, 9);
            this.lblCalibrateVal.Name = "lblCalibrateVal";
            this.lblCalibrateVal.Size = new System.Drawing.Size(126, 13);
            this.lblCalibrateVal.TabIndex = 10;
            this.lblCalibrateVal.Text = "Значення АЦП для 40л:";
            // 
            // lstAdcHistory
            // 
            this.lstAdcHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstAdcHistory.CheckOnClick = true;
            this.lstAdcHistory.FormattingEnabled = true;
            this.lstAdcHistory.Items.AddRange(new object[] {
            "123",
            "122",
            "110",
            "117",
            "121"});
            this.lstAdcHistory.Location = new System.Drawing.Point(16, 83);
            this.lstAdcHistory.Name = "lstAdcHistory";
            this.lstAdcHistory.Size = new System.Drawing.Size(284, 274);
            this.lstAdcHistory.TabIndex = 6;
            this.lstAdcHistory.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstAdcHistory_ItemCheck);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(129, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Історія значень АЦП:";
            // 
            // lblCurrLevelAdcValue
            // 
            this.lblCurrLevelAdcValue.AutoSize = true;
            this.lblCurrLevelAdcValue.Location = new System.Drawing.Point(167, 32);
            this.lblCurrLevelAdcValue.Name = "lblCurrLevelAdcValue";
            this.lblCurrLevelAdcValue.Size = new System.Drawing.Size(25, 13);
            this.lblCurrLevelAdcValue.TabIndex = 3;
            this.lblCurrLevelAdcValue.Text = "121";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(131, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "поточне значення АЦП:";
            // 
            // lblCurrLevelValue
            // 
            this.lblCurrLevelValue.AutoSize = true;
            this.lblCurrLevelValue.Location = new System.Drawing.Point(167, 19);
            this.lblCurrLevelValue.Name = "lblCurrLevelValue";
            this.lblCurrLevelValue.Size = new System.Drawing.Size(25, 13);
            this.lblCurrLevelValue.TabIndex = 1;
            this.lblCurrLevelValue.Text = "40л";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(148, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Поточне значення датчика:";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.lstCalibrationData);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(249, 486);
            this.groupBox1.TabIndex = 82;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Дані калібрування";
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
            this.lstCalibrationData.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] {
            "30",
            "0"}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
            "78",
            "20"}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
            "Налаштовується...",
            "40"}, -1)});
            this.lstCalibrationData.Location = new System.Drawing.Point(6, 19);
            this.lstCalibrationData.MultiSelect = false;
            this.lstCalibrationData.Name = "lstCalibrationData";
            this.lstCalibrationData.Size = new System.Drawing.Size(237, 459);
            this.lstCalibrationData.TabIndex = 82;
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
            this.columnHeader2.Width = 110;
            // 
            // pnlThird
            // 
            this.pnlThird.Controls.Add(this.label3);
            this.pnlThird.Controls.Add(this.lstResultTable);
            this.pnlThird.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlThird.Location = new System.Drawing.Point(0, 0);
            this.pnlThird.Name = "pnlThird";
            this.pnlThird.Size = new System.Drawing.Size(598, 551);
            this.pnlThird.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(171, 13);
            this.label3.TabIndex = 82;
            this.label3.Text = "Перевірте таблицю калібрування:";
            // 
            // lstResultTable
            // 
            this.lstResultTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstResultTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.lstResultTable.FullRowSelect = true;
            this.lstResultTable.GridLines = true;
            this.lstResultTable.Location = new System.Drawing.Point(12, 31);
            this.lstResultTable.MultiSelect = false;
            this.lstResultTable.Name = "lstResultTable";
            this.lstResultTable.Size = new System.Drawing.Size(574, 461);
            this.lstResultTable.TabIndex = 81;
            this.lstResultTable.UseCompatibleStateImageBehavior = false;
            this.lstResultTable.View = System.Windows.Forms.View.Details;
            this.lstResultTable.ItemActivate += new System.EventHandler(this.lstResultTable_ItemActivate);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Значення АЦП";
            this.columnHeader3.Width = 204;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Значення датчика";
            this.columnHeader4.Width = 187;
            // 
            // FCalibrateAdc
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(598, 551);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlSecond);
            this.Controls.Add(this.pnlFirst);
            this.Controls.Add(this.pnlThird);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(606, 578);
            this.Name = "FCalibrateAdc";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "GG-Explorer: Калібрування датчика";
            this.pnlBottom.ResumeLayout(false);
            this.pnlFirst.ResumeLayout(false);
            this.pnlFirst.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCustomMaxValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCalibrateStep)).EndInit();
            this.pnlSecond.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnlFixLevel.ResumeLayout(false);
            this.pnlFixLevel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrAdcValue)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.pnlThird.ResumeLayout(false);
            this.pnlThird.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Panel pnlFirst;
        private System.Windows.Forms.Panel pnlSecond;
        private System.Windows.Forms.Panel pnlThird;
        private System.Windows.Forms.NumericUpDown numCalibrateStep;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView lstCalibrationData;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblCurrLevelAdcValue;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblCurrLevelValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckedListBox lstAdcHistory;
        private System.Windows.Forms.Panel pnlFixLevel;
        private System.Windows.Forms.Button btnFixPanel;
        private System.Windows.Forms.NumericUpDown numCurrAdcValue;
        private System.Windows.Forms.Label lblCalibrateVal;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnStartMeasure;
        private System.Windows.Forms.Label lblFuelTank1;
        private System.Windows.Forms.Label lblTransport;
        private System.Windows.Forms.Label lblFuelTank2;
        private System.Windows.Forms.Label lblUnit1;
        private System.Windows.Forms.Label lblUnit2;
        private System.Windows.Forms.NumericUpDown numMinValue;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblUnit3;
        private System.Windows.Forms.NumericUpDown numCustomMaxValue;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton radCustom;
        private System.Windows.Forms.RadioButton radFuelTank2;
        private System.Windows.Forms.RadioButton radFuelTank1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListView lstResultTable;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
    }
}
