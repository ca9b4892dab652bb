namespace GGExplorer.Client.Controls.ReportRequest
{
    partial class WReportTimeSpan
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpMonth = new System.Windows.Forms.GroupBox();
            this.cmbMonth = new System.Windows.Forms.ComboBox();
            this.grpDay = new System.Windows.Forms.GroupBox();
            this.dtpDay = new System.Windows.Forms.DateTimePicker();
            this.grpPeriod = new System.Windows.Forms.GroupBox();
            this.dtpTimeTo = new System.Windows.Forms.DateTimePicker();
            this.dtpTimeFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpDateTo = new System.Windows.Forms.DateTimePicker();
            this.dtpDateFrom = new System.Windows.Forms.DateTimePicker();
            this.lblPeriodTo = new System.Windows.Forms.Label();
            this.lblPeriodFrom = new System.Windows.Forms.Label();
            this.grpWeek = new System.Windows.Forms.GroupBox();
            this.cmbWeek = new System.Windows.Forms.ComboBox();
            this.grpLastDays = new System.Windows.Forms.GroupBox();
            this.cmbLastDays = new System.Windows.Forms.ComboBox();
            this.grpDayTime = new System.Windows.Forms.GroupBox();
            this.btnClearinterval = new System.Windows.Forms.Button();
            this.dtpIntervalTo = new System.Windows.Forms.DateTimePicker();
            this.dtpIntervalFrom = new System.Windows.Forms.DateTimePicker();
            this.grpMonth.SuspendLayout();
            this.grpDay.SuspendLayout();
            this.grpPeriod.SuspendLayout();
            this.grpWeek.SuspendLayout();
            this.grpLastDays.SuspendLayout();
            this.grpDayTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMonth
            // 
            this.grpMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMonth.Controls.Add(this.cmbMonth);
            this.grpMonth.Location = new System.Drawing.Point(3, 192);
            this.grpMonth.Name = "grpMonth";
            this.grpMonth.Size = new System.Drawing.Size(264, 47);
            this.grpMonth.TabIndex = 21;
            this.grpMonth.TabStop = false;
            this.grpMonth.Text = "За місяць";
            // 
            // cmbMonth
            // 
            this.cmbMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonth.FormattingEnabled = true;
            this.cmbMonth.Location = new System.Drawing.Point(6, 19);
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Size = new System.Drawing.Size(252, 21);
            this.cmbMonth.TabIndex = 0;
            this.cmbMonth.SelectedIndexChanged += new System.EventHandler(this.cmbMonth_SelectedIndexChanged);
            // 
            // grpDay
            // 
            this.grpDay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDay.Controls.Add(this.dtpDay);
            this.grpDay.Location = new System.Drawing.Point(3, 86);
            this.grpDay.Name = "grpDay";
            this.grpDay.Size = new System.Drawing.Size(264, 47);
            this.grpDay.TabIndex = 20;
            this.grpDay.TabStop = false;
            this.grpDay.Text = "За день";
            // 
            // dtpDay
            // 
            this.dtpDay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDay.Location = new System.Drawing.Point(6, 19);
            this.dtpDay.Name = "dtpDay";
            this.dtpDay.Size = new System.Drawing.Size(252, 20);
            this.dtpDay.TabIndex = 0;
            this.dtpDay.ValueChanged += new System.EventHandler(this.dtpDay_ValueChanged);
            // 
            // grpPeriod
            // 
            this.grpPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPeriod.Controls.Add(this.dtpTimeTo);
            this.grpPeriod.Controls.Add(this.dtpTimeFrom);
            this.grpPeriod.Controls.Add(this.dtpDateTo);
            this.grpPeriod.Controls.Add(this.dtpDateFrom);
            this.grpPeriod.Controls.Add(this.lblPeriodTo);
            this.grpPeriod.Controls.Add(this.lblPeriodFrom);
            this.grpPeriod.Location = new System.Drawing.Point(3, 3);
            this.grpPeriod.Name = "grpPeriod";
            this.grpPeriod.Size = new System.Drawing.Size(264, 77);
            this.grpPeriod.TabIndex = 19;
            this.grpPeriod.TabStop = false;
            this.grpPeriod.Text = "За період:";
            // 
            // dtpTimeTo
            // 
            this.dtpTimeTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpTimeTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpTimeTo.Location = new System.Drawing.Point(182, 45);
            this.dtpTimeTo.Name = "dtpTimeTo";
            this.dtpTimeTo.ShowUpDown = true;
            this.dtpTimeTo.Size = new System.Drawing.Size(76, 20);
            this.dtpTimeTo.TabIndex = 20;
            this.dtpTimeTo.Value = new System.DateTime(2009, 2, 3, 0, 0, 0, 0);
            this.dtpTimeTo.ValueChanged += new System.EventHandler(this.dtpTimeTo_ValueChanged);
            // 
            // dtpTimeFrom
            // 
            this.dtpTimeFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpTimeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpTimeFrom.Location = new System.Drawing.Point(182, 19);
            this.dtpTimeFrom.Name = "dtpTimeFrom";
            this.dtpTimeFrom.ShowUpDown = true;
            this.dtpTimeFrom.Size = new System.Drawing.Size(76, 20);
            this.dtpTimeFrom.TabIndex = 16;
            this.dtpTimeFrom.Value = new System.DateTime(2009, 2, 3, 0, 0, 0, 0);
            this.dtpTimeFrom.ValueChanged += new System.EventHandler(this.dtpTimeFrom_ValueChanged);
            // 
            // dtpDateTo
            // 
            this.dtpDateTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDateTo.Location = new System.Drawing.Point(36, 45);
            this.dtpDateTo.Name = "dtpDateTo";
            this.dtpDateTo.Size = new System.Drawing.Size(140, 20);
            this.dtpDateTo.TabIndex = 18;
            this.dtpDateTo.ValueChanged += new System.EventHandler(this.dtpDateTo_ValueChanged);
            // 
            // dtpDateFrom
            // 
            this.dtpDateFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDateFrom.Location = new System.Drawing.Point(36, 19);
            this.dtpDateFrom.Name = "dtpDateFrom";
            this.dtpDateFrom.Size = new System.Drawing.Size(140, 20);
            this.dtpDateFrom.TabIndex = 15;
            this.dtpDateFrom.Value = new System.DateTime(2009, 2, 3, 0, 0, 0, 0);
            this.dtpDateFrom.ValueChanged += new System.EventHandler(this.dtpDateFrom_ValueChanged);
            // 
            // lblPeriodTo
            // 
            this.lblPeriodTo.AutoSize = true;
            this.lblPeriodTo.Location = new System.Drawing.Point(11, 49);
            this.lblPeriodTo.Name = "lblPeriodTo";
            this.lblPeriodTo.Size = new System.Drawing.Size(21, 13);
            this.lblPeriodTo.TabIndex = 19;
            this.lblPeriodTo.Text = "По";
            // 
            // lblPeriodFrom
            // 
            this.lblPeriodFrom.AutoSize = true;
            this.lblPeriodFrom.Location = new System.Drawing.Point(16, 23);
            this.lblPeriodFrom.Name = "lblPeriodFrom";
            this.lblPeriodFrom.Size = new System.Drawing.Size(14, 13);
            this.lblPeriodFrom.TabIndex = 17;
            this.lblPeriodFrom.Text = "З";
            // 
            // grpWeek
            // 
            this.grpWeek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpWeek.Controls.Add(this.cmbWeek);
            this.grpWeek.Location = new System.Drawing.Point(3, 139);
            this.grpWeek.Name = "grpWeek";
            this.grpWeek.Size = new System.Drawing.Size(264, 47);
            this.grpWeek.TabIndex = 22;
            this.grpWeek.TabStop = false;
            this.grpWeek.Text = "За тиждень";
            // 
            // cmbWeek
            // 
            this.cmbWeek.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWeek.FormattingEnabled = true;
            this.cmbWeek.Items.AddRange(new object[] {
            "Поточний тиждень",
            "Минулий тиждень",
            "Останні 7 днів"});
            this.cmbWeek.Location = new System.Drawing.Point(6, 19);
            this.cmbWeek.Name = "cmbWeek";
            this.cmbWeek.Size = new System.Drawing.Size(252, 21);
            this.cmbWeek.TabIndex = 0;
            // 
            // grpLastDays
            // 
            this.grpLastDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpLastDays.Controls.Add(this.cmbLastDays);
            this.grpLastDays.Location = new System.Drawing.Point(3, 245);
            this.grpLastDays.Name = "grpLastDays";
            this.grpLastDays.Size = new System.Drawing.Size(264, 47);
            this.grpLastDays.TabIndex = 23;
            this.grpLastDays.TabStop = false;
            this.grpLastDays.Text = "За останні дні";
            // 
            // cmbLastDays
            // 
            this.cmbLastDays.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbLastDays.FormattingEnabled = true;
            this.cmbLastDays.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cmbLastDays.Location = new System.Drawing.Point(6, 19);
            this.cmbLastDays.Name = "cmbLastDays";
            this.cmbLastDays.Size = new System.Drawing.Size(252, 21);
            this.cmbLastDays.TabIndex = 0;
            // 
            // grpDayTime
            // 
            this.grpDayTime.Controls.Add(this.btnClearinterval);
            this.grpDayTime.Controls.Add(this.dtpIntervalTo);
            this.grpDayTime.Controls.Add(this.dtpIntervalFrom);
            this.grpDayTime.Location = new System.Drawing.Point(3, 298);
            this.grpDayTime.Name = "grpDayTime";
            this.grpDayTime.Size = new System.Drawing.Size(264, 47);
            this.grpDayTime.TabIndex = 24;
            this.grpDayTime.TabStop = false;
            this.grpDayTime.Text = "Інтервал часу";
            // 
            // btnClearinterval
            // 
            this.btnClearinterval.AutoSize = true;
            this.btnClearinterval.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.btnClearinterval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearinterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClearinterval.Location = new System.Drawing.Point(224, 16);
            this.btnClearinterval.Name = "btnClearinterval";
            this.btnClearinterval.Size = new System.Drawing.Size(28, 25);
            this.btnClearinterval.TabIndex = 19;
            this.btnClearinterval.Text = "X";
            this.btnClearinterval.UseVisualStyleBackColor = true;
            this.btnClearinterval.Click += new System.EventHandler(this.btnClearinterval_Click);
            // 
            // dtpIntervalTo
            // 
            this.dtpIntervalTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpIntervalTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpIntervalTo.Location = new System.Drawing.Point(116, 19);
            this.dtpIntervalTo.Name = "dtpIntervalTo";
            this.dtpIntervalTo.ShowUpDown = true;
            this.dtpIntervalTo.Size = new System.Drawing.Size(92, 20);
            this.dtpIntervalTo.TabIndex = 18;
            this.dtpIntervalTo.Value = new System.DateTime(2009, 2, 3, 0, 0, 0, 0);
            this.dtpIntervalTo.ValueChanged += new System.EventHandler(this.dtpIntervalTo_ValueChanged);
            // 
            // dtpIntervalFrom
            // 
            this.dtpIntervalFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.dtpIntervalFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpIntervalFrom.Location = new System.Drawing.Point(6, 19);
            this.dtpIntervalFrom.Name = "dtpIntervalFrom";
            this.dtpIntervalFrom.ShowUpDown = true;
            this.dtpIntervalFrom.Size = new System.Drawing.Size(92, 20);
            this.dtpIntervalFrom.TabIndex = 17;
            this.dtpIntervalFrom.Value = new System.DateTime(2009, 2, 3, 0, 0, 0, 0);
            this.dtpIntervalFrom.ValueChanged += new System.EventHandler(this.dtpIntervalFrom_ValueChanged);
            // 
            // WReportTimeSpan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDayTime);
            this.Controls.Add(this.grpLastDays);
            this.Controls.Add(this.grpWeek);
            this.Controls.Add(this.grpMonth);
            this.Controls.Add(this.grpDay);
            this.Controls.Add(this.grpPeriod);
            this.Name = "WReportTimeSpan";
            this.Size = new System.Drawing.Size(270, 353);
            this.grpMonth.ResumeLayout(false);
            this.grpDay.ResumeLayout(false);
            this.grpPeriod.ResumeLayout(false);
            this.grpPeriod.PerformLayout();
            this.grpWeek.ResumeLayout(false);
            this.grpLastDays.ResumeLayout(false);
            this.grpDayTime.ResumeLayout(false);
            this.grpDayTime.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpMonth;
        private System.Windows.Forms.ComboBox cmbMonth;
        private System.Windows.Forms.GroupBox grpDay;
        private System.Windows.Forms.DateTimePicker dtpDay;
        private System.Windows.Forms.GroupBox grpPeriod;
        public System.Windows.Forms.DateTimePicker dtpTimeTo;
        public System.Windows.Forms.DateTimePicker dtpTimeFrom;
        public System.Windows.Forms.DateTimePicker dtpDateTo;
        public System.Windows.Forms.DateTimePicker dtpDateFrom;
        private System.Windows.Forms.Label lblPeriodTo;
        private System.Windows.Forms.Label lblPeriodFrom;
        private System.Windows.Forms.GroupBox grpWeek;
        private System.Windows.Forms.ComboBox cmbWeek;
        private System.Windows.Forms.GroupBox grpLastDays;
        private System.Windows.Forms.ComboBox cmbLastDays;
        private System.Windows.Forms.GroupBox grpDayTime;
        public System.Windows.Forms.DateTimePicker dtpIntervalTo;
        public System.Windows.Forms.DateTimePicker dtpIntervalFrom;
        private System.Windows.Forms.Button btnClearinterval;
    }
}
