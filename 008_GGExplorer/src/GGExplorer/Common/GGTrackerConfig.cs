/*
 * Holds one tracker's settings and its firmware flashing state, and turns them to and from an XML
 * string whose root is GGTrackerConfig. Settings are stored as child elements and flashing state
 * as attributes of the root. LoadConfig reads both back into a fresh instance bound to a tracker
 * row, and SaveConfig writes them out. Instances come only from LoadConfig because the constructor
 * is private. Feature checks parse FirmwareVersion as an integer and compare it with fixed build
 * numbers.
 */
using System;
using System.Text;
using gartenix.Core;
using System.Xml;
using System.Data;
using GGExplorer.DataLib;
using gartenix.Data;

namespace GGExplorer.Common
{
    public class GGTrackerConfig
    {
        public const int FirmwareVersionTORT = 2500;
        public const int FirmwareSupportExtConfig = 5220;

        /// <summary>
        /// Tracker row this config belongs to; it supplies the hardware prefix in HWVersion and the
        /// SimNumber fallback in LoadConfig.
        /// </summary>
        private GGExplorer.DataLib.TTrackerRow mTracker;

        public string FtpUrl = "ftpuser:<FTP_PASSWORD>@ftp.vendor.example:21";
        public byte ResponseTimeout = 60;
        public ushort ServerPort = 4011;
        public string Description = "";
        public string HardwareVersion = "";
        public string FirmwareVersion = "";
        /// <summary>
        /// -1 is the marker that LoadConfig replaces with the tracker row's Phone when no SimNumber
        /// element was read.
        /// </summary>
        public int SimNumber = -1;
        public string PhoneNumber = "";
        public string TelitVersion = "";
        public string MKVersion = "";
        /// <summary>
        /// MaxValue means no upgrade time has been stored.
        /// </summary>
        public DateTime TortUpgradeTime = DateTime.MaxValue;

        public int CommandToSend = -1;
        public string CommandArguments = "";

        public int FlashTryCount = 0;
        public int FlashTimeout = 0;
        public DateTime FlashStartTime = DateTime.MinValue;
        public DateTime FlashLastTry = DateTime.MinValue;
        public long FlashStartBy = 0L;
        public int FlashFailCount = 0;
        public DateTime FlashStatusTime = DateTime.MinValue;
        public EGGTrackerFlashStatus FlashStatus;
        public string FlashSuccessVersion = "";

        private GGTrackerConfig(GGExplorer.DataLib.TTrackerRow pTracker)
        {
            mTracker = pTracker;
        }

        /// <summary>
        /// True only while every condition holds: at least one try, a timeout of at least 15, a
        /// recorded start time and starter, and one of five listed statuses. For example, tries 1,
        /// timeout 15, starter 7 and status Sent give true, while the same values with timeout 14
        /// give false.
        /// </summary>
        public bool IsFlashingNow
        {
            get
            {
                return FlashTryCount > 0
                    && FlashTimeout >= 15 // 15 секунд
                    && FlashStartTime > DateTime.MinValue
                    && FlashStartBy > 0L
                    && (
                        FlashStatus == EGGTrackerFlashStatus.Retry
                        || FlashStatus == EGGTrackerFlashStatus.Sent
                        || FlashStatus == EGGTrackerFlashStatus.AttemptFail
                        || FlashStatus == EGGTrackerFlashStatus.Started
                        || FlashStatus == EGGTrackerFlashStatus.ResetSent
                    );
            }
        }

        public string HWVersion
        {
            // With a tracker row the result is its TrackerFace text, a colon and HardwareVersion;
            // without a row it is HardwareVersion alone.
            get { return (mTracker == null ? "" : mTracker.TrackerFace.ToString() + ":") + this.HardwareVersion; }
        }

        public string FWVersion
        {
            get { return this.FirmwareVersion; }
        }

        public bool SupportSettingsHarvester
        {
            get
            {
                // The bound is inclusive: build 6939 qualifies and 6938 does not.
                return FirmwareVersionInt >= 6939;
            }
        }

