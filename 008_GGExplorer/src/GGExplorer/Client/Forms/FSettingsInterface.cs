using System;
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Forms
{
	/// <summary>
	/// Edits the current user's interface settings that the map and the reports read; they are
	/// stored with the user's row.
	/// </summary>
	internal partial class FSettingsInterface : FBase
	{
		public FSettingsInterface()
		{
			InitializeComponent();
			UserGuiSettings settings = GGUser.Current.GuiSettings;
			chkTransportTitle.Checked = settings.ShowTransporTitle;
			chkCompactReport.Checked = settings.ShowCompactReportByDefault;
			chkNightInReports.Checked = settings.ShowNightInReports;
			numTailSize.Value = Math.Max(numTailSize.Minimum, Math.Min(numTailSize.Maximum, settings.TailMaxSize));
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			UserGuiSettings settings = GGUser.Current.GuiSettings;
			settings.ShowTransporTitle = chkTransportTitle.Checked;
			settings.ShowCompactReportByDefault = chkCompactReport.Checked;
			settings.ShowNightInReports = chkNightInReports.Checked;
			settings.TailMaxSize = (int)numTailSize.Value;
			GGUser.Current.ScheduleUpdate();
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
