namespace GGExplorer.Client.Map.GGMap
{
	/// <summary>
	/// Major type, stored in the high byte of EMapObjectType.
	/// </summary>
	public enum EMapMajorObjectType : byte
	{
		Road = 1,
		Border = 2,
		Rail = 3,
		Nature = 4,
		Water = 5,
		Urban = 6,
		Industrial = 7,
		Building = 8
	}

	/// <summary>
	/// Each value is (major &lt;&lt; 8) | minor, with the major from EMapMajorObjectType in the
	/// high byte. For example, UrbanTownDot = (6 &lt;&lt; 8) | 10 = 1546.
	/// </summary>
	public enum EMapObjectType : ushort
	{
		/// <summary>
		/// 0 means no object type; Invalid (0xffff) marks an unknown one.
		/// </summary>
		Reserved = 0,

		//DISTANCE << 8	Roads
		RoadUnpaved = (1 << 8) | (1 << 0),   //    1   Грунтовая дорога, три уровня проходимости - высокая (едет большинство авто), средняя (едет только хороший джип), низкая (едет только терепанный вездеход).
		/// <summary>
		/// Minor codes only need to be unique within their major group. The same minor number in
		/// another group gives a different value.
		/// </summary>
		RoadStreetSmall = (1 << 8) | (2 << 0), //    2   Дорога внутри населенного пункта, две полосы, движение в обе стороны.
		RoadStreetBig = (1 << 8) | (3 << 0), //    3   Дорога внутри населенного пункта, две полосы в каждую сторону.
		RoadAlleyWay = (1 << 8) | (4 << 0), //    4   Переулок, безопасная скорость движения не менее 5 км/ч.
		RoadTownArterial = (1 << 8) | (5 << 0), //    5   Дорога в городском стиле между городами, без разметки.
		RoadRegion = (1 << 8) | (6 << 0), //    6   Дорога межрайонного значения.
		RoadProvince = (1 << 8) | (7 << 0), //    7   Дорога областного значения.
		RoadState = (1 << 8) | (8 << 0), //    8   Государственная дорога - высшей категории.
		RoadInternational = (1 << 8) | (9 << 0), //    9   Трасса международного значения.
		RoadStreetMain = (1 << 8) | (10 << 0), //    10  Улица в городском стиле, как главная трасса в населенном пункте.

		//DISTANCE << 8	Borders
		BorderRegion = (2 << 8) | (1 << 0),   //    1   Граница областей.
		/// <summary>
		/// BorderProvince has minor 2, so its value is 2 * 256 + 2 = 514.
		/// </summary>
		BorderProvince = (2 << 8) | (2 << 0), //    2   Граница районов.
		BorderState = (2 << 8) | (3 << 0), //    3   Граница государств.
		BorderCity = (2 << 8) | (4 << 0), //    4   Граница единого экономического пространства.

		//DISTANCE << 8	Railways
		RailwayTrain = (3 << 8) | (1 << 0),  //    1   Железная дорога.
		/// <summary>
		/// Railways use major 3, so RailwayTram = 3 * 256 + 2 = 770.
		/// </summary>
		RailwayTram = (3 << 8) | (2 << 0),   //    2   Трамвайные рельсы.
		RailwayMetro = (3 << 8) | (3 << 0),  //    3   Метро.
		
		//DISTANCE << 8 Nature
		NatureWood = (4 << 8) | (1 << 0), //    1   Лес, три уровня проходимости - высокая (проедет много авто), средняя (проедет большинство но не везде), низкая (проедут только полноприводные авто).
		/// <summary>
		/// Nature uses major 4, so NatureScrub = 4 * 256 + 2 = 1026.
		/// </summary>
		NatureScrub = (4 << 8) | (2 << 0), //    2   Кустарник, три уровня проходимости - высокая (проедет любое авто), средняя (проедут только полноприводные авто), низкая (проедут только полноприводные авто с неплохими возможностями по бездорожью), непроходимый лес.
		NaturePark = (4 << 8) | (3 << 0),//    3   Парк, трава. Безопасная скорость проезда - не менее 5 км/ч для предотвращения повреждений зеленых насаждений.
		NatureCityPark = (4 << 8) | (4 << 0), //    4   Городской парк. Безопасная скорость проезда - не менее 5 км/ч для предотвращения повреждений зеленых насаждений.

	    // DISTANCE << 8 Water
		WaterRiverLarge = (5 << 8) | (1 << 0),//    1   Большая река.
		/// <summary>
		/// Water minor 4 is not used, so WaterSea is (5 &lt;&lt; 8) | 5 = 1285.
		/// </summary>
		WaterLake = (5 << 8) | (2 << 0),	//    2   Озеро.
		WaterStream = (5 << 8) | (3 << 0),  //    3   Ручей, непроходимый.
		WaterSea = (5 << 8) | (5 << 0),     //    5   Море.
		WaterOcean = (5 << 8) | (6 << 0),   //    6   Океан.
		WaterRiverMedium = (5 << 8) | (7 << 0),//    7   Средняя река.
		WaterTown = (5 << 8) | (8 << 0),	//    8   Большой пруд/Маленькое озеро.
		WaterTownBig = (5 << 8) | (9 << 0),	//    9   Водохранилище/пруд.

