/*
 * Lists vehicles for a report request, grouped into list-view groups, and tracks which of them the
 * user has chosen in mSelectedTransport. BindData rebuilds the list from GGTransport.GetAll(),
 * skipping vehicles without report access or not matching the filter text, and marks those already
 * chosen. Typing in the filter restarts a timer whose tick rebinds with the current selection. In
 * multi-select mode checkbox events add to or remove from the selection; in single mode the
 * selected row replaces it. Save reports whether anything is chosen.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Controls.ReportRequest
{
	/// <summary>
	/// Element for selecting single or multiple transport vehicles for report.
	/// Transport is grouped by company and group.
	/// </summary>
	internal partial class WReportTransportList : UserControl
	{
		/// <summary>
		/// Switches the selection links, checkboxes and list multi-select together; set it before
		/// BindData, because binding marks preselected items as checked or selected depending on
		/// CheckBoxes.
		/// </summary>
		public bool MultiSelect
		{
			get { return mMultiSelect; }
			set
			{
				this.pnlSelection.Visible = value;
				this.lstTransport.CheckBoxes = value;
				this.lstTransport.MultiSelect = value;
				this.mMultiSelect = value;
			}
		}
		/// <summary>
		/// Read-only view over the live selection list, so later checks and unchecks show through
		/// it.
		/// </summary>
		public ReadOnlyCollection<GGTransport> SelectedTransport { get { return this.mSelectedTransport.AsReadOnly(); } }

		private bool mMultiSelect;
		private List<GGTransport> mSelectedTransport = new List<GGTransport>();
		/// <summary>
		/// True while the list is being rebuilt, so the check and selection handlers ignore the
		/// events raised by clearing and refilling items.
		/// </summary>
		private bool mBlock;


		public WReportTransportList()
		{
			InitializeComponent();
		}

		public void BindData(IList<GGTransport> pSelectedTransport)
		{
			this.BindTransportGroup(pSelectedTransport);
		}


		// bind

		private void BindTransportGroup(IList<GGTransport> pSelectedTransport)
		{
			this.mBlock = true;
			this.lstTransport.Items.Clear();
			this.imgTransport.Images.Clear();
			this.lstTransport.Groups.Clear();
			// The filter text is lowercased and split on '|', so each part is a separate
			// alternative.
			List<string> Filters = new List<string>(this.txtFilter.TextNoWater.ToLower().Split('|'));

			foreach (GGTransport xTransport in GGTransport.GetAll())
			{
				// check rights
				if (xTransport.Group != null && !xTransport.Group.Access.Can(GGUser.Current.Group.ID, ETransportAccess.Report)) continue;

				// filter
				if (!string.IsNullOrEmpty(this.txtFilter.TextNoWater)
					&& Filters.Count > 0
					&& !Format.PassFilter(Filters, xTransport.DisplayName)
					&& (xTransport.Group == null || !Format.PassFilter(Filters, xTransport.Group.DisplayName))
					&& !Format.PassFilter(Filters, xTransport.Company.DisplayName))
				{
					// A vehicle is dropped only when its own name, its group name (if any) and its
					// company name all fail the filter.
					continue;
				}

				// add
				ListViewItem xItem = new ListViewItem(xTransport.DisplayName);
				xItem.Group = this.GetTransportGroup(xTransport);
				xItem.Tag = xTransport;
				// The image is added just after, so Images.Count is the index it is about to get.
				xItem.ImageIndex = this.imgTransport.Images.Count;
				this.imgTransport.Images.Add(xTransport.Icon.Bitmap);
				this.lstTransport.Items.Add(xItem);
				if (pSelectedTransport != null && pSelectedTransport.Contains(xTransport))
				{
					if (this.lstTransport.CheckBoxes)
					{
						xItem.Checked = true;
					}
					else
					{
						xItem.Selected = true;
					}
				}
			}

			// The filter tick passes mSelectedTransport itself; without this check Clear would
			// empty the source before AddRange, losing the selection. Vehicles hidden by the
			// filter therefore stay selected.
			if (!object.ReferenceEquals(this.mSelectedTransport, pSelectedTransport))
			{
				this.mSelectedTransport.Clear();
				if (pSelectedTransport != null)
				{
					this.mSelectedTransport.AddRange(pSelectedTransport);
				}
			}
			this.mBlock = false;
		}

		private ListViewGroup GetTransportGroup(GGTransport pTrans)
		{
			ListViewGroup xGroup;
			// Users who may edit the company list see vehicles grouped by company; others see them
			// grouped by transport group, with key "0" for vehicles without one.
			if (GGUser.Current.Group.Can(EGroupPermission.CompanyListEdit))
			{
				// comp
				foreach (ListViewGroup xItem in this.lstTransport.Groups)
				{
					// Existing groups are found by a linear search on Name, so each key gets one
					// group.
					if (xItem.Name == pTrans.Company.ID.ToString()) return xItem;
				}
				xGroup = new ListViewGroup();
				xGroup.Name = pTrans.Company.ID.ToString();
				xGroup.Header = pTrans.Company.DisplayName;
			}
			else
			{
				// group
				string xGrKey = (pTrans.Group != null) ? pTrans.Group.ID.ToString() : "0";
				foreach (ListViewGroup xItem in this.lstTransport.Groups)
				{
					if (xItem.Name == xGrKey) return xItem;
				}
				xGroup = new ListViewGroup();
				xGroup.Name = xGrKey;
				xGroup.Header = pTrans.Group == null ? "Без групи" : pTrans.Group.Name;
			}

			this.lstTransport.Groups.Add(xGroup);
			return xGroup;
		}


		// filter

		private void txtFilter_TextChanged(object sender, EventArgs e)
		{
			// Restarting the 2000 ms timer means the rebind happens only after typing pauses.
			this.tmrFilter.Stop();
			this.tmrFilter.Start();
		}

		private void tmrFilter_Tick(object sender, EventArgs e)
		{
			// Stopped first so each tick rebinds once.
			this.tmrFilter.Stop();
			this.BindData(this.mSelectedTransport);
		}


		// save

		public bool Save()
		{
			// Returns false with a message when nothing is chosen, true otherwise.
			if (this.SelectedTransport.Count == 0)
			{
				GGMessageBox.Info("Виберіть транспорт");
				return false;
			}

			return true;
		}


		// buttons

		private void lnkSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			foreach (ListViewItem xItem in this.lstTransport.Items)
			{
				// Each change raises ItemChecked, which updates mSelectedTransport.
				xItem.Checked = true;
			}
		}

		private void lnkUnselect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			foreach (ListViewItem xItem in this.lstTransport.Items)
			{
				xItem.Checked = false;
			}
		}


		// events

		private void lstTransport_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			if (this.mBlock) return;

			GGTransport xTransport = (GGTransport)e.Item.Tag;
			if (e.Item.Checked)
			{
				// Only reached from user or link actions, since binding sets mBlock.
				this.mSelectedTransport.Add(xTransport);
			}
			else
			{
				this.mSelectedTransport.Remove(xTransport);
			}
		}


		// single select

		private void lstTransport_ItemActivate(object sender, EventArgs e)
		{
			if (this.lstTransport.SelectedItems.Count > 0)
			{
				((GGTransport)this.lstTransport.SelectedItems[0].Tag).StartEdit(null, false);
			}
		}

		private void lstTransport_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.mBlock) return;

			// Only in single-select mode; the selection becomes the first selected row, or empty.
			if (!this.lstTransport.CheckBoxes)
			{
				this.mSelectedTransport.Clear();
				if (this.lstTransport.SelectedItems.Count > 0)
				{
					this.mSelectedTransport.Add((GGTransport)this.lstTransport.SelectedItems[0].Tag);
				}
			}
		}

		private void tmrScrollTo_Tick(object sender, EventArgs e)
		{
			this.tmrScrollTo.Stop();
			
			if (this.lstTransport.SelectedItems.Count > 0)
			{
				// Scrolls the last selected row into view; the timer is stopped so this runs once
				// per start.
				this.lstTransport.SelectedItems[this.lstTransport.SelectedItems.Count-1].EnsureVisible();
			}
		}
	}
}
