namespace GGExplorer.Client.Controls.List
{
	internal partial class WTrackerList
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

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WTrackerList));
			this.mnuTracker = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuTrackerDataTables = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuChangeCompany = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuReplaceTracker = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuActivate = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDeactivate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuDeleteLastData = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAddCell = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuSendCommand = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFlash = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTrackerSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTransportEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPasteSensors = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPasteStability = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPasteTORT = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPasteIOID = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCopyPhones = new System.Windows.Forms.ToolStripMenuItem();
			this.grpTrackerInfo = new System.Windows.Forms.GroupBox();
			this.tabInfo = new System.Windows.Forms.TableLayoutPanel();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.lblTrkEventTime = new System.Windows.Forms.Label();
			this.lblTrkTime = new System.Windows.Forms.Label();
			this.lblTrkFlags = new System.Windows.Forms.Label();
			this.lblTrkTraffic = new System.Windows.Forms.Label();
			this.lblTrkRegion = new System.Windows.Forms.Label();
			this.lblTrkAlt = new System.Windows.Forms.Label();
			this.lblTrkSpeed = new System.Windows.Forms.Label();
			this.lblTrkDigital = new System.Windows.Forms.Label();
			this.lblTrkFuel = new System.Windows.Forms.Label();
			this.lblTrkSatellite = new System.Windows.Forms.Label();
			this.lblTrkADC = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lblTrkCoords = new System.Windows.Forms.LinkLabel();
			this.grdTrackerTable = new System.Windows.Forms.DataGridView();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.cmbHardware = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
			this.cmbFirmware = new System.Windows.Forms.ToolStripComboBox();
			this.pnlFilter = new GGExplorer.Client.Controls.Editor.WFilterToolStripItem();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.btnCompanyStatus = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuCompanyVirtual = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.lblCount = new System.Windows.Forms.ToolStripLabel();
			this.btnNewTracker = new System.Windows.Forms.ToolStripButton();
			this.btnActivate = new System.Windows.Forms.ToolStripButton();
			this.btnBlock = new System.Windows.Forms.ToolStripButton();
			this.cmbCompany = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.tblTrackers = new System.Windows.Forms.ToolStrip();
			this.mnuTracker.SuspendLayout();
			this.grpTrackerInfo.SuspendLayout();
			this.tabInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdTrackerTable)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.tblTrackers.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnuTracker
			// 
			this.mnuTracker.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTrackerDataTables,
            this.toolStripSeparator1,
            this.mnuChangeCompany,
            this.mnuReplaceTracker,
            this.mnuActivate,
            this.mnuDeactivate,
            this.toolStripSeparator2,
            this.mnuDeleteLastData,
            this.mnuAddCell,
            this.toolStripSeparator3,
            this.mnuSendCommand,
            this.mnuFlash,
            this.mnuTrackerSettings,
            this.mnuTransportEdit,
            this.toolStripSeparator4,
            this.mnuCopy,
            this.mnuPasteSensors,
            this.mnuPasteStability,
            this.mnuPasteTORT,
            this.mnuPasteIOID,
            this.mnuCopyPhones});
			this.mnuTracker.Name = "mnuTrackerDataTable";
			this.mnuTracker.Size = new System.Drawing.Size(263, 402);
			this.mnuTracker.Opening += new System.ComponentModel.CancelEventHandler(this.mnuTracker_Opening);
			// 
			// mnuTrackerDataTables
			// 
			this.mnuTrackerDataTables.Name = "mnuTrackerDataTables";
			this.mnuTrackerDataTables.Size = new System.Drawing.Size(262, 22);
			this.mnuTrackerDataTables.Text = "Таблиця даних";
			this.mnuTrackerDataTables.Click += new System.EventHandler(this.mnuTrackerDataTables_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(259, 6);
			// 
			// mnuChangeCompany
			// 
			this.mnuChangeCompany.Name = "mnuChangeCompany";
			this.mnuChangeCompany.Size = new System.Drawing.Size(262, 22);
			this.mnuChangeCompany.Text = "Змінити компанію";
			// 
			// mnuReplaceTracker
			// 
			this.mnuReplaceTracker.Name = "mnuReplaceTracker";
			this.mnuReplaceTracker.Size = new System.Drawing.Size(262, 22);
			this.mnuReplaceTracker.Text = "Замінити трассер";
			this.mnuReplaceTracker.Click += new System.EventHandler(this.mnuReplaceTracker_Click);
			// 
			// mnuActivate
			// 
			this.mnuActivate.Name = "mnuActivate";
			this.mnuActivate.Size = new System.Drawing.Size(262, 22);
			this.mnuActivate.Text = "Активувати";
			this.mnuActivate.Click += new System.EventHandler(this.mnuActivate_Click);
			// 
			// mnuDeactivate
			// 
			this.mnuDeactivate.Name = "mnuDeactivate";
			this.mnuDeactivate.Size = new System.Drawing.Size(262, 22);
			this.mnuDeactivate.Text = "Деактивувати";
			this.mnuDeactivate.Click += new System.EventHandler(this.mnuDeactivate_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(259, 6);
			// 
			// mnuDeleteLastData
			// 
			this.mnuDeleteLastData.Name = "mnuDeleteLastData";
			this.mnuDeleteLastData.Size = new System.Drawing.Size(262, 22);
			this.mnuDeleteLastData.Text = "Видалити останні дані";
			this.mnuDeleteLastData.Click += new System.EventHandler(this.mnuDeleteLastData_Click);
			// 
			// mnuAddCell
			// 
			this.mnuAddCell.Name = "mnuAddCell";
			this.mnuAddCell.Size = new System.Drawing.Size(262, 22);
			this.mnuAddCell.Text = "Додати точку";
			this.mnuAddCell.Click += new System.EventHandler(this.mnuAddCell_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(259, 6);
			// 
			// mnuSendCommand
			// 
			this.mnuSendCommand.Name = "mnuSendCommand";
			this.mnuSendCommand.Size = new System.Drawing.Size(262, 22);
			this.mnuSendCommand.Text = "Надіслати команду";
			this.mnuSendCommand.Click += new System.EventHandler(this.mnuSendCommand_Click);
			// 
			// mnuFlash
			// 
			this.mnuFlash.Name = "mnuFlash";
			this.mnuFlash.Size = new System.Drawing.Size(262, 22);
			this.mnuFlash.Text = "Перепрошити";
			this.mnuFlash.Click += new System.EventHandler(this.mnuFlash_Click);
			// 
			// mnuTrackerSettings
			// 
			this.mnuTrackerSettings.Name = "mnuTrackerSettings";
			this.mnuTrackerSettings.Size = new System.Drawing.Size(262, 22);
			this.mnuTrackerSettings.Text = "Налаштування";
			this.mnuTrackerSettings.Click += new System.EventHandler(this.mnuTrackerSettings_Click);
			// 
			// mnuTransportEdit
			// 
			this.mnuTransportEdit.Name = "mnuTransportEdit";
			this.mnuTransportEdit.Size = new System.Drawing.Size(262, 22);
			this.mnuTransportEdit.Text = "Налаштування транспорту";
			this.mnuTransportEdit.Click += new System.EventHandler(this.mnuTransportEdit_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(259, 6);
			// 
			// mnuCopy
			// 
			this.mnuCopy.Name = "mnuCopy";
			this.mnuCopy.Size = new System.Drawing.Size(262, 22);
			this.mnuCopy.Text = "Копіювати налаштування";
			this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
			// 
			// mnuPasteSensors
			// 
			this.mnuPasteSensors.Name = "mnuPasteSensors";
			this.mnuPasteSensors.Size = new System.Drawing.Size(262, 22);
			this.mnuPasteSensors.Text = "Вставити налаштування датчиків";
			this.mnuPasteSensors.Click += new System.EventHandler(this.mnuPasteSensors_Click);
			// 
			// mnuPasteStability
			// 
			this.mnuPasteStability.Name = "mnuPasteStability";
			this.mnuPasteStability.Size = new System.Drawing.Size(262, 22);
			this.mnuPasteStability.Text = "Вставити налаштування стабільності";
			this.mnuPasteStability.Click += new System.EventHandler(this.mnuPasteStability_Click);
			// 
			// mnuPasteTORT
			// 
			this.mnuPasteTORT.Name = "mnuPasteTORT";
			this.mnuPasteTORT.Size = new System.Drawing.Size(262, 22);
			this.mnuPasteTORT.Text = "Вставити налаштування TORT";
			this.mnuPasteTORT.Click += new System.EventHandler(this.mnuPasteTORT_Click);
			// 
			// mnuPasteIOID
			// 
			this.mnuPasteIOID.Name = "mnuPasteIOID";
			this.mnuPasteIOID.Size = new System.Drawing.Size(262, 22);
			this.mnuPasteIOID.Text = "Вставити ID вводу-виводу";
			this.mnuPasteIOID.Click += new System.EventHandler(this.mnuPasteIOID_Click);
			// 
			// mnuCopyPhones
			// 
			this.mnuCopyPhones.Name = "mnuCopyPhones";
			this.mnuCopyPhones.Size = new System.Drawing.Size(262, 22);
			this.mnuCopyPhones.Text = "Копіювати номери телефонів";
			this.mnuCopyPhones.Click += new System.EventHandler(this.mnuCopyPhones_Click);
			// 
			// grpTrackerInfo
			// 
			this.grpTrackerInfo.Controls.Add(this.tabInfo);
			this.grpTrackerInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.grpTrackerInfo.Location = new System.Drawing.Point(0, 399);
			this.grpTrackerInfo.Name = "grpTrackerInfo";
			this.grpTrackerInfo.Size = new System.Drawing.Size(781, 87);
			this.grpTrackerInfo.TabIndex = 10;
			this.grpTrackerInfo.TabStop = false;
			this.grpTrackerInfo.Text = "Остання інформація від трасера";
			// 
			// tabInfo
			// 
			this.tabInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabInfo.ColumnCount = 6;
			this.tabInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tabInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tabInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tabInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tabInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tabInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tabInfo.Controls.Add(this.label3, 0, 0);
			this.tabInfo.Controls.Add(this.label4, 0, 1);
			this.tabInfo.Controls.Add(this.label5, 0, 2);
			this.tabInfo.Controls.Add(this.label9, 2, 3);
			this.tabInfo.Controls.Add(this.label7, 4, 3);
			this.tabInfo.Controls.Add(this.label13, 4, 1);
			this.tabInfo.Controls.Add(this.label14, 4, 2);
			this.tabInfo.Controls.Add(this.label10, 0, 3);
			this.tabInfo.Controls.Add(this.label12, 4, 0);
			this.tabInfo.Controls.Add(this.lblTrkEventTime, 1, 0);
			this.tabInfo.Controls.Add(this.lblTrkTime, 1, 1);
			this.tabInfo.Controls.Add(this.lblTrkFlags, 1, 2);
			this.tabInfo.Controls.Add(this.lblTrkTraffic, 1, 3);
			this.tabInfo.Controls.Add(this.lblTrkRegion, 3, 1);
			this.tabInfo.Controls.Add(this.lblTrkAlt, 3, 2);
			this.tabInfo.Controls.Add(this.lblTrkSpeed, 3, 3);
			this.tabInfo.Controls.Add(this.lblTrkDigital, 5, 0);
			this.tabInfo.Controls.Add(this.lblTrkFuel, 5, 1);
			this.tabInfo.Controls.Add(this.lblTrkSatellite, 5, 2);
			this.tabInfo.Controls.Add(this.lblTrkADC, 5, 3);
			this.tabInfo.Controls.Add(this.label6, 2, 2);
			this.tabInfo.Controls.Add(this.label11, 2, 1);
			this.tabInfo.Controls.Add(this.label8, 2, 0);
			this.tabInfo.Controls.Add(this.lblTrkCoords, 3, 0);
			this.tabInfo.Location = new System.Drawing.Point(6, 19);
			this.tabInfo.Name = "tabInfo";
			this.tabInfo.RowCount = 4;
			this.tabInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tabInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tabInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tabInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tabInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tabInfo.Size = new System.Drawing.Size(769, 62);
			this.tabInfo.TabIndex = 0;
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(27, 1);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(98, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Час отримання:";
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(32, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(93, 13);
			this.label4.TabIndex = 5;
			this.label4.Text = "Час трасера:";
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(81, 31);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(44, 13);
			this.label5.TabIndex = 2;
			this.label5.Text = "Прапори:";
			// 
			// label9
			// 
			this.label9.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(323, 47);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(58, 13);
			this.label9.TabIndex = 8;
			this.label9.Text = "Швидкість:";
			// 
			// label7
			// 
			this.label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(531, 47);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(106, 13);
			this.label7.TabIndex = 6;
			this.label7.Text = "Аналогові входи:";
			// 
			// label13
			// 
			this.label13.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(584, 16);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(53, 13);
			this.label13.TabIndex = 12;
			this.label13.Text = "Паливо:";
			// 
			// label14
			// 
			this.label14.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(538, 31);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(99, 13);
			this.label14.TabIndex = 13;
			this.label14.Text = "Кількість супутників:";
			// 
			// label10
			// 
			this.label10.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(68, 47);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(57, 13);
			this.label10.TabIndex = 9;
			this.label10.Text = "Трафік:";
			// 
			// label12
			// 
			this.label12.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(539, 1);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(98, 13);
			this.label12.TabIndex = 11;
			this.label12.Text = "Цифрові входи:";
			// 
			// lblTrkEventTime
			// 
			this.lblTrkEventTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblTrkEventTime.AutoSize = true;
			this.lblTrkEventTime.Location = new System.Drawing.Point(131, 1);
			this.lblTrkEventTime.Name = "lblTrkEventTime";
			this.lblTrkEventTime.Size = new System.Drawing.Size(22, 13);
			this.lblTrkEventTime.TabIndex = 14;
			this.lblTrkEventTime.Text = "-----";
			// 
			// lblTrkTime
			// 
			this.lblTrkTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblTrkTime.AutoSize = true;
			this.lblTrkTime.Location = new System.Drawing.Point(131, 16);
			this.lblTrkTime.Name = "lblTrkTime";
			this.lblTrkTime.Size = new System.Drawing.Size(22, 13);
			this.lblTrkTime.TabIndex = 15;
			this.lblTrkTime.Text = "-----";
			// 
			// lblTrkFlags
			// 
			this.lblTrkFlags.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblTrkFlags.AutoSize = true;
			this.lblTrkFlags.Location = new System.Drawing.Point(131, 31);
			this.lblTrkFlags.Name = "lblTrkFlags";
			this.lblTrkFlags.Size = new System.Drawing.Size(22, 13);
			this.lblTrkFlags.TabIndex = 16;
			this.lblTrkFlags.Text = "-----";
			// 
			// lblTrkTraffic
			// 
			this.lblTrkTraffic.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblTrkTraffic.AutoSize = true;
			this.lblTrkTraffic.Location = new System.Drawing.Point(131, 47);
			this.lblTrkTraffic.Name = "lblTrkTraffic";
			this.lblTrkTraffic.Size = new System.Drawing.Size(22, 13);
			this.lblTrkTraffic.TabIndex = 17;
			this.lblTrkTraffic.Text = "-----";
			// 
			// lblTrkRegion
			// 
			this.lblTrkRegion.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblTrkRegion.AutoSize = true;
			this.lblTrkRegion.Location = new System.Drawing.Point(387, 16);
			this.lblTrkRegion.Name = "lblTrkRegion";
			this.lblTrkRegion.Size = new System.Drawing.Size(22, 13);
			this.lblTrkRegion.TabIndex = 19;
			this.lblTrkRegion.Text = "-----";
			// 
			// lblTrkAlt
			// 
			this.lblTrkAlt.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblTrkAlt.AutoSize = true;
			this.lblTrkAlt.Location = new System.Drawing.Point(387, 31);
			this.lblTrkAlt.Name = "lblTrkAlt";
			this.lblTrkAlt.Size = new System.Drawing.Size(22, 13);
			this.lblTrkAlt.TabIndex = 20;
			this.lblTrkAlt.Text = "-----";
			// 
			// lblTrkSpeed
			// 
			this.lblTrkSpeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblTrkSpeed.AutoSize = true;
			this.lblTrkSpeed.Location = new System.Drawing.Point(387, 47);
			this.lblTrkSpeed.Name = "lblTrkSpeed";
			this.lblTrkSpeed.Size = new System.Drawing.Size(22, 13);
			this.lblTrkSpeed.TabIndex = 21;
			this.lblTrkSpeed.Text = "-----";
			// 
			// lblTrkDigital
			// 
			this.lblTrkDigital.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblTrkDigital.AutoSize = true;
			this.lblTrkDigital.Location = new System.Drawing.Point(643, 1);
			this.lblTrkDigital.Name = "lblTrkDigital";
			this.lblTrkDigital.Size = new System.Drawing.Size(22, 13);
			this.lblTrkDigital.TabIndex = 22;
			this.lblTrkDigital.Text = "-----";
			// 
			// lblTrkFuel
			// 
			this.lblTrkFuel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblTrkFuel.AutoSize = true;
			this.lblTrkFuel.Location = new System.Drawing.Point(643, 16);
			this.lblTrkFuel.Name = "lblTrkFuel";
			this.lblTrkFuel.Size = new System.Drawing.Size(22, 13);
			this.lblTrkFuel.TabIndex = 23;
			this.lblTrkFuel.Text = "-----";
			// 
			// lblTrkSatellite
			// 
			this.lblTrkSatellite.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblTrkSatellite.AutoSize = true;
			this.lblTrkSatellite.Location = new System.Drawing.Point(643, 31);
			this.lblTrkSatellite.Name = "lblTrkSatellite";
			this.lblTrkSatellite.Size = new System.Drawing.Size(22, 13);
			this.lblTrkSatellite.TabIndex = 24;
			this.lblTrkSatellite.Text = "-----";
			// 
			// lblTrkADC
			// 
			this.lblTrkADC.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblTrkADC.AutoSize = true;
			this.lblTrkADC.Location = new System.Drawing.Point(643, 47);
			this.lblTrkADC.Name = "lblTrkADC";
			this.lblTrkADC.Size = new System.Drawing.Size(22, 13);
			this.lblTrkADC.TabIndex = 25;
			this.lblTrkADC.Text = "-----";
			// 
			// label6
			// 
			this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(333, 31);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(48, 13);
			this.label6.TabIndex = 3;
			this.label6.Text = "Висота:";
			// 
			// label11
			// 
			this.label11.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(340, 16);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(41, 13);
			this.label11.TabIndex = 10;
			this.label11.Text = "Район:";
			// 
			// label8
			// 
			this.label8.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(309, 1);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(72, 13);
			this.label8.TabIndex = 7;
			this.label8.Text = "Координати:";
			// 
			// lblTrkCoords
			// 
			this.lblTrkCoords.AutoSize = true;
			this.lblTrkCoords.Location = new System.Drawing.Point(387, 0);
			this.lblTrkCoords.Name = "lblTrkCoords";
			this.lblTrkCoords.Size = new System.Drawing.Size(55, 13);
			this.lblTrkCoords.TabIndex = 26;
			this.lblTrkCoords.TabStop = true;
			this.lblTrkCoords.Text = "linkLabel1";
			this.lblTrkCoords.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblTrkCoords_LinkClicked);
			// 
			// grdTrackerTable
			// 
			this.grdTrackerTable.AllowUserToAddRows = false;
			this.grdTrackerTable.AllowUserToDeleteRows = false;
			this.grdTrackerTable.AllowUserToOrderColumns = true;
			this.grdTrackerTable.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.grdTrackerTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.grdTrackerTable.BackgroundColor = System.Drawing.Color.White;
			this.grdTrackerTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.grdTrackerTable.ContextMenuStrip = this.mnuTracker;
			this.grdTrackerTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdTrackerTable.Location = new System.Drawing.Point(0, 50);
			this.grdTrackerTable.Name = "grdTrackerTable";
			this.grdTrackerTable.ReadOnly = true;
			this.grdTrackerTable.RowHeadersVisible = false;
			this.grdTrackerTable.RowTemplate.Height = 20;
			this.grdTrackerTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdTrackerTable.Size = new System.Drawing.Size(781, 349);
			this.grdTrackerTable.TabIndex = 11;
			this.grdTrackerTable.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdTrackers_CellDoubleClick);
			this.grdTrackerTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdTrackers_DataError);
			this.grdTrackerTable.SelectionChanged += new System.EventHandler(this.grdTrackers_SelectionChanged);
			this.grdTrackerTable.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.grdTrackerTable_SortCompare);
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel3,
            this.cmbHardware,
            this.toolStripLabel4,
            this.cmbFirmware,
            this.pnlFilter,
            this.toolStripLabel1,
            this.btnCompanyStatus});
			this.toolStrip1.Location = new System.Drawing.Point(0, 25);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(781, 25);
			this.toolStrip1.TabIndex = 12;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripLabel3
			// 
			this.toolStripLabel3.Name = "toolStripLabel3";
			this.toolStripLabel3.Size = new System.Drawing.Size(61, 22);
			this.toolStripLabel3.Text = "Hardware:";
			// 
			// cmbHardware
			// 
			this.cmbHardware.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbHardware.Name = "cmbHardware";
			this.cmbHardware.Size = new System.Drawing.Size(121, 25);
			this.cmbHardware.SelectedIndexChanged += new System.EventHandler(this.cmbHardware_SelectedIndexChanged);
			// 
			// toolStripLabel4
			// 
			this.toolStripLabel4.Name = "toolStripLabel4";
			this.toolStripLabel4.Size = new System.Drawing.Size(59, 22);
			this.toolStripLabel4.Text = "Firmware:";
			// 
			// cmbFirmware
			// 
			this.cmbFirmware.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFirmware.Name = "cmbFirmware";
			this.cmbFirmware.Size = new System.Drawing.Size(121, 25);
			this.cmbFirmware.SelectedIndexChanged += new System.EventHandler(this.cmbFirmware_SelectedIndexChanged);
			// 
			// pnlFilter
			// 
			this.pnlFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.pnlFilter.BackColor = System.Drawing.Color.Transparent;
			this.pnlFilter.Name = "pnlFilter";
			this.pnlFilter.Size = new System.Drawing.Size(123, 22);
			this.pnlFilter.FilterChanged += new System.EventHandler(this.pnlFilter_FilterChanged);
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(0);
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(54, 25);
			this.toolStripLabel1.Text = "Фільтр: ";
			// 
			// btnCompanyStatus
			// 
			this.btnCompanyStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnCompanyStatus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCompanyVirtual,
            this.toolStripSeparator5});
			this.btnCompanyStatus.Image = ((System.Drawing.Image)(resources.GetObject("btnCompanyStatus.Image")));
			this.btnCompanyStatus.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnCompanyStatus.Name = "btnCompanyStatus";
			this.btnCompanyStatus.Size = new System.Drawing.Size(115, 22);
			this.btnCompanyStatus.Text = "Статус компанії";
			// 
			// mnuCompanyVirtual
			// 
			this.mnuCompanyVirtual.CheckOnClick = true;
			this.mnuCompanyVirtual.Name = "mnuCompanyVirtual";
			this.mnuCompanyVirtual.Size = new System.Drawing.Size(189, 22);
			this.mnuCompanyVirtual.Text = "Тільки віртуальні";
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(186, 6);
			// 
			// toolStrip2
			// 
			this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblCount});
			this.toolStrip2.Location = new System.Drawing.Point(0, 486);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(781, 25);
			this.toolStrip2.TabIndex = 13;
			this.toolStrip2.Text = "toolStrip2";
			// 
			// lblCount
			// 
			this.lblCount.Name = "lblCount";
			this.lblCount.Size = new System.Drawing.Size(41, 22);
			this.lblCount.Text = "Усього:";
			// 
			// btnNewTracker
			// 
			this.btnNewTracker.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnNewTracker.Image = global::GGExplorer.Client.Properties.Resources.trackeradd;
			this.btnNewTracker.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnNewTracker.Name = "btnNewTracker";
			this.btnNewTracker.Size = new System.Drawing.Size(23, 22);
			this.btnNewTracker.Text = "Новий трасер";
			this.btnNewTracker.Click += new System.EventHandler(this.btnNewTracker_Click);
			// 
			// btnActivate
			// 
			this.btnActivate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnActivate.Image = global::GGExplorer.Client.Properties.Resources.trackeractivate;
			this.btnActivate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnActivate.Name = "btnActivate";
			this.btnActivate.Size = new System.Drawing.Size(23, 22);
			this.btnActivate.Text = "Активувати";
			this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
			// 
			// btnBlock
			// 
			this.btnBlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnBlock.Image = global::GGExplorer.Client.Properties.Resources.trackerblock;
			this.btnBlock.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnBlock.Name = "btnBlock";
			this.btnBlock.Size = new System.Drawing.Size(23, 22);
			this.btnBlock.Text = "Змінити блокування";
			this.btnBlock.Visible = false;
			this.btnBlock.Click += new System.EventHandler(this.btnBlock_Click);
			// 
			// cmbCompany
			// 
			this.cmbCompany.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cmbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCompany.Margin = new System.Windows.Forms.Padding(1, 0, 12, 0);
			this.cmbCompany.Name = "cmbCompany";
			this.cmbCompany.Size = new System.Drawing.Size(121, 25);
			this.cmbCompany.SelectedIndexChanged += new System.EventHandler(this.cmbCompany_SelectedIndexChanged);
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(85, 22);
			this.toolStripLabel2.Text = "Організація: ";
			// 
			// tblTrackers
			// 
			this.tblTrackers.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tblTrackers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewTracker,
            this.btnActivate,
            this.btnBlock,
            this.cmbCompany,
            this.toolStripLabel2});
			this.tblTrackers.Location = new System.Drawing.Point(0, 0);
			this.tblTrackers.Name = "tblTrackers";
			this.tblTrackers.Size = new System.Drawing.Size(781, 25);
			this.tblTrackers.TabIndex = 0;
			// 
			// WTrackerList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grdTrackerTable);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.grpTrackerInfo);
			this.Controls.Add(this.tblTrackers);
			this.Controls.Add(this.toolStrip2);
			this.Name = "WTrackerList";
			this.Size = new System.Drawing.Size(781, 511);
			this.mnuTracker.ResumeLayout(false);
			this.grpTrackerInfo.ResumeLayout(false);
			this.tabInfo.ResumeLayout(false);
			this.tabInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdTrackerTable)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.tblTrackers.ResumeLayout(false);
			this.tblTrackers.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.GroupBox grpTrackerInfo;
		private System.Windows.Forms.TableLayoutPanel tabInfo;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label lblTrkEventTime;
		private System.Windows.Forms.Label lblTrkTime;
		private System.Windows.Forms.Label lblTrkFlags;
		private System.Windows.Forms.Label lblTrkTraffic;
		private System.Windows.Forms.Label lblTrkRegion;
		private System.Windows.Forms.Label lblTrkAlt;
		private System.Windows.Forms.Label lblTrkSpeed;
		private System.Windows.Forms.Label lblTrkDigital;
		private System.Windows.Forms.Label lblTrkFuel;
		private System.Windows.Forms.Label lblTrkSatellite;
		private System.Windows.Forms.Label lblTrkADC;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ContextMenuStrip mnuTracker;
		private System.Windows.Forms.ToolStripMenuItem mnuTrackerDataTables;
		private System.Windows.Forms.ToolStripMenuItem mnuTrackerSettings;
		private System.Windows.Forms.ToolStripMenuItem mnuReplaceTracker;
		private System.Windows.Forms.ToolStripMenuItem mnuChangeCompany;
		private System.Windows.Forms.DataGridView grdTrackerTable;
		private System.Windows.Forms.ToolStripMenuItem mnuActivate;
		private System.Windows.Forms.ToolStripMenuItem mnuDeactivate;
		private System.Windows.Forms.ToolStripMenuItem mnuDeleteLastData;
		private System.Windows.Forms.ToolStripMenuItem mnuAddCell;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem mnuTransportEdit;
		private System.Windows.Forms.ToolStripMenuItem mnuSendCommand;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem mnuCopy;
		private System.Windows.Forms.ToolStripMenuItem mnuPasteSensors;
		private System.Windows.Forms.ToolStripMenuItem mnuPasteStability;
		private System.Windows.Forms.ToolStripMenuItem mnuPasteTORT;
		private System.Windows.Forms.ToolStripMenuItem mnuFlash;
		private System.Windows.Forms.ToolStripMenuItem mnuPasteIOID;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel3;
		private System.Windows.Forms.ToolStripComboBox cmbHardware;
		private System.Windows.Forms.ToolStripLabel toolStripLabel4;
		private System.Windows.Forms.ToolStripComboBox cmbFirmware;
		private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.ToolStripLabel lblCount;
		private GGExplorer.Client.Controls.Editor.WFilterToolStripItem pnlFilter;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripButton btnNewTracker;
		private System.Windows.Forms.ToolStripButton btnActivate;
		private System.Windows.Forms.ToolStripButton btnBlock;
		private System.Windows.Forms.ToolStripComboBox cmbCompany;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.ToolStrip tblTrackers;
		private System.Windows.Forms.ToolStripDropDownButton btnCompanyStatus;
		private System.Windows.Forms.ToolStripMenuItem mnuCompanyVirtual;
		private System.Windows.Forms.LinkLabel lblTrkCoords;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem mnuCopyPhones;
	}
}
