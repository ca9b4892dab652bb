/*
 * Log book entry kinds stored as a byte with codes 1 to 6 and Russian labels. DeviceChanged is the
 * only one whose label starts with an exclamation mark.
 */
using System.ComponentModel;

namespace GGExplorer.DataLib
{
	internal enum ELogBookEvent : byte
	{
		[Description( "!Замена параметра ТО" )]     DeviceChanged = 1,
		[Description( "Пользовательское событие" )] CustomEvent = 2,
		[Description( "Сервисное ТО" )]             ServiceMaintenance = 3,
		[Description( "Внеплановые работы" )]       ExtraordinaryJob = 4,
		[Description( "Модернизация" )]             Modernization = 5,
		[Description( "SIM-карта" )]                SimChange = 6
	}
}
