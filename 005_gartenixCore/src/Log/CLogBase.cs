using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace gartenix.Core
{
	public enum ELogStatus
	{
		Debug,
		Info,
		Success,
		Warning,
		Error,
		DEBUG = Debug
	}

	/// <summary>
	/// Receives every line a log appends.
	/// </summary>
	public interface ILogListener
	{
		void Append(string pInstance, CLogBase pLog, DateTime pTime, ELogStatus pStatus, string pFormat, params object[] pValues);
	}

	/// <summary>
	/// A log hands each line, with its time and status, to all of its listeners.
	/// </summary>
	public class CLogBase
	{
		private static readonly string[] mStatusStrings = { "DEBUG", "INFO", "SUCCESS", "WARNING", "ERROR" };

		public readonly List<ILogListener> Listeners = new List<ILogListener>();

		public static string GetStatusString(ELogStatus pStatus)
		{
			return mStatusStrings[(int)pStatus];
		}

		/// <summary>
		/// The exception with its type, message, stack and inner exceptions.
		/// </summary>
		public static string GetExceptionString(Exception pEx)
		{
			return pEx == null ? "" : pEx.ToString();
		}

		protected void Append(ELogStatus pStatus, string pFormat, params object[] pValues)
		{
			DateTime lTime = DateTime.Now;

			lock (Listeners)
			{
				foreach (ILogListener xlistener in Listeners)
					xlistener.Append(AppDomain.CurrentDomain.FriendlyName, this, lTime, pStatus, pFormat, pValues);
			}
		}

		public void AppendDebug(string pFormat, params object[] pValues)
		{
			Append(ELogStatus.Debug, pFormat, pValues);
		}

		public void AppendInfo(string pFormat, params object[] pValues)
		{
			Append(ELogStatus.Info, pFormat, pValues);
		}

		public void AppendWarning(string pFormat, params object[] pValues)
		{
			Append(ELogStatus.Warning, pFormat, pValues);
		}

		public void AppendError(string pFormat, params object[] pValues)
		{
			Append(ELogStatus.Error, pFormat, pValues);
		}

		/// <summary>
		/// The exception text goes in as a value, so braces in it are not read as a format.
		/// </summary>
		public void AppendError(Exception pEx)
		{
			Append(ELogStatus.Error, "{0}", GetExceptionString(pEx));
		}

		public void AppendError(Exception pEx, string pFormat, params object[] pValues)
		{
			Append(ELogStatus.Error, "{0}\n{1}", string.Format(pFormat, pValues), GetExceptionString(pEx));
		}

		/// <summary>
		/// Logs the stack of the caller.
		/// </summary>
		public void AppendStackTrace()
		{
			Append(ELogStatus.Debug, "{0}", new StackTrace(1, true).ToString());
		}
	}

	/// <summary>
	/// The application's log.
	/// </summary>
	public class CLog : CLogBase
	{
		public static readonly CLog Instance = new CLog();
	}
}
