// The web services stand-in's places: the settlements and named streets of the project's map file,
// which its address, search, feature and geocoding answers come from, and its plain routes.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using gartenix.Calc;
using gartenix.Calc.Geometry2;
using GGExplorer.Client.Map.GGMap;
using GGExplorer.Client.Map.GGMap.MapProvider;
using GGExplorer.Common;

namespace GGExplorer.WebServices
{
	class MapPlaces
	{
		/// <summary>
		/// The map objects of one name and kind (a town's area and its dot, a street's pieces); its
		/// point is the dot, or else the first object's centre, in Mercator.
		/// </summary>
		class Place
		{
			public int ID;
			public bool Street;
			public string Name, Type;
			public Vector2F Point;
			public readonly List<MapObject> Objects = new List<MapObject>();
		}

		/// <summary>
		/// The columns of the data API's CSV answers. An address row is read by name (the address of
		/// a point) and by position (a search's "{4}, {8} {3}, {2}"), so it has ten.
		/// </summary>
		const string AddressHeader = "id;category;country;street;settlement;settlement_type;lng;lat;street_type;distance";
		const string SettlementHeader = "id;category;type;name;country;lng;lat;distance";

		private readonly MapDescriptor mMap;
		private readonly List<Place> mPlaces = new List<Place>();

		public MapPlaces(string pMapFile)
		{
			mMap = new PolishProvider().LoadMap(pMapFile);
			foreach (MapObject lObject in mMap.Zones.SelectMany(z => z.Objects.SelectMany(level => level)))
			{
				string lType = TypeName(lObject.ObjectType);
				if (lType == null || string.IsNullOrEmpty(lObject.Label))
					continue;
				Place lPlace = mPlaces.Find(p => p.Street == (lObject.Lines != null) && p.Name == lObject.Label);
				if (lPlace == null)
					mPlaces.Add(lPlace = new Place { ID = mPlaces.Count + 1, Street = lObject.Lines != null, Name = lObject.Label, Type = lType, Point = lObject.GetCenterCoord(mMap) });
				else if (lObject.Points != null)
					lPlace.Point = lObject.GetCenterCoord(mMap);
				lPlace.Objects.Add(lObject);
			}
		}

		/// <summary>
		/// The kind of a street or settlement as the map's own search names it; null for others.
		/// </summary>
		static string TypeName(EMapObjectType pType)
		{
			switch (pType)
			{
				case EMapObjectType.RoadAlleyWay:
					return "провулок";
				case EMapObjectType.RoadRegion:
				case EMapObjectType.RoadProvince:
				case EMapObjectType.RoadState:
				case EMapObjectType.RoadInternational:
					return "траса";
				case EMapObjectType.RoadUnpaved:
				case EMapObjectType.RoadStreetSmall:
				case EMapObjectType.RoadStreetBig:
				case EMapObjectType.RoadTownArterial:
				case EMapObjectType.RoadStreetMain:
					return "вулиця";
				case EMapObjectType.UrbanVillage:
				case EMapObjectType.UrbanVillageDot:
					return "село";
				case EMapObjectType.UrbanState:
				case EMapObjectType.UrbanRegion:
				case EMapObjectType.UrbanTown:
				case EMapObjectType.UrbanCapital:
				case EMapObjectType.UrbanStateDot:
				case EMapObjectType.UrbanRegionDot:
				case EMapObjectType.UrbanTownDot:
				case EMapObjectType.UrbanCapitalDot:
					return "місто";
			}
			return null;
		}

		/// <summary>
		/// Metres from pPoint (Mercator) to the nearest edge, line or dot of the place; 0 inside its
		/// area.
		/// </summary>
		double Distance(Place pPlace, Vector2F pPoint)
		{
			float lMin = float.MaxValue;
			foreach (MapObject lObject in pPlace.Objects)
			{
				if (lObject.IsInside(pPoint, mMap))
					return 0;
				List<Vector2F> lVertexes = lObject.GetVertexList(mMap);
				int lStep = lObject.Lines != null ? 2 : lObject.Triangles != null ? 3 : 1;
				for (int i = 0; i < lVertexes.Count; i += lStep)
					for (int j = 0; j < lStep; j++)
						lMin = Math.Min(lMin, new Piece2F(lVertexes[i + j], lVertexes[i + (j + 1) % lStep]).DistanceTo(pPoint));
			}
			return lMin / GeoTools.MeterToDegree(pPoint, 1);
		}

		/// <summary>
		/// The nearest street (or settlement) within pRadius metres of pPoint, or null.
		/// </summary>
		Place Nearest(bool pStreet, Vector2F pPoint, double pRadius)
		{
			return mPlaces.Where(p => p.Street == pStreet && Distance(p, pPoint) <= pRadius).OrderBy(p => Distance(p, pPoint)).FirstOrDefault();
		}

		/// <summary>
		/// The places whose name holds pText, whatever its case: streets only when pStreets.
		/// </summary>
		IEnumerable<Place> Find(string pText, bool pStreets)
		{
			return mPlaces.Where(p => (pStreets || !p.Street) && p.Name.ToLower().Contains(pText.ToLower()));
		}

