/*
 * Builds the default drawing and labelling settings for each kind of map object, and defines the
 * settings record those defaults fill in. FillDefault runs through 44 fixed blocks. Each block
 * creates a fresh MapObjectColorSchema, passes it to the pObjs indexer under one EMapObjectType
 * key, and then assigns the record's fields on that same instance. The fields carry XmlSerializer
 * attributes, so the record can round-trip through XML, while the runtime-only members are
 * excluded. LabelFont and Texture are built lazily from the stored font fields and from
 * TextureName, and are then cached. The GGMAP symbol defined here applies only within this file,
 * as C# preprocessor definitions do.
 */
#define GGMAP

using System.Drawing;
using gartenix.GL;
using System.Xml;
using System.Xml.Serialization;
using gartenix.Core;

using GGExplorer.Client.Map.GGMap;

namespace GGExplorer.Client.Map
{
	/// <summary>
	/// Holds one set of rendering options for a kind of map object: fill and line colours and
	/// widths, label font and placement flags, size and scale thresholds, fade-in options and an
	/// optional texture name. The field initializers are the values an instance has when built by
	/// the constructor alone, or when an XML document omits that attribute. FillDefault overrides
	/// all of these fields per key except CustomColors.
	/// </summary>
	public class MapObjectColorSchema
	{
		/// <summary>
		/// Adds the built-in schemas to pObjs by index assignment, one block per key, in a fixed
		/// order. It never clears pObjs, so entries under keys it does not mention are left as they
		/// were. Every block assigns the same 29 fields in the same alphabetical order, so a block
		/// can be compared line by line with any other. If pObjs is null, the first index
		/// assignment throws before anything is stored.
		/// </summary>
		public static void FillDefault(CDictionary<EMapObjectType, MapObjectColorSchema> pObjs)
		{
			// A single local is reused for every block. Each `new` rebinds it, so after a block
			// ends, that block's instance is reachable only through whatever pObjs kept.
			MapObjectColorSchema schema;

		// The settings assigned to this key match those for domesticPolygon, detailingPolygon1,
		// the zero key, 1544 and 65535. The only value among them that differs from the field
		// initializers is LabelFontName, and BackColor and ForeColor are set explicitly.
		schema = new MapObjectColorSchema ();
		// A cast integer is used as the key. C# allows any value of the enum's underlying type
		// here, whether or not it has a named member, so numeric and named keys share one
		// dictionary. The schema is handed over before its fields are set. The assignments that
		// follow only reach pObjs if the indexer keeps this same instance.
		pObjs [(EMapObjectType)514] = schema;
		schema.AntialiasScaleFactor = 0.7f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (0, 0, 0, 0);
		schema.BackLineWidth = 5;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (0, 0, 0, 0);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		// "Arial Narrow" overrides the field initializer "Nina". Most blocks choose it, so a
		// schema that skips FillDefault labels with a different font than most defaults.
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		// MaxVisibleScale is 0 in every block except detailingLandBorder, which uses 4000.
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		// This matches the MinVisibleScale initializer of 10000, so for this key the assignment
		// changes nothing on a fresh instance. It is still written out so the block lists every
		// field.
		schema.MinVisibleScale = 10000;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = false;
		// TextureName is an empty string in every block before the five texture blocks at the end
		// of the method. Texture only looks up an image on first access, so nothing is loaded
		// here.
		schema.TextureName = "";
		schema.UseAlphaAppear = false;
		schema.UseAntialiasing = false;

		// landNode
		schema= new MapObjectColorSchema();
		// Unlike the surrounding blocks, landNode turns labels off, enables antialiasing, and sets
		// both MinVisibleScale and the minimum sizes to 0.
		pObjs[EMapObjectType.landNode] = schema;
		schema.AntialiasScaleFactor = 0.7f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL(255,255,187,187);
		schema.BackLineWidth = 3;
		schema.CurrentAlpha = 1;
		// DisableLabel is true only here and in the streetNode block. Every other key keeps it
		// false, even where the other label fields keep their initializer values.
		schema.DisableLabel = true;
		schema.ForeColor = new ColorGL (255,255,128,128);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255,0,0,0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0,0,0,0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		// A MinVisibleScale of 0 replaces the initializer of 10000. Twelve blocks use 0 here:
		// landNode, streetNode, historyObject, 1026, 1025, 771, 770, detailingLandBorder, and four
		// others.
		schema.MinVisibleScale = 0;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = false;
		schema.TextureName = "";
		schema.UseAlphaAppear = false;
		schema.UseAntialiasing = true;

		// streetNode
		schema = new MapObjectColorSchema ();
		// streetNode follows the landNode pattern, including DisableLabel true and zero
		// thresholds. It differs in AntialiasScaleFactor (0.8 instead of 0.7), BackLineWidth (5
		// instead of 3), LabelFontSize (10 instead of 8) and its two line colours.
		pObjs [EMapObjectType.streetNode] = schema;
		schema.AntialiasScaleFactor = 0.8f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (255,254,156,189);
		schema.BackLineWidth = 5;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = true;
		schema.ForeColor = new ColorGL (255,254,41,49);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		// At 10, this is the largest LabelFontSize among the blocks. Labels are disabled for this
		// key, so it only matters if DisableLabel is later cleared.
		schema.LabelFontSize = 10;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0,0,0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0,0,0,0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 0;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = false;
		schema.TextureName = "";
		schema.UseAlphaAppear = false;
		schema.UseAntialiasing = true;

		// detailingPolygon
		schema = new MapObjectColorSchema ();
		// detailingPolygon combines the largest minimum sizes in the method (4 by 4) with a
		// MinVisibleScale of 15000. LabelIgnorePolygonSize is false and UseAlphaAppear is true.
		// BackColor and ForeColor are given the same value.
		pObjs [EMapObjectType.detailingPolygon] = schema;
		schema.AntialiasScaleFactor = 0.68f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (255,154,154,154);
		schema.BackLineWidth = 1;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255,154,154,154);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = false;
		// This is one of the few non-zero LabelOutlineColor values. Most blocks leave the outline
		// at four zero components.
		schema.LabelOutlineColor = new ColorGL (255, 255, 255, 255);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 4;
		schema.MinVisibleScale = 15000;
		schema.MinVisibleWidth = 4;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = false;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		// domesticPolygon
		schema = new MapObjectColorSchema ();
		// domesticPolygon repeats the settings assigned to the 514 key field for field. Changing
		// one does not change the other, because each block creates its own instance.
		pObjs [EMapObjectType.domesticPolygon] = schema;
		schema.AntialiasScaleFactor = 0.7f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (0,0,0,0);
		schema.BackLineWidth = 5;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (0,0,0,0);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0,0,0,0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 10000;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = false;
		schema.TextureName = "";
		schema.UseAlphaAppear = false;
		schema.UseAntialiasing = false;

