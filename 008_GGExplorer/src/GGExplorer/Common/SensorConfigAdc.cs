/*
 * Holds the settings of one analog input channel of a tracked vehicle and turns the raw readings
 * stored in tracking cells into engineering values. Settings are saved to XML in two layouts:
 * SaveV1 writes one element per setting, and SaveV2 writes a compact positional string. Load reads
 * either layout and fills in defaults for settings that older data lacks. GetValueInternal
 * converts a cell's raw reading according to Type and caches the result in the cell's ADCValues.
 * GetValue adds a neighbour search when a cell has no value, and GetValueFiltered averages values
 * from ignition-on stretches into ADCFiltered. Expression-based channels compile user expressions
 * into an in-memory C# class on first use; that class calls back into these sensors through
 * reflection.
 */
namespace GGExplorer.Common
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using System.Xml;
    using GGExplorer.Client;
    using gartenix.Calc;
    using gartenix.Communication;
    using gartenix.Core;
    using gartenix.GL;
    using Microsoft.CSharp;
    using System.Reflection;

    /// <summary>
    /// There is one instance per analog channel. Load fills it from XML, and the value methods read
    /// raw data from TrackingDataCell objects and write their caches back into the same cells.
    /// </summary>
    internal class SensorConfigAdc
    {
        // common
        public int TransportAdcCount;
        /// <summary>
        /// Bit position of this channel in a cell's ADCMask32 and slot in the per-cell ADCValues
        /// and ADCFiltered caches. It is also appended to the name of the compiled expression
        /// class, and the 1u &lt;&lt; Index shift needs it below 32.
        /// </summary>
        public byte Index;
        public bool UseScale;
        public EAdcType Type;
        public string Name;
        public string UnitName;
        public string UnitShortName;
        public float MinValue;
        public short MinAdcValue;
        public float MinVoltage;
        public float MaxValue;
        /// <summary>
        /// Raw reading that the Linear type maps to MaxValue, as MinAdcValue maps to MinValue. The
        /// two bounds may be given in either order.
        /// </summary>
        public short MaxAdcValue = 1024;
        public float MaxVoltage;
        public float ChartMinValue;
        public float ChartMaxValue;
        /// <summary>
        /// For the Direct type, raw readings outside DirectMinValue..DirectMaxValue give NaN.
        /// </summary>
        public float DirectMinValue = -65535f;
        public float DirectMaxValue = 65535f;
        public int ConsumptionStep;
        public int ConsumptionWindow;
        /// <summary>
        /// Composite format applied to the value by GetStringValue when no string ranges are set.
        /// An empty format falls back to two decimals plus UnitShortName.
        /// </summary>
        public string FormatString = "{0:f0}л";
        public float ControlMinValue;
        public float ControlMaxValue;
        public LineDescriptor MainLine = new LineDescriptor();
        public LineDescriptor SecondLine = new LineDescriptor();
        public int SecondaryLineAlpha = 50;
        /// <summary>
        /// How many extra cells on each side of a point must also have ignition on for
        /// CheckIgnintionSpace to accept it. Zero or less turns off the ignition search in
        /// GetValueFiltered.
        /// </summary>
        public int IgnitionTinkDots = 2;
        public AdcCalibration Calibration;
        /// <summary>
        /// The filter and the detector keep a back reference to this object through their Adc
        /// property; the constructor and the factories in Load set it.
        /// </summary>
        public IAdcFilter Filter;
        public IFuelingDetector FuelingDetector;
        public EChartType ChartType = EChartType.Date;
        public bool PrefChartFiltered = false;
        public EAdcSensorType SensorType = EAdcSensorType.Generic;
        /// <summary>
        /// Upper bound on how many consecutive cells GetValue averages when the requested cell has
        /// no value of its own.
        /// </summary>
        public int ValueSearchAvgCount = 10;
        /// <summary>
        /// Expression source for the VirtualSum type, compiled by CompileVirtualExpression. Its
        /// token syntax is described at GetSharpCode.
        /// </summary>
        public string VirtualSumExpression = "0";
        /// <summary>
        /// VirtualSum raw readings outside VirtMinValue..VirtMaxValue give NaN. When no raw reading
        /// exists, the expression still runs with 0.
        /// </summary>
        public short VirtMinValue = short.MinValue;
        public short VirtMaxValue = short.MaxValue;
        public int RelatedMotohourAdcID = -1;
        public bool ChartVisible = true;
        public bool ShowFuelingOnMap = true;
        public bool ShowSinkOnMap = true;
        public EOutlineMode OutlineMode;
        public int OutlineWidth = 100;
        public int OutlineMinWidth = 5;
        /// <summary>
        /// Expression compiled into GetOutlineColor of the generated class. Its result is a packed
        /// color value handed to ColorGL.
        /// </summary>
        public string OutlineColorExpression = "0";
        public int IOEventID = -1;
        public bool DifferentialFlowmeter = true;
        public string Comments = "";
        /// <summary>
        /// Its Formula, MinValue and MaxValue drive the CAN type, and a non-empty Formula is
        /// compiled into the same generated class as the other expressions.
        /// </summary>
        public CanSPNConfig CAN = new CanSPNConfig();
        public bool StabilityCheckEnabled = true;
        public bool StabilityAbsentIsFail = true;
        public int StabilityFailCount = 5;
        public int StabilityFailTime; //В минутах. Время в течение которого нужно учитывать предыдущие проблемы
        public int StabilityRangeLow;
        public int StabilityRangeHigh = 10000;
        public int StabilityRangeFailCount = 2;
        public int StabilityRangeFailTime; //В минутах. Время в течение которого нужно учитывать предыдущие проблемы
        public bool ShowInLogBar = false;
        /// <summary>
        /// Parsed form of StringRanges. GetStringRanges builds it lazily, and Load resets it to
        /// null so the next call parses the newly loaded text.
        /// </summary>
        private List<SensorStringRange> mStringRanges;

        /// <summary>
        /// Если не указаны флаги и датчик не огонь - то DataflashUpdate;
        /// </summary>
        public byte ActionCode;

        /// <summary>
        /// Raw enabled flag as stored in XML; the Enabled property also requires Allowed.
        /// </summary>
        private bool mEnabled = false;

        /// <summary>
        /// Second gate for Enabled that neither save method writes. Clearing it disables the sensor
        /// without changing the saved flag.
        /// </summary>
        public bool Allowed = true;

        public int ShowInClientKey = -1;
        public bool UseValAsOutlineWidth;

        /// <summary>
        /// Reading returns true only when both mEnabled and Allowed are true. Setting writes only
        /// mEnabled, so a sensor with Allowed false stays disabled.
        /// </summary>
        public bool Enabled
        {
            get { return mEnabled && Allowed; }
            set { mEnabled = value; }
        }


        /// <summary>
        /// Raw label ranges as pipe-separated from|to|label triples, kept exactly as loaded until
        /// GetStringRanges parses them.
        /// </summary>
        private string StringRanges = "";

        /// <summary>
        /// Creates a disabled, unnamed channel with a pass-through filter and a simple fueling
        /// detector, both wired back to this instance.
        /// </summary>
        public SensorConfigAdc()
        {
            Enabled = false;
            Name = "";
            UnitName = "";
            UnitShortName = "";

            MainLine.Color = Color.Red;
            SecondLine.Color = Color.Blue;
            Filter = new AdcFilterDummy();
            Filter.Adc = this;
            FuelingDetector = new FuelingDetectorSimple();
            FuelingDetector.Adc = this;
            // Type still holds its default enum value here because nothing has been loaded yet.
            // Load later overwrites StabilityCheckEnabled when the saved data contains it.
            StabilityCheckEnabled = !(Type == EAdcType.VirtualSum);
        }

        /// <summary>
        /// Writes the compact layout. Index, Enabled and Name become elements, every other scalar
        /// setting is joined into one Config string, and the nested filter, detector, line, CAN and
        /// calibration elements follow. A sensor that is disabled and unnamed gets only the first
        /// three elements.
        /// </summary>
        public void SaveV2(XmlWriter pWriter)
        {
            pWriter.WriteStartElement("SensorAdc");

            pWriter.WriteElementString("Index", Index.ToString());
            // The raw flag is written rather than Enabled, so a sensor blocked by Allowed keeps
            // its stored state.
            pWriter.WriteElementString("Enabled", mEnabled.ToString());
            pWriter.WriteElementString("Name", Name);
            // Positions in this list are the format that LoadConfigV2 reads back in the same
            // order. A new setting must be appended at the end, after ShowInLogBar, so that older
            // strings which stop earlier still load.
            List<String> lConfig = new List<string>(30);
            if (Enabled || !String.IsNullOrEmpty(Name))
            {
                lConfig.Add(Type.ToString()); //0
                lConfig.Add(UseScale.ToString());
                lConfig.Add(UnitName.ToString());
                lConfig.Add(UnitShortName.ToString());
                lConfig.Add(MinValue.ToString());
                lConfig.Add(MinAdcValue.ToString());
                lConfig.Add(MinVoltage.ToString());
                lConfig.Add(MaxValue.ToString());
                lConfig.Add(MaxAdcValue.ToString());
                lConfig.Add(MaxVoltage.ToString()); //9
                lConfig.Add(ChartMinValue.ToString());
                lConfig.Add(ChartMaxValue.ToString());
                lConfig.Add(DirectMinValue.ToString());
                lConfig.Add(DirectMaxValue.ToString());
                lConfig.Add(ControlMinValue.ToString());
                lConfig.Add(ControlMaxValue.ToString());
                lConfig.Add(FormatString);
                lConfig.Add(SecondaryLineAlpha.ToString());
                lConfig.Add(IgnitionTinkDots.ToString());
                lConfig.Add(ChartType.ToString());
                lConfig.Add(PrefChartFiltered.ToString());
                lConfig.Add(VirtualSumExpression);
                lConfig.Add(ValueSearchAvgCount.ToString());
                lConfig.Add(SensorType.ToString());
                lConfig.Add(RelatedMotohourAdcID.ToString());
                lConfig.Add(ChartVisible.ToString());
                lConfig.Add(ShowFuelingOnMap.ToString());
                lConfig.Add(ShowSinkOnMap.ToString());
                lConfig.Add(OutlineColorExpression.ToString());
                lConfig.Add(OutlineMinWidth.ToString());
                lConfig.Add(OutlineWidth.ToString());
                lConfig.Add(OutlineMode.ToString());
                lConfig.Add(IOEventID.ToString());
                lConfig.Add(DifferentialFlowmeter.ToString());
                lConfig.Add(Comments.ToString());
                lConfig.Add(StabilityCheckEnabled.ToString());
                lConfig.Add(StabilityFailCount.ToString());
                lConfig.Add(StabilityFailTime.ToString());
                lConfig.Add(StabilityRangeFailCount.ToString());
                lConfig.Add(StabilityRangeFailTime.ToString());
                lConfig.Add(StabilityRangeHigh.ToString());
                lConfig.Add(StabilityRangeLow.ToString());
                lConfig.Add(StabilityAbsentIsFail.ToString());
                // SaveStringRanges output contains '|' separators, which is harmless here; only
                // '¬' has to be kept out of values.
                lConfig.Add(SaveStringRanges());
                lConfig.Add(UseValAsOutlineWidth.ToString());
                lConfig.Add(ActionCode.ToString());
                lConfig.Add(ShowInLogBar.ToString());
                lConfig.Add(VirtMinValue.ToString());
                lConfig.Add(VirtMaxValue.ToString());
                lConfig.Add(ConsumptionStep.ToString());
                lConfig.Add(ConsumptionWindow.ToString());
                lConfig.Add(ShowInClientKey.ToString());
                // A '¬' inside a value would split it into two fields and shift every later
                // position, so it becomes '-' before joining.
                for (int i = 0; i < lConfig.Count; i++)
                {
                    lConfig[i] = lConfig[i].Replace("¬", "-");
                }

                pWriter.WriteElementString("Config", string.Join("¬", lConfig.ToArray()));


                // Load dispatches child elements by name, so their order after Config does not
                // matter when reading back.
                Filter.Save(pWriter);
                FuelingDetector.Save(pWriter);

                pWriter.WriteStartElement("MainLine");
                MainLine.SaveV2(pWriter);
                pWriter.WriteEndElement();
                pWriter.WriteStartElement("SecondLine");
                SecondLine.SaveV2(pWriter);
                pWriter.WriteEndElement();

                CAN.SaveV2(pWriter);

                if (Calibration != null)
                {
                    Calibration.SaveXml(pWriter);
                }
            }
            pWriter.WriteEndElement();
        }

        /// <summary>
        /// Reads the positional Config string written by SaveV2, assigning fields in the same
        /// order. A string that ends before ShowInLogBar returns false, which Load turns into an
        /// exception. Later fields are optional and keep their current values when absent. Example:
        /// a string with 47 fields sets everything up to ShowInLogBar and leaves VirtMinValue and
        /// the rest unchanged.
        /// </summary>
        private bool LoadConfigV2(string pConfStr)
        {
            // Split keeps empty fields, so an empty UnitName or Comments still occupies its
            // position.
            IEnumerator<String> en = ((IEnumerable<string>)pConfStr.Split('¬')).GetEnumerator();
            if (!en.MoveNext()) { return false; }
            this.Type = CConvert.GetEnum(en.Current, EAdcType.Direct);
            if (!en.MoveNext()) { return false; }
            this.UseScale = CConvert.GetBoolean(en.Current);
            if (!en.MoveNext()) { return false; }
            this.UnitName = String.Intern(en.Current);
            if (!en.MoveNext()) { return false; }
            this.UnitShortName = String.Intern(en.Current);
            if (!en.MoveNext()) { return false; }
            this.MinValue = CConvert.GetFloat(en.Current);
            if (!en.MoveNext()) { return false; }
            this.MinAdcValue = (short)CConvert.GetInt(en.Current);
            if (!en.MoveNext()) { return false; }
            this.MinVoltage = CConvert.GetFloat(en.Current);
            if (!en.MoveNext()) { return false; }
            this.MaxValue = CConvert.GetFloat(en.Current);
            if (!en.MoveNext()) { return false; }
            this.MaxAdcValue = (short)CConvert.GetInt(en.Current);
            if (!en.MoveNext()) { return false; }
            this.MaxVoltage = CConvert.GetFloat(en.Current);
            if (!en.MoveNext()) { return false; }
            this.ChartMinValue = CConvert.GetFloat(en.Current);
            if (!en.MoveNext()) { return false; }
            this.ChartMaxValue = CConvert.GetFloat(en.Current);
            if (!en.MoveNext()) { return false; }
            this.DirectMinValue = CConvert.GetFloat(en.Current);
            if (!en.MoveNext()) { return false; }
            this.DirectMaxValue = CConvert.GetFloat(en.Current);
            if (!en.MoveNext()) { return false; }
            this.ControlMinValue = CConvert.GetFloat(en.Current);
            if (!en.MoveNext()) { return false; }
            this.ControlMaxValue = CConvert.GetFloat(en.Current);
            if (!en.MoveNext()) { return false; }
            this.FormatString = String.Intern(en.Current);
            if (!en.MoveNext()) { return false; }
            this.SecondaryLineAlpha = CConvert.GetInt(en.Current);
            if (!en.MoveNext()) { return false; }
            this.IgnitionTinkDots = CConvert.GetInt(en.Current);
            if (!en.MoveNext()) { return false; }
            this.ChartType = CConvert.GetEnum(en.Current, EChartType.Date);
            if (!en.MoveNext()) { return false; }
            this.PrefChartFiltered = CConvert.GetBoolean(en.Current);
            if (!en.MoveNext()) { return false; }
            this.VirtualSumExpression = String.Intern(en.Current);
            if (!en.MoveNext()) { return false; }
            this.ValueSearchAvgCount = CConvert.GetInt(en.Current);
            if (!en.MoveNext()) { return false; }
            this.SensorType = CConvert.GetEnum(en.Current, EAdcSensorType.Generic);
            if (!en.MoveNext()) { return false; }
            this.RelatedMotohourAdcID = CConvert.GetInt(en.Current);
            if (!en.MoveNext()) { return false; }
            ChartVisible = CConvert.GetBoolean(en.Current);
            if (!en.MoveNext()) { return false; }
            ShowFuelingOnMap = CConvert.GetBoolean(en.Current);
            if (!en.MoveNext()) { return false; }
            ShowSinkOnMap = CConvert.GetBoolean(en.Current);
            if (!en.MoveNext()) { return false; }
            this.OutlineColorExpression = String.Intern(en.Current);
            if (!en.MoveNext()) { return false; }
            this.OutlineMinWidth = CConvert.GetInt(en.Current);
            if (!en.MoveNext()) { return false; }
            this.OutlineWidth = CConvert.GetInt(en.Current);
            if (!en.MoveNext()) { return false; }
            this.OutlineMode = CConvert.GetEnum(en.Current, EOutlineMode.Hidden);
            if (!en.MoveNext()) { return false; }
            this.IOEventID = CConvert.GetInt(en.Current);
            if (!en.MoveNext()) { return false; }
            this.DifferentialFlowmeter = CConvert.GetBoolean(en.Current);
            if (!en.MoveNext()) { return false; }
            this.Comments = String.Intern(en.Current);
            if (!en.MoveNext()) { return false; }
            this.StabilityCheckEnabled = CConvert.GetBoolean(en.Current);
            if (!en.MoveNext()) { return false; }
            this.StabilityFailCount = CConvert.GetInt(en.Current);
            if (!en.MoveNext()) { return false; }
            this.StabilityFailTime = CConvert.GetInt(en.Current);
            if (!en.MoveNext()) { return false; }
            this.StabilityRangeFailCount = CConvert.GetInt(en.Current);
            if (!en.MoveNext()) { return false; }
            this.StabilityRangeFailTime = CConvert.GetInt(en.Current);
            if (!en.MoveNext()) { return false; }
            this.StabilityRangeHigh = CConvert.GetInt(en.Current);
            if (!en.MoveNext()) { return false; }
            this.StabilityRangeLow = CConvert.GetInt(en.Current);
            if (!en.MoveNext()) { return false; }
            this.StabilityAbsentIsFail = CConvert.GetBoolean(en.Current);
            if (!en.MoveNext()) { return false; }
            // Only the raw text is stored here; Load clears mStringRanges afterwards so the text
            // is parsed again on demand.
            this.StringRanges = String.Intern(en.Current);
            if (!en.MoveNext()) { return false; }
            this.UseValAsOutlineWidth = CConvert.GetBoolean(en.Current);
            if (!en.MoveNext()) { return false; }
            this.ActionCode = (byte)CConvert.GetInt(en.Current);
            if (!en.MoveNext()) { return false; }
            this.ShowInLogBar = CConvert.GetBoolean(en.Current);
            // From this point on, a missing field ends parsing successfully and leaves defaults
            // for the settings added later.
            if (!en.MoveNext()) { return true; }
            this.VirtMinValue = (short)CConvert.GetInt(en.Current);
            if (!en.MoveNext()) { return true; }
            this.VirtMaxValue = (short)CConvert.GetInt(en.Current);
            if (!en.MoveNext()) { return true; }
            this.ConsumptionStep = CConvert.GetInt(en.Current);
            if (!en.MoveNext()) { return true; }
            this.ConsumptionWindow = CConvert.GetInt(en.Current);
            if (!en.MoveNext()) { return true; }
            this.ShowInClientKey = CConvert.GetInt(en.Current);

            return true;
        }

        /// <summary>
        /// Writes the per-element layout, one XML element per setting under the same SensorAdc
        /// wrapper. It stops at ShowInLogBar and does not write VirtMinValue, VirtMaxValue,
        /// ConsumptionStep, ConsumptionWindow or ShowInClientKey.
        /// </summary>
        public void SaveV1(XmlWriter pWriter)
        {
            pWriter.WriteStartElement("SensorAdc");

            pWriter.WriteElementString("Index", Index.ToString());
            pWriter.WriteElementString("Enabled", mEnabled.ToString());
            pWriter.WriteElementString("Name", Name.ToString());
            if (Enabled || !String.IsNullOrEmpty(Name))
            {
                pWriter.WriteElementString("Type", Type.ToString());
                pWriter.WriteElementString("UseScale", UseScale.ToString());
                pWriter.WriteElementString("UnitName", UnitName.ToString());
                pWriter.WriteElementString("UnitShortName", UnitShortName.ToString());
                pWriter.WriteElementString("MinValue", MinValue.ToString());
                pWriter.WriteElementString("MinAdcValue", MinAdcValue.ToString());
                pWriter.WriteElementString("MinVoltage", MinVoltage.ToString());
                pWriter.WriteElementString("MaxValue", MaxValue.ToString());
                pWriter.WriteElementString("MaxAdcValue", MaxAdcValue.ToString());
                pWriter.WriteElementString("MaxVoltage", MaxVoltage.ToString());
                pWriter.WriteElementString("ChartMinValue", ChartMinValue.ToString());
                pWriter.WriteElementString("ChartMaxValue", ChartMaxValue.ToString());
                pWriter.WriteElementString("DirectMinValue", DirectMinValue.ToString());
                pWriter.WriteElementString("DirectMaxValue", DirectMaxValue.ToString());
                pWriter.WriteElementString("ControlMinValue", ControlMinValue.ToString());
                pWriter.WriteElementString("ControlMaxValue", ControlMaxValue.ToString());
                pWriter.WriteElementString("FormatString", FormatString);
                pWriter.WriteElementString("SecondaryLineAlpha", SecondaryLineAlpha.ToString());
                pWriter.WriteElementString("IgnitionTinkDots", IgnitionTinkDots.ToString());
                pWriter.WriteElementString("ChartType", ChartType.ToString());
                pWriter.WriteElementString("PrefChartFiltered", PrefChartFiltered.ToString());
                pWriter.WriteElementString("VirtualSumExpression", VirtualSumExpression);
                pWriter.WriteElementString("ValueSearchAvgCount", ValueSearchAvgCount.ToString());
                pWriter.WriteElementString("SensorType", SensorType.ToString());
                pWriter.WriteElementString("RelatedMotohourAdcID", RelatedMotohourAdcID.ToString());
                pWriter.WriteElementString("ChartVisible", ChartVisible.ToString());
                pWriter.WriteElementString("ShowFuelingOnMap", ShowFuelingOnMap.ToString());
                pWriter.WriteElementString("ShowSinkOnMap", ShowSinkOnMap.ToString());
                pWriter.WriteElementString("OutlineColorExpression", OutlineColorExpression.ToString());
                pWriter.WriteElementString("OutlineMinWidth", OutlineMinWidth.ToString());
                pWriter.WriteElementString("OutlineWidth", OutlineWidth.ToString());
                pWriter.WriteElementString("OutlineMode", OutlineMode.ToString());
                pWriter.WriteElementString("IOEventID", IOEventID.ToString());
                pWriter.WriteElementString("DifferentialFlowmeter", DifferentialFlowmeter.ToString());
                pWriter.WriteElementString("Comments", Comments.ToString());

                pWriter.WriteElementString("StabilityCheckEnabled", StabilityCheckEnabled.ToString());
                pWriter.WriteElementString("StabilityFailCount", StabilityFailCount.ToString());
                pWriter.WriteElementString("StabilityFailTime", StabilityFailTime.ToString());
                pWriter.WriteElementString("StabilityRangeFailCount", StabilityRangeFailCount.ToString());
                pWriter.WriteElementString("StabilityRangeFailTime", StabilityRangeFailTime.ToString());
                pWriter.WriteElementString("StabilityRangeHigh", StabilityRangeHigh.ToString());
                pWriter.WriteElementString("StabilityRangeLow", StabilityRangeLow.ToString());
                pWriter.WriteElementString("StabilityAbsentIsFail", StabilityAbsentIsFail.ToString());

                pWriter.WriteElementString("StringRanges", SaveStringRanges());

                pWriter.WriteElementString("UseValAsOutlineWidth", UseValAsOutlineWidth.ToString());
                pWriter.WriteElementString("ActionCode", ActionCode.ToString());
                pWriter.WriteElementString("ShowInLogBar",ShowInLogBar.ToString());

                Filter.Save(pWriter);
                FuelingDetector.Save(pWriter);

                pWriter.WriteStartElement("MainLine");
                MainLine.SaveV1(pWriter);
                pWriter.WriteEndElement();
                pWriter.WriteStartElement("SecondLine");
                SecondLine.SaveV1(pWriter);
                pWriter.WriteEndElement();

                CAN.SaveV1(pWriter);

                if (Calibration != null)
                {
                    Calibration.SaveXml(pWriter);
                }
            }
            pWriter.WriteEndElement();
        }

        /// <summary>
        /// Returns the raw text unchanged when the ranges were never parsed. Otherwise it rebuilds
        /// the text from the parsed list, so edits made through the list returned by
        /// GetStringRanges are saved. Each triple ends with '|': two ranges give 0|1|Off|1|2|On|.
        /// </summary>
        private string SaveStringRanges()
        {
            if (mStringRanges == null) { return StringRanges; }
            StringBuilder sb = new StringBuilder();
            foreach (var i in GetStringRanges())
            {
                sb.Append(i.From);
                sb.Append('|');
                sb.Append(i.To);
                sb.Append('|');
                sb.Append(i.Value);
                sb.Append('|');
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads either layout from one SensorAdc element. Each child is dispatched by name: Config
        /// hands the whole positional string to LoadConfigV2, other names set single fields, and
        /// unknown names are ignored. After the loop, SensorType, ActionCode and ShowInLogBar are
        /// inferred when the data lacked them, in that order, since the last two depend on
        /// SensorType.
        /// </summary>
        public void Load(XmlElement pElement, long pTransportID)
        {
            // These flags record whether the data supplied the setting; a Config element counts
            // for all three.
            bool lIsSensorTypeLoaded = false;
            bool lIsActionCodeLoaded = false;
            bool lIsShowInLogBarLoaded = false;

            foreach (XmlElement el in pElement)
            {
                switch (el.Name)
                {
                    case "Index":
                        Index = (byte)CConvert.GetInt(el.InnerText);
                        break;
                    case "Enabled":
                        mEnabled = CConvert.GetBoolean(el.InnerText);
                        break;
                    case "Config":
                        // A truncated Config string aborts the whole load. The transport ID goes
                        // into the message to identify the data that failed.
                        if (!LoadConfigV2(el.InnerText)) { throw new Exception("LoadConfigV2 returns false, on ID=" + pTransportID); }
                        lIsSensorTypeLoaded = true;
                        lIsActionCodeLoaded = true;
                        lIsShowInLogBarLoaded = true;
                        break;

                    case "Type":
                        // A bad Type value is logged and replaced by Direct. For ChartType,
                        // SensorType and OutlineMode, Enum.Parse errors reach the caller instead.
                        try
                        {
                            Type = (EAdcType)Enum.Parse(typeof(EAdcType), el.InnerText);
                        }
                        catch (Exception ex)
                        {
                            CLog.Instance.AppendError(ex);
                            Type = EAdcType.Direct;
                        }
                        break;

                    case "UseScale":
                        UseScale = CConvert.GetBoolean(el.InnerText);
                        break;

                    case "Name":
                        Name = String.Intern(el.InnerText);
                        break;

                    case "UnitName":
                        UnitName = el.InnerText;
                        break;

                    case "Comments":
                        Comments = el.InnerText;
                        break;

                    case "UnitShortName":
                        UnitShortName = el.InnerText;
                        break;

                    case "MinValue":
                        MinValue = CConvert.GetFloat(el.InnerText);
                        break;
                    case "MinAdcValue":
                        MinAdcValue = (short)CConvert.GetInt(el.InnerText);
                        break;

                    case "MinVoltage":
                        MinVoltage = CConvert.GetFloat(el.InnerText);
                        break;

                    case "MaxValue":
                        MaxValue = CConvert.GetFloat(el.InnerText);
                        break;

                    case "MaxAdcValue":
                        MaxAdcValue = (short)CConvert.GetInt(el.InnerText);
                        break;
                    case "SecondaryLineAlpha":
                        SecondaryLineAlpha = CConvert.GetInt(el.InnerText);
                        break;
                    case "IgnitionTinkDots":
                        IgnitionTinkDots = CConvert.GetInt(el.InnerText);
                        break;

                    case "MaxVoltage":
                        MaxVoltage = CConvert.GetFloat(el.InnerText);
                        break;

                    case "ChartMinValue":
                        ChartMinValue = CConvert.GetFloat(el.InnerText);
                        break;

                    case "ChartMaxValue":
                        ChartMaxValue = CConvert.GetFloat(el.InnerText);
                        break;

                    case "DirectMinValue":
                        DirectMinValue = CConvert.GetFloat(el.InnerText);
                        break;

                    case "DirectMaxValue":
                        DirectMaxValue = CConvert.GetFloat(el.InnerText);
                        break;

                    case "ControlMinValue":
                        ControlMinValue = CConvert.GetFloat(el.InnerText);
                        break;

                    case "ControlMaxValue":
                        ControlMaxValue = CConvert.GetFloat(el.InnerText);
                        break;

                    case "FormatString":
                        FormatString = el.InnerText;
                        break;

                    // The line descriptors, calibration, filter and detector are replaced with
                    // fresh instances on each matching element. CAN, by contrast, loads into its
                    // existing object.
                    case "SecondLine":
                        SecondLine = new LineDescriptor();
                        SecondLine.Load(el);
                        break;

                    case "MainLine":
                        MainLine = new LineDescriptor();
                        MainLine.Load(el);
                        break;

                    case "AdcCalibration":
                        Calibration = new AdcCalibration();
                        Calibration.LoadXml(el);
                        break;

                    case "Filter":
                        // The factory picks the filter class from the ClassName attribute and
                        // receives this sensor. The element must carry that attribute.
                        Filter = AdcFilterFactory.CreateFilter(((XmlElement)el).Attributes["ClassName"].Value, this);
                        Filter.Load(el);
                        break;

                    case "Detector":
                        FuelingDetector = FuelingDetectorFactory.CreateDetector(((XmlElement)el).Attributes["ClassName"].Value, this);
                        FuelingDetector.Load(el);
                        break;

                    // Legacy boolean element: true selects a date chart and false a distance
                    // chart.
                    case "PrefChartByDate":
                        if (CConvert.GetBoolean(el.InnerText))
                        {
                            ChartType = EChartType.Date;
                        }
                        else
                        {
                            ChartType = EChartType.Distance;
                        }
                        break;

                    case "ChartType":
                        ChartType = (EChartType)Enum.Parse(typeof(EChartType), el.InnerText);
                        break;

                    case "PrefChartFiltered":
                        PrefChartFiltered = CConvert.GetBoolean(el.InnerText);
                        break;

                    case "VirtualSumExpression":
                        VirtualSumExpression = el.InnerText;
                        break;

                    case "ValueSearchAvgCount":
                        ValueSearchAvgCount = CConvert.GetInt(el.InnerText);
                        break;

                    case "RelatedMotohourAdcID":
                        RelatedMotohourAdcID = CConvert.GetInt(el.InnerText);
                        break;

                    case "SensorType":
                        SensorType = (EAdcSensorType)Enum.Parse(typeof(EAdcSensorType), el.InnerText);
                        lIsSensorTypeLoaded = true;
                        break;

                    case "ChartVisible":
                        ChartVisible = CConvert.GetBoolean(el.InnerText);
                        break;

                    case "ShowSinkOnMap":
                        ShowSinkOnMap = CConvert.GetBoolean(el.InnerText);
                        break;

                    case "ShowFuelingOnMap":
                        ShowFuelingOnMap = CConvert.GetBoolean(el.InnerText);
                        break;

                    case "OutlineMode":
                        OutlineMode = (EOutlineMode)Enum.Parse(typeof(EOutlineMode), el.InnerText);
                        break;

                    case "OutlineMinWidth":
                        OutlineMinWidth = CConvert.GetInt(el.InnerText);
                        break;

                    case "OutlineWidth":
                        OutlineWidth = CConvert.GetInt(el.InnerText);
                        break;

                    case "OutlineColorExpression":
                        OutlineColorExpression = el.InnerText;
                        break;

                    case "IOEventID":
                        IOEventID = CConvert.GetInt(el.InnerText);
                        break;

                    case "DifferentialFlowmeter":
                        DifferentialFlowmeter = CConvert.GetBoolean(el.InnerText);
                        break;

                    case "StabilityCheckEnabled":
                        StabilityCheckEnabled = CConvert.GetBoolean(el.InnerText);
                        break;
                    case "StabilityAbsentIsFail":
                        StabilityAbsentIsFail = CConvert.GetBoolean(el.InnerText);
                        break;
                    case "StabilityFailCount":
                        StabilityFailCount = CConvert.GetInt(el.InnerText);
                        break;
                    case "StabilityFailTime":
                        StabilityFailTime = CConvert.GetInt(el.InnerText);
                        break;
                    case "StabilityRangeFailCount":
                        StabilityRangeFailCount = CConvert.GetInt(el.InnerText);
                        break;
                    case "StabilityRangeFailTime":
                        StabilityRangeFailTime = CConvert.GetInt(el.InnerText);
                        break;
                    case "StabilityRangeHigh":
                        StabilityRangeHigh = CConvert.GetInt(el.InnerText);
                        break;
                    case "StabilityRangeLow":
                        StabilityRangeLow = CConvert.GetInt(el.InnerText);
                        break;
                    case "CAN":
                        CAN.Load(el);
                        break;
                    case "StringRanges":
                        StringRanges = el.InnerText;
                        break;
                    case "UseValAsOutlineWidth":
                        UseValAsOutlineWidth = CConvert.GetBoolean(el.InnerText);
                        break;
                    case "ShowInLogBar":
                        ShowInLogBar = CConvert.GetBoolean(el.InnerText);
                        lIsShowInLogBarLoaded = true;    
                        break;
                    case "ActionCode":
                        ActionCode = (byte)CConvert.GetInt(el.InnerText);
                        lIsActionCodeLoaded = true;
                        break;
                }
            }

            // With no stored SensorType, the type is guessed from keywords in the lower-cased
            // Name. A name matching none of them keeps the current SensorType.
            if (!lIsSensorTypeLoaded)
            {
                String lName = Name.ToLower();
                if (lName.Contains("паливо"))
                {
                    SensorType = EAdcSensorType.Fueling;
                }
                else if (lName.Contains("температура"))
                {
                    SensorType = EAdcSensorType.Temperature;
                }
                else if (lName.Contains("обороти"))
                {
                    SensorType = EAdcSensorType.Revs;
                }
                else if (lName.Contains("напруга"))
                {
                    SensorType = EAdcSensorType.Voltage;
                }
            }

            // Flowmeter and Fueling types always get the Fuel action. Other types get it only when
            // the name contains one of the two fuel keywords; otherwise ActionCode keeps its
            // current value.
            if (!lIsActionCodeLoaded)
            {
                switch (SensorType)
                {
                    case EAdcSensorType.Flowmeter:
                    case EAdcSensorType.Fueling:
                        ActionCode = (byte)(EApplicationAction.Fuel);
                        break;
                    default:
                        {
                            String lName = Name.ToLower();

                            if (lName.Contains("паливо") || lName.Contains("бак"))
                            {
                                ActionCode = (byte)(EApplicationAction.Fuel);
                            }
                        }
                        break;
                }
            }

            if (!lIsShowInLogBarLoaded)
            {
                // By default only fueling sensors appear in the log bar.
                ShowInLogBar = (SensorType == EAdcSensorType.Fueling);
            }

            // Drops the parsed range list so GetStringRanges rebuilds it from the StringRanges
            // text just loaded.
            mStringRanges = null;
        }
        /// <summary>
        /// Treats ActionCode as a bit set. The result is true when any bit of the action's byte
        /// value is also set in ActionCode, so one sensor can depend on several actions.
        /// </summary>
        public bool HasServiceDependency(EApplicationAction pService)
        {
            return (((byte)pService) & ActionCode) != 0;
        }

        /// <summary>
        /// Requires Enabled, and with it Allowed, plus the Fueling type; Flowmeter channels do not
        /// count.
        /// </summary>
        public bool IsFuelSensor
        {
            get { return Enabled && SensorType == EAdcSensorType.Fueling; }
        }

        /// <summary>
        /// Returns the cell's converted value, falling back to neighbours when the cell has none.
        /// The backward step looks at the previous cell only. If walking back reaches the start of
        /// the track, it searches forward instead. From the cell reached, it averages up to
        /// ValueSearchAvgCount values going backward and stops at the first NaN. Example: the
        /// previous cell holds 5.0, the one before 7.0, then NaN, so the sum of 12 over 2 cells
        /// gives 6.0.
        /// </summary>
        public float GetValue(TrackingDataCell pCell)
        {
            if (Index >= TransportAdcCount) { return float.NaN; }
            float lNaN = float.NaN;
            float lVal = GetValueInternal(pCell, lNaN);
            var lCell = pCell;
            if (Single.IsNaN(lVal))
            {
                lCell = pCell.Prev;
                // A single backward step is taken. Afterwards lCell is either the cell with a
                // value or the cell before an empty previous cell, and averaging later starts from
                // it either way.
                int lMaxLoop = 1;
                while (lCell != null && (lMaxLoop--) > 0)
                {
                    // A halt-replacement cell stands for a stop. Backward walks jump to the halt's
                    // end cell and forward walks to its start cell, here and in every other
                    // search.
                    if (lCell.HasFlag(ETrackingDataFlags.HaltReplacement)) { lCell = lCell.Halt.EndCell; }
                    lVal = GetValueInternal(lCell, lNaN);
                    if (!float.IsNaN(lVal)) { break; }
                    lCell = lCell.Prev;
                }
                // Forward search runs only when walking back reached the track start, meaning the
                // requested cell is the first or second one.
                if (lCell == null && Single.IsNaN(lVal))
                {
                    lCell = pCell.Next;
                    while (lCell != null && Single.IsNaN(lVal))
                    {
                        if (lCell.HasFlag(ETrackingDataFlags.HaltReplacement)) { lCell = lCell.Halt.StartCell; }
                        lVal = GetValueInternal(lCell, lNaN);
                        if (!Single.IsNaN(lVal)) { break; }
                        lCell = lCell.Next;
                    }
                }

                if (lCell != null)
                {
                    int lCount = 0;
                    float lSum = 0.0f;
                    // lCount grows only after a value has been added, so after a break it equals
                    // the number of values summed.
                    for (lCount = 0; lCount < ValueSearchAvgCount && lCell != null; lCell = lCell.Prev, lCount++)
                    {
                        if (lCell.HasFlag(ETrackingDataFlags.HaltReplacement)) { lCell = lCell.Halt.EndCell; }
                        lVal = GetValueInternal(lCell, lNaN);
                        if (float.IsNaN(lVal)) { break; }
                        lSum += lVal;
                    }
                    if (lCount > 0)
                    {
                        lVal = lSum / (float)lCount;
                    }
                }
            }

            // GetValueInternal normally caches its own result in this slot. The slot still holds
            // negative infinity only when it returned without caching, as the compiled CAN-formula
            // branch does; the value found here is then stored.
            if (Single.IsNegativeInfinity(pCell.ADCValues[Index]))
            { pCell.ADCValues[Index] = lVal; }
            return lVal;
        }

        /// <summary>
        /// Converts one cell's raw reading by Type and caches it in ADCValues[Index], where
        /// negative infinity marks a slot not yet computed. A cached value, NaN included, is
        /// returned without recomputing. NaN means no reading or a reading out of range.
        /// </summary>
        private float GetValueInternal(TrackingDataCell pCell, float pNaN)
        {
            if (Index >= TransportAdcCount) { return pNaN; }
            if (pCell.ADCValues == null)
            {
                // The cache always has 32 slots, one per possible mask bit, whatever
                // TransportAdcCount is.
                pCell.ADCValues = new float[32];
                for (int i = 0; i < 32; i++)
                {
                    pCell.ADCValues[i] = float.NegativeInfinity;
                }
            }

            if (Index >= pCell.ADCValues.Length)
            {
                CLog.Instance.AppendError("SensorConfigAdc::GetValueInternal Index >= pCell.ADCValues.Length failed. Index={0}, pCell.ADCValues.Length={1}", Index, pCell.ADCValues.Length);
                return pNaN;
            }

            if (!Single.IsNegativeInfinity(pCell.ADCValues[Index]))
            { return pCell.ADCValues[Index]; }

            float lVal = pNaN;
            int? lAdc = GetAdcValue(pCell);

            switch (Type)
            {
                case EAdcType.Linear:
                    if (lAdc.HasValue)
                    {
                        // Interpolation with MinAdcValue as the smaller bound. Example:
                        // MinAdcValue 100, MaxAdcValue 900, MinValue 0, MaxValue 80 and raw 500
                        // give 0 + 80 * 400 / 800 = 40. Readings outside the ADC range give NaN.
                        if (MinAdcValue < MaxAdcValue)
                        {
                            if (lAdc >= MinAdcValue && lAdc <= MaxAdcValue)
                            {
                                lAdc = lAdc - MinAdcValue;
                                lVal = MinValue + (MaxValue - MinValue) * ((float)lAdc.Value / (MaxAdcValue - MinAdcValue));
                            }
                        }
                        else
                        {
                            // Reversed range, where MinAdcValue is the larger raw value. Example:
                            // MinAdcValue 900, MaxAdcValue 100, the same values and raw 300 give
                            // 80 - 80 * 200 / 800 = 60. With equal bounds only that exact reading
                            // passes, and the float division 0 / 0 makes the result NaN.
                            if (lAdc <= MinAdcValue && lAdc >= MaxAdcValue)
                            {
                                lAdc = lAdc - MaxAdcValue;
                                lVal = MaxValue - (MaxValue - MinValue) * ((float)lAdc.Value / (MinAdcValue - MaxAdcValue));
                            }
                        }
                    }
                    break;

                case EAdcType.Direct:
                    // The raw reading passes through unchanged when it lies inside
                    // DirectMinValue..DirectMaxValue.
                    lVal = (!lAdc.HasValue || lAdc < DirectMinValue || lAdc > DirectMaxValue) ? pNaN : lAdc.Value;
                    break;

                case EAdcType.Calibrate:
                    // Without a calibration table, or without a reading, the result is NaN.
                    lVal = (!lAdc.HasValue || Calibration == null) ? pNaN : Calibration.GetValue(lAdc.Value, pNaN);
                    break;

                case EAdcType.VirtualSum:
                    // A missing reading does not block a virtual channel: the expression runs with
                    // VAL equal to 0. A present reading outside VirtMinValue..VirtMaxValue gives
                    // NaN.
                    lVal = (!lAdc.HasValue || (lAdc >= VirtMinValue && lAdc <= VirtMaxValue)) ? EvalVirtual(lAdc.HasValue ? lAdc.Value : 0, pCell) : pNaN;
                    break;
                case EAdcType.CAN:
                    // CAN readings pass through raw when no formula is set or the cell has no
                    // transport to compile against. With a formula, readings outside
                    // CAN.MinValue..CAN.MaxValue give NaN.
                    if (!lAdc.HasValue)
                    {
                        lVal = pNaN;
                    }
                    else if (string.IsNullOrEmpty(CAN.Formula))
                    {
                        lVal = lAdc.Value;
                    }
                    else if (pCell == null || pCell.Transport == null)
                    {
                        lVal = lAdc.Value;
                    }
                    else if (lAdc < CAN.MinValue || lAdc > CAN.MaxValue)
                    {
                        lVal = pNaN;
                    }
                    else
                    {

                        // Double-checked lock so only one thread compiles the generated class for
                        // this sensor. One compile sets all three methods and the shared instance.
                        if (mCANFormulaMethod == null)
                        {
                            lock (this)
                            {
                                if (mCANFormulaMethod == null)
                                {
                                    CompileVirtualExpression(pCell.Transport.Config);
                                }
                            }
                        }

                        // Time since the previous cell, passed as TimeToPrev; zero for the first
                        // cell of the track.
                        float lDeltaTimeFromPrevEventForVirtualSum = pCell.Prev == null ? 0.0f : (pCell.EventTime - pCell.Prev.EventTime);

                        // Arguments must match GetCanFormula(int, object, float, ushort, short,
                        // byte, byte, short) of the generated class in order; the short cast on
                        // GSMLevelCalc matches pGsm. The result is returned without being written
                        // into ADCValues.
                        return (float)mCANFormulaMethod.Invoke(mVirtualExpressionObj, new object[] { lAdc,
                        pCell,
                        lDeltaTimeFromPrevEventForVirtualSum,
                        pCell.Speed,
                        (short)pCell.GSMLevelCalc,
                        pCell.SatelliteCount,
                        pCell.GPSAccuracy,
                        pCell.Alt
                        });
                    }
                    break;
            }
            pCell.ADCValues[Index] = lVal;
            return lVal;
        }

        /// <summary>
        /// Runs the compiled VirtualSumExpression for one cell and compiles it on first use under a
        /// lock. Without a transport there is no configuration to compile against, so the raw value
        /// is returned.
        /// </summary>
        private float EvalVirtual(int pVal, TrackingDataCell pCell)
        {
            if (pCell.Transport == null)
            {
                return pVal;
            }

            lock (this)
            {
                if (mVirtualExpressionMethod == null)
                {
                    CompileVirtualExpression(pCell.Transport.Config);
                }
            }

            float lDeltaTimeFromPrevEventForVirtualSum = pCell.Prev == null ? 0.0f : (pCell.EventTime - pCell.Prev.EventTime);

            // These checks only log; the Invoke below still runs.
            if (mVirtualExpressionMethod == null)
            {
                CLog.Instance.AppendError("mVirtualExpressionMethod is null!");
            }


            if (mVirtualExpressionObj == null)
            { CLog.Instance.AppendError("mVirtualExpressionObj is null!"); }

            return (float)mVirtualExpressionMethod.Invoke(mVirtualExpressionObj
                , new object[] { pVal
                        , pCell
                        , lDeltaTimeFromPrevEventForVirtualSum
                        , pCell.Speed
                        , (short)pCell.GSMLevelCalc
                        , pCell.SatelliteCount
                        , pCell.GPSAccuracy
                        , pCell.Alt
                        });
        }

        /// <summary>
        /// Compiled members of the generated class and its single instance, shared by the value,
        /// CAN-formula and outline-color paths. CompileVirtualExpression sets them all together,
        /// and Clone copies the references.
        /// </summary>
        private MethodInfo mVirtualExpressionMethod;
        private MethodInfo mCANFormulaMethod;
        private MethodInfo mOutlineColorMethod;
        private object mVirtualExpressionObj;

        /// <summary>
        /// Builds C# source from the three expressions, compiles it in memory and creates one
        /// instance bound to the transport's sensor arrays. Compiling is tried up to 10 times. A
        /// result with errors, or an exception that GGExplorerMain.IsFileBusyError accepts, starts
        /// another attempt; any other exception propagates at once.
        /// </summary>
        public void CompileVirtualExpression(TransportConfig pConfig)
        {
            // Only this method is cleared up front. The CAN and outline methods keep their
            // previous values until a compile succeeds.
            mVirtualExpressionMethod = null;

            String lCode = GetSharpCode();
            CSharpCodeProvider latprov = new CSharpCodeProvider();
            CompilerParameters cp = new CompilerParameters();
            cp.GenerateInMemory = true;
            cp.CompilerOptions = "/target:library /optimize";
            cp.GenerateExecutable = false;
            cp.IncludeDebugInformation = false;
            cp.WarningLevel = 0; // cr.Errors then holds errors only; the generated class leaves some fields unused
            cp.ReferencedAssemblies.Add("mscorlib.dll");
            cp.ReferencedAssemblies.Add("System.dll");
            CompilerResults cr = null;
            Exception loErr = null;
            int lCount = 0;
            for (; lCount < 10; lCount++)
            {
                try
                {
                    cr = latprov.CompileAssemblyFromSource(cp, new String[] { lCode });
                    if (cr.Errors.Count > 0) { continue; }
                }
                catch (Exception err)
                {
                    loErr = err;
                    if (GGExplorerMain.IsFileBusyError(err))
                    {
                        continue;
                    }
                    throw;
                }
                break;
            };

            // cr stays null only when every attempt threw a busy error, and the last such
            // exception is rethrown.
            if (cr == null)
            {
                throw loErr;
            }
            // Errors still present after the retries are reported with the first error's text and
            // the attempt count.
            if (cr.Errors.Count > 0) { throw new Exception(cr.Errors[0].ErrorText + ". Retry count=" + lCount); }
            // The class name carries Index, matching the name generated in GetSharpCode.
            Type lType = cr.CompiledAssembly.GetType("GGExplorer.Common.AdcSensorVirtualExp" + Index);

            mVirtualExpressionMethod = lType.GetMethod("GetValue");
            mOutlineColorMethod = lType.GetMethod("GetOutlineColor");
            mCANFormulaMethod = lType.GetMethod("GetCanFormula");

            // The first digital sensor of Ignition type, if any, becomes the ignition passed to
            // ADCF lookups. It is null when the transport has none, which makes GetValueFiltered
            // skip its ignition search.
            SensorConfigDigital lIgnition = null;
            foreach (SensorConfigDigital lItem in pConfig.SensorDigital)
            {
                if (lItem.SensorType == EDigitalSensorType.Ignition)
                {
                    lIgnition = lItem;
                    break;
                }
            }

            // Arguments follow the generated constructor order: ADC array, digital array, raw
            // getter, value getter, digital getter, filtered getter, ignition. GetMethod by name
            // throws AmbiguousMatchException for an overloaded name. That is why the raw getter is
            // GetAdcValueForVirt rather than GetAdcValue, and GetValue and GetValueFiltered must
            // stay unique here.
            mVirtualExpressionObj = Activator.CreateInstance(lType
                , new object[] 
                { 
                    pConfig.SensorAdc
                    , pConfig.SensorDigital
                    , typeof(SensorConfigAdc).GetMethod("GetAdcValueForVirt")
                    , typeof(SensorConfigAdc).GetMethod("GetValue")            
                    , typeof(SensorConfigDigital).GetMethod("GetValue")
                    , typeof(SensorConfigAdc).GetMethod("GetValueFiltered")
                    , lIgnition
                });

        }

        /// <summary>
        /// Single-signature wrapper over GetAdcValue for reflection calls from generated code; a
        /// missing reading becomes -1.
        /// </summary>
        public int GetAdcValueForVirt(TrackingDataCell pCell)
        {
            return GetAdcValue(pCell, -1);
        }

        /// <summary>
        /// Translates the user expressions into C# and wraps them in one class.
        /// {sensor;default;from|to=value;...} expands to range conditionals. DIGI[n], ADCV[n],
        /// ADCF[n] and ADC[n] read other sensors by array position. VAL, GSM, SAT, HDOP, ALT and
        /// SPEED stand for the method parameters, and TimeToPrev is usable by its own name.
        /// </summary>
        private string GetSharpCode()
        {
            string lExp = VirtualSumExpression;

            // Ranges expand first, because their output repeats the sensor token and the passes
            // that follow rewrite it.
            lExp = ReplaceRanges(lExp);
            // ADCV and ADCF are rewritten before ADC because ADC is their prefix. Otherwise ADC
            // would match the start of ADCV[2] and produce invalid code.
            lExp = ReplaceSensor(lExp, "DIGI", "((bool)mDigiGetValue.Invoke(mDigiSensors.GetValue(", "), new object[] { pCell }))");
            lExp = ReplaceSensor(lExp, "ADCV", "((float)mAdcGetValue.Invoke(mAdcSensors.GetValue(", "), new object[] { pCell }))");
            lExp = ReplaceSensor(lExp, "ADCF", "((float)mAdcGetFilt.Invoke(mAdcSensors.GetValue(", "), new object[] { pCell, mIgnintion }))");
            lExp = ReplaceSensor(lExp, "ADC", "((int)mAdcGet.Invoke(mAdcSensors.GetValue(", "), new object[] { pCell }))");
            // String.Replace is ordinal and case-sensitive, so the inserted GetValue text is
            // untouched. Every occurrence is replaced, though, including inside longer uppercase
            // words such as INTERVAL.
            lExp = lExp.Replace("VAL", "pVal");
            lExp = lExp.Replace("GSM", "pGsm");
            lExp = lExp.Replace("SAT", "pSat");
            lExp = lExp.Replace("HDOP", "pHdop");
            lExp = lExp.Replace("ALT", "pAlt");
            lExp = lExp.Replace("SPEED", "pSpeed");

            // Without a CAN formula, the generated GetCanFormula simply returns 0.
            string lCanForm = "0";
            if (!String.IsNullOrEmpty(CAN.Formula))
            {
                lCanForm = CAN.Formula;

                lCanForm = ReplaceRanges(lCanForm);
                lCanForm = ReplaceSensor(lCanForm, "DIGI", "((bool)mDigiGetValue.Invoke(mDigiSensors.GetValue(", "), new object[] { pCell }))");
                lCanForm = ReplaceSensor(lCanForm, "ADCV", "((float)mAdcGetValue.Invoke(mAdcSensors.GetValue(", "), new object[] { pCell }))");
                lCanForm = ReplaceSensor(lCanForm, "ADCF", "((float)mAdcGetFilt.Invoke(mAdcSensors.GetValue(", "), new object[] { pCell, mIgnintion }))");
                lCanForm = ReplaceSensor(lCanForm, "ADC", "((int)mAdcGet.Invoke(mAdcSensors.GetValue(", "), new object[] { pCell }))");
                lCanForm = lCanForm.Replace("VAL", "pVal");
                lCanForm = lCanForm.Replace("GSM", "pGsm");
                lCanForm = lCanForm.Replace("SAT", "pSat");
                lCanForm = lCanForm.Replace("HDOP", "pHdop");
                lCanForm = lCanForm.Replace("ALT", "pAlt");
                lCanForm = lCanForm.Replace("SPEED", "pSpeed");
            }
            string lOutlineColor = OutlineColorExpression;

            lOutlineColor = ReplaceRanges(lOutlineColor);
            lOutlineColor = ReplaceSensor(lOutlineColor, "DIGI", "((bool)mDigiGetValue.Invoke(mDigiSensors.GetValue(", "), new object[] { pCell }))");
            lOutlineColor = ReplaceSensor(lOutlineColor, "ADCV", "((float)mAdcGetValue.Invoke(mAdcSensors.GetValue(", "), new object[] { pCell }))");
            lOutlineColor = ReplaceSensor(lOutlineColor, "ADCF", "((float)mAdcGetFilt.Invoke(mAdcSensors.GetValue(", "), new object[] { pCell, mIgnintion }))");
            lOutlineColor = ReplaceSensor(lOutlineColor, "ADC", "((int)mAdcGet.Invoke(mAdcSensors.GetValue(", "), new object[] { pCell }))");
            lOutlineColor = lOutlineColor.Replace("VAL", "pVal");
            lOutlineColor = lOutlineColor.Replace("GSM", "pGsm");
            lOutlineColor = lOutlineColor.Replace("SAT", "pSat");
            lOutlineColor = lOutlineColor.Replace("HDOP", "pHdop");
            lOutlineColor = lOutlineColor.Replace("ALT", "pAlt");
            lOutlineColor = lOutlineColor.Replace("SPEED", "pSpeed");

            // GetValue and GetCanFormula cast the expression to float and GetOutlineColor casts it
            // to uint. mAdcSensors.GetValue(n) yields the element at position n of the transport's
            // ADC array.
            string lCode = "using System;\r\n" +
            "              using System.Reflection;\r\n" +
            "              namespace GGExplorer.Common\r\n" +
            "              {\r\n" +
            "                    public class AdcSensorVirtualExp" + Index + "{\r\n" +
            "                        private Array mAdcSensors;\r\n" +
            "                        private Array mDigiSensors;\r\n" +
            "                        private MethodInfo mAdcGet;\r\n" +
            "                        private MethodInfo mAdcGetValue;\r\n" +
            "                        private MethodInfo mAdcGetFilt;\r\n" +
            "                        private MethodInfo mDigiGetValue;\r\n" +
            "                        private object mIgnintion;\r\n\r\n" +

            "                        public AdcSensorVirtualExp" + Index + "(" +
            "Array pAdcSensors" +
            ", Array pDigiSensors" +
            ", MethodInfo pAdcGet" +
            ", MethodInfo pAdcGetValue" +
            ", MethodInfo pDigiGetValue" +
            ", MethodInfo pAdcGetFilt" +
            ", object pIgnintion" +
            ")\r\n" +
            "                        {\r\n" +
            "                            mAdcSensors = pAdcSensors;\r\n" +
            "                            mDigiSensors = pDigiSensors;\r\n" +
            "                            mAdcGet = pAdcGet;\r\n" +
            "                            mAdcGetValue = pAdcGetValue;\r\n" +
            "                            mDigiGetValue = pDigiGetValue;\r\n" +
            "                            mAdcGetFilt = pAdcGetFilt;\r\n" +
            "                            mIgnintion = pIgnintion;\r\n" +
            "                        }\r\n\r\n" +

            "                        public float GetValue(int pVal, object pCell, float TimeToPrev, ushort pSpeed, short pGsm, byte pSat, byte pHdop, short pAlt)\r\n" +
            "                        {\r\n" +
            "                            return (float)(" + lExp + ");\r\n" +
            "                        }\r\n\r\n" +

            "                        public float GetCanFormula(int pVal, object pCell, float TimeToPrev, ushort pSpeed, short pGsm, byte pSat, byte pHdop, short pAlt)\r\n" +
            "                        {\r\n" +
            "                            return (float)(" + lCanForm + ");\r\n" +
            "                        }\r\n\r\n" +

            "                        public uint GetOutlineColor(int pVal, object pCell, float TimeToPrev, ushort pSpeed, short pGsm, byte pSat, byte pHdop, short pAlt)\r\n" +
            "                        {\r\n" +
            "                            return (uint)(" + lOutlineColor + ");\r\n" +
            "                        }\r\n" +
            "                    }\r\n" +
            "              }";

            return lCode;
        }

        /// <summary>
        /// Replaces every {...} block with the conditional that ParseRange builds and copies other
        /// characters unchanged. Blocks cannot nest: the first '}' closes a block, and a block
        /// without one throws.
        /// </summary>
        private string ReplaceRanges(string pCode)
        {
            StringBuilder lSB = new StringBuilder();
            for (int i = 0; i < pCode.Length; i++)
            {
                char lChar = pCode[i];
                if (lChar == '{')
                {
                    StringBuilder lRange = new StringBuilder(pCode.Length);
                    i++;
                    for (; i < pCode.Length; i++)
                    {
                        lChar = pCode[i];
                        if (lChar == '}') { break; }
                        lRange.Append(lChar);
                    }
                    if (lChar != '}')
                    {
                        throw new Exception("Діапазони '" + lRange.ToString() + "' не завершено");
                    }
                    lSB.Append(ParseRange(lRange.ToString()));
                }
                else
                {
                    lSB.Append(lChar);
                }
            }
            return lSB.ToString();
        }

        /// <summary>
        /// Turns sensor;default;from|to=value;... into conditionals tested in order with inclusive
        /// bounds. Example: ADC[1];0;0|10=1;11|20=2 becomes ((ADC[1]&gt;=0&amp;&amp;ADC[1]&lt;=10)
        /// ? (1) : (ADC[1]&gt;=11&amp;&amp;ADC[1]&lt;=20) ? (2) : 0). Fewer than three fields, a
        /// range without exactly one '=', or bounds without exactly one '|' throw.
        /// </summary>
        private string ParseRange(string pRangeCode)
        {
            string[] lRange = pRangeCode.Split(';');
            if (lRange.Length < 3)
            {
                throw new Exception("Діапазони '" + pRangeCode + "' не мають 3-х полів");
            }
            StringBuilder lResult = new StringBuilder(pRangeCode.Length);
            var lSensor = lRange[0];
            var lDef = lRange[1];
            lResult.Append('(');
            for (int i = 2; i < lRange.Length; i++)
            {
                string[] lRangeParam = lRange[i].Split('=');
                if (lRangeParam.Length != 2)
                {
                    throw new Exception("Діапазони '" + lRange[i] + "' не мають знаку =");
                }
                var lValue = lRangeParam[1];
                string[] lFromTo = lRangeParam[0].Split('|');
                if (lFromTo.Length != 2)
                {
                    throw new Exception("Діапазони '" + lRangeParam[0] + "' не мають знаку |");
                }
                lResult.Append('(');
                // The sensor text is repeated verbatim in every comparison, so it is evaluated
                // again for each range tested.
                lResult.Append(lSensor);
                lResult.Append(">=");
                lResult.Append(lFromTo[0]);
                lResult.Append("&&");
                lResult.Append(lSensor);
                lResult.Append("<=");
                lResult.Append(lFromTo[1]);
                lResult.Append(") ? (");
                lResult.Append(lValue);
                lResult.Append(") : ");
            }
            lResult.Append(lDef);
            lResult.Append(')');
            return lResult.ToString();
        }

        /// <summary>
        /// Rewrites each TOKEN[index] as prefix + index + suffix. Example: ADC[3]*2 becomes
        /// ((int)mAdcGet.Invoke(mAdcSensors.GetValue(3), new object[] { pCell }))*2. Input with no
        /// occurrence is returned as the same string.
        /// </summary>
        private string ReplaceSensor(string pCode, string pSearchVal, string pPreReplaceVal, string pPostReplaceVal)
        {
            StringBuilder lResult = new StringBuilder(pCode.Length * 2);
            int lSearchPos = 0;
            while (true)
            {
                int lPos = lSearchPos >= pCode.Length ? -1 : pCode.IndexOf(pSearchVal, lSearchPos);
                if (lPos < 0)
                {
                    if (lResult.Length > 0)
                    {
                        lResult.Append(pCode, lSearchPos, pCode.Length - lSearchPos);
                        return lResult.ToString();
                    }
                    return pCode;
                }
                lResult.Append(pCode, lSearchPos, lPos - lSearchPos);
                lResult.Append(pPreReplaceVal);
                int lStart = lPos;
                lPos = pCode.Length;
                // Starts one character past the token, skipping the '[' without checking it.
                // Characters up to ']' form the index; without a ']' the rest of the text is
                // consumed.
                for (int j = lStart + pSearchVal.Length + 1; j < pCode.Length; j++)
                {
                    var lChar = pCode[j];
                    if (lChar == ']')
                    {
                        lPos = j + 1;
                        break;
                    }
                    lResult.Append(lChar);
                }
                lSearchPos = lPos;
                lResult.Append(pPostReplaceVal);
            }
        }

        /// <summary>
        /// Overload that returns pNaN instead of null for a missing reading.
        /// </summary>
        public int GetAdcValue(TrackingDataCell pCell, int pNaN)
        {
            int? lRes = GetAdcValue(pCell);
            if (!lRes.HasValue) { return pNaN; }
            return lRes.Value;
        }
        /// <summary>
        /// A cell stores only the channels present in ADCMask32, packed in bit order, so the array
        /// position is the count of set bits below this channel's bit. Example: with mask 0b1011
        /// and Index 3, bit 3 is set and bits 0 and 1 lie below it, so the reading is ADC[2]. Null
        /// means no ADC array or a clear bit.
        /// </summary>
        public int? GetAdcValue(TrackingDataCell pCell)
        {
            if (pCell.ADC == null) { return null; }

            uint lMask = 1u << Index;
            if ((pCell.ADCMask32 & lMask) == 0) { return null; }

            int lResultIndex = 0;
            for (uint lMask1 = 1; lMask1 < lMask; lMask1 <<= 1)
            {
                if ((pCell.ADCMask32 & lMask1) != 0)
                {
                    lResultIndex++;
                }

            }

            // The stored value is cast to short, so only its low 16 bits are kept as a signed
            // reading.
            return (short)pCell.ADC[lResultIndex];
        }

        /// <summary>
        /// Returns a smoothed value cached in ADCFiltered[Index]. With an ignition sensor and
        /// IgnitionTinkDots above zero, it finds the nearest cell at or before this one that has
        /// ignition on, a value and enough ignition-on neighbours; failing that, the nearest such
        /// cell after it. It then averages up to 9 values moving away from this cell. When the cell
        /// found is this cell itself, or no search ran, the plain GetValue is used.
        /// </summary>
        public float GetValueFiltered(TrackingDataCell pCell, SensorConfigDigital pIgnintion = null)
        {
            if (pCell.ADCFiltered == null)
            {
                pCell.ADCFiltered = new float[32];
                for (int j = 0; j < 32; j++)
                {
                    pCell.ADCFiltered[j] = float.NegativeInfinity;
                }
            }

            if (Single.IsNegativeInfinity(pCell.ADCFiltered[Index]))
            {
                TrackingDataCell lFirstCell = pCell;
                bool lSearchForward = false;
                if (pIgnintion != null && IgnitionTinkDots > 0)
                {

                    lFirstCell = SearchValueWithIgnintionBackward(pCell, pIgnintion);
                    if (lFirstCell == null)
                    {
                        lFirstCell = SearchValueWithIgnintionForward(pCell, pIgnintion);
                        lSearchForward = true;
                        if (lFirstCell == null)
                        {
                            lFirstCell = pCell;
                        }
                    }
                }

                if (lFirstCell != null && lFirstCell != pCell)
                {
                    int lMaxCount = 1;
                    // The found cell is the first of up to 9 values. lMaxCount grows only after a
                    // value is added, so it serves as the divisor. Example: found 10.0, then 12.0
                    // and 14.0, then a failing cell, gives 36 / 3 = 12.0.
                    float lSum = GetValue(lFirstCell);
                    if (lSearchForward)
                    {
                        lFirstCell = lFirstCell.Next;
                    }
                    else
                    {
                        lFirstCell = lFirstCell.Prev;
                    }

                    TrackingDataCell lCurrCell;
                    for (lMaxCount = 1; lMaxCount < 9 && lFirstCell != null; lFirstCell = lCurrCell, lMaxCount++)
                    {

                        if (lFirstCell.HasFlag(ETrackingDataFlags.HaltReplacement))
                        {
                            if (lSearchForward)
                            {
                                lFirstCell = lFirstCell.Halt.StartCell;
                            }
                            else
                            {
                                lFirstCell = lFirstCell.Halt.EndCell;
                            }
                        }

                        // Averaging stops where ignition is off or its run is too short, so
                        // readings from another ignition period are not mixed in.
                        if (!CheckIgnintionSpace(lFirstCell, pIgnintion)) { break; }
                        float lCurVal = GetValueInternal(lFirstCell, float.NaN);
                        if (float.IsNaN(lCurVal)) { break; }
                        lSum += lCurVal;

                        lCurrCell = (lSearchForward ? lFirstCell.Next : lFirstCell.Prev);
                    }
                    lSum = lSum / lMaxCount;

                    pCell.ADCFiltered[Index] = lSum;

                }
                else if (lFirstCell.ADCFiltered != null && !Single.IsNegativeInfinity(lFirstCell.ADCFiltered[Index]))
                {
                    pCell.ADCFiltered[Index] = lFirstCell.ADCFiltered[Index];
                }
                else
                {
                    // Reached when the search settled on this cell itself or no ignition search
                    // ran.
                    pCell.ADCFiltered[Index] = GetValue(lFirstCell);
                }

            }

            return pCell.ADCFiltered[Index];
        }

        /// <summary>
        /// Walks back from the cell, itself included, to the first cell with ignition on, a value,
        /// and a pass from CheckIgnintionSpace. Returns null at the track start.
        /// </summary>
        private TrackingDataCell SearchValueWithIgnintionBackward(TrackingDataCell pCell, SensorConfigDigital pIgnintion)
        {
            TrackingDataCell lCell = pCell;
            while (lCell != null)
            {
                if (lCell.HasFlag(ETrackingDataFlags.HaltReplacement)) { lCell = lCell.Halt.EndCell; }
                if (pIgnintion.GetValue(lCell) && !float.IsNaN(GetValueInternal(lCell, float.NaN)) && CheckIgnintionSpace(lCell, pIgnintion))
                {
                    return lCell;
                }
                lCell = lCell.Prev;
            }
            return null;
        }

        /// <summary>
        /// Mirror of the backward search, walking forward until the track end.
        /// </summary>
        private TrackingDataCell SearchValueWithIgnintionForward(TrackingDataCell pCell, SensorConfigDigital pIgnintion)
        {
            TrackingDataCell lCell = pCell;
            while (lCell != null)
            {
                if (lCell.HasFlag(ETrackingDataFlags.HaltReplacement)) { lCell = lCell.Halt.StartCell; }
                if (pIgnintion.GetValue(lCell) && !float.IsNaN(GetValueInternal(lCell, float.NaN)) && CheckIgnintionSpace(lCell, pIgnintion))
                {
                    return lCell;
                }
                lCell = lCell.Next;
            }
            return null;
        }

        /// <summary>
        /// True when ignition is on at the cell and at IgnitionTinkDots consecutive cells both
        /// before and after it. Example with 2: the cell and its two predecessors must be on, which
        /// drives the counter to -1, and then the cell and its two successors. With 0 only the cell
        /// itself must be on. The forward pass runs only when the backward pass succeeds.
        /// </summary>
        private bool CheckIgnintionSpace(TrackingDataCell pCell, SensorConfigDigital pIgnintion)
        {
            TrackingDataCell lPrevCell = pCell;
            int lIgnTinkDots = IgnitionTinkDots;
            while (lPrevCell != null && pIgnintion.GetValue(lPrevCell) && lIgnTinkDots-- > 0)
            {
                lPrevCell = lPrevCell.Prev;
                if (lPrevCell != null && lPrevCell.HasFlag(ETrackingDataFlags.HaltReplacement)) { lPrevCell = lPrevCell.Halt.EndCell; }
            }
            if (lIgnTinkDots < 0)
            {
                lPrevCell = pCell;
                lIgnTinkDots = IgnitionTinkDots;
                while (lPrevCell != null && pIgnintion.GetValue(lPrevCell) && lIgnTinkDots-- > 0)
                {
                    lPrevCell = lPrevCell.Next;
                    if (lPrevCell != null && lPrevCell.HasFlag(ETrackingDataFlags.HaltReplacement)) { lPrevCell = lPrevCell.Halt.StartCell; }
                }
                return lIgnTinkDots < 0;
            }
            return false;
        }
        /// <summary>
        /// Stores an externally computed filtered value. When the cache is missing, it is created
        /// with every slot set to negative infinity, so GetValueFiltered still computes the other
        /// channels.
        /// </summary>
        public void SetFilteredValue(TrackingDataCell pCell, float pValue)
        {
            if (pCell.ADCFiltered == null)
            {
                if (pCell.DEventTime.Hour == 9) { pCell.Reserved++; }

                // A cache created here has TransportAdcCount slots rather than the 32 that
                // GetValueFiltered allocates, so Index must be below TransportAdcCount.
                pCell.ADCFiltered = new float[TransportAdcCount];
                for (int j = 0; j < TransportAdcCount; j++)
                {
                    pCell.ADCFiltered[j] = float.NegativeInfinity;
                }
            }

            pCell.ADCFiltered[Index] = pValue;
        }


        /// <summary>
        /// Shallow copy: the line descriptors, CAN settings, filter, detector, calibration, parsed
        /// ranges and compiled expression objects are shared with the original. The filter and
        /// detector still point their Adc at the original sensor.
        /// </summary>
        public SensorConfigAdc Clone()
        {
            return (SensorConfigAdc)this.MemberwiseClone();
        }

        /// <summary>
        /// Evaluates the compiled outline-color expression for a cell and compiles it on first use
        /// without a lock. The raw reading is passed as VAL, or -1 when missing. Returns color 0
        /// when no method is available.
        /// </summary>
        public ColorGL GetOutlineColor(TrackingDataCell pCell)
        {
            // Requires pCell.Transport, since its configuration supplies the sensor arrays for
            // compiling.
            if (mOutlineColorMethod == null) { CompileVirtualExpression(pCell.Transport.Config); }
            if (mOutlineColorMethod != null)
            {
                float lDeltaTimeFromPrevEventForVirtualSum = pCell.Prev == null ? 0.0f : (pCell.EventTime - pCell.Prev.EventTime);

                return new ColorGL((uint)mOutlineColorMethod.Invoke(mVirtualExpressionObj
                    , new object[]   
                        {
                            GetAdcValue(pCell, -1),
                            pCell,
                            lDeltaTimeFromPrevEventForVirtualSum,
                            pCell.Speed,
                            (short)pCell.GSMLevelCalc,
                            pCell.SatelliteCount,
                            pCell.GPSAccuracy,
                            pCell.Alt
                        }));
            }
            return new ColorGL(0);
        }

        /// <summary>
        /// Checks only the mask bit, not whether the reading is in range or converts to a number.
        /// </summary>
        public bool HasValue(TrackingDataCell pCell)
        {
            return (pCell.ADCMask32 & (1 << Index)) != 0;
        }

        /// <summary>
        /// Without label ranges, the value is formatted with FormatString, or with two decimals
        /// plus UnitShortName when that is empty; NaN gives an empty string. With ranges, the first
        /// one where From &lt;= value &lt; To, or where Formula.FloatCompare finds the value equal
        /// to From, supplies the label. Example: ranges 0-1 Off and 1-2 On map 1.0 to On.
        /// </summary>
        public string GetStringValue(float pValue)
        {
            var lRanges = GetStringRanges();
            if (lRanges.Count == 0)
            {
                if (!float.IsNaN(pValue))
                {
                    return string.Format((string.IsNullOrEmpty(FormatString) ? "{0:f2}" + this.UnitShortName : FormatString), pValue);
                }
            }
            else
            {
                for (int i = 0; i < lRanges.Count; i++)
                {
                    var lItem = lRanges[i];
                    if ((lItem.From <= pValue && lItem.To > pValue) || Formula.FloatCompare(pValue, lItem.From) == 0)
                    {
                        return lItem.Value;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Labels the filtered value, so the ignition rules of GetValueFiltered apply.
        /// </summary>
        public string GetStringValue(TrackingDataCell pCell, SensorConfigDigital pIgnintion)
        {
            return GetStringValue(GetValueFiltered(pCell, pIgnintion));
        }

        /// <summary>
        /// Parses StringRanges into from/to/label triples once and caches them until Load resets
        /// the cache. The returned list is the cache itself. Example: 0|1|Off|1|2|On| splits into 7
        /// parts and yields two ranges.
        /// </summary>
        public List<SensorStringRange> GetStringRanges()
        {
            if (mStringRanges == null)
            {
                mStringRanges = new List<SensorStringRange>();
                string[] lRange = StringRanges.Split('|');

                for (int i = 0; i < lRange.Length; i += 3)
                {
                    // Stops at an incomplete trailing triple, such as the single empty part after
                    // the final '|'.
                    if (i > lRange.Length - 3) { break; }
                    SensorStringRange lItem = new SensorStringRange();
                    lItem.From = CConvert.GetFloat(lRange[i]);
                    lItem.To = CConvert.GetFloat(lRange[i + 1]);
                    lItem.Value = lRange[i + 2];
                    mStringRanges.Add(lItem);
                }
            }
            return mStringRanges;
        }
    }
}
