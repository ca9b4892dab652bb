/*
 * A horizontal submenu of map-source buttons: one for the vector map and one for each web map. The
 * constructor hides each web-map button whose local HTML page is missing, then narrows the control
 * to the width of the buttons still shown. Each click handler first collapses the submenu and then
 * acts on the shared FMain.Instance, either loading a map file or calling SetMap, which goes back
 * to the previous map type if the switch throws. OnPreExpand reads FMain.Instance.CurrentMap to
 * enable or disable the buttons and to set the vector button's caption and icon.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using gartenix.Communication;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Forms.Map;
using GGExplorer.Client.Controls.Button;
using GGExplorer.Client.Map;

namespace GGExplorer.Client.Controls.Menu
{
	/// <summary>
	/// Implements ISubMenu, so OnPreExpand is public.
	/// </summary>
	class WSubMenuMap : GGUserControl, ISubMenu
	{
		private System.ComponentModel.IContainer components;
		private FlowLayoutPanel pnlFlow;
		private WMenuButton btnGoogle;
		private WMenuButton btnLoadGGMap;
		private WMenuButton btnOSM;
		private WMenuButton btnYandex;
		private WMenuButton btnVisicom;

		public WSubMenuMap()
		{
			InitializeComponent();

			// Each web-map button shows only when its local page exists.
			this.btnGoogle.Visible =
				File.Exists(GGExplorerMain.GGExplorerPath + "/res/html/Google.html");
            this.btnOSM.Visible =
				File.Exists(GGExplorerMain.GGExplorerPath + "/res/html/OpenStreetMap.html");
            this.btnYandex.Visible =
                File.Exists(GGExplorerMain.GGExplorerPath + "/res/html/Yandex.html");
            this.btnVisicom.Visible =
                File.Exists(GGExplorerMain.GGExplorerPath + "/res/html/Visicom.html");


			// Only visible buttons count, so the submenu shrinks to fit them. With zero margins
			// and 55 px buttons, all five give 275; with two pages missing, 165.
			int width = 0;
			// pnlFlow holds all five buttons. btnLoadGGMap is never hidden here, so the width is
			// at least 55.
			foreach (Control c in pnlFlow.Controls)
			{
				if (c.Visible)
				{
					width += c.Width;
				}
			}
			this.Width = width;
		}

		private void btnLoadGGMap_Click(object sender, EventArgs e)
		{
			// The submenu is collapsed before the picker dialog opens or the map switches.
			FMain.Instance.CollapseSubMenu();

			// Cancelling the picker leaves the current map unchanged.
			if (FMain.Instance.CurrentMap.Type == EMapType.GGMap)
			{
				FMapSelectPick fmsp = new FMapSelectPick();
				// Only an OK result passes SelectedMapFile to LoadMap.
				if (fmsp.ShowDialog() == DialogResult.OK)
					FMain.Instance.LoadMap(fmsp.SelectedMapFile);
			}
			else
			{
				// The current type is saved before switching so a failed switch falls back to it.
				// If that fallback also throws, the exception propagates.
				var prev = FMain.Instance.CurrentMap.Type;
				try
				{
					FMain.Instance.SetMap(EMapType.GGMap);
				}
				catch
				{
					FMain.Instance.SetMap(prev);
				}
			}

		}

		/// <summary>
		/// Same switch-and-roll-back pattern as the else branch of btnLoadGGMap_Click. Here the
		/// target is Google.
		/// </summary>
		private void btnGoogle_Click(object sender, EventArgs e)
		{
			FMain.Instance.CollapseSubMenu();
			var prev = FMain.Instance.CurrentMap.Type;
			try
			{
				FMain.Instance.SetMap(EMapType.Google);
			}
			catch
			{
				FMain.Instance.SetMap(prev);
			}
		}

		public void OnPreExpand()
		{
			// While an object is being edited, every button is disabled. Only pnlFlow is in
			// this.Controls, and disabling it disables the buttons it holds.
			bool edit = (FMain.Instance.CurrentMap.EditingObject == null);
			foreach (Control cc in this.Controls)
				cc.Enabled = edit;
			// The caption and icon follow what the button will do: switch to the vector map, or
			// open a saved map when it is already shown.
			if (FMain.Instance.CurrentMap.Type != EMapType.GGMap) {
				btnLoadGGMap.Text = "Вектор";
				btnLoadGGMap.Icon = Properties.Resources.renvalin22;
			}
			else {
				btnLoadGGMap.Text = "Завантажити";
				btnLoadGGMap.Icon = Properties.Resources.loadmap;
			}
		}

		/// <summary>
		/// Switches to OpenStreetMap, restoring the previous type on an exception.
		/// </summary>
		private void btnOSM_Click(object sender, EventArgs e)
		{
			FMain.Instance.CollapseSubMenu();
			var prev = FMain.Instance.CurrentMap.Type;
			try
			{
				FMain.Instance.SetMap(EMapType.OpenStreetMap);
			}
			catch
			{
				FMain.Instance.SetMap(prev);
			}
		}

		/// <summary>
		/// Switches to Yandex, restoring the previous type on an exception.
		/// </summary>
		private void btnYandex_Click(object sender, EventArgs e)
		{
			FMain.Instance.CollapseSubMenu();
            var prev = FMain.Instance.CurrentMap.Type;
            try
            {
                FMain.Instance.SetMap(EMapType.Yandex);
            }
            catch
            {
                FMain.Instance.SetMap(prev);
            }
		}

        /// <summary>
        /// Switches to Visicom, restoring the previous type on an exception. If that restore also
        /// throws, the exception leaves the handler.
        /// </summary>
        private void btnVisicom_Click(object sender, EventArgs e)
        {
            FMain.Instance.CollapseSubMenu();
            var prev = FMain.Instance.CurrentMap.Type;
            try
            {
                FMain.Instance.SetMap(EMapType.Visicom);
            }
            catch
            {
                FMain.Instance.SetMap(prev);
            }
        }
		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit dispose and only when it is non-null.
			// Child controls are left to base.Dispose.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WSubMenuMap));
			this.pnlFlow = new System.Windows.Forms.FlowLayoutPanel();
			this.btnLoadGGMap = new GGExplorer.Client.Controls.Button.WMenuButton();
			this.btnGoogle = new GGExplorer.Client.Controls.Button.WMenuButton();
			this.btnOSM = new GGExplorer.Client.Controls.Button.WMenuButton();
			this.btnYandex = new GGExplorer.Client.Controls.Button.WMenuButton();
			this.btnVisicom = new GGExplorer.Client.Controls.Button.WMenuButton();
			this.pnlFlow.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlFlow
			// 
			this.pnlFlow.Controls.Add(this.btnLoadGGMap);
			this.pnlFlow.Controls.Add(this.btnGoogle);
			this.pnlFlow.Controls.Add(this.btnOSM);
			this.pnlFlow.Controls.Add(this.btnYandex);
			this.pnlFlow.Controls.Add(this.btnVisicom);
			this.pnlFlow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFlow.Location = new System.Drawing.Point(0, 0);
			this.pnlFlow.Name = "pnlFlow";
			this.pnlFlow.Size = new System.Drawing.Size(275, 42);
			this.pnlFlow.TabIndex = 0;
			// 
			// btnLoadGGMap
			// 
			this.btnLoadGGMap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(209)))), ((int)(((byte)(212)))));
			this.btnLoadGGMap.Desaturated = false;
			this.btnLoadGGMap.Font = new System.Drawing.Font("Nina", 8F);
			this.btnLoadGGMap.Icon = global::GGExplorer.Client.Properties.Resources.loadmap;
			this.btnLoadGGMap.Location = new System.Drawing.Point(0, 0);
			this.btnLoadGGMap.Margin = new System.Windows.Forms.Padding(0);
			this.btnLoadGGMap.Name = "btnLoadGGMap";
			this.btnLoadGGMap.Size = new System.Drawing.Size(55, 42);
			this.btnLoadGGMap.Style = "Highlight";
			this.btnLoadGGMap.TabIndex = 3;
			this.btnLoadGGMap.Text = "Завантаж.";
			this.btnLoadGGMap.Click += new System.EventHandler(this.btnLoadGGMap_Click);
			// 
			// btnGoogle
			// 
			this.btnGoogle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(209)))), ((int)(((byte)(212)))));
			this.btnGoogle.Desaturated = false;
			this.btnGoogle.Font = new System.Drawing.Font("Nina", 8F);
			this.btnGoogle.Icon = global::GGExplorer.Client.Properties.Resources.google;
			this.btnGoogle.Location = new System.Drawing.Point(55, 0);
			this.btnGoogle.Margin = new System.Windows.Forms.Padding(0);
			this.btnGoogle.Name = "btnGoogle";
			this.btnGoogle.Size = new System.Drawing.Size(55, 42);
			this.btnGoogle.Style = "Highlight";
			this.btnGoogle.TabIndex = 4;
			this.btnGoogle.Text = "Google";
			this.btnGoogle.Click += new System.EventHandler(this.btnGoogle_Click);
			// 
			// btnOSM
			// 
			this.btnOSM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(209)))), ((int)(((byte)(212)))));
			this.btnOSM.Desaturated = false;
			this.btnOSM.Font = new System.Drawing.Font("Nina", 8F);
			this.btnOSM.Icon = ((System.Drawing.Image)(resources.GetObject("btnOSM.Icon")));
			this.btnOSM.Location = new System.Drawing.Point(110, 0);
			this.btnOSM.Margin = new System.Windows.Forms.Padding(0);
			this.btnOSM.Name = "btnOSM";
			this.btnOSM.Size = new System.Drawing.Size(55, 42);
			this.btnOSM.Style = "Highlight";
			this.btnOSM.TabIndex = 5;
			this.btnOSM.Text = "OpenStreet";
			this.btnOSM.Click += new System.EventHandler(this.btnOSM_Click);
			// 
			// btnYandex
			// 
			this.btnYandex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(209)))), ((int)(((byte)(212)))));
			this.btnYandex.Desaturated = false;
			this.btnYandex.Font = new System.Drawing.Font("Nina", 8F);
			this.btnYandex.Icon = ((System.Drawing.Image)(resources.GetObject("btnYandex.Icon")));
			this.btnYandex.Location = new System.Drawing.Point(165, 0);
			this.btnYandex.Margin = new System.Windows.Forms.Padding(0);
			this.btnYandex.Name = "btnYandex";
			this.btnYandex.Size = new System.Drawing.Size(55, 42);
			this.btnYandex.Style = "Highlight";
			this.btnYandex.TabIndex = 6;
			this.btnYandex.Text = "Yandex";
			this.btnYandex.Click += new System.EventHandler(this.btnYandex_Click);
			// 
			// btnVisicom
			// 
			this.btnVisicom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(209)))), ((int)(((byte)(212)))));
			this.btnVisicom.Desaturated = false;
			this.btnVisicom.Font = new System.Drawing.Font("Nina", 8F);
			this.btnVisicom.Icon = global::GGExplorer.Client.Properties.Resources.visicom;
			this.btnVisicom.Location = new System.Drawing.Point(220, 0);
			this.btnVisicom.Margin = new System.Windows.Forms.Padding(0);
			this.btnVisicom.Name = "btnVisicom";
			this.btnVisicom.Size = new System.Drawing.Size(55, 42);
			this.btnVisicom.Style = "Highlight";
			this.btnVisicom.TabIndex = 7;
			this.btnVisicom.Text = "Візиком";
			this.btnVisicom.Click += new System.EventHandler(this.btnVisicom_Click);
			// 
			// WSubMenuMap
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(209)))), ((int)(((byte)(212)))));
			this.Controls.Add(this.pnlFlow);
			this.Name = "WSubMenuMap";
			this.Size = new System.Drawing.Size(275, 42);
			this.pnlFlow.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
