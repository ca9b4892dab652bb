/*
 * A modal WinForms dialog that edits a FuelingDetectorSimple's settings in place. The constructor
 * builds the controls, keeps the passed detector and copies its values into the numeric boxes and
 * the check box. Save copies every value back, converting decimal to int or float, then closes
 * with OK. Cancel or Esc closes without writing, so the detector changes only on Save.
 */
using System;
using System.Windows.Forms;
using GGExplorer.Common;
using System.ComponentModel;
using System.Drawing;

namespace GGExplorer.Client.Forms.Sensor
{
    internal class FFuelingDetectorSimple : FBase
    {
        /// <summary>
        /// The caller's detector instance itself, so changes made on Save are visible to whoever
        /// holds it.
        /// </summary>
        private GGExplorer.Common.FuelingDetectorSimple mDetector;
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private NumericUpDown numMinFuelChangeValue;
        private NumericUpDown numNotChangeMaxInSerie;
        private NumericUpDown numMinFueling;
        private NumericUpDown numStopAvgDiff;
        private NumericUpDown numAvgPointCount;
        private Button btnSave;
        private Button btnCancel;
        private NumericUpDown numMinSink;
        private Label label6;
        private NumericUpDown numPreHaltOffset;
        private Label label7;
        private NumericUpDown numPostHaltOffset;
        private Label label8;
        private NumericUpDown numCompensateMaxFuel;
        private Label label9;
        private NumericUpDown numCompensateMaxHours;
        private Label label10;
        private CheckBox chkEnabled;
        private NumericUpDown numMaxDropValue;
        private Label label11;
        private NumericUpDown numMaxFuelingTimeSpanSec;
        private Label label12;
        private NumericUpDown numTrippingSensorIdx;
        private Label label13;
        private NumericUpDown numTrippingSensorDigiIdx;
        private Label label14;

        public FFuelingDetectorSimple(GGExplorer.Common.FuelingDetectorSimple pDetector)
        {
            // Controls are null until InitializeComponent runs, so it must come before DataBind.
            this.InitializeComponent();
            this.mDetector = pDetector;
            this.DataBind();
        }

