/*
 * Application kinds with single-bit values 1, 2, 4 and 8, each with a Russian label.
 */
using GGExplorer.Common;
using System.ComponentModel;

namespace GGExplorer.DataLib
{
	internal enum EApplicationType
	{
		[Description( "Подключение" )]         On = 1,
		[Description( "Полное отключение" )]   Off = 2,
		[Description( "Пересчет" )]            Fail = 4,
		[Description( "Временное отключение" )]TempOff = 8
	}
}