		// historyObject
		schema = new MapObjectColorSchema ();
		// historyObject is the only block that uses the Sylfaen font. It sets both
		// OnlyOneLabelOnScreen flags, centres labels on lines, uses an AntialiasScaleFactor of 1,
		// and has an AppearSpeed of 1.87. BackColor and ForeColor differ only in their first
		// component (91 against 92).
		pObjs [EMapObjectType.historyObject] = schema;
		schema.AntialiasScaleFactor = 1;
		schema.AppearSpeed = 1.87f;
		schema.BackColor = new ColorGL (91,187,255,0);
		schema.BackLineWidth = 1;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (92,187,255,0);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = true;
		schema.LabelFontName = "Sylfaen";
		// With these three font fields, the first read of LabelFont constructs new Font("Sylfaen",
		// 8.25f, FontStyle.Italic). That Font constructor measures the size in points.
		schema.LabelFontSize = 8.25f;
		schema.LabelFontStyle = FontStyle.Italic;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = false;
		schema.LabelOutlineColor = new ColorGL (0,0,0,0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 1;
		schema.MinVisibleScale = 0;
		schema.MinVisibleWidth = 1;
		schema.OnlyOneLabelOnScreen = true;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName = "";
		schema.UseAlphaAppear = false;
		schema.UseAntialiasing = false;

		// The settings assigned to the 1026 key match those for 1025, 771 and 770. Each of them
		// has MinVisibleScale 0, antialiasing off, and the same value in BackColor and ForeColor.
		schema = new MapObjectColorSchema ();
		pObjs [(EMapObjectType)1026] = schema;
		schema.AntialiasScaleFactor = 0.7f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (255,0,0,0);
		schema.BackLineWidth = 5;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255,0,0,0);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 0;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = false;
		schema.TextureName = "";
		schema.UseAlphaAppear = false;
		schema.UseAntialiasing = false;

		schema = new MapObjectColorSchema ();
		pObjs [(EMapObjectType)1025] = schema;
		schema.AntialiasScaleFactor = 0.7f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (255,0,0,0);
		schema.BackLineWidth = 5;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255,0,0,0);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0,0,0,0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 0;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = false;
		schema.TextureName = "";
		schema.UseAlphaAppear = false;
		schema.UseAntialiasing = false;

