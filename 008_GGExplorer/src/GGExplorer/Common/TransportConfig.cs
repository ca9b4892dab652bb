/*
 * Holds one transport's tracker settings and per-transport state, parsed from an XML string by
 * Load and written back by SaveV1 (child elements) or SaveV2 (root attributes plus child elements,
 * leaving out empty optional values). Load accepts both shapes: it feeds every child element and
 * then every root attribute through one name switch, so for a simple value found in both forms the
 * attribute's value wins. The constructor pre-fills the sensor arrays with indexed defaults, so a
 * load replaces only the slots the XML lists. TransportGGTConfig and SettingsWorkModeMainProfile1
 * nest as child elements, and CanSPNConfig reads a CAN mapping in either form.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using gartenix.Core;
using System.Xml;
namespace GGExplorer.Common
{
	/// <summary>
	/// Fields are public and mutable, and Load assigns them in place, so loading into an instance
	/// that is already in use keeps every value the XML does not mention.
	/// </summary>
	class TransportConfig
	{
		public const ushort IdleSendTimerDefault = 300;
		public const ushort DriveSendTimerDefault = 10;
		public const byte SpeedDriveMinDefault = 5;
		public const int OfflineTimeoutDefault = 1800;
		/// <summary>
		/// These two constants set the lengths of the sensor arrays. A loaded sensor whose Index is
		/// at or above the length makes the array store throw; Load's catch logs the error and
		/// skips the rest of the XML.
		/// </summary>
		public const int MaxDigitalSensors = 64;
		public const int MaxAdcSensors = 32;
		public string Transceive1 = "";
		//CurrentSettings
		public BusConfig BusConf = null;
		public int OfflineTimeout = OfflineTimeoutDefault;
		public ushort IdleSendTimer = IdleSendTimerDefault;
		public ushort DriveSendTimer = DriveSendTimerDefault;
		public string AccessPhones = "";
		/// <summary>
		/// Loaded through a byte cast of an int, so in the default unchecked context an
		/// out-of-range value wraps: 300 becomes 44.
		/// </summary>
		public byte SpeedIdleMax = 2;
		public byte SpeedDriveMin = SpeedDriveMinDefault;
		public byte UnrealSpeed = 180;
		public float MotohourRelation = 1;
		public float DistCorrection = 0; //Обороти на км
		public SensorConfigAdc[] SensorAdc = new SensorConfigAdc[MaxAdcSensors];
		public SensorConfigDigital[] SensorDigital = new SensorConfigDigital[MaxDigitalSensors];
		/// <summary>
		/// Replaced by a factory-made detector when a HaltSettings element is loaded.
		/// </summary>
		public IHaltDetector HaltDetector = new HaltDetectorSimple();
		public StabilityCheck StabilityConfig = new StabilityCheck();
		/// <summary>
		/// Defaults to one day; saved and loaded as a tick count.
		/// </summary>
		public TimeSpan MaxOfflineTimespan = new TimeSpan(1, 0, 0, 0);
		/// <summary>
		/// Saved with DateTime.ToString and read back with DateTime.TryParse, both in the current
		/// culture's format; if parsing fails, TryParse sets it to DateTime.MinValue.
		/// </summary>
		public DateTime OfflineRemindDate;
		public string OfflineReason = "";
		//state
		public long CurrentRequestID = 0; //ID зв'язку з Трекером
		/// <summary>
		/// Never replaced: Load and CopyFrom fill this instance in place.
		/// </summary>
		public TransportGGTConfig Ext = new TransportGGTConfig();
		//real mode settings
		public bool NeedSendConf = false;
		public DateTime SwitchOffNoApplication;
		public long CurrentRouteID = 0;
		public DateTime CurrentRouteMaxDate;

		/// <summary>
		/// Clamped to at least 1 after every LoadConfigValue call, as is SensorHarvestInterval.
		/// </summary>
		public int SensorPollInterval = 30;
		public int SensorHarvestInterval = 5; //Інтервал зберігання сенсорів (сек)
		public bool NeedSendHarvester = false;

		public int BlockGPSMaxDist = 100;

		/// <summary>
		/// The status, trip, trailer and schedule fields below are written only by SaveV2, and only
		/// when set; after a reload, missing strings stay null, so an empty string comes back as
		/// null.
		/// </summary>
		public string Status;
		public string StatusColor;
		/// <summary>
		/// StatusSetTime, StatusExpires and ScheduleAt are stored as tick counts and skipped when
		/// Ticks is 0, which is default(DateTime).
		/// </summary>
		public DateTime StatusSetTime;
		public DateTime StatusExpires;
		//Destination
		public string TripFrom;
		public string TripTo;
		public string TripMgr;
		/// <summary>
		/// Written only when true, so false comes back as the field default.
		/// </summary>
		public bool TripRecurrent;
		//Trailer
		public string TrailerType;
		public string TrailerSections;
		public string TrailerEquipment;

		/// <summary>
		/// Joins the non-empty trailer parts in the order type, sections, equipment with ", ": a
		/// type "A", no sections and equipment "B" give "A, B", and all parts empty give an empty
		/// string.
		/// </summary>
		public string TrailerString
		{
			get
			{
				List<string> items = new List<string>();
				if (!string.IsNullOrEmpty(TrailerType)) items.Add(TrailerType);
				if (!string.IsNullOrEmpty(TrailerSections)) items.Add(TrailerSections);
				if (!string.IsNullOrEmpty(TrailerEquipment)) items.Add(TrailerEquipment);
				return string.Join(", ", items.ToArray());
			}
		}
		//Schedule
		public DateTime ScheduleAt;
		public string ScheduleName;
		public string ScheduleDetails;
		public string ScheduleColor;

		/// <summary>
		/// Field initialisers have already created the arrays; this fills every slot with a default
		/// sensor whose Index equals its position. SaveV1 can then walk every slot without null
		/// checks, and a load replaces only listed slots.
		/// </summary>
		public TransportConfig()
		{
			for (int i = 0; i < SensorAdc.Length; i++)
			{
				SensorConfigAdc adc = new SensorConfigAdc();
				SensorAdc[i] = adc;
				adc.Index = (byte)i;
			}
			for (int i = 0; i < SensorDigital.Length; i++)
			{
				SensorConfigDigital d = new SensorConfigDigital();
				SensorDigital[i] = d;
				d.Index = (byte)i;
			}
		}
		/// <summary>
		/// Expects a TransportConfig root element. Malformed XML or a missing root (root is null,
		/// so the foreach throws) raises an exception, which the catch only logs. Fields assigned
		/// before the failure keep their new values. pTransportID is only passed on to the sensor
		/// loaders.
		/// </summary>
		public void Load(string pXmlConfig, long pTransportID)
		{
			try
			{
				XmlDocument ManagerConfig = new XmlDocument();
				ManagerConfig.LoadXml(pXmlConfig);
				XmlElement root = ManagerConfig["TransportConfig"];

				// Elements are read before attributes, so an attribute overrides an element of the
				// same simple name.
				foreach (XmlElement el in root)
				{
					LoadConfigValue(el.Name, el.InnerText, el, pTransportID);
				}
				// An attribute has no element, so pEl is null here; names whose case reads pEl are
				// expected only as child elements.
				foreach (XmlAttribute el in root.Attributes)
				{
					LoadConfigValue(el.Name, el.Value, null, pTransportID);
				}
				// AdcCount becomes the highest enabled index plus one, not the number of enabled
				// sensors: if only slots 0 and 5 are enabled, it is 6. It is then copied into
				// every slot, disabled ones included.
				int AdcCount = 0;
				for (int i = 0; i < SensorAdc.Length; i++)
				{
					if (SensorAdc[i].Enabled) AdcCount = i + 1;
				}
				for (int i = 0; i < SensorAdc.Length; i++)
				{
					SensorAdc[i].TransportAdcCount = AdcCount;
				}

			}
			catch (Exception e)
			{
				CLog.Instance.AppendError(e);
			}
		}
		/// <summary>
		/// Names the switch does not know are ignored. The interval clamp after the switch runs on
		/// every call, so any value below 1, including 0, becomes 1.
		/// </summary>
		private void LoadConfigValue(string pName, string pValue, XmlElement pEl, long pTransportID)
		{
			switch (pName)
			{
				// The ushort cast wraps large values in an unchecked context: 70000 becomes 4464.
				case "IdleSendTimer": IdleSendTimer = (ushort)CConvert.GetInt(pValue); break;
				case "DriveSendTimer": DriveSendTimer = (ushort)CConvert.GetInt(pValue); break;
				case "AccessPhones":
					AccessPhones = pValue;
					break;
				case "SpeedIdleMax":
					SpeedIdleMax = (byte)CConvert.GetInt(pValue);
					break;
				case "SpeedDriveMin":
					SpeedDriveMin = (byte)CConvert.GetInt(pValue);
					break;
				case "UnrealSpeed":
					UnrealSpeed = (byte)CConvert.GetInt(pValue);
					break;
				case "MotohourRelation":
					MotohourRelation = CConvert.GetFloat(pValue);
					break;
				case "DistCorrection":
					DistCorrection = CConvert.GetFloat(pValue);
					break;
				// The new sensor lands in the slot its own loaded Index names, so that slot's
				// default sensor is dropped, and a later element with the same Index overwrites an
				// earlier one.
				case "SensorAdc":
					SensorConfigAdc sadc = new SensorConfigAdc();
					sadc.Load(pEl, pTransportID);
					SensorAdc[sadc.Index] = sadc;
					break;
				case "SensorDigital":
					SensorConfigDigital sd = new SensorConfigDigital();
					sd.Load(pEl, pTransportID);
					SensorDigital[sd.Index] = sd;
					break;
				case "StabilityConfig":
					StabilityCheck s = new StabilityCheck();
					s.Load(pEl);
					this.StabilityConfig = s;
					break;
				// The ClassName attribute picks the detector class. If it is missing, reading
				// .Value throws, and Load's catch logs that.
				case "HaltSettings":
					this.HaltDetector = HaltDetectorFactory.CreateFilter(pEl.Attributes["ClassName"].Value);
					this.HaltDetector.Load(pEl);
					break;
				case "MaxOfflineTimespan":
					this.MaxOfflineTimespan = new TimeSpan(CConvert.GetLong(pValue));
					break;
				case "OfflineRemindDate":
					DateTime.TryParse(pValue, out OfflineRemindDate);
					break;
				case "OfflineReason":
					OfflineReason = pValue;
					break;
				case "CurrentRequestID":
					CurrentRequestID = CConvert.GetLong(pValue);
					break;
				case "OfflineTimeout":
					OfflineTimeout = CConvert.GetInt(pValue);
					break;
				// Merges into the existing Ext; see TransportGGTConfig.Load for which values it
				// reads.
				case "TransportGGTConfig":
					Ext.Load(pEl);
					break;

				case "NeedSendConf":
					NeedSendConf = CConvert.GetBoolean(pValue);
					break;
				case "SwitchOffNoApplication":
					SwitchOffNoApplication = CConvert.GetDateTime(pValue);
					break;
				case "CurrentRouteMaxDate":
					CurrentRouteMaxDate = CConvert.GetDateTime(pValue);
					break;
				case "CurrentRouteID":
					CurrentRouteID = CConvert.GetLong(pValue);
					break;
				case "BusConfig":
					BusConf = new BusConfig();
					BusConf.Load(pEl);
					break;
				case "SensorPollInterval":
					this.SensorPollInterval = CConvert.GetInt(pValue);
					break;
				case "SensorHarvestInterval":
					this.SensorHarvestInterval = CConvert.GetInt(pValue);
					break;
				case "NeedSendHarvester":
					NeedSendHarvester = CConvert.GetBoolean(pValue);
					break;
				case "BlockGPSMaxDist":
					BlockGPSMaxDist = CConvert.GetInt(pValue);
					break;
				case "Transceive1":
					Transceive1 = pValue;
					break;
				case "Status":
					Status = pValue;
					break;
				case "StatusColor":
					StatusColor = pValue;
					break;
				// Tick counts, matching the format SaveV2 writes.
				case "StatusExpires":
					StatusExpires = new DateTime(CConvert.GetLong(pValue));
					break;
				case "StatusSetTime":
					StatusSetTime = new DateTime(CConvert.GetLong(pValue));
					break;
				case "TrailerType":
					TrailerType = pValue;
					break;
				case "TrailerEquipment":
					TrailerEquipment = pValue;
					break;
				case "TrailerSections":
					TrailerSections = pValue;
					break;
				case "ScheduleName":
					ScheduleName = pValue;
					break;
				case "ScheduleColor":
					ScheduleColor = pValue;
					break;
				case "ScheduleDetails":
					ScheduleDetails = pValue;
					break;
				case "ScheduleAt":
					ScheduleAt = new DateTime(CConvert.GetLong(pValue));
					break;
				case "TripTo":
					TripTo = pValue;
					break;
				case "TripFrom":
					TripFrom = pValue;
					break;
				case "TripMgr":
					TripMgr = pValue;
					break;
				case "TripRecurrent":
					TripRecurrent = CConvert.GetBoolean(pValue);
					break;
			}

			if (SensorPollInterval < 1) SensorPollInterval = 1;
			if (SensorHarvestInterval < 1) SensorHarvestInterval = 1;


		}

		/// <summary>
		/// Writes a subset of the settings as child elements. The harvester and interval values,
		/// BlockGPSMaxDist, Transceive1, the status, trip, trailer and schedule fields, and
		/// BusConfig are not written, so after a reload they keep whatever the target instance
		/// holds. All 32 ADC and 64 digital slots are written.
		/// </summary>
		public string SaveV1()
		{
			StringBuilder sb = new StringBuilder();
			XmlWriter xw = XmlWriter.Create(sb);
			xw.WriteStartElement("TransportConfig");
			xw.WriteElementString("IdleSendTimer", this.IdleSendTimer.ToString());
			xw.WriteElementString("DriveSendTimer", this.DriveSendTimer.ToString());
			xw.WriteElementString("AccessPhones", this.AccessPhones.ToString());
			xw.WriteElementString("SpeedIdleMax", this.SpeedIdleMax.ToString());
			xw.WriteElementString("SpeedDriveMin", this.SpeedDriveMin.ToString());
			xw.WriteElementString("UnrealSpeed", this.UnrealSpeed.ToString());
			xw.WriteElementString("MotohourRelation", this.MotohourRelation.ToString());
			xw.WriteElementString("DistCorrection", this.DistCorrection.ToString());
			xw.WriteElementString("OfflineRemindDate", this.OfflineRemindDate.ToString());
			// Ticks match the TimeSpan(long) constructor Load uses.
			xw.WriteElementString("MaxOfflineTimespan", this.MaxOfflineTimespan.Ticks.ToString());
			xw.WriteElementString("OfflineReason", this.OfflineReason);
			xw.WriteElementString("CurrentRequestID", this.CurrentRequestID.ToString());
			xw.WriteElementString("OfflineTimeout", this.OfflineTimeout.ToString());
			xw.WriteElementString("NeedSendConf", this.NeedSendConf.ToString());
			xw.WriteElementString("SwitchOffNoApplication", this.SwitchOffNoApplication.ToString());
			xw.WriteElementString("CurrentRouteID", this.CurrentRouteID.ToString());
			xw.WriteElementString("CurrentRouteMaxDate", this.CurrentRouteMaxDate.ToString());
			// Load looks values up by name, so the order of these nested writes does not matter
			// when reading.
			this.HaltDetector.SaveV1(xw);
			foreach (SensorConfigAdc sa in this.SensorAdc)
			{
				sa.SaveV1(xw);
			}
			foreach (SensorConfigDigital sa in this.SensorDigital)
			{
				sa.SaveV1(xw);
			}
			this.StabilityConfig.SaveV1(xw);
			Ext.Save(xw);

			xw.WriteEndElement();
			// The writer buffers output, so it is flushed and closed before the StringBuilder is
			// read; otherwise the end tag could be missing from the result.
			xw.Flush();
			xw.Close();
			return sb.ToString();
		}
		/// <summary>
		/// Scalars go out as root attributes and nested objects as child elements. Every
		/// WriteAttributeString must come before the first child element, because after that an
		/// attribute would attach to the child instead of the root.
		/// </summary>
		public string SaveV2()
		{
			StringBuilder sb = new StringBuilder();
			XmlWriter xw = XmlWriter.Create(sb);
			xw.WriteStartElement("TransportConfig");
			xw.WriteAttributeString("IdleSendTimer", this.IdleSendTimer.ToString());
			xw.WriteAttributeString("DriveSendTimer", this.DriveSendTimer.ToString());
			xw.WriteAttributeString("AccessPhones", this.AccessPhones.ToString());
			xw.WriteAttributeString("SpeedIdleMax", this.SpeedIdleMax.ToString());
			xw.WriteAttributeString("SpeedDriveMin", this.SpeedDriveMin.ToString());
			xw.WriteAttributeString("UnrealSpeed", this.UnrealSpeed.ToString());
			xw.WriteAttributeString("MotohourRelation", this.MotohourRelation.ToString());
			xw.WriteAttributeString("DistCorrection", this.DistCorrection.ToString());
			xw.WriteAttributeString("OfflineRemindDate", this.OfflineRemindDate.ToString());
			xw.WriteAttributeString("MaxOfflineTimespan", this.MaxOfflineTimespan.Ticks.ToString());
			xw.WriteAttributeString("OfflineReason", this.OfflineReason);
			xw.WriteAttributeString("CurrentRequestID", this.CurrentRequestID.ToString());
			xw.WriteAttributeString("OfflineTimeout", this.OfflineTimeout.ToString());
			xw.WriteAttributeString("NeedSendConf", this.NeedSendConf.ToString());
			xw.WriteAttributeString("SwitchOffNoApplication", this.SwitchOffNoApplication.ToString());
			xw.WriteAttributeString("CurrentRouteID", this.CurrentRouteID.ToString());
			xw.WriteAttributeString("CurrentRouteMaxDate", this.CurrentRouteMaxDate.ToString());
			xw.WriteAttributeString("NeedSendHarvester", NeedSendHarvester.ToString());
			xw.WriteAttributeString("SensorHarvestInterval", this.SensorHarvestInterval.ToString());
			xw.WriteAttributeString("SensorPollInterval", this.SensorPollInterval.ToString());
			xw.WriteAttributeString("BlockGPSMaxDist", this.BlockGPSMaxDist.ToString());
			xw.WriteAttributeString("Transceive1", this.Transceive1);
			if (!string.IsNullOrEmpty(Status))
				xw.WriteAttributeString("Status", Status);
			if (!string.IsNullOrEmpty(StatusColor))
				xw.WriteAttributeString("StatusColor", StatusColor);
			if (StatusExpires.Ticks > 0)
				xw.WriteAttributeString("StatusExpires", StatusExpires.Ticks.ToString());
			if (StatusSetTime.Ticks > 0)
				xw.WriteAttributeString("StatusSetTime", StatusSetTime.Ticks.ToString());
			if (!string.IsNullOrEmpty(TripTo))
				xw.WriteAttributeString("TripTo", TripTo);
			if (!string.IsNullOrEmpty(TripFrom))
				xw.WriteAttributeString("TripFrom", TripFrom);
			if (!string.IsNullOrEmpty(TripMgr))
				xw.WriteAttributeString("TripMgr", TripMgr);
			if (TripRecurrent)
				xw.WriteAttributeString("TripRecurrent", TripRecurrent.ToString());
			if (!string.IsNullOrEmpty(TrailerType))
				xw.WriteAttributeString("TrailerType", TrailerType);
			if (!string.IsNullOrEmpty(TrailerEquipment))
				xw.WriteAttributeString("TrailerEquipment", TrailerEquipment);
			if (!string.IsNullOrEmpty(TrailerSections))
				xw.WriteAttributeString("TrailerSections", TrailerSections);
			if (ScheduleAt.Ticks > 0)
				xw.WriteAttributeString("ScheduleAt", ScheduleAt.Ticks.ToString());
			if (!string.IsNullOrEmpty(ScheduleName))
				xw.WriteAttributeString("ScheduleName", ScheduleName);
			if (!string.IsNullOrEmpty(ScheduleColor))
				xw.WriteAttributeString("ScheduleColor", ScheduleColor);
			if (!string.IsNullOrEmpty(ScheduleDetails))
				xw.WriteAttributeString("ScheduleDetails", ScheduleDetails);
			// The first child element is written here, so no root attribute may be added after
			// this line.
			this.HaltDetector.SaveV2(xw);
			foreach (SensorConfigAdc sa in this.SensorAdc)
			{
				// Only enabled or named sensors are written. Skipped slots come back as
				// constructor defaults on reload, and Load still sets their TransportAdcCount.
				if (sa.Enabled || !string.IsNullOrEmpty(sa.Name))
					sa.SaveV2(xw);
			}
			foreach (SensorConfigDigital sa in this.SensorDigital)
			{
				if (sa.Enabled || !string.IsNullOrEmpty(sa.Name))
					sa.SaveV2(xw);
			}
			if (BusConf != null)
			{
				// This method writes the wrapping BusConfig element and BusConf.Save writes its
				// contents, matching Load, which passes that element to BusConfig.Load.
				xw.WriteStartElement("BusConfig");
				BusConf.Save(xw);
				xw.WriteEndElement();
			}
			this.StabilityConfig.SaveV2(xw);
			this.Ext.Save(xw);

			xw.WriteEndElement();
			xw.Flush();
			xw.Close();
			return sb.ToString();
		}

		/// <summary>
		/// Scans all ADC slots with string ==, so it returns matches in index order, can return an
		/// empty collection, and with a null name matches slots whose Name is null.
		/// </summary>
		public ReadOnlyCollection<SensorConfigAdc> GetAdcByName(string pName)
		{
			List<SensorConfigAdc> lst = new List<SensorConfigAdc>();
			foreach (SensorConfigAdc sa in SensorAdc)
			{
				if (sa.Name == pName) lst.Add(sa);
			}
			return lst.AsReadOnly();
		}
	}
	/// <summary>
	/// IsValid becomes true only once a profile element is loaded, and Load never resets it to
	/// false.
	/// </summary>
	public class TransportGGTConfig
	{
		public SettingsWorkModeMainProfile1 SettingsWorkModeMainProfile1 = new SettingsWorkModeMainProfile1();
		public bool IsValid = false;

		public bool NeedSendCAN = false;

		public void Save(XmlWriter pWriter)
		{
			pWriter.WriteStartElement("TransportGGTConfig");
			pWriter.WriteElementString("NeedSendCAN", NeedSendCAN.ToString());

			SettingsWorkModeMainProfile1.Save(pWriter);
			pWriter.WriteEndElement();
		}

		/// <summary>
		/// Reads only child elements, not attributes; unknown names are ignored.
		/// </summary>
		public void Load(XmlElement pElement)
		{
			foreach (XmlElement el in pElement)
			{
				switch (el.Name)
				{
					case "SettingsWorkModeMainProfile1":
						SettingsWorkModeMainProfile1.Load(el);
						IsValid = true;
						break;
					case "NeedSendCAN":
						NeedSendCAN = CConvert.GetBoolean(el.InnerText);
						break;
				}

			}
		}

		/// <summary>
		/// Copies only the profile; NeedSendCAN and IsValid keep their current values.
		/// </summary>
		public void CopyFrom(TransportGGTConfig pCopy)
		{
			this.SettingsWorkModeMainProfile1.CopyFrom(pCopy.SettingsWorkModeMainProfile1);
		}
	}
	public class SettingsWorkModeMainProfile1
	{
		public byte PeriodReq = 2;
		public ushort PeriodSendMove = 10;
		public ushort PeriodSendInt = 30;
		public ushort PeriodSendStay = 900;
		public ushort PeriodMove2Int = 30;
		public ushort PeriodInt2Stay = 300;
		/// <summary>
		/// Holds entries separated by CRLF.
		/// </summary>
		public string OperNumList = "25503\r\n25506";
		public bool NeedSend = false;

		/// <summary>
		/// The byte and ushort casts wrap out-of-range numbers in an unchecked context, as in
		/// TransportConfig.
		/// </summary>
		public void Load(XmlElement pElement)
		{
			foreach (XmlElement el in pElement)
			{
				switch (el.Name)
				{
					case "PeriodReq": PeriodReq = (byte)CConvert.GetInt(el.InnerText); break;
					case "PeriodSendMove": PeriodSendMove = (ushort)CConvert.GetInt(el.InnerText); break;
					case "PeriodSendInt": PeriodSendInt = (ushort)CConvert.GetInt(el.InnerText); break;
					case "PeriodSendStay": PeriodSendStay = (ushort)CConvert.GetInt(el.InnerText); break;
					case "PeriodMove2Int": PeriodMove2Int = (ushort)CConvert.GetInt(el.InnerText); break;
					case "PeriodInt2Stay": PeriodInt2Stay = (ushort)CConvert.GetInt(el.InnerText); break;
					case "OperNumList": OperNumList = el.InnerText; break;
					case "NeedSend": NeedSend = CConvert.GetBoolean(el.InnerText); break;
				}

			}
		}
		public void Save(XmlWriter pWriter)
		{
			pWriter.WriteStartElement("SettingsWorkModeMainProfile1");
			pWriter.WriteElementString("PeriodReq", this.PeriodReq.ToString());
			pWriter.WriteElementString("PeriodSendMove", this.PeriodSendMove.ToString());
			pWriter.WriteElementString("PeriodSendInt", this.PeriodSendInt.ToString());
			pWriter.WriteElementString("PeriodSendStay", this.PeriodSendStay.ToString());
			pWriter.WriteElementString("PeriodMove2Int", this.PeriodMove2Int.ToString());
			pWriter.WriteElementString("PeriodInt2Stay", this.PeriodInt2Stay.ToString());
			pWriter.WriteElementString("OperNumList", this.OperNumList.ToString());
			pWriter.WriteElementString("NeedSend", this.NeedSend.ToString());

			pWriter.WriteEndElement();
		}
		/// <summary>
		/// Copies the periods and OperNumList, but sets NeedSend to true instead of copying
		/// pCopy.NeedSend.
		/// </summary>
		public void CopyFrom(SettingsWorkModeMainProfile1 pCopy)
		{
			this.OperNumList = pCopy.OperNumList;
			this.PeriodInt2Stay = pCopy.PeriodInt2Stay;
			this.PeriodMove2Int = pCopy.PeriodMove2Int;
			this.PeriodReq = pCopy.PeriodReq;
			this.PeriodSendInt = pCopy.PeriodSendInt;
			this.PeriodSendMove = pCopy.PeriodSendMove;
			this.PeriodSendStay = pCopy.PeriodSendStay;
			this.NeedSend = true;
		}
	}
	public class CanSPNConfig
	{
		public int PGN = 0;

		public byte SensorIdx = 0;
		public byte SensorLen = 0;

		/// <summary>
		/// The defaults span the full short range.
		/// </summary>
		public short MinValue = short.MinValue;
		public short MaxValue = short.MaxValue;

		public byte ConditionIdx = 0;
		public byte ConditionMask = 0;
		public byte ConditionEq = 0;

		public string PresetID = "";
		public string Formula = "";
		public string Description = "";

		/// <summary>
		/// Child elements are read first, then attributes, so an attribute wins over an element of
		/// the same name.
		/// </summary>
		public void Load(XmlElement pXml)
		{
			foreach (XmlElement el in pXml)
			{
				LoadConfValue(el.Name, el.InnerText);
			}
			foreach (XmlAttribute el in pXml.Attributes)
			{
				LoadConfValue(el.Name, el.Value);
			}

		}
		private void LoadConfValue(string pName, string pValue)
		{
			switch (pName)
			{
				case "PGN":
					PGN = CConvert.GetInt(pValue);
					break;
				case "SensorIdx":
					SensorIdx = (byte)CConvert.GetInt(pValue);
					break;
				case "SensorLen":
					SensorLen = (byte)CConvert.GetInt(pValue);
					break;
				case "MinValue":
					// The short cast wraps in an unchecked context: 40000 becomes -25536.
					MinValue = (short)CConvert.GetInt(pValue);
					break;
				case "MaxValue":
					MaxValue = (short)CConvert.GetInt(pValue);
					break;
				case "ConditionIdx":
					ConditionIdx = (byte)CConvert.GetInt(pValue);
					break;
				case "ConditionMask":
					ConditionMask = (byte)CConvert.GetInt(pValue);
					break;
				case "ConditionEq":
					ConditionEq = (byte)CConvert.GetInt(pValue);
					break;
				case "PresetID":
					PresetID = pValue;
					break;
				case "Formula":
					Formula = pValue;
					break;
				case "Description":
					Description = pValue;
					break;
			}
		}

		/// <summary>
		/// Leaves out MinValue and MaxValue, so reloading this output keeps their full-range
		/// defaults.
		/// </summary>
		public void SaveV1(XmlWriter pWriter)
		{
			pWriter.WriteStartElement("CAN");
			pWriter.WriteElementString("PGN", PGN.ToString());
			pWriter.WriteElementString("SensorIdx", SensorIdx.ToString());
			pWriter.WriteElementString("SensorLen", SensorLen.ToString());
			pWriter.WriteElementString("ConditionIdx", ConditionIdx.ToString());
			pWriter.WriteElementString("ConditionMask", ConditionMask.ToString());
			pWriter.WriteElementString("ConditionEq", ConditionEq.ToString());
			pWriter.WriteElementString("PresetID", this.PresetID.ToString());
			pWriter.WriteElementString("Formula", this.Formula.ToString());
			pWriter.WriteElementString("Description", this.Description.ToString());

			pWriter.WriteEndElement();
		}
		/// <summary>
		/// Writes every value as an attribute, MinValue and MaxValue included, which Load reads
		/// back through the same switch.
		/// </summary>
		internal void SaveV2(XmlWriter pWriter)
		{
			pWriter.WriteStartElement("CAN");
			pWriter.WriteAttributeString("MinValue", MinValue.ToString());
			pWriter.WriteAttributeString("MaxValue", MaxValue.ToString());
			pWriter.WriteAttributeString("PGN", PGN.ToString());
			pWriter.WriteAttributeString("SensorIdx", SensorIdx.ToString());
			pWriter.WriteAttributeString("SensorLen", SensorLen.ToString());
			pWriter.WriteAttributeString("ConditionIdx", ConditionIdx.ToString());
			pWriter.WriteAttributeString("ConditionMask", ConditionMask.ToString());
			pWriter.WriteAttributeString("ConditionEq", ConditionEq.ToString());
			pWriter.WriteAttributeString("PresetID", this.PresetID.ToString());
			pWriter.WriteAttributeString("Formula", this.Formula.ToString());
			pWriter.WriteAttributeString("Description", this.Description.ToString());
			pWriter.WriteEndElement();
		}
	}
}
