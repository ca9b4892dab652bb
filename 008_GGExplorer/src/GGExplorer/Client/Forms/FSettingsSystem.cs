using System;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms
{
	/// <summary>
	/// Edits the settings of this computer that the sync, the update check and the network read
	/// (times shown in seconds, kept in milliseconds; the network reads its timeouts when it next
	/// connects), and the user's consent to the usage statistics, which FMain asks for once and
	/// points here to change.
	/// </summary>
	internal partial class FSettingsSystem : FBase
	{
		public FSettingsSystem()
		{
			InitializeComponent();
			GGSettings settings = GGSettings.Instance;
			numSyncRefresh.Value = Seconds(numSyncRefresh, settings.SyncRefreshTime);
			numConnectTimeout.Value = Seconds(numConnectTimeout, settings.NetworkConnectTimeout);
			numReadTimeout.Value = Seconds(numReadTimeout, settings.NetworkReadTimeout);
			chkCheckForUpdates.Checked = settings.CheckForUpdates;
			chkUserStatReport.Checked = GGUser.Current.GuiSettings.UserStatReport == 1;
		}

		private static decimal Seconds(System.Windows.Forms.NumericUpDown pBox, int pMilliseconds)
		{
			return Math.Max(pBox.Minimum, Math.Min(pBox.Maximum, pMilliseconds / 1000));
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			GGSettings settings = GGSettings.Instance;
			settings.SyncRefreshTime = (int)numSyncRefresh.Value * 1000;
			settings.NetworkConnectTimeout = (int)numConnectTimeout.Value * 1000;
			settings.NetworkReadTimeout = (int)numReadTimeout.Value * 1000;
			settings.CheckForUpdates = chkCheckForUpdates.Checked;
			settings.Save();
			GGUser.Current.GuiSettings.UserStatReport = chkUserStatReport.Checked ? 1 : 0;
			GGUser.Current.ScheduleUpdate();
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
