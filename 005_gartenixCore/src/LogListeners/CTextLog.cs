/*
 * Writes timestamped, tab-separated log lines to a text file, with optional terminal color codes
 * and optional rotation on a timer. The file name is a format pattern filled with the current time
 * on each Open, so reopening after rotation can start a new file. When rotation is on,
 * mRotateLocker keeps Append from running during the timer's Close and Open; without rotation,
 * Append takes no lock.
 */
using System;
using System.IO;
using System.Threading;
using System.Runtime.CompilerServices;

namespace gartenix.Core.LogListeners
{
	public class CTextLog : ILogListener
	{
		private StreamWriter mFile;
		private object mRotateLocker;
		private bool mUseColor;
		private System.Threading.Timer mRotateTimer;

		public static void DeleteOldLogs(string pLogDir, TimeSpan pForPeriodFromNow)
		{
			DeleteOldLogs(pLogDir, pForPeriodFromNow, "*.log");
		}

		public static void DeleteOldLogs(string pLogDir, TimeSpan pForPeriodFromNow, string pPattern)
		{
			DateTime lForWhat;
			string[] lFiles;

			// Deletes files whose last write time is older than now minus the period; for example,
			// a 7-day period removes files not written for over a week. A file that cannot be
			// checked or deleted is skipped.
			lForWhat = DateTime.Now.Subtract(pForPeriodFromNow);
			lFiles = Directory.GetFiles(pLogDir, pPattern);

			foreach (string xfile in lFiles)
			{
				try
				{
					if (File.GetLastWriteTime(xfile) < lForWhat)
						File.Delete(xfile);
				}
				catch
				{
				}
			}
		}

		public CTextLog()
		{
		}

		public CTextLog(string pFile)
		{
			Open(pFile);
		}

		public CTextLog(string pFile, bool pAppend, bool pUseColor)
		{
			mUseColor = pUseColor;
			Open(pFile, pAppend);
		}

		public string OrginalFileName
		{
			get;
			protected set;
		}

		public string CurrentFileName
		{
			get;
			protected set;
		}

		/// <summary>
		/// Assumed for the errors of writing process Log
		/// </summary>
		public event System.IO.ErrorEventHandler OnListenerError;

		public void Append(string pInstance, CLogBase pLog, DateTime pTime, ELogStatus pStatus, string pFormat, params object[] pValues)
		{
			try
			{
				if (mRotateLocker != null)
					Monitor.Enter(mRotateLocker);

				WriteForeColor(pStatus);

				// The layout is day.month.year and time with milliseconds, then the status text,
				// then the formatted message, separated by tabs.
				string xTempString = string.Format("{0}\t{1}\t{2}",
					pTime.ToString("dd.MM.yyyy HH:mm:ss.fff"),
					CLogBase.GetStatusString(pStatus),
					string.Format(pFormat, pValues));

				if (mFile != null)
					mFile.WriteLine(xTempString);

				// Resets the color so that the next entry starts in the default color.
				WriteForeColor(ELogStatus.Debug);
			}
			catch
			{
			}
			finally
			{
				if (mRotateLocker != null)
					Monitor.Exit(mRotateLocker);
			}
		}

		private void WriteForeColor(ELogStatus pStatus)
		{
			if (!(mUseColor && (mFile != null)))
				return;

			string x;

			switch (pStatus)
			{
				case ELogStatus.Error:
					x = " [0;31m";
					break;
				case ELogStatus.Warning:
					x = " [0;33m";
					break;
				case ELogStatus.Info:
					x = " [1;37m";
					break;
				default:
					x = " [0;37m";
					break;
			}

			// The leading space is replaced with ESC (27), which gives an ANSI color sequence such
			// as ESC[0;31m for errors.
			var xx = x.ToCharArray();
			xx[0] = (char)27;

			mFile.Write(xx);
		}

		/// <summary>
		/// Rotation "current" log-file over the caller's initiative
		/// </summary>
		public void Rotate()
		{
			Close();
			if (OrginalFileName != null)
				Open(OrginalFileName, true);
		}


		public bool Open(string sFile)
		{
			return Open(sFile, false);
		}

		public bool Open(string pFile, bool pAppend)
		{
			OrginalFileName = pFile;
			// For example, a pattern like app_{0:yyyyMMdd}.log gives one file per day.
			CurrentFileName = string.Format(pFile, DateTime.Now);

			try
			{
				// FileShare.Read lets other processes read the log while it is open, and AutoFlush
				// below pushes each entry to disk at once.
				var fs = new FileStream(CurrentFileName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read);

				if (pAppend)
					fs.Seek(0, SeekOrigin.End);
				else
					fs.SetLength(0);

				mFile = new StreamWriter(fs);
				mFile.AutoFlush = true;
			}
			catch (Exception e)
			{
				Console.WriteLine(e.ToString());

				if (OnListenerError != null)
					OnListenerError(this, new ErrorEventArgs(e));

				return false;
			}

			return true;
		}

		public bool Close()
		{
			if (mFile == null)
				return false;

			try
			{
				mFile.Close();
			}
			catch (Exception e)
			{
				if (OnListenerError != null)
					OnListenerError(this, new ErrorEventArgs(e));

				return false;
			}

			return true;
		}

		public CTextLog(string pFile, bool pAppend, bool pUseColor, DateTime pFromTime, TimeSpan pInterval)
		{
			mUseColor = pUseColor;
			Open(pFile, pAppend);
			StartRotate(pFromTime, pInterval);
		}

		private void StartRotate(DateTime pFromTime, TimeSpan pInterval)
		{
			int lWait;

			// The first rotation is at pFromTime, or at the next midnight if that time has already
			// passed; at 22:00, for example, the wait is 7,200,000 ms.
			TimeSpan lSpan = (pFromTime - DateTime.Now);
			lWait = ((int)lSpan.TotalMilliseconds);
			if (lWait < 0)
			{
				var xNow = DateTime.Now;
				var xDate = xNow.Date.AddDays(1);
				lWait = (int)((xDate - DateTime.Now).TotalMilliseconds);
			}

			if (pInterval.TotalMilliseconds < 60 * 1000)
				throw new ArgumentException("pInterval must be great than 1 minute!");

			mRotateLocker = new object();
			mRotateTimer = new System.Threading.Timer(RotateTimer, null, lWait, (int)pInterval.TotalMilliseconds);
		}

		private void RotateTimer(object pState)
		{
			// This message goes to the old file, before it is closed.
			Append("CTextLog", null, DateTime.Now, ELogStatus.Info, "Log will be rotated now");

			lock (mRotateLocker)
			{
				// Reopens in append mode, so if the pattern yields the same name, that file
				// continues.
				Close();
				Open(OrginalFileName, true);
			}

			Append("CTextLog", null, DateTime.Now, ELogStatus.Info, "Log was rotated");
		}
	}
}