        /// <summary>
        /// Setting a NumericUpDown Value outside its Minimum..Maximum throws
        /// ArgumentOutOfRangeException. Boxes without explicit limits keep the default 0..100, so
        /// each detector value must lie in its box's range; for example, an AvgPointCount of 150
        /// would throw here.
        /// </summary>
        private void DataBind()
        {
            this.numAvgPointCount.Value = (decimal)this.mDetector.AvgPointCount;
            this.numMinFuelChangeValue.Value = (decimal)this.mDetector.MinFuelChangeValue;
            this.numMinFueling.Value = (decimal)this.mDetector.MinFueling;
            this.numMinSink.Value = (decimal)this.mDetector.MinSink;
            this.numNotChangeMaxInSerie.Value = (decimal)this.mDetector.NotChangeMaxInSerie;
            this.numStopAvgDiff.Value = (decimal)this.mDetector.StopAvgDiff;
            this.numPreHaltOffset.Value = (decimal)this.mDetector.PreHaltOffset;
            this.numPostHaltOffset.Value = (decimal)this.mDetector.PostHaltOffset;
            this.numCompensateMaxFuel.Value = (decimal)this.mDetector.CompensateMaxFuel;
            this.numCompensateMaxHours.Value = (decimal)this.mDetector.CompensateMaxHours;
            this.numMaxDropValue.Value = (decimal)this.mDetector.MaxDropValue;
            this.numMaxFuelingTimeSpanSec.Value = (decimal)this.mDetector.MaxFuelingTimeSpanSec;
            // The two sensor indexes need no cast. Their boxes accept -1..31 and -1..64, because
            // decimal(1,0,0,int.MinValue) sets the sign bit and gives -1.
            this.numTrippingSensorIdx.Value = this.mDetector.TrippingSensorIdx;
            this.numTrippingSensorDigiIdx.Value = this.mDetector.TrippingDigiSensorIdx;
            this.chkEnabled.Checked = this.mDetector.Enabled;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Decimal to int truncates toward zero. Decimal to float keeps about 7 significant
            // digits.
            this.mDetector.AvgPointCount = (int)this.numAvgPointCount.Value;
            this.mDetector.MinFuelChangeValue = (float)this.numMinFuelChangeValue.Value;
            this.mDetector.MinFueling = (float)this.numMinFueling.Value;
            this.mDetector.NotChangeMaxInSerie = (int)this.numNotChangeMaxInSerie.Value;
            this.mDetector.StopAvgDiff = (float)this.numStopAvgDiff.Value;
            this.mDetector.MinSink = (float)this.numMinSink.Value;
            this.mDetector.CompensateMaxFuel = (float)this.numCompensateMaxFuel.Value;
            this.mDetector.CompensateMaxHours = (int)this.numCompensateMaxHours.Value;
            this.mDetector.PreHaltOffset = (int)this.numPreHaltOffset.Value;
            this.mDetector.PostHaltOffset = (int)this.numPostHaltOffset.Value;
            this.mDetector.Enabled = this.chkEnabled.Checked;
            this.mDetector.MaxDropValue = (float)this.numMaxDropValue.Value;
            this.mDetector.MaxFuelingTimeSpanSec = (int)this.numMaxFuelingTimeSpanSec.Value;
            this.mDetector.TrippingSensorIdx = (int)this.numTrippingSensorIdx.Value;
            this.mDetector.TrippingDigiSensorIdx = (int)this.numTrippingSensorDigiIdx.Value;
            // ShowDialog returns this OK, but ShowSettings discards it, so callers see a save only
            // through the changed detector.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Blocks until the dialog closes.
        /// </summary>
        public void ShowSettings()
        {
            this.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit/EndInit defer each NumericUpDown's value checks until its Minimum and Maximum
        /// are set. btnCancel carries DialogResult.Cancel and is the form's CancelButton, so
        /// clicking it or pressing Esc closes without touching the detector. numMaxDropValue alone
        /// accepts negatives, down to -100.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.numMinFuelChangeValue = new NumericUpDown();
            this.numNotChangeMaxInSerie = new NumericUpDown();
            this.numMinFueling = new NumericUpDown();
            this.numStopAvgDiff = new NumericUpDown();
            this.numAvgPointCount = new NumericUpDown();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.numMinSink = new NumericUpDown();
            this.label6 = new Label();
            this.numPreHaltOffset = new NumericUpDown();
            this.label7 = new Label();
            this.numPostHaltOffset = new NumericUpDown();
            this.label8 = new Label();
            this.numCompensateMaxFuel = new NumericUpDown();
            this.label9 = new Label();
            this.numCompensateMaxHours = new NumericUpDown();
            this.label10 = new Label();
            this.chkEnabled = new CheckBox();
            this.numMaxDropValue = new NumericUpDown();
            this.label11 = new Label();
            this.numMaxFuelingTimeSpanSec = new NumericUpDown();
            this.label12 = new Label();
            this.numTrippingSensorIdx = new NumericUpDown();
            this.label13 = new Label();
            this.numTrippingSensorDigiIdx = new NumericUpDown();
            this.label14 = new Label();
            this.numMinFuelChangeValue.BeginInit();
            this.numNotChangeMaxInSerie.BeginInit();
            this.numMinFueling.BeginInit();
            this.numStopAvgDiff.BeginInit();
            this.numAvgPointCount.BeginInit();
            this.numMinSink.BeginInit();
            this.numPreHaltOffset.BeginInit();
            this.numPostHaltOffset.BeginInit();
            this.numCompensateMaxFuel.BeginInit();
            this.numCompensateMaxHours.BeginInit();
            this.numMaxDropValue.BeginInit();
            this.numMaxFuelingTimeSpanSec.BeginInit();
            this.numTrippingSensorIdx.BeginInit();
            this.numTrippingSensorDigiIdx.BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 38);
            this.label1.Name = "label1";
            this.label1.Size = new Size(204, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Мінімальна зміна величини, л:";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 64);
            this.label2.Name = "label2";
            this.label2.Size = new Size(200, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Макс. у незмінних точок:";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 90);
            this.label3.Name = "label3";
            this.label3.Size = new Size(194, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Мінімальне значення заправки, л:";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 142);
            this.label4.Name = "label4";
            this.label4.Size = new Size(262, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Макс. розмах значення при підрахунку середнього, л:";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 168);
            this.label5.Name = "label5";
            this.label5.Size = new Size(212, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Крапок для усереднення кордонів заправки:";
            this.numMinFuelChangeValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numMinFuelChangeValue.DecimalPlaces = 2;
            this.numMinFuelChangeValue.Location = new Point(275, 36);
            this.numMinFuelChangeValue.Name = "numMinFuelChangeValue";
            this.numMinFuelChangeValue.Size = new Size(169, 20);
            this.numMinFuelChangeValue.TabIndex = 5;
            this.numNotChangeMaxInSerie.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numNotChangeMaxInSerie.Location = new Point(275, 62);
            this.numNotChangeMaxInSerie.Name = "numNotChangeMaxInSerie";
            this.numNotChangeMaxInSerie.Size = new Size(169, 20);
            this.numNotChangeMaxInSerie.TabIndex = 6;
            this.numMinFueling.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numMinFueling.DecimalPlaces = 2;
            this.numMinFueling.Location = new Point(275, 88);
            this.numMinFueling.Name = "numMinFueling";
            this.numMinFueling.Size = new Size(169, 20);
            this.numMinFueling.TabIndex = 7;
            this.numStopAvgDiff.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numStopAvgDiff.DecimalPlaces = 2;
            this.numStopAvgDiff.Location = new Point(275, 140);
            this.numStopAvgDiff.Name = "numStopAvgDiff";
            this.numStopAvgDiff.Size = new Size(169, 20);
            this.numStopAvgDiff.TabIndex = 8;
            this.numAvgPointCount.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numAvgPointCount.Location = new Point(275, 166);
            this.numAvgPointCount.Name = "numAvgPointCount";
            this.numAvgPointCount.Size = new Size(169, 20);
            this.numAvgPointCount.TabIndex = 9;
            this.btnSave.Anchor = AnchorStyles.Bottom;
            this.btnSave.Location = new Point(150, 407);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Зберегти";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(231, 407);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Відміна";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.numMinSink.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numMinSink.DecimalPlaces = 2;
            this.numMinSink.Location = new Point(275, 114);
            this.numMinSink.Name = "numMinSink";
            this.numMinSink.Size = new Size(169, 20);
            this.numMinSink.TabIndex = 13;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 116);
            this.label6.Name = "label6";
            this.label6.Size = new Size(176, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Мінімальне значення зливу, л:";
            this.numPreHaltOffset.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numPreHaltOffset.Location = new Point(275, 192);
            this.numPreHaltOffset.Name = "numPreHaltOffset";
            this.numPreHaltOffset.Size = new Size(169, 20);
            this.numPreHaltOffset.TabIndex = 15;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(12, 194);
            this.label7.Name = "label7";
            this.label7.Size = new Size(138, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Точка пошуку до стоянки:";
            this.numPostHaltOffset.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numPostHaltOffset.Location = new Point(275, 218);
            this.numPostHaltOffset.Name = "numPostHaltOffset";
            this.numPostHaltOffset.Size = new Size(169, 20);
            this.numPostHaltOffset.TabIndex = 17;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(12, 220);
            this.label8.Name = "label8";
            this.label8.Size = new Size(156, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Точка пошуку після стоянки:";
            this.numCompensateMaxFuel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numCompensateMaxFuel.DecimalPlaces = 2;
            this.numCompensateMaxFuel.Location = new Point(275, 244);
            this.numCompensateMaxFuel.Name = "numCompensateMaxFuel";
            this.numCompensateMaxFuel.Size = new Size(169, 20);
            this.numCompensateMaxFuel.TabIndex = 19;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(12, 246);
            this.label9.Name = "label9";
            this.label9.Size = new Size(233, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Макс. різниця палива при компенсації, л:";
            this.numCompensateMaxHours.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numCompensateMaxHours.Location = new Point(275, 270);
            this.numCompensateMaxHours.Name = "numCompensateMaxHours";
            this.numCompensateMaxHours.Size = new Size(169, 20);
            this.numCompensateMaxHours.TabIndex = 21;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(12, 272);
            this.label10.Name = "label10";
            this.label10.Size = new Size(259, 13);
            this.label10.TabIndex = 20;
            this.label10.Text = "Макс. різниця часу при компенсації, годин:";
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.Location = new Point(275, 13);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new Size(124, 17);
            this.chkEnabled.TabIndex = 22;
            this.chkEnabled.Text = "Увімкнути детектор";
            this.chkEnabled.UseVisualStyleBackColor = true;
            this.numMaxDropValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numMaxDropValue.DecimalPlaces = 2;
            this.numMaxDropValue.Location = new Point(275, 296);
            this.numMaxDropValue.Minimum = new decimal(new int[4]
            {
        100,
        0,
        0,
        int.MinValue
            });
            this.numMaxDropValue.Name = "numMaxDropValue";
            this.numMaxDropValue.Size = new Size(169, 20);
            this.numMaxDropValue.TabIndex = 24;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(12, 298);
            this.label11.Name = "label11";
            this.label11.Size = new Size(228, 13);
            this.label11.TabIndex = 23;
            this.label11.Text = "мін. падіння рівня для скидання пошуку, л:";
            this.numMaxFuelingTimeSpanSec.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numMaxFuelingTimeSpanSec.Location = new Point(275, 322);
            this.numMaxFuelingTimeSpanSec.Maximum = new decimal(new int[4]
            {
        100000,
        0,
        0,
        0
            });
            this.numMaxFuelingTimeSpanSec.Name = "numMaxFuelingTimeSpanSec";
            this.numMaxFuelingTimeSpanSec.Size = new Size(169, 20);
            this.numMaxFuelingTimeSpanSec.TabIndex = 26;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(12, 324);
            this.label12.Name = "label12";
            this.label12.Size = new Size(150, 13);
            this.label12.TabIndex = 25;
            this.label12.Text = "Макс. час заправки, сек:";
            this.numTrippingSensorIdx.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numTrippingSensorIdx.Location = new Point(275, 348);
            this.numTrippingSensorIdx.Maximum = new decimal(new int[4]
            {
        31,
        0,
        0,
        0
            });
            this.numTrippingSensorIdx.Minimum = new decimal(new int[4]
            {
        1,
        0,
        0,
        int.MinValue
            });
            this.numTrippingSensorIdx.Name = "numTrippingSensorIdx";
            this.numTrippingSensorIdx.Size = new Size(169, 20);
            this.numTrippingSensorIdx.TabIndex = 28;
            this.label13.AutoSize = true;
            this.label13.Location = new Point(12, 350);
            this.label13.Name = "label13";
            this.label13.Size = new Size(144, 13);
            this.label13.TabIndex = 27;
            this.label13.Text = "Номер датчика мотогодин:";
            this.numTrippingSensorDigiIdx.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numTrippingSensorDigiIdx.Location = new Point(275, 374);
            this.numTrippingSensorDigiIdx.Maximum = new decimal(new int[4]
            {
        64,
        0,
        0,
        0
            });
            this.numTrippingSensorDigiIdx.Minimum = new decimal(new int[4]
            {
        1,
        0,
        0,
        int.MinValue
            });
            this.numTrippingSensorDigiIdx.Name = "numTrippingSensorDigiIdx";
            this.numTrippingSensorDigiIdx.Size = new Size(169, 20);
            this.numTrippingSensorDigiIdx.TabIndex = 30;
            this.label14.AutoSize = true;
            this.label14.Location = new Point(12, 376);
            this.label14.Name = "label14";
            this.label14.Size = new Size(249, 13);
            this.label14.TabIndex = 29;
            this.label14.Text = "Номер дискретного датчика роботи двигуна:";
            this.AcceptButton = (IButtonControl)this.btnSave;
            this.CancelButton = (IButtonControl)this.btnCancel;
            this.ClientSize = new Size(456, 449);
            this.Controls.Add((Control)this.numTrippingSensorDigiIdx);
            this.Controls.Add((Control)this.label14);
            this.Controls.Add((Control)this.numTrippingSensorIdx);
            this.Controls.Add((Control)this.label13);
            this.Controls.Add((Control)this.numMaxFuelingTimeSpanSec);
            this.Controls.Add((Control)this.label12);
            this.Controls.Add((Control)this.numMaxDropValue);
            this.Controls.Add((Control)this.label11);
            this.Controls.Add((Control)this.chkEnabled);
            this.Controls.Add((Control)this.numCompensateMaxHours);
            this.Controls.Add((Control)this.label10);
            this.Controls.Add((Control)this.numCompensateMaxFuel);
            this.Controls.Add((Control)this.label9);
            this.Controls.Add((Control)this.numPostHaltOffset);
            this.Controls.Add((Control)this.label8);
            this.Controls.Add((Control)this.numPreHaltOffset);
            this.Controls.Add((Control)this.label7);
            this.Controls.Add((Control)this.numMinSink);
            this.Controls.Add((Control)this.label6);
            this.Controls.Add((Control)this.btnCancel);
            this.Controls.Add((Control)this.btnSave);
            this.Controls.Add((Control)this.numAvgPointCount);
            this.Controls.Add((Control)this.numStopAvgDiff);
            this.Controls.Add((Control)this.numMinFueling);
            this.Controls.Add((Control)this.numNotChangeMaxInSerie);
            this.Controls.Add((Control)this.numMinFuelChangeValue);
            this.Controls.Add((Control)this.label5);
            this.Controls.Add((Control)this.label4);
            this.Controls.Add((Control)this.label3);
            this.Controls.Add((Control)this.label2);
            this.Controls.Add((Control)this.label1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(464, 476);
            this.Name = "FFuelingDetectorSimple";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "GG-Explorer: Налаштування детектора";
            this.numMinFuelChangeValue.EndInit();
            this.numNotChangeMaxInSerie.EndInit();
            this.numMinFueling.EndInit();
            this.numStopAvgDiff.EndInit();
            this.numAvgPointCount.EndInit();
            this.numMinSink.EndInit();
            this.numPreHaltOffset.EndInit();
            this.numPostHaltOffset.EndInit();
            this.numCompensateMaxFuel.EndInit();
            this.numCompensateMaxHours.EndInit();
            this.numMaxDropValue.EndInit();
            this.numMaxFuelingTimeSpanSec.EndInit();
            this.numTrippingSensorIdx.EndInit();
            this.numTrippingSensorDigiIdx.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
