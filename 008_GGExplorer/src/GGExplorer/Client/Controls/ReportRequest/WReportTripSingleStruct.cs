/*
 * Shows the trips of the selected company as a checkbox list, each row tagged with its GGTrip.
 * SelectedTrips reads the checked rows back and can check rows for given trips.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Controls.ReportRequest
{
	/// <summary>
	/// Element for selecting single or multiple trips for report.
	/// </summary>
	internal partial class WReportTripSingleStruct : GGUserControl
	{
		/// <summary>
		/// List of selected trips.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ReadOnlyCollection<GGTrip> SelectedTrips
		{
			get
			{
				// Builds a new list on each read from the checked rows.
				List<GGTrip> xRes = new List<GGTrip>(this.lstTrips.CheckedItems.Count);
				foreach (ListViewItem xItem in this.lstTrips.CheckedItems)
				{
					xRes.Add(xItem.Tag as GGTrip);
				}

				return xRes.AsReadOnly();
			}
			set
			{
				// Checks rows whose tag is the same trip object; rows already checked stay checked
				// and trips not listed are ignored.
				foreach (GGTrip xSel in value)
				{
					foreach (ListViewItem xItem in this.lstTrips.Items)
					{
						if (xItem.Tag == xSel)
						{
							xItem.Checked = true;
							break;
						}
					}
				}
			}
		}


		public WReportTripSingleStruct()
		{
			InitializeComponent();

			foreach (GGTrip xStruct in GGTrip.GetByCompany(GGCompany.Selected))
			{
				ListViewItem xStructItem = new ListViewItem(xStruct.Name);
				xStructItem.Tag = xStruct;
				// Every row uses the one image in imgTrips.
				xStructItem.ImageIndex = 0;
				this.lstTrips.Items.Add(xStructItem);
			}
		}
	}
}
