/*
 * A network submenu with a connect/disconnect toggle, a sync button and labels for traffic totals
 * and the selected server. A one-second timer rewrites the labels and the toggle's text, icon and
 * Enabled state from the shared network instance. The toggle click starts or stops the network
 * depending on the current state, then refreshes the face immediately. OnPreExpand enables sync
 * only for users with the transport viewing permission.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GGExplorer.Client.Controls.Menu {
	using gartenix.Communication.RPC;

	class WSubMenuNetwork : GGUserControl, ISubMenu {
		private IContainer components;
		private Button.WMenuButton btnTurnNetwork;
		private Label lblSent;
		private Label lblRecv;
		private Timer tmrRefresh;
		private Label lblServer;
		private Button.WMenuButton btnSync;

		public WSubMenuNetwork() {
			InitializeComponent();
		}

		private void tmrRefresh_Tick(object sender, EventArgs e) {
			lblRecv.Text = "Отримано: " + GetBytesCount(Network.GGNetwork.Instance.BytesRecv);
			lblSent.Text = "Надіслано: " + GetBytesCount(Network.GGNetwork.Instance.BytesSent);
			// The server label is filled only when both a backend and a selected server exist;
			// otherwise it is cleared.
			if (Network.GGNetwork.Instance.Backend != null && Network.GGNetwork.Instance.SelectedServer != null)
				lblServer.Text = Network.GGNetwork.Instance.Backend.ShortName + ": " + Network.GGNetwork.Instance.SelectedServer.Name;
			else
				lblServer.Text = "";
			RefreshButtonFace();
		}

		private void RefreshButtonFace() {
			// Any state not listed here leaves the button as it was.
			switch (Network.GGNetwork.Instance.State) {
				case ERpcClientState.Connected:
					btnTurnNetwork.Text = "Вимкнути";
					btnTurnNetwork.Icon = Properties.Resources.netdisconnect;
					btnTurnNetwork.Enabled = true;
					break;
				case ERpcClientState.Connecting:
					// While connecting the button is disabled, so a connect attempt cannot be
					// toggled mid-way.
					btnTurnNetwork.Text = "Процесс";
					btnTurnNetwork.Icon = Properties.Resources.netconnecting;
					btnTurnNetwork.Enabled = false;
					break;
				case ERpcClientState.Disabled:
					btnTurnNetwork.Text = "Підключ";
					btnTurnNetwork.Icon = Properties.Resources.netconnect;
					btnTurnNetwork.Enabled = true;
					break;
			}
		}

		/// <summary>
		/// Uses 1024-based thresholds, e.g. 1023 gives "1023Б", 1536 gives 1536/1024 = "1.50КБ",
		/// and 2097152 gives "2.00МБ".
		/// </summary>
		private string GetBytesCount(long pBytes) {
			if (pBytes < 1024)
				return string.Format("{0}Б", pBytes);
			if (pBytes < 1024 * 1024)
				return string.Format("{0:f2}КБ", pBytes / 1024f);
			else
				return string.Format("{0:f2}МБ", (pBytes / 1024f) / 1024f);

		}

		private void btnTurnNetwork_Click(object sender, EventArgs e) {
			// Clicks in any other state, such as Connecting, do nothing.
			switch (Network.GGNetwork.Instance.State) {
				case ERpcClientState.Connected:
					Network.GGNetwork.Instance.StopNetwork();
					break;
				case ERpcClientState.Disabled:
					Network.GGNetwork.Instance.StartNetwork();
					break;
			}
			// Refreshing here shows the new state at once instead of waiting up to a second for
			// the next timer tick.
			RefreshButtonFace();
		}

		public void OnPreExpand() {
			btnSync.Enabled = BusinessLogic.GGUser.Current.Can(DataLib.EGroupPermission.ViewAllTransport);
		}

		private void btnSync_Click(object sender, EventArgs e) {
			BusinessLogic.GGSync.PrepareSync();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The timer is created with the components container, so Dispose disposes it too; it is
		/// enabled at construction and the designer label texts are overwritten on its first tick.
		/// </summary>
		private void InitializeComponent() {
			components = new Container();
			lblSent = new Label();
			lblRecv = new Label();
			tmrRefresh = new Timer(components);
			btnTurnNetwork = new Button.WMenuButton();
			lblServer = new Label();
			btnSync = new Button.WMenuButton();
			SuspendLayout();
			// lblSent
			lblSent.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblSent.AutoSize = true;
			lblSent.Location = new Point(158, 0);
			lblSent.Name = "lblSent";
			lblSent.Size = new Size(91, 13);
			lblSent.TabIndex = 1;
			lblSent.Text = "Надіслано: 10КБ";
			// lblRecv
			lblRecv.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblRecv.AutoSize = true;
			lblRecv.Location = new Point(159, 13);
			lblRecv.Name = "lblRecv";
			lblRecv.Size = new Size(90, 13);
			lblRecv.TabIndex = 2;
			lblRecv.Text = "Отримано: 10КБ";
			// tmrRefresh
			tmrRefresh.Enabled = true;
			tmrRefresh.Interval = 1000;
			tmrRefresh.Tick += new EventHandler(tmrRefresh_Tick);
			// btnTurnNetwork
			btnTurnNetwork.BackColor = Color.FromArgb(211, 209, 212);
			btnTurnNetwork.Desaturated = false;
			btnTurnNetwork.Font = new Font("Nina", 8f);
			btnTurnNetwork.Icon = Properties.Resources.netconnect;
			btnTurnNetwork.Location = new Point(0, 0);
			btnTurnNetwork.Margin = new Padding(0);
			btnTurnNetwork.Name = "btnTurnNetwork";
			btnTurnNetwork.Size = new Size(55, 42);
			btnTurnNetwork.Style = "Highlight";
			btnTurnNetwork.TabIndex = 0;
			btnTurnNetwork.Text = "Вимкнути";
			btnTurnNetwork.Click += new EventHandler(btnTurnNetwork_Click);
			// lblServer
			lblServer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblServer.AutoSize = true;
			lblServer.Location = new Point(177, 27);
			lblServer.Name = "lblServer";
			lblServer.Size = new Size(72, 13);
			lblServer.TabIndex = 3;
			lblServer.Text = "WWW: Уран";
			// btnSync
			btnSync.BackColor = Color.FromArgb(211, 209, 212);
			btnSync.Desaturated = false;
			btnSync.Font = new Font("Nina", 8f);
			btnSync.Icon = Properties.Resources.reload;
			btnSync.Location = new Point(55, 0);
			btnSync.Margin = new Padding(0);
			btnSync.Name = "btnSync";
			btnSync.Size = new Size(55, 42);
			btnSync.Style = "Highlight";
			btnSync.TabIndex = 4;
			btnSync.Text = "Сінхр";
			btnSync.Click += new EventHandler(btnSync_Click);
			// WSubMenuNetwork
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.FromArgb(211, 209, 212);
			Controls.Add(btnSync);
			Controls.Add(lblServer);
			Controls.Add(lblRecv);
			Controls.Add(lblSent);
			Controls.Add(btnTurnNetwork);
			Name = "WSubMenuNetwork";
			Size = new Size(264, 42);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
