/*
 * Reads and writes one bus route's settings as attributes of a single XML element. Load and Save
 * use the same six attribute names, so what Save writes can be read back by Load.
 */
using System.Xml;
using gartenix.Core;


namespace GGExplorer.Common
{
	/// <summary>
	/// Хранит определенные в настройках маршруты и параметры их связи EWaya
	/// </summary>
	public class BusConfig
	{
		/// <summary>
		/// Необхдимо ли посылать данные о трекере в EWay
		/// </summary>
		public bool SendEway;
		/// <summary>
		/// Номер маршрута, под которым данные будут направлены в EWay 
		/// </summary>
		public string RouteNum = "";
		/// <summary>
		/// Тип транспорта в EWay, который в настройках(в EWay) идентифицируется иконкой слева от номера маршрута
		/// </summary>
		public string EwayType = "";
		public bool Suburban;
		public bool Handicapped;
		public bool WiFi;

		/// <summary>
		/// A missing attribute comes back from GetAttribute as an empty string, so RouteNum and
		/// EwayType become empty rather than null.
		/// </summary>
		internal void Load(XmlElement pEl)
		{
			SendEway = CConvert.GetBoolean(pEl.GetAttribute("SendEway"));
			RouteNum = pEl.GetAttribute("RouteNum");
			EwayType = pEl.GetAttribute("EwayType");
			Suburban =  CConvert.GetBoolean(pEl.GetAttribute("Suburban"));
			Handicapped = CConvert.GetBoolean(pEl.GetAttribute("Handicapped"));
			WiFi = CConvert.GetBoolean(pEl.GetAttribute("WiFi"));
		}

		/// <summary>
		/// Writes attributes only, so the caller must have opened the element first; the flags are
		/// written as "True" or "False".
		/// </summary>
		internal void Save(XmlWriter wr)
		{
			wr.WriteAttributeString("SendEway", SendEway.ToString());
			wr.WriteAttributeString("RouteNum", RouteNum);
			wr.WriteAttributeString("EwayType", EwayType);
			wr.WriteAttributeString("Suburban", Suburban.ToString());
			wr.WriteAttributeString("Handicapped", Handicapped.ToString());
			wr.WriteAttributeString("WiFi", WiFi.ToString());
		}
	}
}
