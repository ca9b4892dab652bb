/*
 * Defines the enumerations and the row contract used for transport data: wheel layouts, vehicle
 * kinds, stability event bits, tracker kinds, access levels, table identifiers and TR property
 * kinds. Every enum member carries a Description attribute holding its display label, many of them
 * in Russian. The enums use byte, int or long as their underlying type. ISyncRow describes a row
 * with an ID, a deleted mark, a revision and a company ID, exposes its columns by name and by
 * schema, and can be inserted, updated, deleted, replaced or reverted, optionally on a given
 * IDataConnection.
 */
using gartenix.Data;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace GGExplorer.DataLib
{
    /// <summary>
    /// Each label is the text shown for a layout; for example, value 3 is D2xExG4xG4 and displays
    /// as 2x4x4.
    /// </summary>
    internal enum EWheelSchema : byte
    {
        [Description("2x2")]
        D2xExG2  = 0x01,
        [Description("2x4")]
        D2xExG4  = 0x02,
        [Description("2x4x4")]
        D2xExG4xG4 = 0x03,
    }

    /// <summary>
    /// Values run contiguously from 1 to 0x1d (29), and no member has the value 0, so
    /// default(EVehicleType) matches no named vehicle type.
    /// </summary>
    internal enum EVehicleType : byte
    {
        [Description("Автовоз")]
        CarCarrier = 0x01,
        [Description("Автобус")]
        Bus = 0x02,
        [Description("Бензовоз")]
        FuelTruck = 0x03,
        [Description("Бус")]
        BusTruck = 0x04,
        [Description("Газовоз")]
        GasCarrier = 0x05,
        [Description("Изотерм")]
        Isotherm = 0x06,
        [Description("Зерновоз")]
        GrainCarrier = 0x07,
        [Description("Контейнер")]
        Container = 0x08,
        [Description("Контейнеровоз")]
        ContainerCarrier = 0x09,
        /// <summary>
        /// Shares its label with GrainCarrier, so code that maps a label back to a value cannot
        /// tell 0x07 from 0x0a.
        /// </summary>
        [Description("Зерновоз")]
        ContainerGrainCarrier = 0x0a,
        [Description("Легковое авто")]
        PassengerCar = 0x0b,
        [Description("Лесовоз")]
        TreesCarrier = 0x0c,
        [Description("Мебелевоз")]
        FurnitureCarrier = 0x0d,
        [Description("Муковоз")]
        FlourCarrier = 0x0e,
        [Description("Негабарит")]
        SmallDimensionTruck = 0x0f,
        [Description("Одеждовоз")]
        ClothesCarrier = 0x10,
        [Description("Рефрижератор")]
        Refrigerator = 0x11,
        [Description("Самосвал")]
        TipTruck = 0x12,
        [Description("Скотовоз")]
        CattleCarrier = 0x13,
        [Description("Спецтехника")]
        Specials = 0x14,
        [Description("Тент")]
        CanopyTruck = 0x15,
        [Description("Трал")]
        Trawl = 0x16,
        [Description("Трубовоз")]
        PipeCarrier = 0x17,
        [Description("Тягач")]
        TruckTractor = 0x18,
        [Description("Цельнометалический")]
        SolidMetalTruck = 0x19,
        [Description("Цистерна")]
        TankTruck = 0x1a,
        [Description("Эвакуатор")]
        Evacuator = 0x1b,
        [Description("Яхтовоз")]
        BoatCarrier = 0x1c,
        [Description("Другой")]
        OtherTruck = 0x1d,
    }

    /// <summary>
    /// Flags on a long make each event one bit, and a set of events is their OR; for example,
    /// BreakBySpeed | NoGPS = 0x4 | 0x200 = 0x204. HasFlag or a bitwise AND tests whether an event
    /// is in the set.
    /// </summary>
    [Flags]
    public enum EStabilityEventType : long
    {
        /// <summary>
        /// In two's complement, -1 has every bit set, so All contains every member, including bits
        /// not named here, and ANDing any mask with All returns that same mask.
        /// </summary>
        [Description("Все")]
        All = -1,
        /// <summary>
        /// Because None is zero, HasFlag(None) is true for every value, so testing for an empty set
        /// needs an equality check against None.
        /// </summary>
        [Description("Никакие")]
        None                = 0x000000,
        [Description("Отсутствие пакетов данных")]
        OfflineByTime =       0x000001,
        [Description("Прострел по расстоянию")]
        BreakByDistance =     0x000002,
        [Description("Нарушение скоростного режима")]
        BreakBySpeed  =       0x000004,
        [Description("Нарушение азимута")]
        BreakByDirection =    0x000008,
        [Description("Включение в движении")]
        BreakByPowerOn   =    0x000010,
        [Description("Отсутствие датчика")]
        SensorAbsent     =    0x000020,
        [Description("Некорректные показания датчика")]
        SensorIncorrect  =    0x000040,
        [Description("Низкий уровень GSM")]
        GSMLow           =    0x000080,
        [Description("Отсутствие в сети")]
        HighPing         =    0x000100,
        [Description("Отсутствие GPS")]
        NoGPS            =    0x000200,
        /// <summary>
        /// No member uses bit 0x400, so UnstableGPS jumps from NoGPS at 0x200 straight to 0x800.
        /// </summary>
        [Description("Нестабильный GPS")]
        UnstableGPS      =    0x000800,
        [Description("Включение прибора")]
        PowerOn          =    0x001000,
        [Description("Перезагрузка прибора")]
        Reboot           =    0x002000,
        [Description("Init-пакет")]
        InitPack         =    0x004000,
        [Description("Выключение в рабочее время")]
        OfflineWorkTime       =    0x008000,
        [Description("Нарушение абсолютного времени")]
        AbsoluteTimeBreak     =    0x010000,
    }

    /// <summary>
    /// Byte values run from 1 to 6, and no member has the value 0.
    /// </summary>
    internal enum ETrackerFace : byte
    {
        [Description("")]
        GGTracker = 0x01,
        [Description("")]
        Teltonika = 0x02,
        [Description("")]
        Intellitrack = 0x03,
        [Description("")]
        GGDroid = 0x04,
        [Description("")]
        Ruptela = 0x05,
        [Description("")]
        ASC = 0x06,
    }

    /// <summary>
    /// These are bit values without a Flags attribute: ViewList, Tracking and Report combine by OR,
    /// and FullAccess is 1 | 2 | 4 = 7. A partial combination such as 3 has no name, so ToString
    /// prints it as a number.
    /// </summary>
    internal enum ETransportAccess : int
    {
        [Description("")]
        NoAccess = 0x00,
        [Description("")]
        ViewList = 0x01,
        [Description("")]
        Tracking = 0x02,
        [Description("")]
        Report = 0x04,
        [Description("")]
        FullAccess = ViewList | Tracking | Report,
    }

    /// <summary>
    /// ID, Deleted, Revision and CompanyID are the bookkeeping fields of the row. The string
    /// indexer reads and writes any column by name as Object, so callers must cast the result to
    /// the column's real type.
    /// </summary>
    interface ISyncRow
    {
        Int64 ID { get; set; }
        Boolean Deleted { get; set; }
        Int32 Revision { get; set; }
        Int64 CompanyID { get; set; }

        /// <summary>
        /// Sets the indexer's metadata name to Item, which is the name other .NET languages see for
        /// it.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Item")]
        Object this[String pColName] { get; set; }

        ReadOnlyCollection<CColumnSchema> GetColumnSchema();
        /// <summary>
        /// Insert, Update, Delete and Replace each have an overload that takes an IDataConnection,
        /// so a caller can run the operation on a connection it supplies.
        /// </summary>
        void Insert();
        void Insert(IDataConnection pConnection);
        void Update();
        void Update(IDataConnection pConnection);
        void Delete();
        void Delete(IDataConnection pConnection);
        /// <summary>
        /// Takes a row ID and returns a CRow rather than an ISyncRow.
        /// </summary>
        CRow SelectRow(long pID);
        void Replace();
        void Replace(IDataConnection pConnection);
        void MakeNormal();
        void RevertChanges();
        ERowState GetRowState();
    }

    /// <summary>
    /// Table identifiers are single bytes with gaps between them; for example, TAutoModel is 0x03,
    /// TAutoPlan is 0x04 and TAutoServiceCenter is 0x05, but the next member, TCompany, is 0x07.
    /// None is 0, which is also the default value.
    /// </summary>
    enum ETableID : byte
    {
        [Description("")]
        None = 0x00,
        [Description("Марка авто")]
        TAutoMark = 0x02,
        [Description("Модель авто")]
        TAutoModel = 0x03,
        [Description("Авто план")]
        TAutoPlan = 0x04,
        [Description("Сервис-центр")]
        TAutoServiceCenter = 0x05,
        [Description("Компания")]
        TCompany = 0x07,
        [Description("Компания-партнер")]
        TCompanyPartner = 0x08,
        [Description("Топливная компания")]
        TGasProvider = 0x0A,
        [Description("АЗС")]
        TGasStation = 0x0B,
        [Description("Группа меток")]
        TMapMarkGroup = 0x0D,
        [Description("Метка")]
        TMapMark = 0x0E,
        [Description("Сервер")]
        TServer = 0x13,
        [Description("Прицеп")]
        TTrailer = 0x15,
        [Description("Шина")]
        TTire = 0x20,
        [Description("Группа пользователей")]
        TUserGroup = 0x3C,
        [Description("Пользователь")]
        TUser = 0x3D,
        [Description("Группа транспорта")]
        TTransportGroup = 0x46,
        [Description("Транспорт")]
        TTransport = 0x47,
        [Description("Трассер")]
        TTracker = 0x50,
        [Description("Запись в журнале")]
        TLogBook = 0x6E,
        [Description("Одометр")]
        TOdometer = 0x78,
        [Description("Группа маршрутов")]
        TRouteGroup = 0x82,
        [Description("Маршрут")]
        TRoute = 0x83,
        [Description("Отчет")]
        TReport = 0x8C,
        [Description("Группа зон")]
        TZoneGroup = 0x96,
        [Description("Зона")]
        TZone = 0x97,
        [Description("Состояние заправки")]
        TFuelingStatus = 0xA0,
        [Description("Группа рейсов")]
        TTripGroup = 0xaa,
        [Description("Рейс")]
        TTrip = 0xab,
        [Description("Событие")]
        TEvent = 0xb4,
        [Description("Клиентский ключ")]
        TClientKey = 0xbe,
        [Description("Сообщение")]
        TMessage = 0xc8,
        [Description("Заявление")]
        TRequest = 0xcd,
        [Description("SIM-карты")]
        TSimCard = 0xD2,
        [Description("Агент")]
        TServiceGroup = 0xd7,
        [Description("Сервис")]
        TService = 0xdc,
        /// <summary>
        /// Shares its label with TRequest (0xcd), so the displayed text alone does not identify
        /// which of the two tables is meant.
        /// </summary>
        [Description("Заявление")]
        TApplication = 0xe1,
        [Description("Свойство TR")]
        TTrProperty = 0xe6,
        [Description("Вариант TR")]
        TTrVariant = 0xeb,
        [Description("Данные TR")]
        TTrData = 0xF0,
    }

    /// <summary>
    /// Byte codes 0 to 5 name the kinds of TR property value. String is 0, so an unset
    /// ETrPropertyType reads as String.
    /// </summary>
    enum ETrPropertyType : byte
    {
        [Description("Строка")]
        String =0x00,
        [Description("Число")]
        Number =0x01,
        [Description("Переключатель")]
        Boolean =0x02,
        [Description("Вариант")]
        SingleVariant =0x03,
        [Description("Варианты")]
        MultiVariant =0x04,
        [Description("Текст")]
        MultilineString =0x05,
    }
}
