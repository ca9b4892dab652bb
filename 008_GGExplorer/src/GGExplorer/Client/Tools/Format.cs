using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;

namespace GGExplorer.Client.Tools
{
	/// <summary>
	/// Texts of the values the client shows: distances in metres, speeds, fuel, times, sizes.
	/// </summary>
	static class Format
	{
		private static readonly string[] MonthNames = { "січня", "лютого", "березня", "квітня", "травня", "червня", "липня", "серпня", "вересня", "жовтня", "листопада", "грудня" };

		public static string GetDistance(float pMeters)
		{
			return String.Format("{0:0.00} км", pMeters / 1000f);
		}

		/// <summary>
		/// Metres under a kilometre, else kilometres to one decimal.
		/// </summary>
		public static string GetDistanceRound(float pMeters)
		{
			if (Math.Abs(pMeters) < 1000f)
				return String.Format("{0:0} м", pMeters);
			return String.Format("{0:0.0} км", pMeters / 1000f);
		}

		public static string GetSpeed(float pSpeed)
		{
			return String.Format("{0:0} км/год", pSpeed);
		}

		public static string GetFuelVolume(float pLitres)
		{
			return String.Format("{0:0.0} л", pLitres);
		}

		public static string GetFuelDepl(float pLitresPer100Km)
		{
			return String.Format("{0:0.0} л/100 км", pLitresPer100Km);
		}

		public static string GetFuelDeplPerHour(float pLitresPerHour)
		{
			return String.Format("{0:0.0} л/год", pLitresPerHour);
		}

		public static string GetMotohours(float pHours)
		{
			return String.Format("{0:0.0} мотогод", pHours);
		}

		public static string GetAreaHectare(float pSquareMeters)
		{
			return String.Format("{0:0.00} га", pSquareMeters / 10000f);
		}

		/// <summary>
		/// The level is stored offset by 256: 181 is -75 dBm.
		/// </summary>
		public static string GetGSMLevel(byte pLevel)
		{
			return String.Format("{0} дБм", pLevel - 256);
		}

		public static string GetFileSize(int pBytes)
		{
			if (pBytes < 1024)
				return pBytes + " Б";
			if (pBytes < 1024 * 1024)
				return String.Format("{0:0.0} КБ", pBytes / 1024f);
			return String.Format("{0:0.0} МБ", pBytes / 1048576f);
		}

		/// <summary>
		/// Hours count on past a day: 1 day and 2 hours is 26:00:00.
		/// </summary>
		public static string GetTimeSpan(TimeSpan pSpan)
		{
			return String.Format("{0}{1}:{2:00}:{3:00}", pSpan < TimeSpan.Zero ? "-" : "", (int)Math.Abs(pSpan.TotalHours), Math.Abs(pSpan.Minutes), Math.Abs(pSpan.Seconds));
		}

		public static string GetTimeSpanPercent(TimeSpan pSpan, TimeSpan pTotal)
		{
			double vPercent = pTotal.Ticks == 0 ? 0 : 100.0 * pSpan.Ticks / pTotal.Ticks;
			return String.Format("{0} ({1:0}%)", GetTimeSpan(pSpan), vPercent);
		}

		/// <summary>
		/// The month's name as it stands after a day: 5 січня.
		/// </summary>
		public static string GetDateMonthName(int pMonth)
		{
			return MonthNames[pMonth - 1];
		}

		/// <summary>
		/// The Description attribute of the value's field, else its name.
		/// </summary>
		public static string GetEnumFieldDescription(this Enum pValue)
		{
			FieldInfo vField = pValue.GetType().GetField(pValue.ToString());
			var vAttr = vField == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(vField, typeof(DescriptionAttribute));
			return vAttr == null ? pValue.ToString() : vAttr.Description;
		}

		/// <summary>
		/// True when there is no filter or the text holds one of the (lower-case) filters.
		/// </summary>
		public static bool PassFilter(List<string> pFilters, string pText)
		{
			if (pFilters.Count == 0)
				return true;
			string vText = (pText ?? "").ToLower();
			foreach (string vFilter in pFilters)
				if (vText.Contains(vFilter))
					return true;
			return false;
		}

		public static string SplitString(string pText, int pWidth, Font pFont)
		{
			SizeF vSize;
			return SplitString(pText, pWidth, pFont, out vSize);
		}

		public static string SplitString(string pText, int pWidth, Font pFont, out SizeF pSize)
		{
			using (var vBitmap = new Bitmap(1, 1))
			using (var vGraphics = Graphics.FromImage(vBitmap))
				return SplitString(pText, pWidth, pFont, out pSize, vGraphics);
		}

		/// <summary>
		/// Breaks the text between words into lines no wider than pWidth pixels (a single longer
		/// word keeps its own line) and measures the result.
		/// </summary>
		public static string SplitString(string pText, int pWidth, Font pFont, out SizeF pSize, Graphics pGraphics)
		{
			var vLines = new List<string>();
			foreach (string vParagraph in (pText ?? "").Split('\n'))
			{
				string vLine = "";
				foreach (string vWord in vParagraph.Split(' '))
				{
					string vTry = vLine.Length == 0 ? vWord : vLine + " " + vWord;
					if (vLine.Length > 0 && pGraphics.MeasureString(vTry, pFont).Width > pWidth)
					{
						vLines.Add(vLine);
						vLine = vWord;
					}
					else
						vLine = vTry;
				}
				vLines.Add(vLine);
			}
			string vResult = String.Join("\n", vLines);
			pSize = pGraphics.MeasureString(vResult, pFont);
			return vResult;
		}
	}
}