        public int FirmwareVersionInt
        {
            get
            {
                return CConvert.GetInt(FirmwareVersion);
            }
        }

        public bool IsTORT
        {
            get
            {
                // Strict comparison: build 2500 is not TORT, but 2501 is.
                return FirmwareVersionInt > FirmwareVersionTORT;
            }
        }

        /// <summary>
        /// Builds a config from the XML text, starting from the field defaults. Unknown element or
        /// attribute names are skipped. Any exception while parsing is logged and swallowed, so
        /// fields read before it keep their values and the rest keep their defaults. The SimNumber
        /// fallback runs after that in every case.
        /// </summary>
        internal static GGTrackerConfig LoadConfig(string pXml, GGExplorer.DataLib.TTrackerRow pTracker)
        {
            GGTrackerConfig lConfig = new GGTrackerConfig(pTracker);
            try
            {
                XmlDocument lDoc = new XmlDocument();
                // With no resolver, external resources referenced by the document are not fetched
                // while loading.
                lDoc.XmlResolver = null;
                lDoc.LoadXml(pXml);
                // If the root has another name this is null, the loop below throws, and the catch
                // leaves the defaults in place.
                XmlElement lRoot = lDoc["GGTrackerConfig"];
                foreach (XmlElement lElement in lRoot)
                {
                    switch (lElement.Name)
                    {
                        case "FtpUrl":
                            lConfig.FtpUrl = lElement.InnerText;
                            break;
                        case "ResponseTimeout":
                            // The int is narrowed to a byte, so in an unchecked context 300 would
                            // become 44.
                            lConfig.ResponseTimeout = (byte)CConvert.GetInt(lElement.InnerText);
                            break;
                        case "ServerPort":
                            lConfig.ServerPort = (ushort)CConvert.GetInt(lElement.InnerText);
                            break;
                        case "Description":
                            lConfig.Description = lElement.InnerText;
                            break;
                        case "HardwareVersion":
                            lConfig.HardwareVersion = lElement.InnerText;
                            break;
                        case "FirmwareVersion":
                            lConfig.FirmwareVersion = lElement.InnerText;
                            break;
                        case "SimNumber":
                            lConfig.SimNumber = CConvert.GetInt(lElement.InnerText);
                            break;
                        case "PhoneNumber":
                            lConfig.PhoneNumber = lElement.InnerText;
                            break;
                        case "TelitVersion":
                            lConfig.TelitVersion = lElement.InnerText;
                            break;
                        case "MKVersion":
                            lConfig.MKVersion = lElement.InnerText;
                            break;
                        case "TortUpgradeTime":
                            // The element holds a Unix time number, which is converted here and
                            // shifted to local time. SaveConfig applies the reverse shift to
                            // universal time before converting back.
                            lConfig.TortUpgradeTime = CConvert.UnixTimeToDateTime(CConvert.GetInt(lElement.InnerText)).ToLocalTime();
                            break;
                        case "CommandToSend":
                            lConfig.CommandToSend = CConvert.GetInt(lElement.InnerText);
                            break;
                        case "CommandArguments":
                            lConfig.CommandArguments = lElement.InnerText;
                            break;
                    }
                }
                // Flashing state lives in root attributes rather than child elements, matching
                // where SaveConfig writes it.
                foreach (XmlAttribute lAttr in lRoot.Attributes)
                {
                    switch (lAttr.Name)
                    {
                        case "FlashFailCount":
                            lConfig.FlashFailCount = CConvert.GetInt(lAttr.Value);
                            break;
                        case "FlashLastTry":
                            lConfig.FlashLastTry = CConvert.GetDateTime(lAttr.Value);
                            break;
                        case "FlashStartBy":
                            lConfig.FlashStartBy = CConvert.GetLong(lAttr.Value);
                            break;
                        case "FlashStartTime":
                            lConfig.FlashStartTime = CConvert.GetDateTime(lAttr.Value);
                            break;
                        case "FlashStatus":
                            // The status is stored as its integer value and cast back without a
                            // range check, so an unknown number yields an enum value that no named
                            // member matches.
                            lConfig.FlashStatus = (EGGTrackerFlashStatus)CConvert.GetInt(lAttr.Value);
                            break;
                        case "FlashStatusTime":
                            lConfig.FlashStatusTime = CConvert.GetDateTime(lAttr.Value);
                            break;
                        case "FlashSuccessVersion":
                            lConfig.FlashSuccessVersion = lAttr.Value;
                            break;
                        case "FlashTimeout":
                            lConfig.FlashTimeout = CConvert.GetInt(lAttr.Value);
                            break;
                        case "FlashTryCount":
                            lConfig.FlashTryCount = CConvert.GetInt(lAttr.Value);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Instance.AppendError(ex);
            }

            // A value still at -1 means no SimNumber element was read or parsing failed first, so
            // the number is taken from the tracker row's Phone, cast to int.
            if (lConfig.SimNumber == -1)
            {
                lConfig.SimNumber = (int)pTracker.Phone;
            }

            return lConfig;
        }


        /// <summary>
        /// Serializes every field back into the layout that LoadConfig reads and returns the text.
        /// </summary>
        public static string SaveConfig(GGTrackerConfig pConfig)
        {
            StringBuilder lBuilder = new StringBuilder();
            System.Xml.XmlWriter lWriter = System.Xml.XmlWriter.Create(lBuilder);
            lWriter.WriteStartElement("GGTrackerConfig");
            // Attributes must be written right after WriteStartElement and before any child
            // element, so all flashing fields come first.
            lWriter.WriteAttributeString("FlashFailCount", pConfig.FlashFailCount.ToString());
            lWriter.WriteAttributeString("FlashLastTry", pConfig.FlashLastTry.ToString());
            lWriter.WriteAttributeString("FlashStartBy", pConfig.FlashStartBy.ToString());
            lWriter.WriteAttributeString("FlashStartTime", pConfig.FlashStartTime.ToString());
            // Written as the enum's integer so that LoadConfig's integer cast restores it.
            lWriter.WriteAttributeString("FlashStatus", ((int)pConfig.FlashStatus).ToString());
            lWriter.WriteAttributeString("FlashStatusTime", pConfig.FlashStatusTime.ToString());
            lWriter.WriteAttributeString("FlashSuccessVersion", pConfig.FlashSuccessVersion.ToString());
            lWriter.WriteAttributeString("FlashTimeout", pConfig.FlashTimeout.ToString());
            lWriter.WriteAttributeString("FlashTryCount", pConfig.FlashTryCount.ToString());
            lWriter.WriteElementString("FtpUrl", pConfig.FtpUrl);
            lWriter.WriteElementString("ResponseTimeout", pConfig.ResponseTimeout.ToString());
            lWriter.WriteElementString("ServerPort", pConfig.ServerPort.ToString());
            lWriter.WriteElementString("Description", pConfig.Description);
            lWriter.WriteElementString("HardwareVersion", pConfig.HardwareVersion);
            lWriter.WriteElementString("FirmwareVersion", pConfig.FirmwareVersion);
            lWriter.WriteElementString("SimNumber", pConfig.SimNumber.ToString());
            lWriter.WriteElementString("PhoneNumber", pConfig.PhoneNumber);
            lWriter.WriteElementString("TelitVersion", pConfig.TelitVersion);
            lWriter.WriteElementString("MKVersion", pConfig.MKVersion);
            // DateTime.MaxValue, the default, is not written, so LoadConfig keeps its default.
            if (pConfig.TortUpgradeTime != DateTime.MaxValue)
                lWriter.WriteElementString("TortUpgradeTime", CConvert.DateTimeToUnixTime(pConfig.TortUpgradeTime.ToUniversalTime()).ToString());
            lWriter.WriteElementString("CommandToSend", pConfig.CommandToSend.ToString());
            lWriter.WriteElementString("CommandArguments", pConfig.CommandArguments.ToString());
            lWriter.WriteEndElement();
            // Flush and Close push buffered output into the StringBuilder before it is read.
            lWriter.Flush();
            lWriter.Close();
            return lBuilder.ToString();
        }
    }
}
