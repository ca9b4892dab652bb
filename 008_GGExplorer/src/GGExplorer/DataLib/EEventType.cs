/*
 * Event kinds with explicit codes 1 to 16, each carrying a Russian Description. Codes 1 and 2
 * concern a user session. Codes 3 to 16 concern transport: stops, fuel level, the odometer, zones,
 * trips, maintenance parameters and sensor values. No member is 0, so a default value matches none
 * of them.
 */
using GGExplorer.Common;

namespace GGExplorer.DataLib
{
	internal enum EEventType
	{
		[System.ComponentModel.Description( "Пользователь вошел в систему" )]
		UserLoggedIn = 1,

		[System.ComponentModel.Description( "Пользователь вышел из системы" )]
		UserLoggedOff = 2,

		[System.ComponentModel.Description( "Транспорт остановился на територии сервисного центра" )]
		TransportStopOnServiceCenter = 3,

		[System.ComponentModel.Description( "Транспорт остановился" )]
		TransportStop = 4,

		[System.ComponentModel.Description( "Уровень топлива в баке изменился" )]
		TransportFuelChanged = 5,

		[System.ComponentModel.Description( "Транспорт остановился в зоне АЗС" )]
		TransportStopOnGasStation = 6,

		[System.ComponentModel.Description( "Одометр превысил значение" )]
		TransportOdometerReached = 7,

		/// <summary>
		/// Codes 8 to 11 cover a zone: entering it, leaving it, stopping in it and starting to move
		/// in it.
		/// </summary>
		[System.ComponentModel.Description( "Транспорт вошел в зону" )]
		TransportEnterZone = 8,

		[System.ComponentModel.Description( "Транспорт покинул зону" )]
		TransportLeaveZone = 9,

		[System.ComponentModel.Description( "Транспорт остановился в зоне" )]
		TransportStopInZone = 10,

		[System.ComponentModel.Description( "Транпорт начала движение в зоне" )]
		TransportStartInZone = 11,

		[System.ComponentModel.Description( "Параметр ТО транспорта требует проверки" )]
		TransportWearFail = 12,

		[System.ComponentModel.Description( "Транспорт вышел за пределы рейса" )]
		TransportLeaveTrip = 13,

		[System.ComponentModel.Description( "Транспорт вошел в рейс" )]
		TransportEnterTrip = 14,

		/// <summary>
		/// Code 15 is the alert on an analog sensor threshold; code 16 is a digital sensor
		/// switching.
		/// </summary>
		[System.ComponentModel.Description( "Пороговое значение аналогового датчика" )]
		TransportAdcValueAlert = 15,

		[System.ComponentModel.Description( "Дискретный датчик изменил значение" )]
		TransportDigitalSensorSwitched = 16
	}
}
