/*
 * Starts the desktop client and holds process-wide helpers. Main allows one instance through a
 * named mutex, checks the runtime build and the clock, and applies the -safe cleanup. It then sets
 * TLS, loads settings, starts the daily log and the update check, installs exception handlers and
 * runs a message loop that shows only the splash screen. Every unhandled exception, from the UI
 * thread or any other thread, ends in HandleException. HandleException picks a message by
 * exception type or text and may restart the program, in safe mode or after running out of memory.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using GGExplorer.Client.Tools;
using GGExplorer.Client.Network;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Forms.Tool;
using GGExplorer.Client.Forms.Service;
using System.IO;
using System.Net;
using gartenix.Core;
using gartenix.Core.LogListeners;
using GGExplorer.Client.Report;

#endregion

namespace GGExplorer.Client
{
	/// <summary>
	/// Main must run first, because it sets MainThread and Args, which stay null until then.
	/// </summary>
	static class GGExplorerMain
	{
		#region Properties
		public const int CompileTriesCount = 10;
		public static Thread MainThread { get; private set; }
		/// <summary>
		/// Set only by HandleOutOfMemory, just before the process is relaunched and terminated.
		/// </summary>
		public static bool WasOutOfMemory { get; private set; }
		public static List<string> Args { get; private set; }
		#endregion

		#region Main
		/// <param name="pArgs">Аргументы строки запуска программы</param>
		/// <remarks>
		/// Точка входа в приложение
		/// </remarks>
		[STAThread]
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.ControlAppDomain)]
		static void Main(string[] pArgs)
		{
			try
			{
				// Args keeps the command line for other code; only the first argument is
				// interpreted here.
				Args = new List<string>(pArgs);
				GGExplorerMain.MainThread = Thread.CurrentThread;

				// The mutex is requested already owned, and acquired is true only when this call
				// created it. Up to three retries a second apart come before the user is asked.
				// Choosing OK kills every other GGExplorer process and loops with tries still at
				// 3, so a failed takeover asks again. Cancel or a failed kill ends Main.
				Mutex mutex = null;
				int tries = 0;
				bool acquired = false;
				while (!acquired)
				{
					mutex = new Mutex(true, "GG-Explorer", out acquired);
					if (!acquired)
					{
						// The handle to a mutex owned by another process is closed so this process
						// does not hold it open between attempts.
						mutex.Close();
						if (tries < 3)
						{
							tries++;
							Thread.Sleep(1000); // Ждем, возможно до этого её закрывали
						}
						else
						{
							if (MessageBox.Show(@"Програму GG-Explorer вже запущено. Для перезапуску програми натисніть ""ОК"", якщо продовжуватимете працювати у відкритій програмі, натисніть""Скасувати""", "Увага", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
							{
								try
								{
									CSystemTools.KillAllProcesses("GGExplorer", Process.GetCurrentProcess().Id);
									Thread.Sleep(1000); // Дадим системе время освободить мьютекс
									continue;
								}
								catch
								{
									return;
								}
							}
							else
							{
								return;
							}
						}
					}
				}

				// Exits when the runtime is a 2.x build older than the one named in the message;
				// later major versions pass.
				if ((System.Environment.Version.Major == 2) &&
					(System.Environment.Version.Build <= 50727) &&
					(System.Environment.Version.Revision < 3053))
				{
					MessageBox.Show("Для нормальної роботи GG-Explorer необхідно встановити .NET Framework версии 2.0.50727.3053 Service Pack 2.\r\nВстановіть потрібну версію .NET Framework\r\n", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// Refuses to run while the system clock reads earlier than a fixed cutoff.
				if (DateTime.Now < new DateTime(2018, 7, 29))
				{
					MessageBox.Show("Неправильно налаштована системна дата та час! Встановіть правильну дату.", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// Fast parameters
				if (pArgs.Length > 0 && pArgs[0] == "-safe")
				{
					DeleteDatabase();
					ReportDataLoader.DeleteData();
				}

				// Automatic accept self-signed cert
				ServicePointManager.ServerCertificateValidationCallback = delegate { return true; };
				// Setting TLS 1.2 throws on runtimes that lack it, and the empty catch then keeps
				// the default protocol.
				try
				{
					ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
				}
				catch
				{
				}

				// Settings
				GGSettings.Instance.Load();
				// The file name holds a day-format placeholder under the log folder, which LogPath
				// creates on demand.
				CLog.Instance.Listeners.Add(new CTextLog(LogPath + "/MidaLia.{0:dd.MM.yyyy}.log", true, false, DateTime.Today.AddDays(1), TimeSpan.FromDays(1)));
				UpdateManager.Instance.Init();

				// Temp cleanup runs once on a pool thread. The flag is set right after queuing, so
				// it counts as done whether or not the purge succeeds.
				if (!GGSettings.Instance.Purged)
				{
					ThreadPool.QueueUserWorkItem(new WaitCallback(PurgeTemp));
					GGSettings.Instance.Purged = true;
				}

				// A failed update check is logged and startup continues.
				if (GGSettings.Instance.CheckForUpdates)
				{
					try
					{
						UpdateManager.Instance.Check();
					}
					catch (Exception ex)
					{
						CLog.Instance.AppendError(ex);
					}
				}

				// Handlers are installed only here, so earlier failures reach the outer catch
				// instead. CatchException routes UI-thread exceptions to
				// Application_ThreadException; exceptions on other threads go to DomainHandler.
				Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
				Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
				AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(DomainHandler);
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				// The loop has no main form: under Mono, Application.Exit called within the login
				// dialog disposes the splash, and a quit posted to a main form's window is then lost.
				new FSplashScreen().Show();
				// Returns only when Application.Exit or ExitThread is called elsewhere; the steps
				// after it run only on that normal exit.
				Application.Run();

				// Keeps the mutex reachable until the loop ends, so garbage collection cannot
				// finalize it and drop the single-instance lock while the program runs.
				GC.KeepAlive(mutex);

				ReportDataLoader.SaveCache();
				CLog.Instance.AppendInfo("Exiting gracefully");
			}
			catch (Exception ex)
			{
				// Startup failures go through the same handler as runtime ones.
				HandleException(ex);
				return;
			}
			finally
			{
				// Runs on every exit from Main, including the early returns above.
				GGNetwork.Instance.StopNetwork();
			}
		}

		/// <summary>
		/// The exception may come from any thread; it is passed to HandleException unchanged.
		/// </summary>
		private static void DomainHandler(Object sender, UnhandledExceptionEventArgs args)
		{
			HandleException((Exception)args.ExceptionObject);
		}

		#region Exception handle
		/// <summary>
		/// Logs first, then handles the first matching kind. Report data damage, disabled RPC and
		/// access denial each show their own dialog and return. An IOException with code 112 or 39
		/// shows the disk-space message but does not return, so the text checks below still run.
		/// Out-of-memory is found by type or by lower-cased exception text; everything else goes to
		/// the error report form.
		/// </summary>
		public static void HandleException(Exception pEx)
		{
			CLog.Instance.AppendError(pEx);

			if (pEx is DataLoadException)
			{
				if (GGMessageBox.Confirm(@"Деякі дані звіту пошкоджені. Це можна виправити шляхом запуску GG-Explorer у безпечному режимі.

Перезапустити в безпечному режимі зараз?"))
				{
					// The new instance runs with -safe, which deletes local data at startup, and
					// retries the mutex while this loop exits.
					Process.Start(System.Reflection.Assembly.GetExecutingAssembly().Location, "-safe");
					Application.Exit();
				}
				return;
			}
			else if (pEx is gartenix.Communication.RPC.RpcDisabledException)
			{
				GGMessageBox.Info("Для виконання цієї операції обов'язково підключення до мережі.");
				return;
			}
			else if (pEx is AccessDeniedException)
			{
				AccessDeniedException ade = (AccessDeniedException)pEx;
				// CanUpgrade is checked before RequestBilling, so an exception with both set only
				// offers the upgrade request.
				if (ade.CanUpgrade)
				{
					if (GGMessageBox.Confirm(pEx.Message + "\r\n\r\nНадіслати заявку адміністратору на підвищення повноважень?"))
					{
						FIssueReport fd = new FIssueReport(FMain.Instance);
						fd.Show();
						fd.SetPage("techother");
						fd.SetItemValue("0", ade.Message);
					}
				}
				else if (ade.RequestBilling)
				{
					if (GGMessageBox.Confirm(pEx.Message + "\r\n\r\nВідкрити білінг для уточнення підключених сервісів?"))
					{
						FBilling ff = new FBilling();
						ff.Show();
					}
				}
				else
					GGMessageBox.Info(pEx.Message);
				return;
			}
			else if (pEx is IOException)
			{
				int hr = HResultPublic((IOException)pEx);
				if (hr == 112 || hr == 39)
					GGMessageBox.Error("На Вашому диску недостатньо вільного місця. Будь ласка, очистіть диск і перезапустіть ПЗ");
			}

			if (pEx.Message.Contains("Недостаточно места на диске"))
				GGMessageBox.Error("На Вашому диску недостатньо вільного місця. Будь ласка, очистіть диск і перезапустіть ПЗ");
			else
			{
				string exBase = CLogBase.GetExceptionString(pEx).ToLower();
				if (pEx is OutOfMemoryException || exBase.Contains("outofmemoryexception") || exBase.Contains("недостаточно памяти"))
				{
					HandleOutOfMemory(pEx);
				}
				else
				{
					ShowError("Відбувся програмний виняток", pEx, true);
				}
			}
		}

		/// <summary>
		/// Logs again, tells the user and starts a fresh copy of the executable. It then ends the
		/// process with FailFast, which skips finally blocks, so StopNetwork and the cache save in
		/// Main do not run.
		/// </summary>
		static void HandleOutOfMemory(Exception oex)
		{
			WasOutOfMemory = true;
			CLog.Instance.AppendError(oex);
			GGMessageBox.Error(@"Система повідомляє про брак вільної оперативної пам'яті. Подальше використання програми може спричинити невизначені помилки. Програма буде перезапущена.

Для усунення цієї проблеми Вам необхідно збільшити встановлену оперативну пам'ять комп'ютера та робити звіти за менші періоди.");
			StartProcess(System.Reflection.Assembly.GetExecutingAssembly().Location);
			Environment.FailFast("OutOfMemory");
		}

		/// <summary>
		/// A failure to delete is logged and startup continues.
		/// </summary>
		static void DeleteDatabase()
		{
			try
			{
				File.Delete(GGSettings.ConfigPath + "/ggexplorer.sdf");
			}
			catch (Exception ex)
			{
				CLog.Instance.AppendError(ex);
			}
		}

		private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			// Thread aborts are ignored rather than reported.
			if (e.Exception is ThreadAbortException)
				return;

			HandleException(e.Exception);
		}

		/// <summary>
		/// Logs the exception with the caption, then shows it in the error report form; nothing is
		/// thrown back to the caller.
		/// </summary>
		public static void ShowError(string pText, Exception pEx, bool pSendMail)
		{
			CLog.Instance.AppendError(pEx, pText);
			FErrorReport fe = new FErrorReport();
			fe.ShowError(pText, pEx);
		}
		#endregion

		/// <summary>
		/// Cache for GGExplorerPath, null until the first read.
		/// </summary>
		private static string mGGExplorerPath = null;
		#endregion

		#region Common
		/// <summary>
		/// The parent of the folder that holds the executable: x/bin/GGExplorer.exe gives x. It is
		/// computed once and cached.
		/// </summary>
		public static string GGExplorerPath
		{
			get
			{
				if (mGGExplorerPath == null)
				{
					mGGExplorerPath = Path.GetFullPath(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "/..");
				}
				return mGGExplorerPath;
			}
		}

		/// <summary>
		/// Creates the folder under the config path on each read if it is missing, so callers can
		/// write to it at once.
		/// </summary>
		public static string LogPath
		{
			get
			{
				string path = GGSettings.ConfigPath + "/log";
				if (!Directory.Exists(path))
					Directory.CreateDirectory(path);
				return path;
			}
		}

		public static string Version
		{
			get
			{
				return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
			}
		}

		/// <summary>
		/// Opens a file, program or URL through the shell; a failure is logged and shown, never
		/// thrown.
		/// </summary>
		public static void StartProcess(string pUrl)
		{
			try
			{
				Process.Start(pUrl);
			}
			catch (Exception ex)
			{
				CLog.Instance.AppendError(ex);
				GGMessageBox.Error(ex.Message);
			}
		}

		public static void StartProcess(Process pProcess)
		{

			try
			{
				pProcess.Start();
			}
			catch (Exception ex)
			{
				CLog.Instance.AppendError(ex);
				GGMessageBox.Error(ex.Message);
			}
		}

		/// <summary>
		/// Reads HResult by reflection including non-public members, so it works whether the
		/// property is public or protected on the running framework. Any failure is logged and
		/// gives 0, which matches no code HandleException checks.
		/// </summary>
		private static int HResultPublic(IOException pEx)
		{
			try
			{
				System.Reflection.PropertyInfo pi = pEx.GetType().GetProperty("HResult", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
				if (pi != null)
					return (int)pi.GetValue(pEx, null);
			}
			catch (Exception ex)
			{
				CLog.Instance.AppendError(ex);
			}
			return 0;
		}

		/// <summary>
		/// Adds the dot when missing, so "xls" and ".xls" both end in ".xls". The random name
		/// already has its own extension, so a result looks like abcd1234.efg.xls. No file is
		/// created.
		/// </summary>
		public static string GetTempFileName(string pExt)
		{
			return Path.GetFullPath(Path.GetTempPath() + "/" + Path.GetRandomFileName() + (pExt.StartsWith(".") ? pExt : "." + pExt));
		}

		public static string GetTempFileName()
		{
			return Path.GetFullPath(Path.GetTempPath() + "/" + Path.GetRandomFileName());
		}

		/// <summary>
		/// Deletes every *.tmp file in the user temp folder, not only this program's; locked or
		/// denied files are skipped.
		/// </summary>
		private static void PurgeTemp(Object state)
		{
			foreach (string file in Directory.GetFiles(Path.GetTempPath(), "*.tmp"))
			{
				try
				{
					File.Delete(file);
				}
				catch
				{
					// Can't delete? OK...
				}
			}
		}

		/// <summary>
		/// Set once when the class's static fields are initialized.
		/// </summary>
		public static readonly DateTime StartTime = DateTime.Now;

		/// <summary>
		/// Checks inner exceptions first, recursively, then looks for English or Russian "in use"
		/// wording in the lower-cased message. An access-denied message counts only when it
		/// mentions a .dll.
		/// </summary>
		public static bool IsFileBusyError(Exception ex)
		{
			if (ex.InnerException != null && IsFileBusyError(ex.InnerException))
				return true;

			string m = ex.Message.ToLower();
			if (m.Contains("used by another process"))
				return true;
			if (m.Contains("файл используется другим процессом"))
				return true;
			if (m.Contains("отказано в доступе") && m.Contains(".dll"))
				return true;

			return false;
		}
		#endregion
	}
}
