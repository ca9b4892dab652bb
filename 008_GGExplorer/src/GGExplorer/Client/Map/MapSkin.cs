/*
 * Holds one map appearance set (colors, fonts, line widths, offsets and image file names) that is
 * read from and written to XML files in a skins folder. Init must run first: it builds an
 * in-memory default skin, loads each XML file in the folder into a static list and picks the
 * current skin. Fonts and images are built on first access and cached per skin, and images come
 * from a folder named after the skin. Assigning Current broadcasts ECmd.MapSkinChanged through
 * Cmd.Do.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using XmlSerializer = System.Xml.Serialization.XmlSerializer;
using XmlTextWriter = System.Xml.XmlTextWriter;
using XmlNode = System.Xml.XmlNode;
using XmlReader = System.Xml.XmlReader;
using System.Runtime.Serialization;
using System.Xml;
using Serializable = System.SerializableAttribute;
using SerializationException = System.Runtime.Serialization.SerializationException;
using FieldInfo = System.Reflection.FieldInfo;
using System.Reflection;
using System.Xml.Serialization;
using PropertyInfo = System.Reflection.PropertyInfo;
using TypeConverter = System.ComponentModel.TypeConverter;
using gartenix.GL;
using Color = System.Drawing.Color;
using ArgumentException = System.ArgumentException;
using FontStyle = System.Drawing.FontStyle;
using Font = System.Drawing.Font;
using gartenix.Core;
using System.IO;
using gartenix.Calc;
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Map
{
    /// <summary>
    /// Stored through CSettingsBase Load and Save with full file paths. The XmlAttribute and
    /// XmlIgnore markings decide which members XML serialization writes as attributes and which it
    /// leaves out.
    /// </summary>
    public class MapSkin: CSettingsBase
    {
        /// <summary>
        /// The skin in use; it is null until Init runs.
        /// </summary>
        private static MapSkin mCurrent;
        /// <summary>
        /// Each skin Init loaded, in the order Directory.GetFiles returned their files; Init only
        /// appends to this list.
        /// </summary>
        private static List<MapSkin> mAllSkins = new List<MapSkin>();
        /// <summary>
        /// Built in code by Init from the field defaults and the default object colors. It is used
        /// when no skin files exist, and it is what GetByName returns when a name is not found.
        /// </summary>
        private static MapSkin mDefault;

        /// <summary>
        /// Caches behind the image and font properties below; each stays null until its property is
        /// first read.
        /// </summary>
        private MapImage mTrackerRun;
        private MapImage mTrackerHalt;
        private MapImage mTrackerNoGSM;
        private MapImage mTrackerNoGPS;
        private MapImage mPopupBg;
        private MapImage mPopupInfo;
        private MapImage mTrackingDotDefault;
        private MapImage mTrackingDotHalt;
        private MapImage mTrackingDotStop;
        private MapImage mMapCursor;
        private MapImage mMapMarkPinPinned;
        private MapImage mMapMarkPinNormal;
        private MapImage mGasStation;
        private MapImage mDistMeasureDotImage;
        private MapImage mTrackerBatteryWarnImage;
        private MapImage mTrackerGPSWarnImage;
        private MapImage mTrackerDisabledImage;
        private MapImage mTrackerMarker;
        private Font mMapMarkLabelFont;
        private Font mTrackerCaptionFont;
        private Font mDistMeasureFont;
        private Font mPopupMessageFont;
        private Font mPopupCaptionFont;
        private Font mZoneLabelFont;
        
        [XmlAttribute]
        public bool AntiAliasMask = true;
        [XmlAttribute]
        public bool UseTextureCompression = true;
        /// <summary>
        /// Display text stored in the file, unlike Name, which comes from the file name.
        /// </summary>
        [XmlAttribute]
        public string DisplayName = "Атлас";

        [XmlAttribute]
        public float TrackingLineWidth = 2;
        [XmlAttribute]
        public int TrackingLineArrowFreq = 10;

        [XmlAttribute]
        public float ZoneAlpha = 0.5f;
        [XmlAttribute]
        public float RouteAlpha = 0.5f;
        [XmlAttribute]
        public float HighlightBlendAlpha = 0.5f;
        [XmlAttribute]
        public int HighlightCount = 10;
        [XmlAttribute]
        public int HighlightTimerInterval = 500;
        [XmlAttribute]
        public float GasStationAlpha = 0.5f;

        [XmlAttribute]
        public string MapMarkFontName = "Nina";
        [XmlAttribute]
        public float MapMarkFontSize = 8;
        [XmlAttribute]
        public int MapMarkPinOffset = 5;
        [XmlAttribute]
        public int MapMarkPinOffsetX = 10;
        [XmlAttribute]
        public int MapMarkShadowWidth = 3;
        [XmlAttribute]
        public int MapMarkLabelWidth = 64;

        public ColorGL MapMarkBackColor = new ColorGL(0.972549F, 0.7803922F, 0.01176471F, 1F);
        public ColorGL MapMarkShadowColor = new ColorGL(0.3f, 0.3f, 0.3f, 0.7f);
        public ColorGL MapMarkTextColor = new ColorGL(0f, 0f, 0f);

        [XmlAttribute]
        public string TrackerCaptionFontName = "Nina";
        [XmlAttribute]
        public float TrackerCaptionFontSize = 8;
        [XmlAttribute]
        public float TrackerCaptionOffset = 8;
        [XmlAttribute]
        public int TrackerCaptionLineWidth = 1;

        [XmlAttribute]
        public int DistMeasureLineWidth = 1;
        [XmlAttribute]
        public string DistMeasureFontName = "Nina";
        [XmlAttribute]
        public float DistMeasureFontSize = 8;

        [XmlAttribute]
        public string PopupCaptionFontName = "Nina";
        [XmlAttribute]
        public string PopupMessageFontName = "Nina";
        [XmlAttribute]
        public float PopupCaptionFontSize = 8;
        [XmlAttribute]
        public float PopupMessageFontSize = 8;
        [XmlAttribute]
        public FontStyle PopupCaptionFontStyle = FontStyle.Bold;
        [XmlAttribute]
        public bool ShowRulers;

        public Vector2F PopupCaptionSize = new Vector2F(130, 20);
        public Vector2F PopupMessageSize = new Vector2F(170, 130);
        public Vector2F PopupIconOffset = new Vector2F(10, 10);
        public Vector2F PopupCaptionOffset = new Vector2F(50, 20);
        public Vector2F PopupMessageOffset = new Vector2F(10, 50);
        public Vector2F PopupScreenOffset = new Vector2F(0, 0);
        public ColorGL MapBackColor = new ColorGL(255, 221, 251, 255);
        public ColorGL TrackingLineColor = new ColorGL(255, 255, 0, 0);
        public ColorGL TrackerCaptionLineColor = new ColorGL(255, 0, 0, 0);
        public ColorGL TrackerCaptionDefaultColor = Color.Black;
        public ColorGL TrackerCaptionRunColor = Color.Green;
        public ColorGL TrackerCaptionStayColor = Color.Red;
        public ColorGL TrackerCaptionOutlineColor = Color.WhiteSmoke;
        public ColorGL DistMeasureLineColor = new ColorGL(255, 0, 0, 255);
        public ColorGL DistMeasureOutlineColor = Color.WhiteSmoke;
        public ColorGL DistMeasureForeColor = Color.Blue;
        public ColorGL PopupCaptionColor = Color.White;
        public ColorGL PopupMessageColor = Color.White;

        [XmlAttribute]
        public float ZoneEditDotSize = 5;
        public ColorGL ZoneEditDotSelectedColor = Color.Red;
        [XmlAttribute]
        public float ReportSelectionBlend = 0.1F;
        [XmlAttribute]
        public ushort ReportSelectionMask = 64764;

        [XmlAttribute]
        public string ZoneLabelFontName = "Nina";
        [XmlAttribute]
        public float ZoneLabelFontSize = 8;
        public ColorGL ZoneLabelColor = Color.Blue;
        public ColorGL ZoneLabelOutlineColor = Color.White;

        /// <summary>
        /// Color settings for each map object type; Init fills this through
        /// MapObjectColorSchema.FillDefault only for the default skin.
        /// </summary>
        public CDictionary<GGMap.EMapObjectType, MapObjectColorSchema>
            ObjectSettings = new CDictionary<GGMap.EMapObjectType, MapObjectColorSchema>();
        


        /// <summary>
        /// Protected, so skins are created by Init inside this class or by derived types.
        /// </summary>
        protected MapSkin()
        {}

        /// <summary>
        /// Built once from the caption font name, size and style fields and then cached, so
        /// changing those fields later does not change the returned font. The other font properties
        /// follow the same pattern, without a style.
        /// </summary>
        [XmlIgnore]
        public Font PopupCaptionFont
        {
            get { return mPopupCaptionFont ?? (mPopupCaptionFont = 
                new Font(PopupCaptionFontName, PopupCaptionFontSize, PopupCaptionFontStyle));}
        }

        [XmlIgnore]
        public Font PopupMessageFont
        {
            get { return mPopupMessageFont ?? (mPopupMessageFont =
                new Font(PopupMessageFontName, PopupMessageFontSize));}
        }

        [XmlIgnore]
        public Font MapMarkLabelFont
        {
            get
            {
                return mMapMarkLabelFont ?? (mMapMarkLabelFont =
                new Font(MapMarkFontName, MapMarkFontSize));
            }
        }

        [XmlIgnore]
        public Font TrackerCaptionFont
        {
            get
            {
                return mTrackerCaptionFont ?? (mTrackerCaptionFont = new Font(TrackerCaptionFontName, TrackerCaptionFontSize));
            }
        }

        [XmlIgnore]
        public Font DistMeasureFont
        {
            get
            {
                return mDistMeasureFont ?? (mDistMeasureFont = new Font(DistMeasureFontName, DistMeasureFontSize));
            }
        }

        [XmlIgnore]
        public Font ZoneLabelFont
        {
            get
            {
                return mZoneLabelFont ?? (mZoneLabelFont = new Font(ZoneLabelFontName, ZoneLabelFontSize));
            }
        }
        
        /// <summary>
        /// Each image property loads its file from the skin's image folder on first read and keeps
        /// the MapImage. Example: with Name "atlas", this one loads GGExplorerPath +
        /// "/res/gfx/map/atlas/carrun.png". The folder is fixed by Name at the moment of that first
        /// read.
        /// </summary>
        [XmlIgnore]
        public MapImage TrackerRun
        {
            get
            {
                return mTrackerRun ?? (mTrackerRun = new MapImage(GetImagePath("carrun.png")));
            }
        }

        [XmlIgnore]
        public MapImage TrackerHalt
        {
            get
            {
                return mTrackerHalt ?? (mTrackerHalt = new MapImage(GetImagePath("carhalt.png")));
            }
        }

        [XmlIgnore]
        public MapImage TrackerNoGSM
        {
            get
            {
                return mTrackerNoGSM ?? (mTrackerNoGSM = new MapImage(GetImagePath("carnogsm.png")));
            }
        }

        [XmlIgnore]
        public MapImage TrackerNoGPS
        {
            get
            {
                return mTrackerNoGPS ?? (mTrackerNoGPS = new MapImage(GetImagePath("carnogps.png")));
            }
        }

        [XmlIgnore]
        public MapImage TrackingDotDefault
        {
            get
            {
                return mTrackingDotDefault ?? (mTrackingDotDefault = new MapImage(GetImagePath("dotdefault.png")));
            }
        }

        [XmlIgnore]
        public MapImage TrackingDotHalt
        {
            get
            {
                return mTrackingDotHalt ?? (mTrackingDotHalt = new MapImage(GetImagePath("dothalt.png")));
            }
        }

        [XmlIgnore]
        public MapImage TrackingDotStop
        {
            get
            {
                return mTrackingDotStop ?? (mTrackingDotStop = new MapImage(GetImagePath("dotstop.png")));
            }
        }

        [XmlIgnore]
        public MapImage PopupInfo
        {
            get
            {
                return mPopupInfo ?? (mPopupInfo = new MapImage(GetImagePath("popupinfo.png")));
            }
        }

        [XmlIgnore]
        public MapImage PopupBg
        {
            get
            {
                return mPopupBg ?? (mPopupBg = new MapImage(GetImagePath("popupbg.png")));
            }
        }

        [XmlIgnore]
        public MapImage MapCursor
        {
            get
            {
                return mMapCursor ?? (mMapCursor = new MapImage(GetImagePath("mapcursor.png")));
            }
        }

        [XmlIgnore]
        public MapImage MapMarkPinPinned
        {
            get
            {
                return mMapMarkPinPinned ?? (mMapMarkPinPinned = new MapImage(GetImagePath("mapmarkpinned.png")));
            }
        }

        [XmlIgnore]
        public MapImage MapMarkPinNormal
        {
            get
            {
                return mMapMarkPinNormal ?? (mMapMarkPinNormal = new MapImage(GetImagePath("mapmarknormal.png")));
            }
        }

        [XmlIgnore]
        public MapImage GasStation
        {
            get
            {
                return mGasStation ?? (mGasStation = new MapImage(GetImagePath("gasstation.png")));
            }
        }

        [XmlIgnore]
        public MapImage DistMeasureDotImage
        {
            get
            {
                return mDistMeasureDotImage ?? (mDistMeasureDotImage = new MapImage(GetImagePath("distancerulerdot.png")));
            }
        }

        [XmlIgnore]
        public MapImage TrackerBatteryWarnImage
        {
            get
            {
                return mTrackerBatteryWarnImage ?? (mTrackerBatteryWarnImage = new MapImage(GetImagePath("batterywarn.png")));
            }
        }
        
        [XmlIgnore]
        public MapImage TrackerGPSWarnImage
        {
            get
            {
                return mTrackerGPSWarnImage ?? (mTrackerGPSWarnImage = new MapImage(GetImagePath("gpswarn.png")));
            }
        }
        
        [XmlIgnore]
        public MapImage TrackerDisabledImage
        {
            get
            {
                return mTrackerDisabledImage ?? (mTrackerDisabledImage = new MapImage(GetImagePath("disablewarn.png")));
            }
        }

        public Vector2F TrackerBatteryWarnOffset = new Vector2F(-3, -3);
        public Vector2F TrackerGPSWarnOffset = new Vector2F(-3, -3);
        public Vector2F TrackerDisabledOffset = new Vector2F(-3, -3);

        [XmlIgnore]
        public MapImage TrackerMarker
        {
            get
            {
                return mTrackerMarker??(mTrackerMarker = new MapImage(GetImagePath("trackermarker.png")));
            }
        }

        /// <summary>
        /// Setting Current always issues ECmd.MapSkinChanged, even when the same skin is assigned
        /// again. Init writes the backing field directly, so its first choice is not broadcast.
        /// </summary>
        public static MapSkin Current
        {
            get { return mCurrent; }
            set 
            {
                mCurrent = value;
                Cmd.Do(ECmd.MapSkinChanged);
            }
        }

        /// <summary>
        /// A read-only wrapper over the live list, so callers see later additions but cannot add or
        /// remove skins.
        /// </summary>
        public static ReadOnlyCollection<MapSkin> AllSkins
        {
            get { return mAllSkins.AsReadOnly(); }
        }
        
        /// <summary>
        /// A linear search by Name, which equals the file name without extension. A miss is logged
        /// and returns the default skin, which is null if Init has not run.
        /// </summary>
        public static MapSkin GetByName(string pName)
        {
            foreach (MapSkin skin in mAllSkins)
            {
                if (skin.Name == pName)
                    return skin;
            }
            CLog.Instance.AppendError("Skin with name {0} did not found. Returning default", pName);
            return mDefault;
        }

        /// <summary>
        /// Each skin file lives here as name.xml; Init creates the folder when it is missing.
        /// </summary>
        public static string SkinsDir
        {
            get { return GGExplorerMain.GGExplorerPath + "/etc/skins/"; }
        }

        /// <summary>
        /// Not stored in the XML; Load sets it from the requested skin name, and it also picks the
        /// image folder.
        /// </summary>
        [XmlIgnore]
        public string Name = "atlas";

        /// <summary>
        /// Name is set before reading, so it holds even if loading fails. Any exception is logged
        /// and swallowed, leaving the skin with whatever values it then holds, and Init still adds
        /// it to the list.
        /// </summary>
        protected void Load(string pSkinName)
        {
            try
            {
                Name = pSkinName;
                base.Load(SkinsDir + pSkinName + ".xml");
            }
            catch (Exception ex)
            {
                CLog.Instance.AppendError(ex, 
                    "Unable to load color schema by name {0}. Recreate by default", pSkinName);
            }
        }

        /// <summary>
        /// Writes to SkinsDir + pSkinName + ".xml", so Save("atlas") writes atlas.xml in the skins
        /// folder; Name is left unchanged.
        /// </summary>
        public override void Save(string pSkinName)
        {
            base.Save(SkinsDir + pSkinName + ".xml");
        }

        /// <summary>
        /// Must run before Current, AllSkins or GetByName is used.
        /// </summary>
        public static void Init()
        {
            mDefault = new MapSkin();
            MapObjectColorSchema.FillDefault(mDefault.ObjectSettings);
            if (!Directory.Exists(SkinsDir))
                Directory.CreateDirectory(SkinsDir);
            // The file list is taken before the default is saved. On a first run with an empty
            // folder, the loop below therefore loads nothing and Current becomes the in-memory
            // default; the saved atlas.xml is only found by a later Init.
            string[] files = Directory.GetFiles(SkinsDir, "*.xml");
            if (files.Length == 0)
            {
                mDefault.Save("atlas");
            }
            foreach (string f in files)
            {
                MapSkin skin = new MapSkin();
                skin.Load(Path.GetFileNameWithoutExtension(f));
                mAllSkins.Add(skin);
            }
            // The first loaded file becomes the current skin.
            mCurrent = mAllSkins.Count==0?mDefault:mAllSkins[0];
        }

        /// <summary>
        /// Example: Name "atlas" and "gasstation.png" give GGExplorerPath +
        /// "/res/gfx/map/atlas/gasstation.png".
        /// </summary>
        private string GetImagePath(string pFileName)
        {
            return GGExplorerMain.GGExplorerPath + "/res/gfx/map/" + Name + "/" + pFileName;
        }

        /// <summary>
        /// Unlike the properties above, this builds a new MapImage on every call and caches
        /// nothing.
        /// </summary>
        public MapImage GetImage(string pFileName)
        {
            return new MapImage(GetImagePath(pFileName));
        }
    }
}
