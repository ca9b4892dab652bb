/*
 * Permission flags for a user group, held in a long with one bit per right. A group's rights
 * combine by bitwise OR and are tested by bitwise AND. Each member carries a Russian Description
 * and a Category attribute naming its group: system, general, transport, objects, publication,
 * requests, reports, stability control or no group.
 */
using System;
using GGExplorer.Common;
using System.ComponentModel;

namespace GGExplorer.DataLib
{
	[Flags]
	internal enum EGroupPermission : long
	{
		/// <summary>
		/// None, 0, grants no right and carries no Category attribute.
		/// </summary>
		[Description( "" )]                         None = 0x0000000000000000,
		/// <summary>
		/// CompanyChange is bit 0, written as 1L. The L suffix keeps every shift below in 64-bit
		/// arithmetic; with an int, a shift of 32 or more would wrap around to a low bit.
		/// </summary>
		[Description( "Менять текущую компанию" )]  [Category( "Системные" )]  CompanyChange = 1L,
		[Description( "Редактировать информацию о своей компании" )]  [Category( "Общие" )]  CompanyOwnEdit = 1L << 1,
		[Description( "Редактировать компании" )]  [Category( "Системные" )]  CompanyListEdit = 1L << 2,
		/// <summary>
		/// Bit 3 is skipped: CompanyListEdit is 1L &lt;&lt; 2 and Login is 1L &lt;&lt; 4, so the
		/// value 8 names no member.
		/// </summary>
		[Description( "Входить в систему" )]  [Category( "Общие" )]  Login = 1L << 4,
		[Description( "Редактировать группы пользователей своей компании" )]  [Category( "Общие" )]  UserGroupEdit = 1L << 5,
		[Description( "Редактировать системные группы пользователей" )]  [Category( "Системные" )]  UserGroupSystemEdit = 1L << 6,
		[Description( "Редактирование пользователей своей компании" )]  [Category( "Общие" )]  UserEdit = 1L << 7,
		[Description( "Редактировать пользователей всех компаний" )]  [Category( "Системные" )]  UserAllCompaniesEdit = 1L << 8,
		[Description( "Редактировать свои данные" )]  [Category( "Общие" )]  UserEditOwn = 1L << 9,
		[Description( "Редактировать список трассеров, редактировать датчики" )]  [Category( "Системные" )]  TrackerEdit = 1L << 10,
		[Description( "Редактировать свойства транспорта" )]  [Category( "Транспорт" )]  TransportEdit = 1L << 11,
		[Description( "Активировать трассеры, менять ID транспорта" )]  [Category( "Системные" )]  TrackerActivate = 1L << 12,
		[Description( "Просматривать таблицу данных трассера" )]  [Category( "Общие" )]  TrackerViewDataList = 1L << 13,
		[Description( "Редактировать группы транспорта" )]  [Category( "Транспорт" )]  TransportGroupEdit = 1L << 14,
		[Description( "Редактировать марки/модели авто, а также сервисные центры" )]  [Category( "Транспорт" )]  AutoMarkEdit = 1L << 15,
		[Description( "Корректировать одометр" )]  [Category( "Транспорт" )]  OdometerCorrect = 1L << 16,
		[Description( "Редактировать автозаправочные станции" )]  [Category( "Объекты" )]  GasStationEdit = 1L << 17,
		[Description( "Добавлять записи в бортовой журнал" )]  [Category( "Общие" )]  LogBookAdd = 1L << 18,
		[Description( "Редактировать список шин" )]  [Category( "Общие" )]  TireEdit = 1L << 19,
		[Description( "Редактировать зоны" )]  [Category( "Объекты" )]  ZoneEdit = 1L << 20,
		/// <summary>
		/// Worked example: a group with Login and ReportEdit holds 1L &lt;&lt; 4 | 1L &lt;&lt; 21 =
		/// 16 + 2097152 = 2097168.
		/// </summary>
		[Description( "Создавать отчеты" )]  [Category( "Общие" )]  ReportEdit = 1L << 21,
		[Description( "Просматривать БД транспорта" )]  [Category( "Общие" )]  TransportView = 1L << 22,
		[Description( "Открывать администраторскую панель управления" )]  [Category( "Общие" )]  AdminView = 1L << 23,
		[Description( "Загружать карты" )]  [Category( "Общие" )]  LoadMaps = 1L << 24,
		[Description( "Изменять статус компании" )]  [Category( "Системные" )]  CompanyStatusChange = 1L << 25,
		[Description( "Просматривать бортовой журнал" )]  [Category( "Общие" )]  LogBookView = 1L << 26,
		[Description( "Изменять состояние заправок и сливов своей компании" )]  [Category( "Общие" )]  FuelingStatusChange = 1L << 27,
		[Description( "Видеть весь транспорт, КС и заявления" )]  [Category( "Системные" )]  ViewAllTransport = 1L << 28,
		[Description( "Редактировать системные группы зон" )]  [Category( "Системные" )]  ZoneSystemGroupEdit = 1L << 29,
		[Description( "Редактировать маршруты" )]  [Category( "Объекты" )]  RouteEdit = 1L << 30,
		/// <summary>
		/// RouteApprove is 1L &lt;&lt; 31 = 2147483648, above int.MaxValue, so any store of these
		/// rights narrower than a long loses this bit and every later one.
		/// </summary>
		[Description( "Публиковать маршруты" )]  [Category( "Публикация" )]  RouteApprove = 1L << 31,
		/// <summary>
		/// From AutoMarkApprove, bit 32, on, the rights live in the high 32 bits of the long.
		/// </summary>
		[Description( "Публиковать изменения в марках/моделях авто" )]  [Category( "Публикация" )]  AutoMarkApprove = 1L << 32,
		[Description( "Публиковать заправочные станции и поставщиков" )]  [Category( "Публикация" )]  GasApprove = 1L << 33,
		/// <summary>
		/// Several rights come as an own-company and an all-companies pair, each with its own bit:
		/// FuelingStatusChange 27 and this one 34, UserEdit 7 and UserAllCompaniesEdit 8,
		/// TransportEdit 11 and TransportAllCompanyEdit 37, TransportGroupEdit 14 and
		/// TransportGroupAllCompanyEdit 38.
		/// </summary>
		[Description( "Изменять состояние заправок и сливов для всех" )]  [Category( "Системные" )]  FuelingStatusChangeForAll = 1L << 34,
		[Description( "Редактировать метки на карте" )]  [Category( "Объекты" )]  MapMarkEdit = 1L << 35,
		[Description( "Редактировать список серверов" )]  [Category( "Системные" )]  ServerListEdit = 1L << 36,
		[Description( "Редактировать транспорт всех компаний, менять заметки датчика" )]  [Category( "Системные" )]  TransportAllCompanyEdit = 1L << 37,
		[Description( "Редактировать группы транспорта всех компаний" )]  [Category( "Системные" )]  TransportGroupAllCompanyEdit = 1L << 38,
		[Description( "Редактировать рейсы" )]  [Category( "Объекты" )]  TripEdit = 1L << 39,
		[Description( "Публиковать метки на картах" )]  [Category( "Публикация" )]  MapMarkApprove = 1L << 40,
		[Description( "Редактировать события" )]  [Category( "Общие" )]  EventEdit = 1L << 41,
		/// <summary>
		/// Unexist, bit 42, is the only member in the no-group category.
		/// </summary>
		[Description( "Не трогать :)" )]  [Category( "Без группы" )]  Unexist = 1L << 42,
		/// <summary>
		/// ZoneApprove, along with RouteApprove, AutoMarkApprove, GasApprove and MapMarkApprove,
		/// makes up the five rights in the publication category.
		/// </summary>
		[Description( "Публиковать изменения в системных зонах" )]  [Category( "Публикация" )]  ZoneApprove = 1L << 43,
		[Description( "Редактировать настройки детектора стоянок" )]  [Category( "Транспорт" )]  HaltDetectorSettingsEdit = 1L << 44,
		[Description( "Редактировать список телефонов, с которых разрешено управление трассером" )]  [Category( "Системные" )]  TransportPhonesEdit = 1L << 45,
		[Description( "Редактирование системных групп маршрутов" )]  [Category( "Системные" )]  RouteSystemGroupEdit = 1L << 46,
		[Description( "Редактировать время считаемое стоянкой" )]  [Category( "Транспорт" )]  EditTransportStopTime = 1L << 47,
		[Description( "Редактировать прицепы" )]  [Category( "Транспорт" )]  TrailerEdit = 1L << 48,
		[Description( "Управлять клиентскими ключами" )]  [Category( "Общие" )]  ManageClientKey = 1L << 49,
		[Description( "Редактирование системных групп меток" )]  [Category( "Системные" )]  MapMarkSystemGroupEdit = 1L << 50,
		[Description( "Отправлять сообщения" )]  [Category( "Системные" )]  SendMessage = 1L << 51,
		/// <summary>
		/// Bits 52 to 54, 57 and 58 make up the requests category.
		/// </summary>
		[Description( "Может менять величину абонплаты при подаче заявления" )]  [Category( "Заявления" )]  RequestCostEdit = 1L << 52,
		[Description( "Подавать заявления" )]  [Category( "Заявления" )]  RequestAdd = 1L << 53,
		[Description( "Подтверждать заяления" )]  [Category( "Заявления" )]  RequestApprove = 1L << 54,
		[Description( "Просмотр биллингового отчета" )]  [Category( "Отчеты" )]  BillingReportView = 1L << 55,
		[Description( "Менять гос. номер авто" )]  [Category( "Транспорт" )]  ChangeStateNumber = 1L << 56,
		[Description( "Удалять заявления, удалять транспорт с заявлениями" )]  [Category( "Заявления" )]  RequestDelete = 1L << 57,
		[Description( "Может видеть данные от трассеров в обход заявлений" )]  [Category( "Заявления" )]  ViewTrackDataBypassRequest = 1L << 58,
		[Description( "Смотреть полный контроль стабильности" )]  [Category( "Контроль стабильности" )]  ViewFullStabilityControl = 1L << 59,
		[Description( "Видеть все компании" )]  [Category( "Системные" )]  CompanyViewAll = 1L << 60,
		/// <summary>
		/// UseOnlineDataTable, bit 61, is the highest named right; no member uses bit 62.
		/// </summary>
		[Description( "Просматривать онлайн таблицу данных" )]  [Category( "Системные" )]  UseOnlineDataTable = 1L << 61,

		/// <summary>
		/// All is 0x7FFFFFFFFFFFFFFF, with bits 0 to 62 set and the sign bit clear. A value built
		/// by OR-ing every named member therefore differs from All, because bits 3 and 62 stay
		/// clear in it.
		/// </summary>
		[Description( "" )]							All = 0x7FFFFFFFFFFFFFFF
	}
}
