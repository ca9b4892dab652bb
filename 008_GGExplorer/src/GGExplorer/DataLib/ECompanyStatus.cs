/*
 * Company statuses stored as a byte in steps of ten, from Normal at 0 to Archive at 50, each with
 * a Russian label.
 */
using GGExplorer.Common;

namespace GGExplorer.DataLib
{
	internal enum ECompanyStatus : byte
	{
		/// <summary>
		/// Since Normal is 0, a default-initialized status reads as Normal.
		/// </summary>
		[System.ComponentModel.Description( "Нормальный" )]                Normal = 0,
		[System.ComponentModel.Description( "Должник" )]                   Debtor = 10,
		[System.ComponentModel.Description( "Ограниченный" )]              Limited = 20,
		[System.ComponentModel.Description( "Отключен" )]                  Disabled = 30,
		[System.ComponentModel.Description( "Демонстрационная" )]          Demo = 40,
		[System.ComponentModel.Description( "Архивный" )]                  Archive = 50
	}
}
