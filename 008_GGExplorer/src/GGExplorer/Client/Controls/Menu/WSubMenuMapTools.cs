/*
 * A horizontal strip of seven menu buttons that open map tools, the admin window's client-key tab,
 * payment and the service plan window. OnPreExpand recomputes the Enabled state of four buttons
 * from the current map's capabilities, its editing state and the current user's permissions, so
 * those states reflect the moment it is called. The map-tool handlers collapse the submenu before
 * opening their form or starting an edit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GGExplorer.Client.Controls.Menu {
	class WSubMenuMapTools : GGUserControl, ISubMenu {
		private IContainer components;
		private Button.WMenuButton btnSearch;
		private Button.WMenuButton btnMapShot;
		private Button.WMenuButton btnTravelCost;
		private Button.WMenuButton btnRoute;
		private Button.WMenuButton btnClientKey;
		private Button.WMenuButton btnInvoice;
		private Button.WMenuButton btnServicePlan;

		public WSubMenuMapTools() {
			InitializeComponent();
		}

		public void OnPreExpand() {
			btnSearch.Enabled = Forms.FMain.Instance.CurrentMap.HasCaps(Map.EMapCaps.Search);
			// Distance measuring needs both the map capability and no object currently being
			// edited on that map.
			btnTravelCost.Enabled = Forms.FMain.Instance.CurrentMap.HasCaps(Map.EMapCaps.DistanceMeasure) && Forms.FMain.Instance.CurrentMap.EditingObject == null;
			btnClientKey.Enabled = BusinessLogic.GGUser.Current.Can(DataLib.EGroupPermission.ManageClientKey);
			// Disabled while a service plan window is already shown, so a second one is not opened
			// from this menu.
			btnServicePlan.Enabled = !Forms.Tool.FServicePlan.IsShown && BusinessLogic.GGUser.Current.Can(DataLib.EGroupPermission.CompanyViewAll);
		}

		private void btnSearch_Click(object sender, EventArgs e) {
			Forms.FMain.Instance.CollapseSubMenu();
			var form = new Forms.Map.FMapSearch();
			form.Show();
		}

		private void btnMapShot_Click(object sender, EventArgs e) {
			Forms.FMain.Instance.CollapseSubMenu();
			var form = new Forms.Map.FMapShot();
			form.Show();
		}

		private void btnTravelCost_Click(object sender, EventArgs e) {
			Forms.FMain.Instance.CollapseSubMenu();
			var edit = new Map.VDistanceMeasure();
			edit.StartEdit(null, true);
		}

		private void btnRoute_Click(object sender, EventArgs e) {
			Forms.FMain.Instance.CollapseSubMenu();
			var edit = new Map.VVisicomRoute();
			edit.StartEdit(null, true);
		}

		private void btnClientKey_Click(object sender, EventArgs e) {
			// Each click creates a new admin window and then switches it to the client-key tab.
			var form = new Forms.Admin.FAdmin();
			form.Show();
			form.SwitchTab("tabClientKey");
		}

		private void btnInvoice_Click(object sender, EventArgs e) {
			Forms.FMain.Instance.PayAction();
		}

		private void btnServicePlan_Click(object sender, EventArgs e) {
			// Rechecked here because the button state was only computed at the last OnPreExpand.
			if (!Forms.Tool.FServicePlan.IsShown) {
				var form = new Forms.Tool.FServicePlan();
				form.Show();
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Buttons are 55x42 and placed side by side, so seven of them fill the 385-pixel width;
		/// travel cost sits at x=55 and map shot at x=110.
		/// </summary>
		private void InitializeComponent() {
			btnSearch = new Button.WMenuButton();
			btnMapShot = new Button.WMenuButton();
			btnTravelCost = new Button.WMenuButton();
			btnRoute = new Button.WMenuButton();
			btnClientKey = new Button.WMenuButton();
			btnInvoice = new Button.WMenuButton();
			btnServicePlan = new Button.WMenuButton();
			SuspendLayout();
			// btnSearch
			btnSearch.BackColor = Color.FromArgb(211, 209, 212);
			btnSearch.Desaturated = false;
			btnSearch.Font = new Font("Nina", 8f);
			btnSearch.Icon = Properties.Resources.search;
			btnSearch.Location = new Point(0, 0);
			btnSearch.Margin = new Padding(0);
			btnSearch.Name = "btnSearch";
			btnSearch.Size = new Size(55, 42);
			btnSearch.Style = "Highlight";
			btnSearch.TabIndex = 2;
			btnSearch.Text = "Пошук";
			btnSearch.Click += new EventHandler(btnSearch_Click);
			// btnMapShot
			btnMapShot.BackColor = Color.FromArgb(211, 209, 212);
			btnMapShot.Desaturated = false;
			btnMapShot.Font = new Font("Nina", 8f);
			btnMapShot.Icon = Properties.Resources.screenshot;
			btnMapShot.Location = new Point(110, 0);
			btnMapShot.Margin = new Padding(0);
			btnMapShot.Name = "btnMapShot";
			btnMapShot.Size = new Size(55, 42);
			btnMapShot.Style = "Highlight";
			btnMapShot.TabIndex = 4;
			btnMapShot.Text = "Знімок";
			btnMapShot.Click += new EventHandler(btnMapShot_Click);
			// btnTravelCost
			btnTravelCost.BackColor = Color.FromArgb(211, 209, 212);
			btnTravelCost.Desaturated = false;
			btnTravelCost.Font = new Font("Nina", 8f);
			btnTravelCost.Icon = Properties.Resources.distancemeasure;
			btnTravelCost.Location = new Point(55, 0);
			btnTravelCost.Margin = new Padding(0);
			btnTravelCost.Name = "btnTravelCost";
			btnTravelCost.Size = new Size(55, 42);
			btnTravelCost.Style = "Highlight";
			btnTravelCost.TabIndex = 5;
			btnTravelCost.Text = "Розрахунок";
			btnTravelCost.Click += new EventHandler(btnTravelCost_Click);
			// btnRoute
			btnRoute.BackColor = Color.FromArgb(211, 209, 212);
			btnRoute.Desaturated = false;
			btnRoute.Font = new Font("Nina", 8f);
			btnRoute.Icon = Properties.Resources.route16;
			btnRoute.Location = new Point(165, 0);
			btnRoute.Margin = new Padding(0);
			btnRoute.Name = "btnRoute";
			btnRoute.Size = new Size(55, 42);
			btnRoute.Style = "Highlight";
			btnRoute.TabIndex = 6;
			btnRoute.Text = "Маршрут";
			btnRoute.Click += new EventHandler(btnRoute_Click);
			// btnClientKey
			btnClientKey.BackColor = Color.FromArgb(211, 209, 212);
			btnClientKey.Desaturated = false;
			btnClientKey.Font = new Font("Nina", 8f);
			btnClientKey.Icon = Properties.Resources.clientkey16;
			btnClientKey.Location = new Point(220, 0);
			btnClientKey.Margin = new Padding(0);
			btnClientKey.Name = "btnClientKey";
			btnClientKey.Size = new Size(55, 42);
			btnClientKey.Style = "Highlight";
			btnClientKey.TabIndex = 7;
			btnClientKey.Text = "Ключі";
			btnClientKey.Click += new EventHandler(btnClientKey_Click);
			// btnInvoice
			btnInvoice.BackColor = Color.FromArgb(211, 209, 212);
			btnInvoice.Desaturated = false;
			btnInvoice.Font = new Font("Nina", 8f);
			btnInvoice.Icon = Properties.Resources.invoice;
			btnInvoice.Location = new Point(275, 0);
			btnInvoice.Margin = new Padding(0);
			btnInvoice.Name = "btnInvoice";
			btnInvoice.Size = new Size(55, 42);
			btnInvoice.Style = "Highlight";
			btnInvoice.TabIndex = 8;
			btnInvoice.Text = "Сплата";
			btnInvoice.Click += new EventHandler(btnInvoice_Click);
			// btnServicePlan
			btnServicePlan.BackColor = Color.FromArgb(211, 209, 212);
			btnServicePlan.Desaturated = false;
			btnServicePlan.Font = new Font("Nina", 8f);
			btnServicePlan.Icon = Properties.Resources.settings;
			btnServicePlan.Location = new Point(330, 0);
			btnServicePlan.Margin = new Padding(0);
			btnServicePlan.Name = "btnServicePlan";
			btnServicePlan.Size = new Size(55, 42);
			btnServicePlan.Style = "Highlight";
			btnServicePlan.TabIndex = 9;
			btnServicePlan.Text = "Сервіс";
			btnServicePlan.Click += new EventHandler(btnServicePlan_Click);
			// WSubMenuMapTools
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(btnServicePlan);
			Controls.Add(btnInvoice);
			Controls.Add(btnClientKey);
			Controls.Add(btnRoute);
			Controls.Add(btnTravelCost);
			Controls.Add(btnMapShot);
			Controls.Add(btnSearch);
			Name = "WSubMenuMapTools";
			Size = new Size(385, 42);
			ResumeLayout(false);
		}
	}
}
