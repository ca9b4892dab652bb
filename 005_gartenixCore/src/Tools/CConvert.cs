using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace gartenix.Core
{
	/// <summary>
	/// Lenient conversions of values read from rows, settings and text: what cannot be read gives
	/// the default. Numbers are read with '.' or ',' as the decimal separator.
	/// </summary>
	public static class CConvert
	{
		private static readonly DateTime mUnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		private static object Prepare(object pValue)
		{
			string lText = pValue as string;
			return lText == null ? pValue : lText.Trim().Replace(',', '.');
		}

		public static int GetInt(this object pValue)
		{
			return GetInt(pValue, 0);
		}

		public static int GetInt(object pValue, int pDefault)
		{
			try
			{
				return pValue == null ? pDefault : Convert.ToInt32(Prepare(pValue), CultureInfo.InvariantCulture);
			}
			catch
			{
				return pDefault;
			}
		}

		public static long GetLong(object pValue)
		{
			return GetLong(pValue, 0);
		}

		public static long GetLong(object pValue, long pDefault)
		{
			try
			{
				return pValue == null ? pDefault : Convert.ToInt64(Prepare(pValue), CultureInfo.InvariantCulture);
			}
			catch
			{
				return pDefault;
			}
		}

		public static float GetFloat(this object pValue)
		{
			return (float)GetDouble(pValue);
		}

		public static double GetDouble(object pValue)
		{
			try
			{
				return pValue == null ? 0 : Convert.ToDouble(Prepare(pValue), CultureInfo.InvariantCulture);
			}
			catch
			{
				return 0;
			}
		}

		public static decimal GetDecimal(object pValue, decimal pDefault)
		{
			try
			{
				return pValue == null ? pDefault : Convert.ToDecimal(Prepare(pValue), CultureInfo.InvariantCulture);
			}
			catch
			{
				return pDefault;
			}
		}

		/// <summary>
		/// True, "true" in any case, or a number other than 0.
		/// </summary>
		public static bool GetBoolean(this object pValue)
		{
			bool lResult;
			if (pValue is bool)
				return (bool)pValue;
			if (pValue is string && bool.TryParse(((string)pValue).Trim(), out lResult))
				return lResult;
			return GetDouble(pValue) != 0;
		}

		/// <summary>
		/// Text is read in the current culture, as DateTime.ToString writes it.
		/// </summary>
		public static DateTime GetDateTime(object pValue)
		{
			DateTime lResult;
			if (pValue is DateTime)
				return (DateTime)pValue;
			DateTime.TryParse(Convert.ToString(pValue), out lResult);
			return lResult;
		}

		public static TimeSpan GetTimeSpan(object pValue)
		{
			TimeSpan lResult;
			TimeSpan.TryParse(Convert.ToString(pValue), out lResult);
			return lResult;
		}

		public static Guid GetGuid(object pValue)
		{
			try
			{
				return new Guid(Convert.ToString(pValue));
			}
			catch
			{
				return Guid.Empty;
			}
		}

		/// <summary>
		/// The member's name, in any case, or its number.
		/// </summary>
		public static T GetEnum<T>(this object pValue, T pDefault) where T : struct
		{
			T lResult;
			return Enum.TryParse(Convert.ToString(pValue), true, out lResult) ? lResult : pDefault;
		}

		/// <summary>
		/// MD5 of the UTF-8 text as lower-case hex.
		/// </summary>
		public static string GetHash(string pText)
		{
			using (var lMd5 = MD5.Create())
			{
				var lBuilder = new StringBuilder();
				foreach (byte xbyte in lMd5.ComputeHash(Encoding.UTF8.GetBytes(pText)))
					lBuilder.Append(xbyte.ToString("x2"));
				return lBuilder.ToString();
			}
		}

		/// <summary>
		/// Seconds since 1970-01-01 UTC; a local or unspecified time is taken as local. Also an
		/// extension of DateTime.
		/// </summary>
		public static int DateTimeToUnixTime(this DateTime pTime)
		{
			return (int)(pTime.ToUniversalTime() - mUnixEpoch).TotalSeconds;
		}

		/// <summary>
		/// Gives a UTC time.
		/// </summary>
		public static DateTime UnixTimeToDateTime(long pUnixTime)
		{
			return mUnixEpoch.AddSeconds(pUnixTime);
		}
	}
}
