/*
 * Shows live per-vehicle report controls on four switchable pages, one for each of the current
 * user's saved runtime-report profiles. At each login every page is cleared and refilled from its
 * profile, and the saved current profile number picks the visible page. Dragging a vehicle in,
 * adding vehicles through the selection dialog or removing a report acts on the visible page and
 * then writes all four pages back to the profiles. A shared chart cursor value is kept here, and
 * every assignment is announced to subscribers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms.Transport;
using GGExplorer.DataLib;
using GGExplorer.Client.Tools;
using GGExplorer.Client.Controls.Panel;
using GGExplorer.Client.Controls.ReportPanel;

namespace GGExplorer.Client.Controls
{
	public partial class WRuntimeReport : UserControl
	{
		public WRuntimeReport()
		{
			InitializeComponent();
			// Subscribes to the static login event, so each login reloads this control.
			GGUser.LoginProcessed += new LoginHandler(GGUser_LoginProcessed);
		}

		/// <summary>
		/// Runs on every login and refills all four pages from the user's saved profiles, dropping
		/// what an earlier login left on them. AddTransport skips vehicles a page already holds.
		/// </summary>
		void GGUser_LoginProcessed(GGExplorer.Common.ELoginResult pResult, Exception pError)
		{
			if (GGUser.Current != null)
			{
				LoadProfile(GGUser.Current.GuiSettings.RuntimeReportProfile1, pnlFlow1);
				LoadProfile(GGUser.Current.GuiSettings.RuntimeReportProfile2, pnlFlow2);
				LoadProfile(GGUser.Current.GuiSettings.RuntimeReportProfile3, pnlFlow3);
				LoadProfile(GGUser.Current.GuiSettings.RuntimeReportProfile4, pnlFlow4);
		
				// Clicking the menu item runs the same path as a user choice. The stored number
				// must be 1 to 4, or no item named "mnuProfile" plus that number is found.
				btnProfile.DropDownItems["mnuProfile" + GGUser.Current.GuiSettings.CurrentRuntimeReportProfile].PerformClick();
			}
		}

		void LoadProfile(RuntimeReportProfile pProfile, FlowLayoutPanel pPanel)
		{
			// A vehicle whose ID GGTransport.GetByID cannot resolve comes back null and is skipped
			// by AddTransport.
			pPanel.Controls.Clear();
			foreach (RuntimeReportTransport lTrConfig in pProfile.Transport)
			{
				AddTransport(GGTransport.GetByID(lTrConfig.TransportID), pPanel, lTrConfig);
			}
		}

		private void WRuntimeReport_DragEnter(object sender, DragEventArgs e)
		{
			// Only a GGTransport payload is accepted, as a copy.
			object lData = e.Data.GetData(typeof(GGTransport));
			if (lData is GGTransport)
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}

		private void WRuntimeReport_DragDrop(object sender, DragEventArgs e)
		{
			GGTransport lTr = e.Data.GetData(typeof(GGTransport)) as GGTransport;
			// Dropped vehicles go to the page currently shown.
			AddTransport(lTr, pnlMulti.SelectedPage, null);
			SaveConfig();
		}
		/// <summary>
		/// Добавляет на форму отчет по указанной машине
		/// </summary>
		private void AddTransport(GGTransport pTr, Control pPanel, RuntimeReportTransport pTrConfig)
		{
			if (pTr == null) return;

			// Duplicates are found by comparing each child's Tag with the vehicle reference.
			foreach (Control lCtrl in pPanel.Controls)
				if (lCtrl.Tag == pTr) return;

			WRuntimeReportTransport lRep = new WRuntimeReportTransport();
			lRep.Tag = pTr;
			lRep.Init(pTr, this, pTrConfig);
			// Leaves room for two scrollbar widths; with a 17-pixel scrollbar a 582-pixel page
			// gives 548.
			lRep.Width = pPanel.Width - (SystemInformation.VerticalScrollBarWidth * 2);
			pPanel.Controls.Add(lRep);
		}
		/// <summary>
		/// Rewrites all four profiles from their pages and needs a logged-in user.
		/// </summary>
		public void SaveConfig()
		{
			SaveProfile(GGUser.Current.GuiSettings.RuntimeReportProfile1, pnlFlow1);
			SaveProfile(GGUser.Current.GuiSettings.RuntimeReportProfile2, pnlFlow2);
			SaveProfile(GGUser.Current.GuiSettings.RuntimeReportProfile3, pnlFlow3);
			SaveProfile(GGUser.Current.GuiSettings.RuntimeReportProfile4, pnlFlow4);

			GGUser.Current.ScheduleUpdate();
		}
		void SaveProfile(RuntimeReportProfile pProfile, FlowLayoutPanel pFlow)
		{
			pProfile.Transport.Clear();
			// Casts every child, so pages must hold only WRuntimeReportTransport controls.
			foreach (WRuntimeReportTransport lTr in pFlow.Controls)
			{
				RuntimeReportTransport lTrCfg = new RuntimeReportTransport();
				lTrCfg.TransportID = lTr.Transport.ID;
				lTrCfg.Sensors = lTr.Sensors;
				pProfile.Transport.Add(lTrCfg);
			}
		}

		private void pnlFlow_Resize(object sender, EventArgs e)
		{
			FlowLayoutPanel lPanel = (FlowLayoutPanel)sender;
			foreach (Control lCtrl in lPanel.Controls)
				lCtrl.Width = lPanel.Width - (SystemInformation.VerticalScrollBarWidth * 2);
		}

		private void btnClearTransport_Click(object sender, EventArgs e)
		{
			if (GGMessageBox.Confirm("Закрити усі графіки?"))
			{
				pnlMulti.SelectedPage.Controls.Clear();
			}
		}

		private void mnuProfile1_Click(object sender, EventArgs e)
		{
			SelectProfile(mnuProfile1, pnlFlow1, 1);
		}

		private void mnuProfile2_Click(object sender, EventArgs e)
		{
			SelectProfile(mnuProfile2, pnlFlow2, 2);
		}

		private void mnuProfile3_Click(object sender, EventArgs e)
		{
			SelectProfile(mnuProfile3, pnlFlow3, 3);
		}
		private void mnuProfile4_Click(object sender, EventArgs e)
		{
			SelectProfile(mnuProfile4, pnlFlow4, 4);
		}

		/// <summary>
		/// Does nothing without a logged-in user; otherwise checks only the chosen item, copies its
		/// text to the button and shows its page.
		/// </summary>
		void SelectProfile(ToolStripMenuItem sender, FlowLayoutPanel pnlFlow, int pNum)
		{
			if (GGUser.Current != null)
			{
				GGUser.Current.GuiSettings.CurrentRuntimeReportProfile = pNum;
				mnuProfile1.Checked = (mnuProfile1 == sender);
				mnuProfile2.Checked = (mnuProfile2 == sender);
				mnuProfile3.Checked = (mnuProfile3 == sender);
				mnuProfile4.Checked = (mnuProfile4 == sender);
				btnProfile.Text = sender.Text;
				pnlMulti.SelectedPage = pnlFlow;
				GGUser.Current.ScheduleUpdate();
			}
		}

		private void btnAddTransport_Click(object sender, EventArgs e)
		{
			FSelectTransport lForm = new FSelectTransport();

			if (lForm.ShowDialog() == DialogResult.OK)
			{
				foreach (GGTransport lTr in lForm.SelectedTransport)
				{
					AddTransport(lTr, pnlMulti.SelectedPage, null);
				}
				SaveConfig();
			}
		}

		internal void RemoveReport(WRuntimeReportTransport pReport)
		{
			// Called by a child report to remove itself from the visible page.
			pnlMulti.SelectedPage.Controls.Remove(pReport);
			SaveConfig();
		}

		private void pnlFlow1_MouseEnter(object sender, EventArgs e)
		{
			((Control)sender).Focus();
		}

        private double mChartCursor;
        public double ChartCursor
        {
            get{return mChartCursor;}
            // The event fires on every assignment, even when the value does not change.
            set
            {
                mChartCursor = value;
                if( ChartCursorChange != null )
                    ChartCursorChange(this, EventArgs.Empty);
            }
        }
        public event EventHandler ChartCursorChange;
	}
}
