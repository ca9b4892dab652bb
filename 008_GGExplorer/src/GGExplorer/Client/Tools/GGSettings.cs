using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using gartenix.Core;
using GGExplorer.Client.Map;

namespace GGExplorer.Client.Tools
{
	/// <summary>
	/// The user's settings, kept as XML in ConfigPath/settings.xml.
	/// </summary>
	public class GGSettings : CSettingsBase
	{
		public static readonly GGSettings Instance = new GGSettings();

		/// <summary>
		/// Credentials of the issue tracker FIssueReport posts to; none are set.
		/// </summary>
		public static ICredentials RedmineCredentials;

		/// <summary>
		/// The user's folder of settings, local database and caches; made on first use.
		/// </summary>
		public static string ConfigPath
		{
			get { return MakePath(Environment.SpecialFolder.ApplicationData); }
		}

		public static string AllUsersConfigPath
		{
			get { return MakePath(Environment.SpecialFolder.CommonApplicationData); }
		}

		private static string MakePath(Environment.SpecialFolder pFolder)
		{
			string vPath = Path.Combine(Environment.GetFolderPath(pFolder), "GGExplorer");
			Directory.CreateDirectory(vPath);
			return vPath;
		}

		private static string FileName
		{
			get { return ConfigPath + "/settings.xml"; }
		}

		public int MachineID = -1;
		public int SyncRefreshTime = 10000;
		public bool CheckForUpdates = true;
		public bool Purged;

		public string LastCompany = "";
		public string LastLogin = "";
		public List<string> CompanyHistory = new List<string>();
		public string AutoLogin = "";
		public string AutoCompany = "";
		public string AutoPassword = "";
		public string AutoPasswordEx = "";

		public string ProxyUrl = "";
		public int ProxyPort = 3128;
		public string ProxyUser = "";
		public string ProxyPassEx = "";
		public string ProxyDomain = "";
		public int NetworkConnectTimeout = 20000;
		public int NetworkReadTimeout = 20000;
		public int NetworkRequestTimeout = 10000;
		public int NetworkWriteTimeout = 10000;

		public Margins DefaultPrinterMargins = new Margins();
		public string LastGGMapUrl = "";
		public EMapType LastMapType;
		public MapViewConfig LastMapConfig = new MapViewConfig();
		public string GKey = "";
		public DateTime LastWarningShowDate;
		public DateTime LastServiceDebtShowDate;

		/// <summary>
		/// Reads the settings file; without one the defaults stay.
		/// </summary>
		public void Load()
		{
			if (File.Exists(FileName))
				Load(FileName);
		}

		public void Save()
		{
			Save(FileName);
		}
	}
}
