/*
 * Edits one transport's profile settings in a dialog. The constructor builds the controls, keeps
 * the given transport and copies its config values into the controls. Save warns if the network
 * list is long, writes every control back into the same config objects, marks the profile for
 * sending and closes. Cancel has DialogResult.Cancel, so it closes the dialog without writing
 * anything back. Editing the network list keeps the count label up to date through the same
 * counter that Save uses.
 */
namespace GGExplorer.Client.Forms.Transport.TORT
{
    using GGExplorer.Client.BusinessLogic;
    using GGExplorer.Client.Tools;
    using gartenix.Core;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class FSettingsWorkModeMainProfile1 : FBase
    {
        /// <summary>
        /// Shared by BindValues and btnSave_Click: both read and write this transport's Config
        /// objects directly, with no copy in between.
        /// </summary>
        private GGTransport mTrans;
        private IContainer components;
        private Button btnSave;
        private Button btnCancel;
        private Label label1;
        private NumericUpDown numPeriodReq;
        private NumericUpDown numPeriodSendMove;
        private Label label2;
        private NumericUpDown numPeriodSendInt;
        private Label label3;
        private NumericUpDown numPeriodSendStay;
        private Label label4;
        private NumericUpDown numPeriodMove2Int;
        private Label label5;
        private NumericUpDown numPeriodInt2Stay;
        private Label label6;
        private Label label7;
        private TextBox txtOperNumList;
        private NumericUpDown numMinDriveSpeed;
        private Label label8;
        private NumericUpDown numMaxHaltSpeed;
        private Label label9;
        private Label lblNetCount;

        public FSettingsWorkModeMainProfile1(GGTransport pTransp)
        {
            // Controls must exist before BindValues fills them, so this order can't be swapped.
            this.InitializeComponent();
            this.mTrans = pTransp;
            this.BindValues();
        }

        private void BindValues()
        {
            // Turns every line break into CRLF so the multiline box shows it. For example,
            // "a\nb\r\nc" becomes "a\r\nb\r\nc", and existing CRLF pairs are not doubled. Setting
            // Text also fires TextChanged, which fills the count label.
            this.txtOperNumList.Text = this.mTrans.Config.Ext.SettingsWorkModeMainProfile1.OperNumList.Replace("\r\n", "\n").Replace("\n", "\r\n");
            // NumericUpDown throws if a value is outside Minimum..Maximum. Stored periods must be
            // 1..65535, PeriodReq 1..255 and the speeds 0..100, the control default.
            this.numPeriodInt2Stay.Value = this.mTrans.Config.Ext.SettingsWorkModeMainProfile1.PeriodInt2Stay;
            this.numPeriodMove2Int.Value = this.mTrans.Config.Ext.SettingsWorkModeMainProfile1.PeriodMove2Int;
            this.numPeriodReq.Value = this.mTrans.Config.Ext.SettingsWorkModeMainProfile1.PeriodReq;
            this.numPeriodSendInt.Value = this.mTrans.Config.Ext.SettingsWorkModeMainProfile1.PeriodSendInt;
            this.numPeriodSendMove.Value = this.mTrans.Config.Ext.SettingsWorkModeMainProfile1.PeriodSendMove;
            this.numPeriodSendStay.Value = this.mTrans.Config.Ext.SettingsWorkModeMainProfile1.PeriodSendStay;
            this.numMaxHaltSpeed.Value = this.mTrans.Config.SpeedIdleMax;
            this.numMinDriveSpeed.Value = this.mTrans.Config.SpeedDriveMin;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int maxNetworks = 79;
            // The warning does not stop the save; the whole list is still stored.
            if (this.GetNetworksCount() > maxNetworks)
            {
                GGMessageBox.Warning(string.Format("Увага!\n\nПри збереженні більше {0} мереж трекеру будуть передані лише перші {0}.", maxNetworks));
            }
            // Stored with CRLF line breaks, as shown in the box.
            this.mTrans.Config.Ext.SettingsWorkModeMainProfile1.OperNumList = this.txtOperNumList.Text;
            this.mTrans.Config.Ext.SettingsWorkModeMainProfile1.PeriodInt2Stay = (ushort) this.numPeriodInt2Stay.Value;
            this.mTrans.Config.Ext.SettingsWorkModeMainProfile1.PeriodMove2Int = (ushort) this.numPeriodMove2Int.Value;
            // The control ranges keep these byte and ushort casts from overflowing. PeriodReq's
            // maximum is 255 and the speed boxes top out at 100.
            this.mTrans.Config.Ext.SettingsWorkModeMainProfile1.PeriodReq = (byte) this.numPeriodReq.Value;
            this.mTrans.Config.Ext.SettingsWorkModeMainProfile1.PeriodSendInt = (ushort) this.numPeriodSendInt.Value;
            this.mTrans.Config.Ext.SettingsWorkModeMainProfile1.PeriodSendMove = (ushort) this.numPeriodSendMove.Value;
            this.mTrans.Config.Ext.SettingsWorkModeMainProfile1.PeriodSendStay = (ushort) this.numPeriodSendStay.Value;
            this.mTrans.Config.Ext.SettingsWorkModeMainProfile1.NeedSend = true;
            this.mTrans.Config.SpeedDriveMin = (byte) this.numMinDriveSpeed.Value;
            this.mTrans.Config.SpeedIdleMax = (byte) this.numMaxHaltSpeed.Value;
            // Closes without setting a DialogResult.
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Splits on '\n' alone, so each line from CRLF text still ends in '\r' when passed to
        /// CConvert.GetInt. A line counts only when GetInt returns more than zero.
        /// </summary>
        private int GetNetworksCount()
        {
            int count = 0;
            foreach (string str in this.txtOperNumList.Text.Split(new char[] { '\n' }))
            {
                if (CConvert.GetInt(str) > 0)
                {
                    count++;
                }
            }
            return count;
        }

        private void InitializeComponent()
        {
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.label1 = new Label();
            this.numPeriodReq = new NumericUpDown();
            this.numPeriodSendMove = new NumericUpDown();
            this.label2 = new Label();
            this.numPeriodSendInt = new NumericUpDown();
            this.label3 = new Label();
            this.numPeriodSendStay = new NumericUpDown();
            this.label4 = new Label();
            this.numPeriodMove2Int = new NumericUpDown();
            this.label5 = new Label();
            this.numPeriodInt2Stay = new NumericUpDown();
            this.label6 = new Label();
            this.label7 = new Label();
            this.txtOperNumList = new TextBox();
            this.numMinDriveSpeed = new NumericUpDown();
            this.label8 = new Label();
            this.numMaxHaltSpeed = new NumericUpDown();
            this.label9 = new Label();
            this.lblNetCount = new Label();
            this.numPeriodReq.BeginInit();
            this.numPeriodSendMove.BeginInit();
            this.numPeriodSendInt.BeginInit();
            this.numPeriodSendStay.BeginInit();
            this.numPeriodMove2Int.BeginInit();
            this.numPeriodInt2Stay.BeginInit();
            this.numMinDriveSpeed.BeginInit();
            this.numMaxHaltSpeed.BeginInit();
            base.SuspendLayout();
            this.btnSave.Anchor = AnchorStyles.Bottom;
            this.btnSave.Location = new System.Drawing.Point(0x157, 0x1d9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Зберегти";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(0x106, 0x1d9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Відміна";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0xef, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0xc1, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Період вибірки даних в секундах:";
            this.numPeriodReq.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numPeriodReq.Location = new System.Drawing.Point(0x1b6, 12);
            int[] bits = new int[4];
            bits[0] = 0xff;
            decimal num2 = new decimal(bits);
            this.numPeriodReq.Maximum = num2;
            this.numPeriodReq.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPeriodReq.Name = "numPeriodReq";
            this.numPeriodReq.Size = new System.Drawing.Size(0xee, 20);
            this.numPeriodReq.TabIndex = 3;
            this.numPeriodReq.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPeriodSendMove.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numPeriodSendMove.Location = new System.Drawing.Point(0x1b6, 0x26);
            this.numPeriodSendMove.Maximum = new decimal(new int[] { 0xffff, 0, 0, 0 });
            this.numPeriodSendMove.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPeriodSendMove.Name = "numPeriodSendMove";
            this.numPeriodSendMove.Size = new System.Drawing.Size(0xee, 20);
            this.numPeriodSendMove.TabIndex = 5;
            this.numPeriodSendMove.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Teal;
            this.label2.Location = new System.Drawing.Point(170, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x106, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Період надсилання даних \"Рух\" в секундах:";
            this.numPeriodSendInt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numPeriodSendInt.Location = new System.Drawing.Point(0x1b6, 0x40);
            this.numPeriodSendInt.Maximum = new decimal(new int[] { 0xffff, 0, 0, 0 });
            this.numPeriodSendInt.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPeriodSendInt.Name = "numPeriodSendInt";
            this.numPeriodSendInt.Size = new System.Drawing.Size(0xee, 20);
            this.numPeriodSendInt.TabIndex = 7;
            this.numPeriodSendInt.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(140, 0x42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x124, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Період надсилання даних \"Проміжний\" в секундах:";
            this.numPeriodSendStay.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numPeriodSendStay.Location = new System.Drawing.Point(0x1b6, 90);
            this.numPeriodSendStay.Maximum = new decimal(new int[] { 0xffff, 0, 0, 0 });
            this.numPeriodSendStay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPeriodSendStay.Name = "numPeriodSendStay";
            this.numPeriodSendStay.Size = new System.Drawing.Size(0xee, 20);
            this.numPeriodSendStay.TabIndex = 9;
            this.numPeriodSendStay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.Teal;
            this.label4.Location = new System.Drawing.Point(0xb8, 0x5c);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0xf8, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Період надсилання даних \"Стоянка\" в секундах";
            this.numPeriodMove2Int.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numPeriodMove2Int.Location = new System.Drawing.Point(0x1b6, 0x74);
            this.numPeriodMove2Int.Maximum = new decimal(new int[] { 0xffff, 0, 0, 0 });
            this.numPeriodMove2Int.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPeriodMove2Int.Name = "numPeriodMove2Int";
            this.numPeriodMove2Int.Size = new System.Drawing.Size(0xee, 20);
            this.numPeriodMove2Int.TabIndex = 11;
            this.numPeriodMove2Int.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 0x76);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0x1ac, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Час переходу від періоду відправлення \"Рух\" до \"Проміжний\" в секундах";
            this.numPeriodInt2Stay.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numPeriodInt2Stay.Location = new System.Drawing.Point(0x1b6, 0x8e);
            this.numPeriodInt2Stay.Maximum = new decimal(new int[] { 0xffff, 0, 0, 0 });
            this.numPeriodInt2Stay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPeriodInt2Stay.Name = "numPeriodInt2Stay";
            this.numPeriodInt2Stay.Size = new System.Drawing.Size(0xee, 20);
            this.numPeriodInt2Stay.TabIndex = 13;
            this.numPeriodInt2Stay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 0x90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0x1a4, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Час переходу від періоду відправлення \"Проміжний\" до \"Стоянка\" в секундах:";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 0xed);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0xdf, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Перелік дозволених мереж у роумінгу:";
            this.txtOperNumList.AcceptsReturn = true;
            this.txtOperNumList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtOperNumList.Location = new System.Drawing.Point(12, 0xfd);
            this.txtOperNumList.Multiline = true;
            this.txtOperNumList.Name = "txtOperNumList";
            this.txtOperNumList.ScrollBars = ScrollBars.Vertical;
            this.txtOperNumList.Size = new System.Drawing.Size(0x290, 0xd5);
            this.txtOperNumList.TabIndex = 15;
            this.txtOperNumList.TextChanged += new EventHandler(this.txtOperNumList_TextChanged);
            this.numMinDriveSpeed.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numMinDriveSpeed.Location = new System.Drawing.Point(0x1b6, 0xc2);
            this.numMinDriveSpeed.Name = "numMinDriveSpeed";
            this.numMinDriveSpeed.Size = new System.Drawing.Size(0xee, 20);
            this.numMinDriveSpeed.TabIndex = 0x13;
            this.numMinDriveSpeed.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.Teal;
            this.label8.Location = new System.Drawing.Point(0xda, 0xc4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(214, 13);
            this.label8.TabIndex = 0x12;
            this.label8.Text = "Мінімальна швидкість руху, км/год:";
            this.numMaxHaltSpeed.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numMaxHaltSpeed.Location = new System.Drawing.Point(0x1b6, 0xa8);
            this.numMaxHaltSpeed.Name = "numMaxHaltSpeed";
            this.numMaxHaltSpeed.Size = new System.Drawing.Size(0xee, 20);
            this.numMaxHaltSpeed.TabIndex = 0x11;
            this.numMaxHaltSpeed.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Teal;
            this.label9.Location = new System.Drawing.Point(0xdd, 170);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0xd3, 13);
            this.label9.TabIndex = 0x10;
            this.label9.Text = "Максимальна швидкість стоянки, км/год:";
            this.lblNetCount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblNetCount.Location = new System.Drawing.Point(0x1a2, 0xed);
            this.lblNetCount.Name = "lblNetCount";
            this.lblNetCount.Size = new System.Drawing.Size(0x102, 13);
            this.lblNetCount.TabIndex = 20;
            this.lblNetCount.TextAlign = ContentAlignment.MiddleRight;
            base.AcceptButton = this.btnSave;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new System.Drawing.Size(0x2b0, 0x1fc);
            base.Controls.Add(this.lblNetCount);
            base.Controls.Add(this.numMinDriveSpeed);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.numMaxHaltSpeed);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.txtOperNumList);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.numPeriodInt2Stay);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.numPeriodMove2Int);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.numPeriodSendStay);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.numPeriodSendInt);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.numPeriodSendMove);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.numPeriodReq);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnSave);
            base.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(0x1fd, 0x125);
            base.Name = "FSettingsWorkModeMainProfile1";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "GG-Explorer: Налаштування профілю 1 режиму \"Основний\"";
            this.numPeriodReq.EndInit();
            this.numPeriodSendMove.EndInit();
            this.numPeriodSendInt.EndInit();
            this.numPeriodSendStay.EndInit();
            this.numPeriodMove2Int.EndInit();
            this.numPeriodInt2Stay.EndInit();
            this.numMinDriveSpeed.EndInit();
            this.numMaxHaltSpeed.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Runs on every edit and when BindValues sets the text, so the label always matches the
        /// current list.
        /// </summary>
        private void txtOperNumList_TextChanged(object sender, EventArgs e)
        {
            this.lblNetCount.Text = "Кількість мереж: " + this.GetNetworksCount();
        }
    }
}
