/*
 * Shows one vehicle halt in a small top-most tool window: start and end times, duration, distance,
 * region, address and fuel levels. DataBind must be called to fill the labels from a Halt; it also
 * adjusts the shown end fuel using the transport's simple fueling detector, totals fueling entries
 * into one coloured line and places the window near the main form's corner. Enable switches the
 * labels on or off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GGExplorer.Common;
using GGExplorer.Client.Tools;
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Forms.Transport
{
    internal class FHaltView : FBase
    {
        private Halt mHalt;

        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label lblFuelingSink;
        private Label lblStart;
        private Label lblEnd;
        private Label lblTimeSpan;
        private Label lblDistance;
        private Label lblRegion;
        private Label lblFuelAtStart;
        private Label lblFuelAtEnd;
        private Label lblFuelingVal;
        private Button btnClose;
        private Label lblAddress;
        private Label label9;

        public FHaltView()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void DataBind(Halt pHalt)
        {
            mHalt = pHalt;
            lblDistance.Text = Format.GetDistance(mHalt.Distance);
            lblEnd.Text = mHalt.EndTime.ToString();
            lblFuelAtEnd.Text = Format.GetFuelVolume(mHalt.FuelAtEnd);
            lblFuelAtStart.Text = Format.GetFuelVolume(mHalt.FuelAtStart);

            // Small fuel changes are hidden: if the change is at least 2 but below the detector's
            // sink or fueling minimum, end fuel is shown as start fuel. For example, dif = -5 with
            // MinSink = 10 gives -dif 5 < 10, so the start value is shown. A change between -2 and
            // 2 keeps the real end value.
            float dif = mHalt.FuelAtEnd - mHalt.FuelAtStart;
            FuelingDetectorSimple fds = mHalt.StartCell.Transport.GetDefaultFuelingDetector() as FuelingDetectorSimple;
            if (fds != null)
            {
                if (dif <= -2f && -dif < fds.MinSink)
                    lblFuelAtEnd.Text = Format.GetFuelVolume(mHalt.FuelAtStart);
                else if (dif >= 2f && dif < fds.MinFueling)
                    lblFuelAtEnd.Text = Format.GetFuelVolume(mHalt.FuelAtStart);


                // When the current user's company ID equals 1, the raw end value is appended in
                // parentheses after whatever was shown.
                if (GGUser.Current.Company.ID == 1)
                    lblFuelAtEnd.Text += " (" + Format.GetFuelVolume(mHalt.FuelAtEnd) + ")";
            }
            
            lblRegion.Text = mHalt.Region;
            lblStart.Text = mHalt.StartTime.ToString();
            mHalt.GetAddress();
            lblAddress.Text = mHalt.Address;
            lblTimeSpan.Text = Format.GetTimeSpan(mHalt.TimeSpan);
            DontSetPosition = true;
            if (mHalt.Fueling != null && mHalt.Fueling.Count > 0)
            {
                float sum = 0f;
                // Only enabled entries count, so fueling +30 and a disabled -5 give 30. A total of
                // 0.01 or less in size leaves both fueling labels hidden.
                foreach (FuelingSink fSink in mHalt.Fueling)
                {
                    if (fSink.Enabled)
                        sum += fSink.Value;
                }
                if (Math.Abs(sum) > 0.01)
                {
                    if (sum > 0f)
                    {
                        lblFuelingSink.Text = "Заправка:";
                        lblFuelingSink.ForeColor = Color.Green;
                        lblFuelingVal.ForeColor = Color.Green;
                    }
                    else
                    {
                        lblFuelingSink.Text = "Злив:";
                        lblFuelingSink.ForeColor = Color.Red;
                        lblFuelingVal.ForeColor = Color.Red;
                    }

                    lblFuelingVal.Text = Format.GetFuelVolume(Math.Abs(sum));
                    lblFuelingSink.Visible = true;
                    lblFuelingVal.Visible = true;
                }
            }
            // Puts the form 20 px inside the main form's bottom-right corner: main Left 100, Width
            // 800 and own Width 278 give Left 602.
            Left = FMain.Instance.Left + FMain.Instance.Width - Width - 20;
            Top = FMain.Instance.Top + FMain.Instance.Height - Height - 20;
        }

        public void Enable(bool pEnable)
        {            
            // Buttons are skipped so the close button keeps working while the rest is disabled.
            foreach (Control control in Controls)
            {
                if (control is Button) continue;
                control.Enabled = pEnable;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check is what keeps this
            // from throwing.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.lblFuelingSink = new Label();
            this.lblStart = new Label();
            this.lblEnd = new Label();
            this.lblTimeSpan = new Label();
            this.lblDistance = new Label();
            this.lblRegion = new Label();
            this.lblFuelAtStart = new Label();
            this.lblFuelAtEnd = new Label();
            this.lblFuelingVal = new Label();
            this.btnClose = new Button();
            this.lblAddress = new Label();
            this.label9 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(47, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Початок:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 35);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Закінчення:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 56);
            this.label3.Name = "label3";
            this.label3.Size = new Size(87, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Час стоянки:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 77);
            this.label4.Name = "label4";
            this.label4.Size = new Size(47, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Пробіг:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 98);
            this.label5.Name = "label5";
            this.label5.Size = new Size(41, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Район:";
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 162);
            this.label6.Name = "label6";
            this.label6.Size = new Size(100, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Паливо на початку:";
            // 
            // label7
            // 
            this.label7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(12, 183);
            this.label7.Name = "label7";
            this.label7.Size = new Size(95, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Паливо наприкінці:";
            // 
            // lblFuelingSink
            // 
            this.lblFuelingSink.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblFuelingSink.AutoSize = true;
            this.lblFuelingSink.Location = new Point(12, 204);
            this.lblFuelingSink.Name = "lblFuelingSink";
            this.lblFuelingSink.Size = new Size(59, 13);
            this.lblFuelingSink.TabIndex = 7;
            this.lblFuelingSink.Text = "Заправка:";
            this.lblFuelingSink.Visible = false;
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new Point(123, 14);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new Size(35, 13);
            this.lblStart.TabIndex = 8;
            this.lblStart.Text = "label9";
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new Point(123, 35);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new Size(41, 13);
            this.lblEnd.TabIndex = 9;
            this.lblEnd.Text = "label10";
            // 
            // lblTimeSpan
            // 
            this.lblTimeSpan.AutoSize = true;
            this.lblTimeSpan.Location = new Point(123, 56);
            this.lblTimeSpan.Name = "lblTimeSpan";
            this.lblTimeSpan.Size = new Size(41, 13);
            this.lblTimeSpan.TabIndex = 10;
            this.lblTimeSpan.Text = "label11";
            // 
            // lblDistance
            // 
            this.lblDistance.AutoSize = true;
            this.lblDistance.Location = new Point(123, 77);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new Size(41, 13);
            this.lblDistance.TabIndex = 11;
            this.lblDistance.Text = "label12";
            // 
            // lblRegion
            // 
            this.lblRegion.AutoSize = true;
            this.lblRegion.Location = new Point(123, 98);
            this.lblRegion.Name = "lblRegion";
            this.lblRegion.Size = new Size(41, 13);
            this.lblRegion.TabIndex = 12;
            this.lblRegion.Text = "label13";
            // 
            // lblFuelAtStart
            // 
            this.lblFuelAtStart.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblFuelAtStart.AutoSize = true;
            this.lblFuelAtStart.Location = new Point(123, 162);
            this.lblFuelAtStart.Name = "lblFuelAtStart";
            this.lblFuelAtStart.Size = new Size(41, 13);
            this.lblFuelAtStart.TabIndex = 13;
            this.lblFuelAtStart.Text = "label14";
            // 
            // lblFuelAtEnd
            // 
            this.lblFuelAtEnd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblFuelAtEnd.AutoSize = true;
            this.lblFuelAtEnd.Location = new Point(123, 183);
            this.lblFuelAtEnd.Name = "lblFuelAtEnd";
            this.lblFuelAtEnd.Size = new Size(41, 13);
            this.lblFuelAtEnd.TabIndex = 14;
            this.lblFuelAtEnd.Text = "label15";
            // 
            // lblFuelingVal
            // 
            this.lblFuelingVal.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblFuelingVal.AutoSize = true;
            this.lblFuelingVal.Location = new Point(123, 204);
            this.lblFuelingVal.Name = "lblFuelingVal";
            this.lblFuelingVal.Size = new Size(41, 13);
            this.lblFuelingVal.TabIndex = 15;
            this.lblFuelingVal.Text = "label16";
            this.lblFuelingVal.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom;
            this.btnClose.Location = new Point(98, 250);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "Закрити";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // lblAddress
            // 
            this.lblAddress.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblAddress.Location = new Point(123, 121);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new Size(135, 32);
            this.lblAddress.TabIndex = 18;
            this.lblAddress.Text = "...";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(12, 121);
            this.label9.Name = "label9";
            this.label9.Size = new Size(41, 13);
            this.label9.TabIndex = 17;
            this.label9.Text = "Адреса:";
            // 
            // FHaltView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(270, 287);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblFuelingVal);
            this.Controls.Add(this.lblFuelAtEnd);
            this.Controls.Add(this.lblFuelAtStart);
            this.Controls.Add(this.lblRegion);
            this.Controls.Add(this.lblDistance);
            this.Controls.Add(this.lblTimeSpan);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.lblFuelingSink);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(278, 311);
            this.Name = "FHaltView";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Стоянка";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
