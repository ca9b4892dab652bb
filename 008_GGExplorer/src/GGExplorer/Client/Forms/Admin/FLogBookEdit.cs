/*
 * Records one logbook event. The constructor sets both pickers to now and fills the event-type and
 * transport lists. Choosing a transport asks the server for its odometer reading to prefill the
 * kilometre field. The add button combines the pickers and sends the entry through
 * GGLogBook.Append, then closes the form. The odometer reply arrives asynchronously, so the field
 * can still change after a transport is picked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Network;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Forms.Admin
{
	internal class FLogBookEdit : FBase
	{
		private IContainer components;
		private Label label1;
		private DateTimePicker dtpEventTimeDay;
		private DateTimePicker dtpEventTime;
		private Label label2;
		private Label label3;
		private ComboBox cmbTransport;
		private Label label4;
		private TextBox txtComment;
		private Button btnAddEvent;
		private Button btnCancel;
		private ComboBox cmbEventType;
		private NumericUpDown numOdometer;
		private Label label5;

		public FLogBookEdit()
		{
			this.InitializeComponent();
			this.dtpEventTime.Value = DateTime.Now;
			this.dtpEventTimeDay.Value = DateTime.Now;
			ComboItem<ELogBookEvent>.FillComboEnum(this.cmbEventType, "", "", null);
			// Event types whose text starts with "!" are dropped. The index steps back after each
			// removal so the item that slides into that slot is checked too.
			for (int i = 0; i < this.cmbEventType.Items.Count; i++)
			{
				string text = this.cmbEventType.Items[i].ToString();
				if (text.StartsWith("!"))
				{
					this.cmbEventType.Items.RemoveAt(i--);
				}
			}
			ComboItem<GGTransport>.FillCombo(this.cmbTransport, GGTransport.GetAll(), "DisplayName", "Ні", "", null);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void btnAddEvent_Click(object sender, EventArgs e)
		{
			GGTransport selected = ComboItem<GGTransport>.GetSelected(cmbTransport);
			DateTime value = dtpEventTimeDay.Value.Date;
			// The day comes from dtpEventTimeDay and the time of day from dtpEventTime; for
			// example, 5 Mar plus 14:30 gives 5 Mar 14:30. The kilometre value is multiplied by
			// 1000 before saving, so 250 km is sent as 250000. It is rounded first as the field
			// shows it, in whole km: 179.96 km from the server is shown and stored as 180 km.
			GGLogBook.Append(value.Add(dtpEventTime.Value - dtpEventTime.Value.Date), ComboItem<ELogBookEvent>.GetSelected(cmbEventType), selected, (int)Math.Round(numOdometer.Value, MidpointRounding.AwayFromZero) * 1000, txtComment.Text, "");
			Close();
		}

		private void cmbTransport_SelectedIndexChanged(object sender, EventArgs e)
		{
			GGTransport selected = ComboItem<GGTransport>.GetSelected(cmbTransport);
			// No request is sent when GetSelected returns null, so the odometer field keeps its
			// previous value.
			if (selected != null)
			{
				// Each selection change starts its own request with req_Completed attached, so
				// whichever request finishes last sets the field.
				var req = GGNetwork.Instance.GetTransportOdometer(selected.ID, DateTime.Now);
				req.Completed += req_Completed;
				req.StartAsync();
			}
		}

		private void req_Completed(gartenix.Communication.RPC.RpcRequest<float> pRequest)
		{
			// Only a completed request updates the field. The result is divided by 1000, so 250000
			// shows as 250 km.
			if (pRequest.State == gartenix.Communication.Client.ECommRequestState.Completed)
				numOdometer.Value = (decimal)(pRequest.Result / 1000f);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.dtpEventTimeDay = new DateTimePicker();
			this.dtpEventTime = new DateTimePicker();
			this.label2 = new Label();
			this.label3 = new Label();
			this.cmbTransport = new ComboBox();
			this.label4 = new Label();
			this.txtComment = new TextBox();
			this.btnAddEvent = new Button();
			this.btnCancel = new Button();
			this.cmbEventType = new ComboBox();
			this.numOdometer = new NumericUpDown();
			this.label5 = new Label();
			((ISupportInitialize)this.numOdometer).BeginInit();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new Size(82, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Дата події:";
			this.dtpEventTimeDay.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.dtpEventTimeDay.Location = new Point(100, 5);
			this.dtpEventTimeDay.Name = "dtpEventTimeDay";
			this.dtpEventTimeDay.Size = new Size(348, 20);
			this.dtpEventTimeDay.TabIndex = 1;
			this.dtpEventTime.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.dtpEventTime.Format = DateTimePickerFormat.Time;
			this.dtpEventTime.Location = new Point(454, 5);
			this.dtpEventTime.Name = "dtpEventTime";
			this.dtpEventTime.ShowUpDown = true;
			this.dtpEventTime.Size = new Size(68, 20);
			this.dtpEventTime.TabIndex = 1;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(12, 34);
			this.label2.Name = "label2";
			this.label2.Size = new Size(75, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Тип події:";
			this.label3.AutoSize = true;
			this.label3.Location = new Point(12, 60);
			this.label3.Name = "label3";
			this.label3.Size = new Size(64, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Транспорт:";
			this.cmbTransport.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cmbTransport.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbTransport.FormattingEnabled = true;
			this.cmbTransport.Location = new Point(100, 57);
			this.cmbTransport.Name = "cmbTransport";
			this.cmbTransport.Size = new Size(422, 21);
			this.cmbTransport.TabIndex = 3;
			this.cmbTransport.SelectedIndexChanged += new EventHandler(this.cmbTransport_SelectedIndexChanged);
			this.label4.AutoSize = true;
			this.label4.Location = new Point(12, 110);
			this.label4.Name = "label4";
			this.label4.Size = new Size(72, 13);
			this.label4.TabIndex = 4;
			this.label4.Text = "Коментарі:";
			this.txtComment.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.txtComment.Location = new Point(100, 110);
			this.txtComment.Multiline = true;
			this.txtComment.Name = "txtComment";
			this.txtComment.ScrollBars = ScrollBars.Vertical;
			this.txtComment.Size = new Size(422, 159);
			this.txtComment.TabIndex = 5;
			this.btnAddEvent.Anchor = AnchorStyles.Bottom;
			this.btnAddEvent.Location = new Point(191, 275);
			this.btnAddEvent.Name = "btnAddEvent";
			this.btnAddEvent.Size = new Size(75, 23);
			this.btnAddEvent.TabIndex = 6;
			this.btnAddEvent.Text = "Додати";
			this.btnAddEvent.UseVisualStyleBackColor = true;
			this.btnAddEvent.Click += new EventHandler(this.btnAddEvent_Click);
			this.btnCancel.Anchor = AnchorStyles.Bottom;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(272, 275);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Відміна";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.cmbEventType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cmbEventType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbEventType.FormattingEnabled = true;
			this.cmbEventType.Location = new Point(100, 31);
			this.cmbEventType.Name = "cmbEventType";
			this.cmbEventType.Size = new Size(422, 21);
			this.cmbEventType.TabIndex = 3;
			this.numOdometer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.numOdometer.Location = new Point(100, 84);
			this.numOdometer.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
			this.numOdometer.Name = "numOdometer";
			this.numOdometer.Size = new Size(422, 20);
			this.numOdometer.TabIndex = 7;
			this.label5.AutoSize = true;
			this.label5.Location = new Point(12, 86);
			this.label5.Name = "label5";
			this.label5.Size = new Size(67, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Пробіг, км:";
			this.AcceptButton = this.btnAddEvent;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(538, 315);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.numOdometer);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnAddEvent);
			this.Controls.Add(this.txtComment);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.cmbEventType);
			this.Controls.Add(this.cmbTransport);
			this.Controls.Add(this.dtpEventTime);
			this.Controls.Add(this.dtpEventTimeDay);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(400, 280);
			this.Name = "FLogBookEdit";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Show;
			this.Text = "GG-Explorer: Запис до бортового журналу";
			((ISupportInitialize)this.numOdometer).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
