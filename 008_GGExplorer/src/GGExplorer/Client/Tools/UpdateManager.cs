/*
 * Checks for and installs program updates kept in a Subversion working copy. Init copies the proxy
 * settings into the Subversion client's registry configuration, sets State to Idle and registers
 * for the app-closing command. Check then runs the Subversion check on a worker thread, which sets
 * State to NeedUpdate or NoUpdate and keeps the change log. WarnUpdate reads that log and asks the
 * user, and DoUpdate starts the updater from the temp folder and exits.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using GGExplorer.Common;
using gartenix.Core;
using Microsoft.Win32;
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Tools
{
	class UpdateManager : ICmdClient
	{
		/// <summary>
		/// Single shared instance; the constructor is protected.
		/// </summary>
		public static readonly UpdateManager Instance = new UpdateManager();

		public EUpdateManagerState State { get; private set; }

		private List<string> mLogs;
		public readonly bool SvnLoadFailed = true;
		private Svn mSvn = new Svn(GGExplorerMain.GGExplorerPath, "gguser", "<svn-password>");

		protected UpdateManager()
		{
			SvnLoadFailed = false;
		}

		public void Init()
		{
			try
			{
				// Opens or creates the Subversion client's Servers\global key under the current
				// user, one level at a time.
				RegistryKey vRootKey = OpenOrCreate(OpenOrCreate(OpenOrCreate(OpenOrCreate(OpenOrCreate(Registry.CurrentUser, "Software"), "Tigris.org"), "Subversion"), "Servers"), "global");
				if (!string.IsNullOrEmpty(GGSettings.Instance.ProxyUrl))
				{
					vRootKey.SetValue("http-proxy-host", GGSettings.Instance.ProxyUrl, RegistryValueKind.String);
					vRootKey.SetValue("http-proxy-port", GGSettings.Instance.ProxyPort, RegistryValueKind.String);
					if (!string.IsNullOrEmpty(GGSettings.Instance.ProxyUser))
					{
						vRootKey.SetValue("http-proxy-password", GGSettings.Instance.ProxyPassEx, RegistryValueKind.String);
						string vProxyUser = GGSettings.Instance.ProxyUser;
                        if (!string.IsNullOrEmpty(GGSettings.Instance.ProxyDomain))
                        {
                            vProxyUser = GGSettings.Instance.ProxyDomain + @"\" + vProxyUser;
                        }
						vRootKey.SetValue("http-proxy-username", vProxyUser, RegistryValueKind.String);
					}
					else
					{
						vRootKey.DeleteValue("http-proxy-password");
						vRootKey.DeleteValue("http-proxy-username");
					}
				}
				else
				{
					List<string> vRegKeyList = new List<string>(vRootKey.GetValueNames());
					if (vRegKeyList.Contains("http-proxy-host"))
						vRootKey.DeleteValue("http-proxy-host");
					if (vRegKeyList.Contains("http-proxy-port"))
						vRootKey.DeleteValue("http-proxy-port");
					if (vRegKeyList.Contains("http-proxy-password"))
						vRootKey.DeleteValue("http-proxy-password");
					if (vRegKeyList.Contains("http-proxy-username"))
						vRootKey.DeleteValue("http-proxy-username");
				}
			}
			catch (Exception vEx)
			{
				// Registry errors are only logged; the manager still becomes Idle and registered.
				CLog.Instance.AppendError(vEx);
			}
			State = EUpdateManagerState.Idle;
			Cmd.AddClient(this);
		}

		private RegistryKey OpenOrCreate(RegistryKey pParentKey, string pKeyName)
		{
			RegistryKey vRes = pParentKey.OpenSubKey(pKeyName, true);
			if (vRes == null)
				vRes = pParentKey.CreateSubKey(pKeyName);
			return vRes;
		}

		public void Check()
		{
			// State becomes Working before the thread starts, and reads Working until CheckProc
			// sets a result.
			State = EUpdateManagerState.Working;
			mCheckWorker = new Thread(CheckProc);
			mCheckWorker.Start();
		}

		public void StopCheck()
		{
			if (mCheckWorker != null)
			{
				// Interrupt only takes effect when the worker blocks in a wait or sleep. It then
				// arrives as ThreadInterruptedException, which the general handler in CheckProc
				// logs.
				mCheckWorker.Interrupt();
				CLog.Instance.AppendDebug("UpdateManager - checking interrupted");
				mCheckWorker = null;
			}
		}

		private Thread mCheckWorker;
		private void CheckProc()
		{
			try
			{
				// State is set only after all Subversion steps succeed. On an exception the error
				// is logged and State stays Working.
				mSvn.UpgradeIfNeed();
				mSvn.RelocateToHttp();
				EUpdateManagerState vNewState = mSvn.NeedForUpdate() ? EUpdateManagerState.NeedUpdate : EUpdateManagerState.NoUpdate;
                if (vNewState == EUpdateManagerState.NeedUpdate)
                    mLogs = mSvn.CollectLogsOrRevisionDiff();
				State = vNewState;
			}
			catch (ThreadAbortException) { }
			catch (Exception vEx)
			{
				CLog.Instance.AppendError(vEx);
			}
			mCheckWorker = null;
		}

		public void SetIdle()
		{
			State = EUpdateManagerState.Idle;
		}

		public void WarnUpdate()
		{
			CLog.Instance.AppendInfo("New update is ready!");

			if (mLogs == null)
				return;
			StringBuilder vBuilder = new StringBuilder();
			DateTime vForceDate = DateTime.MinValue;
			foreach (string s in mLogs)
			{
				if (string.IsNullOrEmpty(s))
					continue;
				string vLog = s;
				// A line of the form "!<date>!text" sets a mandatory-update date, keeping the
				// latest one that parses, and only the text after the second '!' is shown. A line
				// starting with '!' but with no second '!' is shown unchanged.
				if (s.StartsWith("!"))
				{
					int vExcl = s.IndexOf('!', 1);
					if (vExcl > 0)
					{
						DateTime vDate;
						if (DateTime.TryParse(s.Substring(1, vExcl - 1), out vDate) && vDate > vForceDate)
							vForceDate = vDate;
						vLog = s.Substring(vExcl + 1);
					}
				}
				vBuilder.Append(vLog);
				vBuilder.Append("\r\n");
			}
			string vText = "Доступне нове оновлення для програми GG-Explorer. ";
			if (vBuilder.Length > 0)
				vText += "\r\nУ новій версії:\r\n\r\n" + vBuilder.ToString() + "\r\n";
			// Once the latest mandatory date is today or earlier, the user can only update (OK) or
			// quit the program (Cancel).
			if (vForceDate != DateTime.MinValue && vForceDate <= DateTime.Now.Date)
			{
				vText += "\r\nЦе оновлення є обов'язковим, і відмовитися від нього не можна";
				vText += "\r\nНатисніть 'OK', щоб завантажити оновлення, або 'Скасувати', щоб вийти з програми";
				if (MessageBox.Show(vText, "GG-Explorer: Оновлення", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
					DoUpdate();
				else
					Application.Exit();
				return;
			}
			vText += "\r\nЗавантажити оновлення?";
			if (MessageBox.Show(vText, "GG-Explorer: Оновлення", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				DoUpdate();
			}
			else if (vForceDate != DateTime.MinValue)
			{
				// For a mandatory date still ahead, declining once brings a second warning naming
				// that date.
				if (MessageBox.Show("Дане оновлення містить зміни, які є критичними для подальшої роботи програми.\r\nУ разі відмови від встановлення оновлення програма не працюватиме починаючи з " + vForceDate.ToString("dd.MM.yyyy") + ".\r\n\r\nЗавантажити оновлення?",
						"Увага!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					DoUpdate();
			}
		}

		public void DoUpdate()
		{
			CLog.Instance.AppendInfo("Reboot to update");
			// Running updater processes are ended before their files in the temp folder are
			// replaced.
			CSystemTools.KillAllProcesses("GGExplorer.Updater");
			CSystemTools.KillAllProcesses("MidaLia.Updater");
			string vTempDir = Path.GetTempPath();
			// The updater and every DLL in bin are copied to the temp folder, overwriting existing
			// copies. The updater is started from there with the install folder as its working
			// directory.
			File.Copy(GGExplorerMain.GGExplorerPath + "/bin/MidaLia.Updater.exe", vTempDir + @"/MidaLia.Updater.exe", true);
			foreach (string vFile in Directory.GetFiles(GGExplorerMain.GGExplorerPath + "/bin/", "*.dll"))
			{
				File.Copy(vFile, vTempDir + @"/" + Path.GetFileName(vFile), true);
			}
			ProcessStartInfo vStartInfo = new ProcessStartInfo(vTempDir + @"/MidaLia.Updater.exe");
			vStartInfo.WorkingDirectory = GGExplorerMain.GGExplorerPath;
			try
			{
				Process.Start(vStartInfo);
				// The program exits only if the updater started; otherwise the error is shown and
				// the program keeps running.
				Application.Exit();
			}
			catch (Exception vEx)
			{
				GGMessageBox.Error(vEx.Message);
			}
		}

		#region ICmdClient Members
		public void Command(Cmd pCmd)
		{
			StopCheck();
		}

		/// <summary>
		/// Only AppClosing is accepted, so closing the app stops a running check.
		/// </summary>
		public ECmd AcceptedCommands { get { return ECmd.AppClosing; } }
		#endregion
	}
}
