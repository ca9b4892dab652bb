/*
 * Describes one digital input: which bit of a TrackingDataCell's Digital64 it reads, names for its
 * two states, and chart, outline, icon and log options. Two XML layouts are written. SaveV1 puts
 * each setting in its own element, while SaveV2 packs them into one ¬-separated Config string that
 * LoadConfigV2 reads back by position. Load accepts either layout by element name and then infers
 * SensorType from the name and ShowInLogBar from SensorType when the data lacks them. GetValue and
 * GetValueStr turn a cell into the sensor's boolean state or state name, honouring Invert.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Collections.Generic;
using gartenix.Core;
using System.Windows.Forms;

namespace GGExplorer.Common
{
    /// <summary>
    /// Описывает цифровой датчик
    /// </summary>
    class SensorConfigDigital
    {
        /// <summary>
        /// Полное имя
        /// </summary>
        public string Name;
        /// <summary>
        /// Активирован
        /// </summary>
        public bool Enabled;
        /// <summary>
        /// Номер пина
        /// </summary>
        public byte Index;
        /// <summary>
        /// Имя этого события, когда IO = 1
        /// </summary>
        public string ActiveStateName;
        /// <summary>
        /// Имя этого события, когда IO = 0
        /// </summary>
        public string PassiveStateName;
        /// <summary>
        /// Укороченное имя этого события, когда IO = 1
        /// </summary>
        public string ActiveShortStateName;
        /// <summary>
        /// Укороченное имя этого события, когда IO = 0
        /// </summary>
        public string PassiveShortStateName;

        /// <summary>
        /// Показывать ли на графиках цифровые сенсоры.
        /// </summary>
        public bool ChartVisible = true;

        public bool NormalState;
        /// <summary>
        /// Просмотр графика датчика по умолчанию будет по дате, а не по числу
        /// </summary>
        public bool PrefChartByDate;

        #region V2
        /// <summary>
        /// Обрабатывать ли этот датчик как событие ( для сортринг по важности )
        /// </summary>
        public bool TreatAsEvent;
        /// <summary>
        /// Тип датчика ( для сортринг по типу )
        /// </summary>
        public EDigitalSensorType SensorType;

        /// <summary>
        /// Both save formats write this as a nested Line element, and Load replaces it with a new
        /// instance before loading into it.
        /// </summary>
        public LineDescriptor Line = new LineDescriptor();
        public bool ShowIcon01, ShowIcon10;

        /// <summary>
        /// Outline settings are only stored and restored here. OutlineColor travels as its ToArgb
        /// integer and returns via Color.FromArgb, so a named colour comes back as an unnamed one
        /// with the same ARGB value.
        /// </summary>
        public EOutlineMode OutlineMode;
        public Color OutlineColor = Color.Transparent;
        public int OutlineWidth = 10;
        public int OutlineMinWidth = 5;

        /// <summary>
        /// -1 stays in place until stored data supplies an IOEventID.
        /// </summary>
        public int IOEventID = -1;
        public EChronologicMode ChronologicMode;
        public bool Invert;

        public bool ShowInLogBar;

        #endregion
        #region V3

        /// <summary>
        /// Free text; in the V2 Config string any ¬ inside it is replaced by '-' on save, so the
        /// text can change after a round trip.
        /// </summary>
        public string Comments = "";
        #endregion

        #region V4
        /// <summary>
        /// Отображать ли в таблице логов информацию по дистанции, при выключенном зажигании
        /// </summary>
        public bool ShowDistanceNoIgnintion;

        /// <summary>
        /// Defaults to true, which stays in effect when V1 data carries no StabilityCheckEnabled
        /// element.
        /// </summary>
        public bool StabilityCheckEnabled = true;
        #endregion


        /// <summary>
        /// Name starts empty rather than null, which Load's Name.ToLower and SaveV1's Name.ToString
        /// rely on when no name was read. The state names default to "1" and "0".
        /// </summary>
        public SensorConfigDigital()
        {
            Name = "";
            ActiveStateName = ActiveShortStateName = "1";
            PassiveStateName = PassiveShortStateName = "0";
        }


        /// <summary>
        /// Index, Enabled and Name are written before Config, so by the time Load reaches Config
        /// they are already set for LoadConfigV2's early test.
        /// </summary>
        public void SaveV2(XmlWriter pWriter)
        {
            pWriter.WriteStartElement("SensorDigital");
            pWriter.WriteElementString("Index", Index.ToString());
            pWriter.WriteElementString("Enabled", Enabled.ToString());
            pWriter.WriteElementString("Name", Name);

            List<string> config = new List<string>(30);
            // A disabled, unnamed sensor is saved as only its index, enable flag and name, and
            // LoadConfigV2 skips such sensors with the same test.
            if (Enabled || !string.IsNullOrEmpty(Name)) {
                // The order of these 22 entries is the contract with LoadConfigV2, which reads
                // them back by position, so a new setting must go at the same position in both
                // methods.
                config.Add(ActiveStateName);
                config.Add(PassiveStateName);
                config.Add(ActiveShortStateName);
                config.Add(PassiveShortStateName);
                config.Add(NormalState.ToString());
                config.Add(PrefChartByDate.ToString());
                config.Add(TreatAsEvent.ToString());
                config.Add(SensorType.ToString());

                config.Add(ChartVisible.ToString());
                config.Add(ShowIcon01.ToString());
                config.Add(ShowIcon10.ToString());
                config.Add(OutlineMode.ToString());
                config.Add(OutlineColor.ToArgb().ToString());
                config.Add(OutlineWidth.ToString());
                config.Add(OutlineMinWidth.ToString());
                config.Add(IOEventID.ToString());
                config.Add(ChronologicMode.ToString());
                config.Add(Invert.ToString());
                config.Add(Comments);

                config.Add(StabilityCheckEnabled.ToString());
                config.Add(ShowInLogBar.ToString());
                config.Add(ShowDistanceNoIgnintion.ToString());

                // Removing ¬ from each value keeps the separator unique, so Split yields exactly
                // one entry per setting and later fields are not shifted.
                for (int i = 0; i < config.Count; i++) config[i] = config[i].Replace("¬", "-");
                // For an enabled sensor with default names the string starts "1¬0¬1¬0¬False¬...",
                // since bool.ToString gives True and False.
                pWriter.WriteElementString("Config", string.Join("¬", config.ToArray()));

                pWriter.WriteStartElement("Line");
                Line.SaveV2(pWriter);
                pWriter.WriteEndElement();
            }

            pWriter.WriteEndElement();
        }

        /// <summary>
        /// Returns false when the string runs out before all 22 settings are read, and Load turns
        /// that into an exception. Fields read before the shortfall keep their new values, and
        /// extra trailing entries are ignored.
        /// </summary>
        private bool LoadConfigV2(string pConfStr)
        {
            // Matches the save-side test: a disabled, unnamed sensor has no Config to parse, so
            // success is reported.
            if (!Enabled && string.IsNullOrEmpty(Name))
                return true;

            string[] conf = pConfStr.Split('¬');
            IEnumerator<string> it = ((IEnumerable<string>)conf).GetEnumerator();
            // The state names are interned so that sensors sharing the same text, such as the
            // default "1" and "0", reference a single string instance.
            if (!it.MoveNext()) return false; ActiveStateName = it.Current; ActiveStateName = string.Intern(ActiveStateName);
            if (!it.MoveNext()) return false; PassiveStateName = it.Current; PassiveStateName = string.Intern(PassiveStateName);
            if (!it.MoveNext()) return false; ActiveShortStateName = it.Current; ActiveShortStateName = string.Intern(ActiveShortStateName);
            if (!it.MoveNext()) return false; PassiveShortStateName = it.Current; PassiveShortStateName = string.Intern(PassiveShortStateName);
            if (!it.MoveNext()) return false; NormalState = CConvert.GetBoolean(it.Current);
            if (!it.MoveNext()) return false; PrefChartByDate = CConvert.GetBoolean(it.Current);
            if (!it.MoveNext()) return false; TreatAsEvent = CConvert.GetBoolean(it.Current);
            if (!it.MoveNext()) return false; SensorType = CConvert.GetEnum(it.Current, EDigitalSensorType.Generic);
            if (!it.MoveNext()) return false; ChartVisible = CConvert.GetBoolean(it.Current);
            if (!it.MoveNext()) return false; ShowIcon01 = CConvert.GetBoolean(it.Current);
            if (!it.MoveNext()) return false; ShowIcon10 = CConvert.GetBoolean(it.Current);
            if (!it.MoveNext()) return false; OutlineMode = CConvert.GetEnum(it.Current, EOutlineMode.Hidden);
            if (!it.MoveNext()) return false; OutlineColor = Color.FromArgb(CConvert.GetInt(it.Current));
            if (!it.MoveNext()) return false; OutlineWidth = CConvert.GetInt(it.Current);
            if (!it.MoveNext()) return false; OutlineMinWidth = CConvert.GetInt(it.Current);
            if (!it.MoveNext()) return false; IOEventID = CConvert.GetInt(it.Current);
            if (!it.MoveNext()) return false; ChronologicMode = CConvert.GetEnum(it.Current, EChronologicMode.None);
            if (!it.MoveNext()) return false; Invert = CConvert.GetBoolean(it.Current);
            if (!it.MoveNext()) return false; Comments = it.Current;
            if (!it.MoveNext()) return false; StabilityCheckEnabled = CConvert.GetBoolean(it.Current);
            if (!it.MoveNext()) return false; ShowInLogBar = CConvert.GetBoolean(it.Current);
            if (!it.MoveNext()) return false; ShowDistanceNoIgnintion = CConvert.GetBoolean(it.Current);
            return true;
        }

        /// <summary>
        /// Writes the older one-element-per-setting layout, using the same enabled-or-named test to
        /// decide whether anything beyond Index, Name and Enabled is written.
        /// </summary>
        public void SaveV1(XmlWriter pWriter)
        {
            pWriter.WriteStartElement("SensorDigital");
            pWriter.WriteElementString("Index", Index.ToString());
            pWriter.WriteElementString("Name", Name.ToString());
            pWriter.WriteElementString("Enabled", Enabled.ToString());
            if (Enabled || !string.IsNullOrEmpty(Name)) {
                pWriter.WriteElementString("ActiveStateName", ActiveStateName);
                pWriter.WriteElementString("PassiveStateName", PassiveStateName);
                pWriter.WriteElementString("ActiveShortStateName", ActiveShortStateName);
                pWriter.WriteElementString("PassiveShortStateName", PassiveShortStateName);
                pWriter.WriteElementString("NormalState", NormalState.ToString());
                pWriter.WriteElementString("PrefChartByDate", PrefChartByDate.ToString());
                pWriter.WriteElementString("TreatAsEvent", TreatAsEvent.ToString());
                pWriter.WriteElementString("SensorType", SensorType.ToString());
                pWriter.WriteElementString("ChartVisible", ChartVisible.ToString());
                pWriter.WriteElementString("ShowIcon01", ShowIcon01.ToString());
                pWriter.WriteElementString("ShowIcon10", ShowIcon10.ToString());

                pWriter.WriteElementString("OutlineMode", OutlineMode.ToString());
                pWriter.WriteElementString("OutlineColor", OutlineColor.ToArgb().ToString());
                pWriter.WriteElementString("OutlineWidth", OutlineWidth.ToString());
                pWriter.WriteElementString("OutlineMinWidth", OutlineMinWidth.ToString());
                pWriter.WriteElementString("IOEventID", IOEventID.ToString());
                pWriter.WriteElementString("ChronologicMode", ChronologicMode.ToString());
                pWriter.WriteElementString("Invert", Invert.ToString());
                pWriter.WriteElementString("Comments", Comments);

                pWriter.WriteElementString("StabilityCheckEnabled", StabilityCheckEnabled.ToString());
                pWriter.WriteElementString("ShowInLogBar", ShowInLogBar.ToString());
                pWriter.WriteElementString("ShowDistanceNoIgnintion", ShowDistanceNoIgnintion.ToString());

                pWriter.WriteStartElement("Line");
                Line.SaveV1(pWriter);
                pWriter.WriteEndElement();
            }

            pWriter.WriteEndElement();
        }

        /// <summary>
        /// Dispatches each child element by name and ignores unknown names. V1 elements and a V2
        /// Config can therefore be mixed, with later elements overriding earlier ones. pTransportID
        /// only appears in the error message.
        /// </summary>
        public void Load(XmlElement pElement, long pTransportID)
        {
            // res1 records that SensorType came from the data, whether as a V1 element or a V2
            // Config, and res3 does the same for ShowInLogBar; both steer the fallbacks after the
            // loop.
            bool res1 = false;
            bool res3 = false;

            foreach (XmlElement el in pElement)
            {
                switch (el.Name)
                {
                    case "Index":
                        Index = (byte)CConvert.GetInt(el.InnerText);
                        break;

                    //V2
                    case "Config":
                        // A Config string that is too short aborts the whole load with an
                        // exception carrying the transport ID.
                        if (!LoadConfigV2(el.InnerText)) throw new Exception("LoadConfigV2 returns false, on ID=" + pTransportID);
                        res1 = true;
                        res3 = true;
                        break;

                    //V1
                    case "Name":
                        Name = string.Intern(el.InnerText);
                        break;
                    case "Enabled":
                        Enabled = CConvert.GetBoolean(el.InnerText);
                        break;
                    case "ActiveStateName":
                        ActiveStateName = el.InnerText;
                        break;
                    case "PassiveStateName":
                        PassiveStateName = el.InnerText;
                        break;
                    case "ActiveShortStateName":
                        ActiveShortStateName = el.InnerText;
                        break;
                    case "PassiveShortStateName":
                        PassiveShortStateName = el.InnerText;
                        break;
                    case "Comments":
                        Comments = el.InnerText;
                        break;
                    case "NormalState":
                        NormalState = CConvert.GetBoolean(el.InnerText);
                        break;
                    case "Line":
                        Line = new LineDescriptor();
                        Line.Load(el);
                        break;
                    case "PrefChartByDate":
                        PrefChartByDate = CConvert.GetBoolean(el.InnerText);
                        break;
                    case "TreatAsEvent":
                        TreatAsEvent = CConvert.GetBoolean(el.InnerText);
                        break;
                    case "SensorType":
                        // Enum.Parse throws ArgumentException for text the enum does not define,
                        // so an unknown V1 enum name fails the load.
                        SensorType = (EDigitalSensorType)Enum.Parse(typeof(EDigitalSensorType), el.InnerText);
                        res1 = true;
                        break;
                    case "ChartVisible":
                        ChartVisible = CConvert.GetBoolean(el.InnerText);
                        break;
                    case "ShowInLogBar":
                        ShowInLogBar = CConvert.GetBoolean(el.InnerText);
                        res3 = true;
                        break;
                    case "ShowIcon01":
                        ShowIcon01 = CConvert.GetBoolean(el.InnerText);
                        break;
                    case "ShowIcon10":
                        ShowIcon10 = CConvert.GetBoolean(el.InnerText);
                        break;
                    case "Invert":
                        Invert = CConvert.GetBoolean(el.InnerText);
                        break;
                    case "StabilityCheckEnabled":
                        StabilityCheckEnabled = CConvert.GetBoolean(el.InnerText);
                        break;
                    case "OutlineMode":
                        OutlineMode = (EOutlineMode)Enum.Parse(typeof(EOutlineMode), el.InnerText);
                        break;
                    case "OutlineColor":
                        OutlineColor = Color.FromArgb(CConvert.GetInt(el.InnerText));
                        break;
                    case "OutlineWidth":
                        OutlineWidth = CConvert.GetInt(el.InnerText);
                        break;
                    case "OutlineMinWidth":
                        OutlineMinWidth = CConvert.GetInt(el.InnerText);
                        break;
                    case "IOEventID":
                        IOEventID = CConvert.GetInt(el.InnerText);
                        break;
                    case "ChronologicMode":
                        ChronologicMode = (EChronologicMode)Enum.Parse(typeof(EChronologicMode), el.InnerText);
                        break;
                    case "ShowDistanceNoIgnintion":
                        ShowDistanceNoIgnintion = CConvert.GetBoolean(el.InnerText);
                        break;
                }
            }

            // With no stored SensorType, the type is guessed from Ukrainian words for ignition,
            // battery power and engine in the lower-cased name, checked in that order. A name
            // matching none keeps the current SensorType.
            if (!res1) {
                string lname = Name.ToLower();
                if (lname.Contains("запалювання"))
                    SensorType = EDigitalSensorType.Ignition;
                else if (lname.Contains("живлення від акб"))
                    SensorType = EDigitalSensorType.WorkOnBattery;
                else if (lname.Contains("двигун"))
                    SensorType = EDigitalSensorType.Engine;
            }

            // This must run after the name-based guess, because ShowInLogBar defaults to true only
            // for sensors that ended up as Ignition.
            if (!res3)
                ShowInLogBar = SensorType == EDigitalSensorType.Ignition;
        }

        /// <summary>
        /// Полезный метод для получения цифрового состояния датчика
        /// </summary>
        /// <param name="pCell"></param>
        /// <returns></returns>
        public string GetValueStr(TrackingDataCell pCell)
        {
            // GetValue already applies Invert, so an inverted sensor reports PassiveStateName when
            // its bit is set.
            if (GetValue(pCell)) return ActiveStateName;
            else return PassiveStateName;
        }

        /// <summary>
        /// Полезный метод для получения цифрового состояния датчика
        /// </summary>
        /// <param name="pCell"></param>
        /// <returns></returns>
        public bool GetValue(TrackingDataCell pCell)
        {
            // Tests bit Index of Digital64, so Index is expected in 0..63. For Index 3 and
            // Digital64 = 8, 8 & 8 is non-zero, giving true, or false when Invert is set.
            bool res = (((long)pCell.Digital64 & 1L << Index) != 0);
            return Invert ? !res : res;
        }
        public SensorConfigDigital Clone()
        {
            // A field-by-field shallow copy; unlike AdcCalibration.Clone, nothing is rebuilt.
            SensorConfigDigital res = (SensorConfigDigital)this.MemberwiseClone();

            return res;
        }
    }
}
