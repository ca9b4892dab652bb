/*
 * Finds a halt in a GPS track, starting at a given cell. CheckForHalt collects cells while points
 * stay within Radius meters of a running centroid. It stops when enough points in a row fall
 * outside that radius or when CheckLineDrive sees steady forward motion. CheckDotSpeedAndDist
 * marks points whose jump from the previous point is not backed by the reported speeds; these stay
 * in the halt but do not move the centroid. A Halt is returned only if it reaches MinDots cells
 * and lasts MinTime seconds. Settings are saved to XML as child elements (SaveV1) or as attributes
 * (SaveV2), and Load reads both forms.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using GGExplorer.Client.Forms.Transport;
using gartenix.Calc;
using gartenix.Core;

namespace GGExplorer.Common {
    internal class HaltDetectorSimple : IHaltDetector {
        /// <summary>
        /// Minimum halt length in seconds, compared with the Halt's TimeSpan.TotalSeconds; the
        /// default is 30.
        /// </summary>
        public int MinTime { get; set; }
        /// <summary>
        /// Passed unchanged to the Halt constructor; the default is 120000.
        /// </summary>
        public int StopTime { get; set; }
        public string Name { get { return "Просте визначення стоянок"; } }
        public bool Enabled { get; set; }
        /// <summary>
        /// Optional ignition sensor; when it is null, all ignition conditions are skipped.
        /// </summary>
        public SensorConfigDigital Ignintion { get; set; }
        /// <summary>
        /// When above zero, each GPS point is pulled toward the current centroid by HDOPCoef times
        /// its GPSAccuracy before the tests; zero turns this off.
        /// </summary>
        public float HDOPCoef;
        /// <summary>
        /// When true and Ignintion is set, cells with the ignition off count as halt cells whatever
        /// their speed or position.
        /// </summary>
        public bool HaltOnIgnintion;

        /// <summary>
        /// The first cell must be at or below this speed to start a halt, unless the ignition rule
        /// applies.
        /// </summary>
        public byte SpeedStop = 2;
        public float Radius = 50.0f; //в метрах
        /// <summary>
        /// Cells slower than this make CheckLineDrive report no driving.
        /// </summary>
        public byte SpeedDrive = 2;
        public float AngleDriveStart = -90; //в градусах
        public float AngleDriveEnd = +90; //в градусах
        /// <summary>
        /// How many consecutive passing turn checks CheckLineDrive needs before the halt ends.
        /// </summary>
        public byte DotsToRun = 1;
        /// <summary>
        /// Largest allowed excess, in percent, of measured distance over speed-derived distance in
        /// CheckDotSpeedAndDist.
        /// </summary>
        public float SpeedCorrelationDistPerc = 20;
        /// <summary>
        /// Points in a row outside Radius that end the scan; any point inside resets the count.
        /// </summary>
        public byte DotOutsideRadius = 1;
        /// <summary>
        /// Minimum number of collected cells; zero or less turns this check off.
        /// </summary>
        public int MinDots = 1;

        public HaltDetectorSimple() {
            MinTime = 30;
            StopTime = 2*60*1000;
            Enabled = true;
        }
        /// <summary>
        /// Returns null when the start cell cannot begin a halt or the collected run is too short
        /// or too brief. Cells without GPS, cells with the ignition off under HaltOnIgnintion, and
        /// cells that fail the speed check are all included, but they leave the centroid unchanged.
        /// </summary>
        public Halt CheckForHalt(IList<TrackingDataCell> pCells, int pFromIndex) {
            // The start cell needs GPS, or, when an ignition sensor is set, at least the ignition
            // off. It must then be at or below SpeedStop, unless HaltOnIgnintion is on and the
            // ignition is off.
            TrackingDataCell firstCell = pCells[pFromIndex];
            //Якщо не було GPS або не працювало запалення
            if (!(Ignintion == null ? firstCell.HasGPS : firstCell.HasGPS | !Ignintion.GetValue(firstCell)))
                return null;

            //Перевірка швидкості
            if (firstCell.Speed > SpeedStop && !(HaltOnIgnintion && Ignintion != null && !(Ignintion.GetValue(firstCell))))
                return null;
            
            //Перевірка точек отосительно центра тяжести (радиус до центра тяжести)
            var cells = new List<TrackingDataCell>();
            // centr is the running mean of centerSum over sumCount; the loop starts again at
            // pFromIndex, so the first cell is tested like any other.
            Vector2F centr = firstCell.Position;
            Vector2F centerSum = firstCell.Position;
            int sumCount = 1;

            int dotOutsideRadiusCount = 0;

            for (int i = pFromIndex; i < pCells.Count; i++) {
                var cell = pCells[i];

                if (!cell.HasGPS) {
                    cells.Add(cell);
                    continue;
                }

                if (HaltOnIgnintion && Ignintion != null && !(Ignintion.GetValue(cell))) {
                    cells.Add(cell);                    
                    continue;
                }

                // Example: HDOPCoef 0.1 and GPSAccuracy 2 scale the offset to the centroid by 0.2,
                // moving the point a fifth of the way toward it.
                if (HDOPCoef > 0) {
                    Vector2F diff = centr - cell.Position;
                    diff = diff * HDOPCoef * cell.GPSAccuracy;
                    cell.Position = cell.Position + diff;
                }

                // Implausible jumps are kept as halt cells but change neither the centroid nor the
                // outside count.
                if (!CheckDotSpeedAndDist(cell, i, pCells)) {
                    cells.Add(cell);
                    continue;
                }

                //Перевірка точек отосительно центра тяжести (радиус до центра тяжести)
                if (GeoTools.GetMeterDistance(cell.Position, centr, 0) <= Radius) {
                    // Inside Radius: reset the outside streak and add the point to the running
                    // mean; for example, points (0,0) and (10,0) give a centre of (5,0).
                    dotOutsideRadiusCount = 0;
                    centerSum += cell.Position;
                    sumCount++;
                    centr = centerSum / sumCount;
                } else {
                    // Outside points are not added; with the default DotOutsideRadius of 1, the
                    // first such point ends the scan.
                    dotOutsideRadiusCount++;
                    if (dotOutsideRadiusCount >= DotOutsideRadius)
                        break;
                }

                // When steady driving starts at this cell, the halt ends without adding it.
                if (CheckLineDrive(i, pCells))
                    break;

                cells.Add(cell);
            }
            // The count includes every gathered cell, including those without GPS and those that
            // failed the speed check.
            if (MinDots > 0 && cells.Count < MinDots)
                return null;

            // Needed because MinDots can be zero or negative, which disables the check above.
            if (cells.Count == 0) 
                return null;

            // The duration check runs on the built Halt, so it uses whatever span Halt derives
            // from these cells.
            var ret = new Halt(cells, StopTime, true);
            if (ret.TimeSpan.TotalSeconds < MinTime) 
                return null;

            return ret;
        }
        /// <summary>
        /// Walks forward from pIndex. The first cell only becomes prevCell; each later cell needs a
        /// next cell with GPS, at least 0.1 m to both neighbours and a turn angle within
        /// AngleDriveStart to AngleDriveEnd degrees. A cell below SpeedDrive, a cell without GPS or
        /// the end of the list returns false. With the default DotsToRun of 1, cells pIndex and
        /// pIndex+1 must be moving and pIndex+2 must have GPS.
        /// </summary>
        bool CheckLineDrive(int pIndex, IList<TrackingDataCell> pCells) {
            TrackingDataCell prevCell = null;
            int sumCount = 0;
            while (true) {

                if (pIndex >= pCells.Count)
                    return false;
                var cell = pCells[pIndex];
                if (!cell.HasGPS)
                    return false;

                if (cell.Speed < SpeedDrive)
                    return false;

                if (prevCell != null) {
                    if (pIndex + 1 >= pCells.Count)
                        return false;
                    var nextCell = pCells[pIndex + 1];
                    if (!nextCell.HasGPS)
                        return false;

                    if (GeoTools.GetMeterDistance(cell.Position, prevCell.Position, 0) < 0.1)
                        return false;
                    if (GeoTools.GetMeterDistance(cell.Position, nextCell.Position, 0) < 0.1)
                        return false;
                    // Converts radians to degrees; for example, a turn of π/4 gives 45, which is
                    // inside the default −90 to +90 range.
                    float angle = (GetAngleBetweenLines(prevCell.Position, cell.Position, cell.Position, nextCell.Position)*180) / (float)Math.PI;
                    if (angle > AngleDriveEnd || angle < AngleDriveStart)
                        return false;

                    if (++sumCount >= DotsToRun)
                        return true;
                }
                prevCell = cell;
                pIndex++;
            }
        }
        /// <summary>
        /// Difference of the two segments' slope angles; each arctangent lies within ±π/2, so the
        /// result lies within ±π.
        /// </summary>
        static float GetAngleBetweenLines(Vector2F pLine11, Vector2F pLine12, Vector2F pLine21, Vector2F pLine22) {
            return (float)Math.Atan((pLine12.Y - pLine11.Y)/(pLine12.X - pLine11.X)) - (float)Math.Atan((pLine22.Y - pLine21.Y)/(pLine22.X - pLine21.X));
        }
        /// <summary>
        /// Passes at index 0 or when the previous cell has no GPS. Otherwise it compares the
        /// measured distance with the root-sum-square of both speeds divided by 3.6, times the
        /// EventTime gap. Example: dist 120 and distSpeed 100 give 20/1.2 ≈ 16.7, within the
        /// default 20; any distSpeed above dist gives a negative ratio and passes.
        /// </summary>
        bool CheckDotSpeedAndDist(TrackingDataCell pCell, int pIndex, IList<TrackingDataCell> pCells) {
            if (pIndex == 0)
                return true;

            var prevCell = pCells[pIndex-1];

            if (!prevCell.HasGPS)
                return true;

            double dist = GeoTools.GetMeterDistance(pCell.Position, prevCell.Position, 0);
            double distSpeed = (System.Math.Sqrt(prevCell.Speed * prevCell.Speed + pCell.Speed * pCell.Speed)/3.6)*(pCell.EventTime - prevCell.EventTime);
			                
            double dist2 = Math.Max(dist, distSpeed);
            return (((dist - distSpeed)/(dist2/100)) <= SpeedCorrelationDistPerc);
        }

        /// <summary>
        /// Finds the settings form by type name at run time, builds it with this detector and calls
        /// its ShowSettings; it does nothing if the type is absent.
        /// </summary>
        public void ShowSettingsForm() {
            Type formType = System.Reflection.Assembly.GetExecutingAssembly().GetType("GGExplorer.Client.Forms.Transport.FHaltDetectorSimple");
            if (formType == null)
                return;
            object form = Activator.CreateInstance(formType, this);
            formType.GetMethod("ShowSettings").Invoke(form, new object[] { });
        }
        /// <summary>
        /// Writes each setting as a child element; HDOPCoef is stored under the name HDOPCoef2,
        /// which LoadConfValue reads back.
        /// </summary>
        public void SaveV1(System.Xml.XmlWriter pWriter) {
            pWriter.WriteStartElement("HaltSettings"); 
            pWriter.WriteAttributeString("ClassName", "GGExplorer.Common.HaltDetectorSimple");

            pWriter.WriteElementString("Enabled", Enabled.ToString() );
            pWriter.WriteElementString("AngleDriveEnd", AngleDriveEnd.ToString() );
            pWriter.WriteElementString("AngleDriveStart", AngleDriveStart.ToString() );
            pWriter.WriteElementString("DotsToRun", DotsToRun.ToString() );
            pWriter.WriteElementString("HDOPCoef2", HDOPCoef.ToString() );            
            pWriter.WriteElementString("MinTime", MinTime.ToString() );
            pWriter.WriteElementString("Radius", Radius.ToString() );
            pWriter.WriteElementString("SpeedDrive", SpeedDrive.ToString() );
            pWriter.WriteElementString("SpeedStop", SpeedStop.ToString() );
            pWriter.WriteElementString("SpeedCorrelationDistPerc", SpeedCorrelationDistPerc.ToString() );
            pWriter.WriteElementString("DotOutsideRadius", DotOutsideRadius.ToString() );
            pWriter.WriteElementString("MinDots", MinDots.ToString() );
            pWriter.WriteElementString("StopTime", StopTime.ToString() );
            pWriter.WriteElementString("HaltOnIgnintion", HaltOnIgnintion.ToString() );

            pWriter.WriteEndElement();
        }

        /// <summary>
        /// Same settings as SaveV1, but written as attributes of HaltSettings.
        /// </summary>
        public void SaveV2(System.Xml.XmlWriter pWriter) {
            pWriter.WriteStartElement("HaltSettings");
            pWriter.WriteAttributeString("ClassName", "GGExplorer.Common.HaltDetectorSimple");

            pWriter.WriteAttributeString("Enabled", Enabled.ToString());
            pWriter.WriteAttributeString("AngleDriveEnd", AngleDriveEnd.ToString());
            pWriter.WriteAttributeString("AngleDriveStart", AngleDriveStart.ToString());
            pWriter.WriteAttributeString("DotsToRun", DotsToRun.ToString());
            pWriter.WriteAttributeString("HDOPCoef2", HDOPCoef.ToString());
            pWriter.WriteAttributeString("MinTime", MinTime.ToString());
            pWriter.WriteAttributeString("Radius", Radius.ToString());
            pWriter.WriteAttributeString("SpeedDrive", SpeedDrive.ToString());
            pWriter.WriteAttributeString("SpeedStop", SpeedStop.ToString());
            pWriter.WriteAttributeString("SpeedCorrelationDistPerc", SpeedCorrelationDistPerc.ToString());
            pWriter.WriteAttributeString("DotOutsideRadius", DotOutsideRadius.ToString());
            pWriter.WriteAttributeString("MinDots", MinDots.ToString());
            pWriter.WriteAttributeString("StopTime", StopTime.ToString());
            pWriter.WriteAttributeString("HaltOnIgnintion", HaltOnIgnintion.ToString());

            pWriter.WriteEndElement();
        }

        /// <summary>
        /// Reads child elements first, then attributes, so an attribute wins when both exist; the
        /// ClassName attribute and unknown names match no case and are ignored.
        /// </summary>
        public void Load(XmlElement pElement) {
            foreach (XmlElement el in pElement)
                LoadConfValue(el.Name, el.InnerText);

            foreach (XmlAttribute el in pElement.Attributes)
                LoadConfValue(el.Name, el.InnerText);
        }
        /// <summary>
        /// The (byte) casts keep only the low eight bits unless overflow checking is on, so 300
        /// would become 44.
        /// </summary>
        void LoadConfValue(string pName, string pValue) {
            switch (pName) {
                case "Enabled": Enabled = pValue.GetBoolean(); break;
                case "SpeedStop": SpeedStop = (byte)pValue.GetInt(); break;
                case "Radius": Radius = pValue.GetFloat(); break;
                case "HDOPCoef2": HDOPCoef = pValue.GetFloat(); break;
                case "SpeedDrive": SpeedDrive = (byte)pValue.GetInt(); break;
                case "AngleDriveStart": AngleDriveStart = pValue.GetFloat(); break;
                case "AngleDriveEnd": AngleDriveEnd = pValue.GetFloat(); break;
                case "DotsToRun": DotsToRun = (byte)pValue.GetInt(); break;
                case "MinTime": MinTime = pValue.GetInt(); break;
                case "SpeedCorrelationDistPerc": SpeedCorrelationDistPerc = pValue.GetInt(); break;
                case "DotOutsideRadius": DotOutsideRadius = (byte)pValue.GetInt(); break;
                case "MinDots": MinDots = pValue.GetInt(); break;
                case "StopTime": StopTime = pValue.GetInt(); break;
                case "HaltOnIgnintion": HaltOnIgnintion = pValue.GetBoolean(); break;
            }
        }
        /// <summary>
        /// Shallow copy: value settings are independent, but both copies point to the same
        /// Ignintion sensor object.
        /// </summary>
        public IHaltDetector Clone() {
            return (IHaltDetector)MemberwiseClone();
        }
    }
}