		static string Number(double pValue)
		{
			return pValue.ToString("0.#####", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// "lng,lat" in degrees.
		/// </summary>
		static Vector2F World(string pLngLat)
		{
			string[] lParts = pLngLat.Split(',');
			return new Vector2F(float.Parse(lParts[0], CultureInfo.InvariantCulture), float.Parse(lParts[1], CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// The header and rows; with pDropEmpty without the columns that no row fills.
		/// </summary>
		static string Csv(string pHeader, IEnumerable<string[]> pRows, bool pDropEmpty = false)
		{
			string[] lHeader = pHeader.Split(';');
			List<string[]> lRows = pRows.ToList();
			int[] lColumns = Enumerable.Range(0, lHeader.Length).Where(i => !pDropEmpty || lRows.Any(r => r[i] != "")).ToArray();
			return string.Concat(new[] { lHeader }.Concat(lRows).Select(r => string.Join(";", lColumns.Select(i => r[i])) + "\n"));
		}

		string[] AddressRow(Place pStreet, Place pSettlement, string pDistance)
		{
			Place lPlace = pStreet ?? pSettlement;
			Vector2F lPoint = GeoTools.MercatorToWorld(lPlace.Point);
			return new[] { lPlace.ID.ToString(), "adr_address", mMap.Name, pStreet == null ? "" : pStreet.Name, pSettlement == null ? "" : pSettlement.Name, pSettlement == null ? "" : pSettlement.Type, Number(lPoint.X), Number(lPoint.Y), pStreet == null ? "" : pStreet.Type, pDistance };
		}

		string[] SettlementRow(Place pSettlement, string pDistance)
		{
			Vector2F lPoint = GeoTools.MercatorToWorld(pSettlement.Point);
			return new[] { pSettlement.ID.ToString(), "adm_settlement", pSettlement.Type, pSettlement.Name, mMap.Name, Number(lPoint.X), Number(lPoint.Y), pDistance };
		}

		/// <summary>
		/// search/{categories}.csv. Near a point (near=lng,lat, r metres): the nearest street of
		/// adr_address with the settlement there, else the nearest settlement of adm_settlement in
		/// its own columns (an address without street_type reads as a settlement's), without the
		/// columns left empty, since the client reads these by name. By text: the streets and
		/// settlements (adr_address) or the settlements (adm_settlement) whose name holds it, up to
		/// the limit.
		/// </summary>
		public string Search(string[] pCategories, NameValueCollection pQuery)
		{
			bool lAddress = pCategories.Contains("adr_address");
			if (pQuery["near"] != null)
			{
				Vector2F lPoint = GeoTools.WorldToMercator(World(pQuery["near"]));
				double lRadius = double.Parse(pQuery["r"] ?? "50", CultureInfo.InvariantCulture);
				Place lStreet = lAddress ? Nearest(true, lPoint, lRadius) : null;
				Place lSettlement = Nearest(false, lPoint, lRadius);
				if (lStreet != null)
					return Csv(AddressHeader, new[] { AddressRow(lStreet, lSettlement, Number(Distance(lStreet, lPoint))) }, true);
				if (lSettlement == null || !pCategories.Contains("adm_settlement"))
					return Csv(SettlementHeader, new string[0][], true);
				return Csv(SettlementHeader, new[] { SettlementRow(lSettlement, Number(Distance(lSettlement, lPoint))) }, true);
			}
			IEnumerable<Place> lFound = Find(pQuery["text"], lAddress).Take(int.Parse(pQuery["limit"] ?? "10"));
			if (lAddress)
				return Csv(AddressHeader, lFound.Select(p => p.Street ? AddressRow(p, Nearest(false, p.Point, 0), "") : AddressRow(null, p, "")));
			return Csv(SettlementHeader, lFound.Select(p => SettlementRow(p, "")));
		}

		/// <summary>
		/// feature/{id}.csv: a place's point, or a route's line (its id names its ends).
		/// </summary>
		public string Feature(string pID)
		{
			if (pID.StartsWith("r"))
			{
				string[] lEnds = pID.Substring(1).Split('_');
				return Csv("id;category;name;geometry", new[] { new[] { pID, "route", "", string.Format("LINESTRING ({0} {1}, {2} {3})", lEnds) } });
			}
			Place lPlace = mPlaces.Find(p => p.ID.ToString() == pID);
			if (lPlace == null)
				return null;
			Vector2F lPoint = GeoTools.MercatorToWorld(lPlace.Point);
			return Csv("id;category;name;geometry", new[] { new[] { pID, lPlace.Street ? "adr_address" : "adm_settlement", lPlace.Name, string.Format("POINT ({0} {1})", Number(lPoint.X), Number(lPoint.Y)) } });
		}

		/// <summary>
		/// route.csv?start=lng,lat&amp;finish=lng,lat: a plain stand-in for a routing engine, the
		/// straight line between the two, its length in metres.
		/// </summary>
		public string Route(string pStart, string pFinish)
		{
			Vector2F lStart = World(pStart), lFinish = World(pFinish);
			string lID = "r" + string.Join("_", new[] { lStart.X, lStart.Y, lFinish.X, lFinish.Y }.Select(v => Number(v)));
			return Csv("id;distance", new[] { new[] { lID, Number(GeoTools.GetMeterDistance(lStart, lFinish, 0, false)) } });
		}

		/// <summary>
		/// The geocoding's XML: every street and settlement whose name holds pAddress, each with its
		/// parts (the street, the settlement it lies in, the country) and its point.
		/// </summary>
		public string Geocode(string pAddress)
		{
			List<Place> lFound = Find(pAddress, true).ToList();
			return new XElement("GeocodeResponse", new XElement("status", lFound.Count > 0 ? "OK" : "ZERO_RESULTS"),
				lFound.Select(p =>
				{
					Vector2F lPoint = GeoTools.MercatorToWorld(p.Point);
					Place lSettlement = p.Street ? Nearest(false, p.Point, 0) : null;
					return new XElement("result",
						new[] { p, lSettlement }.Where(s => s != null).Select(s => s.Type + " " + s.Name).Concat(new[] { mMap.Name }).Select(n => new XElement("address_component", new XElement("long_name", n))),
						new XElement("geometry", new XElement("location", new XElement("lat", Number(lPoint.Y)), new XElement("lng", Number(lPoint.X)))));
				})).ToString();
		}
	}
}
