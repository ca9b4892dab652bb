/*
 * Exception for operations the current user has no rights for. Its message is built from a table
 * and an action, from a group permission's enum description, or from free text. Two read-only
 * flags, CanUpgrade and RequestBilling, both start as true, and only the overloads that take
 * booleans change them.
 */
using System;

using GGExplorer.Client.Tools;
using GGExplorer.DataLib;

namespace GGExplorer.Client.BusinessLogic
{
	class AccessDeniedException : Exception
	{
		public readonly bool CanUpgrade = true;
		public readonly bool RequestBilling = true;

		public AccessDeniedException(ETableID pTableID, ETableAction pAction)
			: base("У Вас немає прав для завершення операції: " + GetTableDenial(pTableID, pAction))
		{ }

		/// <summary>
		/// Builds the detail text from a prefix, then the word for Updated, Inserted or Deleted,
		/// then the table's enum description in quotes. Any other action adds no word, so the
		/// prefix is followed directly by the table part.
		/// </summary>
		private static String GetTableDenial(ETableID pTableID, ETableAction pAction)
		{
			String vResult = "Операція ";

			switch (pAction)
			{
				case ETableAction.Updated:
					vResult += "Зміни";
					break;
				case ETableAction.Inserted:
					vResult += "Вставки";
					break;
				case ETableAction.Deleted:
					vResult += "Видалення";
					break;
			}
			vResult += " Для таблиці \"" + Format.GetEnumFieldDescription(pTableID) + "\" забороненоd";
			return vResult;
		}

		public AccessDeniedException(EGroupPermission pPermission)
			: base("Для завершення обраної операції Вам бракує прав \"" + Format.GetEnumFieldDescription(pPermission) + "\"")
		{ }

		public AccessDeniedException(String pDetail)
			: base("У вас немає прав для завершення операції. " + pDetail)
		{ }

		public AccessDeniedException(String pDetail, bool pCanUpgrade)
			: base("У вас немає прав для завершення операції. " + pDetail)
		{
			this.CanUpgrade = pCanUpgrade;
		}

		public AccessDeniedException(String pDetail, bool pCanUpgrade, bool pRequestBilling)
			: base("У вас немає прав для завершення операції. " + pDetail)
		{
			this.CanUpgrade = pCanUpgrade;
			this.RequestBilling = pRequestBilling;
		}
	}
}
