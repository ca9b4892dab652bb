/*
 * Works as a tab strip. Each tab is a checkbox-style image button in the left column, paired with
 * a page filling the right area, and the two are linked through each other's Tag. Activating a tab
 * shows its page, hides and notifies the previous page, and saves the tab text in the user's GUI
 * settings. RestorePage reads that setting to reselect the tab. The control's outline has rounded
 * top corners.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Controls;
using GGExplorer.Client.Controls.Button;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Controls.Bar
{
	partial class WLogbarPanel : GGUserControl
	{
		const int RoundRegionRadius = 30;

		public WLogbarPanel()
		{
			InitializeComponent();
			// The designer button stays only as the appearance template for CreateStyledTabButton,
			// so it is removed from the column.
			this.pnlTabButtons.Controls.Remove(btnNetwork);
		}

		WImageButton mCurrBtn;

		public WImageButton ActiveButton
		{
			get { return this.mCurrBtn; }
		}

		public WImageButton CreateStyledTabButton(String pText)
		{
			return new WImageButton
		  {
			  Text = pText,
			  Appearance = btnNetwork.Appearance,
			  Dock = DockStyle.Top,
			  Visible = true,
			  Name = "btn" + pText,
			  Size = new System.Drawing.Size(72, 20),
			  CheckboxBehavior = true
		  };
		}

		public void AddTabButton(WImageButton pButton, Control pTabPage)
		{
			pnlTabButtons.Controls.Add(pButton);
			pButton.Tag = pTabPage;

			pnlTabPages.Controls.Add(pTabPage);
			pTabPage.Dock = DockStyle.None;
			pTabPage.Dock = DockStyle.Fill;
			pTabPage.Tag = pButton;

			pButton.Click += new EventHandler(pButton_Click);
		}

		public void RemoveTabButton(WImageButton pButton)
		{
			pButton.Click -= pButton_Click;
			pnlTabButtons.Controls.Remove(pButton);
			pnlTabPages.Controls.Remove((Control)pButton.Tag);

			// Select the last tab button
			if (pnlTabButtons.Controls.Count > 0)
				ActivateTabButton((WImageButton)pnlTabButtons.Controls[pnlTabButtons.Controls.Count - 1]);
		}

		public void RemoveTabPage(Control pControl)
		{
			WImageButton btn = (WImageButton)pControl.Tag;
			pnlTabButtons.Controls.Remove(btn);
			btn.Click -= this.pButton_Click;

			// Select the last tab button
			pnlTabPages.Controls.Remove(pControl);
			if (pnlTabButtons.Controls.Count > 0)
				ActivateTabButton((WImageButton)pnlTabButtons.Controls[pnlTabButtons.Controls.Count - 1]);
		}

		public void ActivateTabButton(WImageButton pBtn)
		{
			// Checked is set before the early return, so reselecting the current tab leaves it
			// checked.
			pBtn.Checked = true;
			if (pBtn == this.mCurrBtn)
				return;
			Control vTabPage = (Control)pBtn.Tag;
			this.barStatus.Visible = (vTabPage.Text == "$");
			vTabPage.Visible = true;
			vTabPage.BringToFront();
			if (this.mCurrBtn != null)
			{
				mCurrBtn.Checked = false;
				((Control)this.mCurrBtn.Tag).Visible = false;
				// The old button's Tag is its page, which is notified only if it implements
				// ILogbarPage.
				ILogbarPage iOld = this.mCurrBtn.Tag as ILogbarPage;
				if (iOld != null)
					iOld.Deactivated();
			}

			this.mCurrBtn = pBtn;
			ILogbarPage iNew = vTabPage as ILogbarPage;
			if (iNew != null)
				iNew.Activated();

			GGUser.Current.GuiSettings.LastLogbarPage = pBtn.Text;
		}

		private void pButton_Click(object sender, EventArgs e)
		{
			ActivateTabButton((WImageButton)sender);
		}


		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			GraphicsPath gp = new GraphicsPath();
			// The outline runs up the left side, around the top-left arc, across the top, around
			// the top-right arc and down. CloseFigure adds the bottom edge. Each arc's bounding
			// square is 30 pixels wide, so the corner radius is 15.
			gp.AddLine(0, Height, 0, RoundRegionRadius);
			gp.AddArc(0, 0, RoundRegionRadius, RoundRegionRadius, 180, 90);
			gp.AddLine(RoundRegionRadius, 0, Width - RoundRegionRadius, 0);
			gp.AddArc(Width - RoundRegionRadius, 0, RoundRegionRadius, RoundRegionRadius, -90, 90);
			gp.AddLine(Width, RoundRegionRadius, Width, Height);
			gp.CloseFigure();
			this.Region = new Region(gp);
		}

		private void btnNetwork_Click(object sender, EventArgs e)
		{
		}

		internal void RestorePage()
		{
			// Selects the first button whose text matches the saved LastLogbarPage. If none
			// matches, the selection is left unchanged.
			foreach (WImageButton btn in this.pnlTabButtons.Controls)
			{
				if (btn.Text == GGUser.Current.GuiSettings.LastLogbarPage)
				{
					btn.PerformClick();
					break;
				}
			}
		}
	}
}