		// DISTANCE << 8 Urban
		UrbanState = (6 << 8) | (1 << 0), //    1   Государство.
		/// <summary>
		/// UrbanRegion = 6 * 256 + 2 = 1538.
		/// </summary>
		UrbanRegion = (6 << 8) | (2 << 0), //    2   Область.
		UrbanVillage = (6 << 8) | (3 << 0), //    3   Большое село в пригородной зоне. Может иметь населения 100-150 тыс. человек. Как правило, вокруг - садовые кооперативы и дачные товарищества.
		/// <summary>
		/// The *Dot members share a name with another member but have their own minor code, so the
		/// two stay distinct values.
		/// </summary>
		UrbanStateDot = (6 << 8) | (4 << 0), //    4   Государство.
		UrbanRegionDot = (6 << 8) | (5 << 0), //    5   Область.
		UrbanVillageDot = (6 << 8) | (6 << 0), //    6   Село в пригородной зоне.
		UrbanTown = (6 << 8) | (7 << 0), //    7   Город.
		/// <summary>
		/// Urban minors run 1 to 11 with no gaps.
		/// </summary>
		UrbanCapital = (6 << 8) | (8 << 0), //    8   Столица.
		UrbanCapitalDot = (6 << 8) | (9 << 0), //    9   Столица.
		UrbanTownDot = (6 << 8) | (10 << 0), // 1546   Город.
	    /// <summary>
	    /// CityQuarterArea = 1536 + 11 = 1547.
	    /// </summary>
	    CityQuarterArea = (6 << 8) | (11<< 0), // 1547	 Городской квартал

		// DISTANCE << 8 Industrial
		IndustrialArea = (7 << 8) | (1 << 0), // 1793 Большая промзона

	    // DISTANCE << 8 Buildings
		BuildingHouse = (8 << 8) | (1 << 0), 

	    //EXTERNALS
		Invalid = 0xffff,

		// The draw order (MapDescriptor.InitDrawOrder) names each type by its group and minor
		// code counted from 0: Road, Transport = Border, Marker = Rail, Text = Nature,
		// Background = Water, User = Urban, Hero = Industrial, Sound = Building.
		mstRoad0 = RoadUnpaved, mstRoad1 = RoadStreetSmall, mstRoad2 = RoadStreetBig, mstRoad3 = RoadAlleyWay, mstRoad4 = RoadTownArterial,
		mstRoad5 = RoadRegion, mstRoad6 = RoadProvince, mstRoad7 = RoadState, mstRoad8 = RoadInternational, mstRoad9 = RoadStreetMain,
		mstTransport0 = BorderRegion, mstTransport1 = BorderProvince, mstTransport2 = BorderState, mstTransport3 = BorderCity,
		mstMarker0 = RailwayTrain, mstMarker1 = RailwayTram, mstMarker2 = RailwayMetro,
		mstText0 = NatureWood, mstText1 = NatureScrub, mstText2 = NaturePark, mstText3 = NatureCityPark,
		mstBackground0 = WaterRiverLarge, mstBackground1 = WaterLake, mstBackground2 = WaterStream, mstBackground4 = WaterSea,
		mstBackground5 = WaterOcean, mstBackground6 = WaterRiverMedium, mstBackground7 = WaterTown, mstBackground8 = WaterTownBig,
		mstUser00 = UrbanState, mstUser01 = UrbanRegion, mstUser02 = UrbanVillage, mstUser03 = UrbanStateDot, mstUser04 = UrbanRegionDot,
		mstUser05 = UrbanVillageDot, mstUser06 = UrbanTown, mstUser07 = UrbanCapital, mstUser08 = UrbanCapitalDot, mstUser09 = UrbanTownDot,
		mstUser10 = CityQuarterArea,
		mstHero = IndustrialArea, mstSound = BuildingHouse,

		// The default skin (MapObjectColorSchema.FillDefault) names by their look the types it
		// does not give by number.
		landNode = BorderState, streetNode = BorderRegion, historyObject = NaturePark,
		detailingPolygon = BuildingHouse, domesticPolygon = IndustrialArea,
		detailingLandBorder = UrbanState, detailingLandBorder1 = UrbanRegion, detailingLandBorder2 = UrbanVillage,
		detailingLine = WaterStream, detailingPolygon1 = WaterOcean, avenuePolygon = WaterLake,
		detailingPolygon2 = WaterRiverLarge, detailingPolygon3 = WaterSea, detailingPolygon4 = WaterRiverMedium
	}
}