		schema = new MapObjectColorSchema ();
		pObjs [(EMapObjectType)771] = schema;
		schema.AntialiasScaleFactor = 0.7f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (255,0,0,0);
		schema.BackLineWidth = 5;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255,0,0,0);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 0;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = false;
		schema.TextureName = "";
		schema.UseAlphaAppear = false;
		schema.UseAntialiasing = false;

		schema = new MapObjectColorSchema ();
		// At 0.5, this block has the smallest AntialiasScaleFactor in the method. Unlike its
		// neighbours 771 and 770, it also has a MinVisibleScale of 1500 and both UseAlphaAppear
		// and UseAntialiasing turned on.
		pObjs [(EMapObjectType)769] = schema;
		schema.AntialiasScaleFactor = 0.5f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (255,216,216,216);
		schema.BackLineWidth = 1;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255,216,216,216);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 1500;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = false;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		schema = new MapObjectColorSchema ();
		pObjs [(EMapObjectType)770] = schema;
		schema.AntialiasScaleFactor = 0.7f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (255,0,0,0);
		schema.BackLineWidth = 5;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255,0,0,0);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 0;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = false;
		schema.TextureName = "";
		schema.UseAlphaAppear = false;
		schema.UseAntialiasing = false;

		schema = new MapObjectColorSchema ();
		// In this block BackLineWidth is one more than ForeLineWidth (13 against 12). The blocks
		// for 258, 259, 261, 262, 263 and 266 follow the same rule. Its MinVisibleScale of 57000
		// is the largest in the method.
		pObjs [(EMapObjectType)260] = schema;
		schema.AntialiasScaleFactor = 0.68f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (0, 102, 102, 102);
		schema.BackLineWidth = 13;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255, 221, 251, 255);
		schema.ForeLineWidth = 12;
		schema.LabelAlphaAppear = true;
		// This LabelBackColor value appears again only in the 258 block. Every other block assigns
		// four zero components.
		schema.LabelBackColor = new ColorGL (0, 217, 255, 255);
		schema.LabelBorderColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = true;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8.25f;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 57000;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		schema = new MapObjectColorSchema ();
		// The 265 block is the only one with LabelAlphaAppear false. It is also one of only two
		// blocks with LabelShowOnSmallLines false; 259 is the other. It uses a bold 8.25 "Nina"
		// label font and sets both OnlyOneLabelOnScreen flags.
		pObjs [(EMapObjectType)265] = schema;
		schema.AntialiasScaleFactor = 0.8f;
		schema.AppearSpeed = 1.8f;
		schema.BackColor = new ColorGL (255, 255, 153, 153);
		schema.BackLineWidth = 9;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255, 255, 255, 153);
		schema.ForeLineWidth = 6;
		schema.LabelAlphaAppear = false;
		schema.LabelBackColor = new ColorGL (0, 179, 179, 255);
		schema.LabelBorderColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = true;
		schema.LabelFontName = "Nina";
		schema.LabelFontSize = 8.25f;
		schema.LabelFontStyle = System.Drawing.FontStyle.Bold;
		schema.LabelForeColor = new ColorGL (255, 102, 102, 102);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 255, 255, 255);
		schema.LabelShowOnSmallLines = false;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		// 55 is one of the smallest non-zero MinVisibleScale values. Only 1545 (10),
		// detailingPolygon3 (20) and 1540 (50) are lower.
		schema.MinVisibleScale = 55;
		schema.MinVisibleWidth = 1;
		schema.OnlyOneLabelOnScreen = true;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		schema = new MapObjectColorSchema ();
		// The 263 and 262 blocks share the widths 6 and 5 and the same BackColor. They differ in
		// AntialiasScaleFactor (0.8 against 0.68), AppearSpeed (1.69 against 1.48), ForeColor,
		// LabelOutlineColor and MinVisibleScale (300 against 600).
		pObjs [(EMapObjectType)263] = schema;
		schema.AntialiasScaleFactor = 0.8f;
		schema.AppearSpeed = 1.69f;
		schema.BackColor = new ColorGL (255, 102, 102, 102);
		schema.BackLineWidth = 6;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255, 240, 199, 166);
		schema.ForeLineWidth = 5;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 255, 255, 255);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 300;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		schema = new MapObjectColorSchema ();
		pObjs [(EMapObjectType)262] = schema;
		schema.AntialiasScaleFactor = 0.68f;
		schema.AppearSpeed = 1.48f;
		schema.BackColor = new ColorGL (255, 102, 102, 102);
		schema.BackLineWidth = 6;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255, 221, 251, 255);
		schema.ForeLineWidth = 5;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 600;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		schema = new MapObjectColorSchema ();
		// The 264 block sets OnlyOneLabelOnScreen true but OnlyOneLabelOnScreenByType false; the
		// 1028 block is the only other block with that combination. It uses a 9-point "Nina" font,
		// antialias scale 1, widths 8 and 5, and a MinVisibleScale of 160.
		pObjs [(EMapObjectType)264] = schema;
		schema.AntialiasScaleFactor = 1;
		schema.AppearSpeed = 1.73f;
		schema.BackColor = new ColorGL (255, 153, 255, 153);
		schema.BackLineWidth = 8;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255, 255, 255, 153);
		schema.ForeLineWidth = 5;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = true;
		schema.LabelFontName = "Nina";
		schema.LabelFontSize = 9f;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = false;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 160;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = true;
		schema.OnlyOneLabelOnScreenByType = false;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		schema = new MapObjectColorSchema ();
		// The 259 block has widths of 17 and 16 and a MinVisibleScale of 6000. Like 265, it keeps
		// labels off small lines.
		pObjs [(EMapObjectType)259] = schema;
		schema.AntialiasScaleFactor = 0.68f;
		schema.AppearSpeed = 1.76f;
		schema.BackColor = new ColorGL (0,102,102,102);
		schema.BackLineWidth = 17;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255, 221, 251, 255);
		schema.ForeLineWidth = 16;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = true;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8.25f;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0,0,0,0);
		schema.LabelShowOnSmallLines = false;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 6000;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		schema = new MapObjectColorSchema ();
		// The 258 block has widths of 15 and 14 and shares its LabelBackColor with the 260 block.
		// Its MinVisibleScale of 10000 equals the field initializer.
		pObjs [(EMapObjectType)258] = schema;
		schema.AntialiasScaleFactor = 0.68f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (0,102,102,102);
		schema.BackLineWidth = 15;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255, 221, 251, 255);
		schema.ForeLineWidth = 14;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0, 217, 255, 255);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = true;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8.25f;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL(255,0,0,0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 10000;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName= "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		schema = new MapObjectColorSchema ();
		// The 261 block has widths of 10 and 9 and a "Nina" label font. It sets MinVisibleWidth to
		// 1 while leaving MinVisibleHeight at 0, so the two minimum sizes need not be equal.
		pObjs [(EMapObjectType)261] = schema;
		schema.AntialiasScaleFactor = 0.68f;
		schema.AppearSpeed = 1.46f;
		schema.BackColor = new ColorGL (0, 102, 102, 102);
		schema.BackLineWidth = 10;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255, 221, 251, 255);
		schema.ForeLineWidth = 9;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = true;
		schema.LabelFontName = "Nina";
		schema.LabelFontSize = 8.25f;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 600;
		schema.MinVisibleWidth = 1;
		schema.OnlyOneLabelOnScreen = true;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		schema = new MapObjectColorSchema ();
		// The 257 block draws width-1 lines in a single colour, BackColor equal to ForeColor. It
		// has a MinVisibleScale of 1000 and an AppearSpeed of 1.07.
		pObjs [(EMapObjectType)257] = schema;
		schema.AntialiasScaleFactor = 0.68f;
		schema.AppearSpeed = 1.07f;
		schema.BackColor = new ColorGL (255,0,0,0);
		schema.BackLineWidth = 1;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255,0,0,0);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 1000;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = false;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		// detailingLandBorder
		schema = new MapObjectColorSchema ();
		// detailingLandBorder is the only block with a non-zero MaxVisibleScale, pairing 4000 with
		// a MinVisibleScale of 0. It also uses a bold Arial label font and a 5 by 5 minimum size.
		pObjs [EMapObjectType.detailingLandBorder] = schema;
		schema.AntialiasScaleFactor = 0.68f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (255,131,131,131);
		schema.BackLineWidth = 1;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255,131,131,131);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial";
		schema.LabelFontSize = 8.25f;
		schema.LabelFontStyle = FontStyle.Bold;
		schema.LabelForeColor = new ColorGL (255,255,255,255);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (255,102,102,102);
		schema.LabelShowOnSmallLines = true;
		// This is the only place a non-zero MaxVisibleScale is assigned. Everywhere else, and in
		// the field initializer, it stays 0.
		schema.MaxVisibleScale = 4000;
		schema.MinVisibleHeight = 5;
		schema.MinVisibleScale = 0;
		schema.MinVisibleWidth = 5;
		schema.OnlyOneLabelOnScreen = true;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		// detailingLandBorder1
		schema = new MapObjectColorSchema ();
		// detailingLandBorder1 and detailingLandBorder2 share an AppearSpeed of 1.75, a 3 by 3
		// minimum size and antialiasing off. They differ in line colours, in MinVisibleScale (220
		// against 500) and in OnlyOneLabelOnScreenByType (false against true).
		pObjs [EMapObjectType.detailingLandBorder1] = schema;
		schema.AntialiasScaleFactor = 0.68f;
		schema.AppearSpeed = 1.75f;
		schema.BackColor = new ColorGL (255,166,166,166);
		schema.BackLineWidth = 1;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255,149,149,149);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 255, 255, 255);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 3;
		schema.MinVisibleScale = 220;
		schema.MinVisibleWidth = 3;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = false;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = false;
			
		// detailingLandBorder2
		schema = new MapObjectColorSchema ();
		// Here BackColor and ForeColor hold the same value, whereas the previous block gave them
		// different values.
		pObjs [EMapObjectType.detailingLandBorder2] = schema;
		schema.AntialiasScaleFactor = 0.68f;
		schema.AppearSpeed = 1.75f;
		schema.BackColor = new ColorGL (255,205,205,205);
		schema.BackLineWidth = 1;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255, 205, 205, 205);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255,0,0,0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0,255,255,255);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 3;
		schema.MinVisibleScale = 500;
		schema.MinVisibleWidth = 3;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = false;

		// detailingLine
		schema = new MapObjectColorSchema ();
		// detailingLine uses the same line colour for BackColor and ForeColor as avenuePolygon and
		// detailingPolygon2 to detailingPolygon4. It has a 1 by 1 minimum size, a MinVisibleScale
		// of 300, and UseAlphaAppear false.
		pObjs [EMapObjectType.detailingLine] = schema;
		schema.AntialiasScaleFactor = 0.7f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (255,156,224,250);
		schema.BackLineWidth = 5;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255,156,224,250);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 1;
		schema.MinVisibleScale = 300;
		schema.MinVisibleWidth = 1;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName = "";
		schema.UseAlphaAppear = false;
		schema.UseAntialiasing = true;

		// detailingPolygon1
		schema = new MapObjectColorSchema ();
		// detailingPolygon1 repeats the settings used for 514 and domesticPolygon.
		pObjs [EMapObjectType.detailingPolygon1] = schema;
		schema.AntialiasScaleFactor = 0.7f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (0,0,0,0);
		schema.BackLineWidth = 5;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (0,0,0,0);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0,0,0,0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 10000;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = false;
		schema.TextureName = "";
		schema.UseAlphaAppear = false;
		schema.UseAntialiasing = false;

		// avenuePolygon
		schema = new MapObjectColorSchema ();
		// avenuePolygon uses an italic 8.25 label font with a LabelOutlineColor whose first
		// component is 110. Its MinVisibleScale and minimum sizes are 300 and 2 by 2.
		pObjs [EMapObjectType.avenuePolygon] = schema;
		schema.AntialiasScaleFactor = 0.68f;
		schema.AppearSpeed = 1.44f;
		schema.BackColor = new ColorGL (255,156,224,250);
		schema.BackLineWidth = 1;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255,156,224,250);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8.25f;
		schema.LabelFontStyle = System.Drawing.FontStyle.Italic;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (110, 255, 255, 255);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 2;
		schema.MinVisibleScale = 300;
		schema.MinVisibleWidth = 2;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		// detailingPolygon2
		schema = new MapObjectColorSchema ();
		// detailingPolygon2, detailingPolygon3 and detailingPolygon4 share their line colours and
		// differ mostly in thresholds. MinVisibleScale is 60, 20 and 1000, and the minimum sizes
		// are 1, 5 and 2. Only detailingPolygon4 uses an italic font and width-2 lines.
		pObjs [EMapObjectType.detailingPolygon2] = schema;
		schema.AntialiasScaleFactor = 0.68f;
		schema.AppearSpeed = 1.44f;
		schema.BackColor = new ColorGL (255,156,224,250);
		schema.BackLineWidth = 1;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255,156,224,250);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = false;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 1;
		schema.MinVisibleScale = 60;
		schema.MinVisibleWidth = 1;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		// detailingPolygon3
		schema = new MapObjectColorSchema ();
		pObjs [EMapObjectType.detailingPolygon3] = schema;
		schema.AntialiasScaleFactor = 0.68f;
		schema.AppearSpeed = 1.5f;
		schema.BackColor = new ColorGL (255,156,224,250);
		schema.BackLineWidth = 1;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255,156,224,250);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = false;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 5;
		schema.MinVisibleScale = 20;
		schema.MinVisibleWidth = 5;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		// detailingPolygon4
		schema = new MapObjectColorSchema ();
		pObjs [EMapObjectType.detailingPolygon4] = schema;
		schema.AntialiasScaleFactor = 0.68f;
		schema.AppearSpeed = 1.44f;
		schema.BackColor = new ColorGL (255,156,224,250);
		schema.BackLineWidth = 2;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255,156,224,250);
		schema.ForeLineWidth = 2;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8.25f;
		schema.LabelFontStyle = System.Drawing.FontStyle.Italic;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 2;
		schema.MinVisibleScale = 1000;
		schema.MinVisibleWidth = 2;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		schema = new MapObjectColorSchema ();
		// The zero value of the enum is used as a key whether or not EMapObjectType names a member
		// with that value. It receives the same settings as 514.
		pObjs [(EMapObjectType)0] = schema;
		schema.AntialiasScaleFactor = 0.7f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (0,0,0,0);
		schema.BackLineWidth = 5;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (0,0,0,0);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 10000;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = false;
		schema.TextureName = "";
		schema.UseAlphaAppear = false;
		schema.UseAntialiasing = false;

		schema = new MapObjectColorSchema ();
		// The 1543 block uses a 9.75 label font with a non-zero LabelOutlineColor, and a
		// MinVisibleScale of 250.
		pObjs [(EMapObjectType)1543] = schema;
		schema.AntialiasScaleFactor = 0.68f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (255,192,192,192);
		schema.BackLineWidth = 1;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255, 192, 192, 192);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 9.75f;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (255, 255, 255, 255);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 250;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = false;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = false;

		schema = new MapObjectColorSchema ();
		// The settings assigned to 1544 and 65535 match the 514 block.
		pObjs [(EMapObjectType)1544] = schema;
		schema.AntialiasScaleFactor = 0.7f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (0,0,0,0);
		schema.BackLineWidth = 5;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (0,0,0,0);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0,0,0,0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 10000;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = false;
		schema.TextureName = "";
		schema.UseAlphaAppear = false;
		schema.UseAntialiasing = false;

		schema = new MapObjectColorSchema ();
		pObjs [(EMapObjectType)65535] = schema;
		schema.AntialiasScaleFactor = 0.7f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (0,0,0,0);
		schema.BackLineWidth = 5;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (0,0,0,0);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0,0,0,0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 10000;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = false;
		schema.TextureName = "";
		schema.UseAlphaAppear = false;
		schema.UseAntialiasing = false;

		schema = new MapObjectColorSchema ();
		// The 1028 block pairs OnlyOneLabelOnScreen true with OnlyOneLabelOnScreenByType false,
		// and sets a MinVisibleScale of 1300 with a 1 by 1 minimum size.
		pObjs [(EMapObjectType)1028] = schema;
		schema.AntialiasScaleFactor = 0.68f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (255, 130, 227, 121);
		schema.BackLineWidth = 5;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255, 130, 227, 121);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 1;
		schema.MinVisibleScale = 1300;
		schema.MinVisibleWidth = 1;
		schema.OnlyOneLabelOnScreen = true;
		schema.OnlyOneLabelOnScreenByType = false;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		schema = new MapObjectColorSchema ();
		// The 266 block uses the widest lines in the method, 20 and 19, again with BackLineWidth
		// one more than ForeLineWidth. Its MinVisibleScale is 2400.
		pObjs [(EMapObjectType)266] = schema;
		schema.AntialiasScaleFactor = 0.68f;
		schema.AppearSpeed = 1.62f;
		schema.BackColor = new ColorGL (0, 102, 102, 102);
		schema.BackLineWidth = 20;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (0, 252, 251, 197);
		schema.ForeLineWidth = 19;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = true;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8.25f;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = false;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 2400;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		schema = new MapObjectColorSchema ();
		// The 1288 and 1289 blocks differ in colour, AppearSpeed (1.59 against 1.48) and
		// MinVisibleScale (6573 against 800). The 1289 block also clears LabelIgnorePolygonSize
		// and sets a 1 by 1 minimum size.
		pObjs [(EMapObjectType)1288] = schema;
		schema.AntialiasScaleFactor = 0.68f;
		schema.AppearSpeed = 1.59f;
		schema.BackColor = new ColorGL (255, 91, 145, 255);
		schema.BackLineWidth = 5;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255, 91, 145, 255);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8f;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 6573;
		schema.MinVisibleWidth= 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = false;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		schema = new MapObjectColorSchema ();
		pObjs [(EMapObjectType)1289] = schema;
		schema.AntialiasScaleFactor = 0.68f;
		schema.AppearSpeed = 1.48f;
		schema.BackColor = new ColorGL (255, 118, 177, 231);
		schema.BackLineWidth = 5;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255, 118, 177, 231);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = false;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 1;
		schema.MinVisibleScale = 800;
		schema.MinVisibleWidth = 1;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		schema = new MapObjectColorSchema ();
		// With an AppearSpeed of 0.93, this is the only block that sets the speed below 1. It also
		// sets both OnlyOneLabelOnScreen flags.
		pObjs [(EMapObjectType)1547] = schema;
		schema.AntialiasScaleFactor = 0.68f;
		schema.AppearSpeed = 0.93f;
		schema.BackColor = new ColorGL (255, 204, 204, 204);
		schema.BackLineWidth = 1;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255, 204, 204, 204);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderColor = new ColorGL (0, 0, 0, 0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 3;
		schema.MinVisibleScale = 500;
		schema.MinVisibleWidth = 3;
		schema.OnlyOneLabelOnScreen = true;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName = "";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		schema = new MapObjectColorSchema ();
		// The 516 block matches the 514 group except for LabelFontName, which is "Nina", the same
		// as the field initializer.
		pObjs [(EMapObjectType)516] = schema;
		schema.AntialiasScaleFactor = 0.7f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (0,0,0,0);
		schema.BackLineWidth = 5;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (0,0,0,0);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Nina";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0,0,0,0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 10000;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = false;
		schema.TextureName = "";
		schema.UseAlphaAppear = false;
		schema.UseAntialiasing = false;

		schema = new MapObjectColorSchema ();
		// This is the first of five final blocks that set a TextureName; the others are 1540,
		// 1541, 1546 and 1542. Its MinVisibleScale of 10 is the smallest non-zero value in the
		// method.
		pObjs [(EMapObjectType)1545] = schema;
		schema.AntialiasScaleFactor = 0.7f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (255,0,0,0);
		schema.BackLineWidth = 5;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255,0,0,0);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (255, 0, 0, 0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial";
		schema.LabelFontSize = 8.25f;
		schema.LabelFontStyle = FontStyle.Bold;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 10;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = true;
		// Only the file name is stored here. The Texture property passes it to
		// MapSkin.Current.GetImage on first access, so the skin current at that moment decides
		// which image is used.
		schema.TextureName = "UrbanCapitalDot.png";
		schema.UseAlphaAppear = false;
		schema.UseAntialiasing = true;

		schema = new MapObjectColorSchema ();
		// The 1540 block is the only texture block with a white-component LabelForeColor and a
		// LabelOutlineColor whose first component is 205. Its MinVisibleScale is 50.
		pObjs [(EMapObjectType)1540] = schema;
		schema.AntialiasScaleFactor = 0.7f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (255,0,0,0);
		schema.BackLineWidth = 5;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255,0,0,0);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (255, 0, 0, 0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial";
		schema.LabelFontSize = 8.25f;
		schema.LabelFontStyle = FontStyle.Bold;
		schema.LabelForeColor = new ColorGL (255, 255, 255, 255);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (205, 102, 102, 102);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 50;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName = "UrbanStateDot.png";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		schema = new MapObjectColorSchema ();
		// Across the five texture blocks, MinVisibleScale rises in the order 1545 (10), 1540 (50),
		// 1541 (350), 1546 (1200), 1542 (1500).
		pObjs [(EMapObjectType)1541] = schema;
		schema.AntialiasScaleFactor = 0.7f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (255,0,0,0);
		schema.BackLineWidth = 5;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255,0,0,0);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 255, 255, 255);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 350;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName = "UrbanRegionDot.png";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		schema = new MapObjectColorSchema ();
		// The 1546 block uses the larger 9.75 label font, like the 1543 block.
		pObjs [(EMapObjectType)1546] = schema;
		schema.AntialiasScaleFactor = 0.7f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (255,0,0,0);
		schema.BackLineWidth = 5;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255,0,0,0);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (0,0,0,0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 9.75f;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (255, 255, 255, 255);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 1200;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName = "UrbanTownDot.png";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;

		schema = new MapObjectColorSchema ();
		// The 1542 block is the last assignment in FillDefault. It reuses the LabelBorderColor of
		// 1545 and 1540, but like every block it sets LabelBorderWidth to 0.
		pObjs [(EMapObjectType)1542] = schema;
		schema.AntialiasScaleFactor = 0.7f;
		schema.AppearSpeed = 1;
		schema.BackColor = new ColorGL (255,0,0,0);
		schema.BackLineWidth = 5;
		schema.CurrentAlpha = 1;
		schema.DisableLabel = false;
		schema.ForeColor = new ColorGL (255,0,0,0);
		schema.ForeLineWidth = 1;
		schema.LabelAlphaAppear = true;
		schema.LabelBackColor = new ColorGL (0,0,0,0);
		schema.LabelBorderColor = new ColorGL (255, 0, 0, 0);
		schema.LabelBorderWidth = 0;
		schema.LabelCenterOnLine = false;
		schema.LabelFontName = "Arial Narrow";
		schema.LabelFontSize = 8;
		schema.LabelFontStyle = System.Drawing.FontStyle.Regular;
		schema.LabelForeColor = new ColorGL (255, 0, 0, 0);
		schema.LabelIgnorePolygonSize = true;
		schema.LabelOutlineColor = new ColorGL (0, 0, 0, 0);
		schema.LabelShowOnSmallLines = true;
		schema.MaxVisibleScale = 0;
		schema.MinVisibleHeight = 0;
		schema.MinVisibleScale = 1500;
		schema.MinVisibleWidth = 0;
		schema.OnlyOneLabelOnScreen = false;
		schema.OnlyOneLabelOnScreenByType = true;
		schema.TextureName = "UrbanVillageDot.png";
		schema.UseAlphaAppear = true;
		schema.UseAntialiasing = true;
		}

		/// <summary>
		/// CurrentAlpha is excluded from XML, so a deserialized schema always starts at the
		/// initializer value 1. Every FillDefault block also sets it to 1.
		/// </summary>
		[XmlIgnore]
		public float CurrentAlpha = 1;

		/// <summary>
		/// Fields marked XmlAttribute are written as attributes of the schema element. Any
		/// attribute missing when reading keeps the initializer value, because XmlSerializer
		/// constructs the object before applying what it reads.
		/// </summary>
		[XmlAttribute]
		public float AntialiasScaleFactor = 0.7f;

		[XmlAttribute]
		public float AppearSpeed = 1;

		[XmlAttribute]
		public float BackLineWidth = 5;

		/// <summary>
		/// CustomColors starts as an empty array and is never assigned by FillDefault. It has no
		/// XML attribute marker, so XmlSerializer writes it as a child element containing one item
		/// per colour.
		/// </summary>
		public ColorGL[] CustomColors = new ColorGL[0];

		[XmlAttribute]
		public float ForeLineWidth = 1;

		[XmlAttribute]
		public bool LabelAlphaAppear = true;

		/// <summary>
		/// The ColorGL fields have no XmlAttribute marker, so they are written as child elements
		/// rather than attributes.
		/// </summary>
		public ColorGL LabelBackColor = new ColorGL(0,0,0,0);

		public ColorGL LabelBorderColor = new ColorGL(0,0,0,0);

		/// <summary>
		/// The initializer "Nina" applies only to schemas that skip FillDefault or omit this
		/// attribute in XML. Most FillDefault blocks replace it with "Arial Narrow".
		/// </summary>
		[XmlAttribute]
		public string LabelFontName = "Nina";

		[XmlAttribute]
		public float LabelFontSize = 8;

		public ColorGL LabelForeColor = new ColorGL(255,0,0,0);

		[XmlAttribute]
		public bool LabelIgnorePolygonSize = true;

		public ColorGL LabelOutlineColor = new ColorGL(0,0,0,0);

		[XmlAttribute]
		public bool LabelShowOnSmallLines = true;

		/// <summary>
		/// The initializer 10000 matches the MinVisibleScale assigned in the 514-style blocks.
		/// </summary>
		[XmlAttribute]
		public float MinVisibleScale = 10000;

		[XmlAttribute]
		public string TextureName = "";

		/// <summary>
		/// This private field holds the cached Font behind LabelFont. XmlSerializer ignores private
		/// fields, so the cache is never written or read.
		/// </summary>
		private Font mLabelFont;

		/// <summary>
		/// The label font is built from LabelFontName, LabelFontSize and LabelFontStyle on the
		/// first read and then reused. For example, for the 265 block the first read creates a bold
		/// 8.25-point "Nina" font, and later reads return that same object.
		/// </summary>
		[XmlIgnore]
		public Font LabelFont
		{
			get
			{
				if (mLabelFont == null)
				{
					// The three font fields are read only once. Changing any of them after the
					// first read of LabelFont does not change the returned Font.
					mLabelFont = new Font(LabelFontName, LabelFontSize, LabelFontStyle);
				}
				return mLabelFont;
			}
		}

		[XmlAttribute]
		public float MinVisibleHeight = 0;

		[XmlAttribute]
		public float MaxVisibleScale = 0;

		[XmlAttribute]
		public float MinVisibleWidth = 0;

		[XmlAttribute]
		public bool OnlyOneLabelOnScreen = false;

		[XmlAttribute]
		public bool OnlyOneLabelOnScreenByType = false;

		[XmlAttribute]
		public bool UseAlphaAppear = false;

		[XmlAttribute]
		public bool UseAntialiasing = false;

		/// <summary>
		/// This private field holds the cached skin image behind Texture and is not serialized.
		/// </summary>
		private MapImage mImage;

		/// <summary>
		/// The image is resolved from TextureName on the first read. After that, the cached image's
		/// Texture is returned.
		/// </summary>
		[XmlIgnore]
		public GGMap.Texture Texture
		{
			get
			{
				if (mImage == null)
				{
					// Because the lookup happens once, a later change to TextureName or to
					// MapSkin.Current has no effect on a schema whose Texture has already been
					// read.
					mImage = MapSkin.Current.GetImage(TextureName);
				}

				return mImage.Texture;
			}
		}

		/// <summary>
		/// BackColor and ForeColor have no initializer, so a schema built with the constructor
		/// alone keeps ColorGL's default value in both until they are assigned. FillDefault assigns
		/// both in every block.
		/// </summary>
		public ColorGL BackColor;

		[XmlAttribute]
		public bool DisableLabel = false;

		public ColorGL ForeColor;

		/// <summary>
		/// LabelBorderWidth is an int, whereas the line widths are floats. Every FillDefault block
		/// assigns 0 to it.
		/// </summary>
		[XmlAttribute]
		public int LabelBorderWidth = 0;

		[XmlAttribute]
		public bool LabelCenterOnLine = false;

		/// <summary>
		/// As an enum XmlAttribute, LabelFontStyle is written as its member name. It feeds the
		/// LabelFont constructor together with the font name and size.
		/// </summary>
		[XmlAttribute]
		public FontStyle LabelFontStyle = FontStyle.Regular;

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to create instances when
		/// reading. FillDefault also uses it, and relies on the field initializers for anything it
		/// does not assign.
		/// </summary>
		public MapObjectColorSchema()
		{
		}
	}
}
