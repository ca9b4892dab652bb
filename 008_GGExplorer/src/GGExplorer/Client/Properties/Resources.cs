/*
 * Supplies the client's images, icons and status texts as static properties, and each property
 * builds a new object on every read. A ResourceManager subclass answers name lookups: first from
 * these properties by reflection, then by the name's ending, with an empty 32- or 16-pixel bitmap.
 * Any other name gives null. Because every read returns a fresh Bitmap or Icon, the caller owns
 * what it receives.
 */
using System.Drawing;
using System.Reflection;

namespace GGExplorer.Client.Properties
{
	/// <summary>
	/// The client's resources. The art is missing, so every image and icon is a blank placeholder
	/// of the size its users imply; the texts are the ones FMain shows for a company's status.
	/// </summary>
	internal class Resources
	{
		/// <summary>
		/// One instance serves every lookup. It adds no state of its own.
		/// </summary>
		private static readonly ResourceLookup mResourceManager = new ResourceLookup();

		/// <summary>
		/// Looks images up by name; the data editors compose names of a prefix and
		/// "add", "edit", "delete", "16" or "32".
		/// </summary>
		internal static System.Resources.ResourceManager ResourceManager { get { return mResourceManager; } }

		/// <summary>
		/// Only GetObject(string) is overridden, and it never calls the base implementation, so
		/// this path reads no resource file.
		/// </summary>
		private class ResourceLookup : System.Resources.ResourceManager
		{
			public override object GetObject(string name)
			{
				// The match is exact and case-sensitive against any static non-public property of
				// Resources. That set includes the internal ones below and ResourceManager itself,
				// so GetObject("StatusDebtor") returns a string, not an image. A null name makes
				// GetProperty throw ArgumentNullException.
				PropertyInfo p = typeof(Resources).GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic);
				if (p != null)
					return p.GetValue(null, null);
				// Fallback for undeclared names: "route32" gives 32x32, "routeadd" and "company16"
				// give 16x16, and plain "route" falls through to null.
				if (name.EndsWith("32"))
					return Blank(32, 32);
				if (name.EndsWith("16") || name.EndsWith("add") || name.EndsWith("edit") || name.EndsWith("delete"))
					return Blank(16, 16);
				return null;
			}
		}

		/// <summary>
		/// A new Bitmap uses 32bpp ARGB with every pixel zero, which makes it fully transparent.
		/// Width and height must be positive, or the constructor throws ArgumentException.
		/// </summary>
		private static Bitmap Blank(int pWidth, int pHeight)
		{
			return new Bitmap(pWidth, pHeight);
		}

		/// <summary>
		/// Each read turns a fresh 32x32 bitmap into an HICON and wraps it in a new Icon object.
		/// </summary>
		internal static Icon gg_tech { get { return Icon.FromHandle(Blank(32, 32).GetHicon()); } }
		internal static Icon renvalin { get { return Icon.FromHandle(Blank(32, 32).GetHicon()); } }

		/// <summary>
		/// The [client] and [date] markers are returned as written, and this class never replaces
		/// them. Each \r\n\r\n pair leaves an empty line between the greeting and the message.
		/// </summary>
		internal static string StatusDebtor { get { return "Шановний клієнте [client]!\r\n\r\nНа рахунку Вашої компанії є заборгованість. Будь ласка, сплатіть її до [date], щоб обслуговування не було обмежено."; } }
		internal static string StatusLimited { get { return "Шановний клієнте [client]!\r\n\r\nЧерез заборгованість обслуговування Вашої компанії обмежено. Будь ласка, сплатіть її до [date], щоб уникнути відключення."; } }
		internal static string StatusDisabled { get { return "Шановний клієнте [client]!\r\n\r\nОбслуговування Вашої компанії призупинено. Для відновлення роботи сплатіть заборгованість."; } }

		internal static Bitmap admin { get { return Blank(16, 16); } }
		internal static Bitmap arrowleft { get { return Blank(16, 16); } }
		internal static Bitmap arrowright { get { return Blank(16, 16); } }
		/// <summary>
		/// The bar, hbar and logbar frame pieces are 8x8. Their names end in no suffix that
		/// GetObject knows, so a lookup by name reaches them only through these properties and
		/// would otherwise return null.
		/// </summary>
		internal static Bitmap barbottom { get { return Blank(8, 8); } }
		internal static Bitmap barbottomleft { get { return Blank(8, 8); } }
		internal static Bitmap barbottomright { get { return Blank(8, 8); } }
		internal static Bitmap barleft { get { return Blank(8, 8); } }
		internal static Bitmap barmenudown { get { return Blank(16, 16); } }
		internal static Bitmap barmenuup { get { return Blank(16, 16); } }
		internal static Bitmap barright { get { return Blank(8, 8); } }
		internal static Bitmap bartop { get { return Blank(8, 8); } }
		internal static Bitmap bartopleft { get { return Blank(8, 8); } }
		internal static Bitmap bartopright { get { return Blank(8, 8); } }
		internal static Bitmap bd { get { return Blank(32, 32); } }
		internal static Bitmap btncontextdown { get { return Blank(16, 16); } }
		internal static Bitmap btncontextleft { get { return Blank(16, 16); } }
		internal static Bitmap btncontextright { get { return Blank(16, 16); } }
		internal static Bitmap btncontextup { get { return Blank(16, 16); } }
		internal static Bitmap cancel { get { return Blank(16, 16); } }
		internal static Bitmap carhalt { get { return Blank(16, 16); } }
		/// <summary>
		/// carmark16 and carmark32 match what the suffix rule would give anyway. The property is
		/// found first, so the size comes from here.
		/// </summary>
		internal static Bitmap carmark16 { get { return Blank(16, 16); } }
		internal static Bitmap carmark32 { get { return Blank(32, 32); } }
		/// <summary>
		/// A name ending in "edit" would get 16x16 from the fallback too, so this property and the
		/// rule agree.
		/// </summary>
		internal static Bitmap carmarkedit { get { return Blank(16, 16); } }
		internal static Bitmap carmodel32 { get { return Blank(32, 32); } }
		internal static Bitmap carmodeladd { get { return Blank(16, 16); } }
		internal static Bitmap carnogps { get { return Blank(16, 16); } }
		internal static Bitmap carnogsm { get { return Blank(16, 16); } }
		internal static Bitmap carrun { get { return Blank(16, 16); } }
		internal static Bitmap clientkey16 { get { return Blank(16, 16); } }
		internal static Bitmap company32 { get { return Blank(32, 32); } }
		/// <summary>
		/// The add, delete and edit images of a prefix share 16x16, while company32 is 32x32. An
		/// undeclared "company16" still resolves through the suffix rule.
		/// </summary>
		internal static Bitmap companyadd { get { return Blank(16, 16); } }
		internal static Bitmap companydelete { get { return Blank(16, 16); } }
		internal static Bitmap companyedit { get { return Blank(16, 16); } }
		internal static Bitmap connected { get { return Blank(16, 16); } }
		internal static Bitmap consolesettings { get { return Blank(16, 16); } }
		internal static Bitmap consolestate { get { return Blank(32, 32); } }
		internal static Bitmap daynight { get { return Blank(16, 16); } }
		internal static Bitmap dbevents { get { return Blank(16, 16); } }
		internal static Bitmap disconnected { get { return Blank(16, 16); } }
		internal static Bitmap distancemeasure { get { return Blank(16, 16); } }
		internal static Bitmap edgereport { get { return Blank(32, 32); } }
		internal static Bitmap error { get { return Blank(16, 16); } }
		internal static Bitmap exportreport { get { return Blank(16, 16); } }
		internal static Bitmap feedbackIcon { get { return Blank(32, 32); } }
		internal static Bitmap filter_off { get { return Blank(16, 16); } }
		internal static Bitmap gasprovider16 { get { return Blank(16, 16); } }
		internal static Bitmap gasprovider32 { get { return Blank(32, 32); } }
		internal static Bitmap gasstation16 { get { return Blank(16, 16); } }
		/// <summary>
		/// "128" does not end in "32" or "16", so this 128x128 image is reachable by name only
		/// through its property.
		/// </summary>
		internal static Bitmap gglogo128 { get { return Blank(128, 128); } }
		/// <summary>
		/// A name ending in "22" has no fallback, so ggtech22 and renvalin22 exist by name only as
		/// properties.
		/// </summary>
		internal static Bitmap ggtech22 { get { return Blank(22, 22); } }
		internal static Bitmap givememymoney { get { return Blank(64, 64); } }
		internal static Bitmap google { get { return Blank(32, 32); } }
		internal static Bitmap hbarbottom { get { return Blank(8, 8); } }
		internal static Bitmap hbarbottomleft { get { return Blank(8, 8); } }
		internal static Bitmap hbarbottomright { get { return Blank(8, 8); } }
		internal static Bitmap hbarleft { get { return Blank(8, 8); } }
		internal static Bitmap hbarright { get { return Blank(8, 8); } }
		internal static Bitmap hbartop { get { return Blank(8, 8); } }
		internal static Bitmap hbartopleft { get { return Blank(8, 8); } }
		internal static Bitmap hbartopright { get { return Blank(8, 8); } }
		internal static Bitmap help { get { return Blank(16, 16); } }
		/// <summary>
		/// help is 16x16 and help1 is 32x32. Neither ending is a known suffix, so only these two
		/// properties tell them apart.
		/// </summary>
		internal static Bitmap help1 { get { return Blank(32, 32); } }
		/// <summary>
		/// The normal and pressed button backgrounds share the same 55x42 size, as do menubtnbg and
		/// menubtnbgpress.
		/// </summary>
		internal static Bitmap hmenubtnbg { get { return Blank(55, 42); } }
		internal static Bitmap hmenubtnbgpress { get { return Blank(55, 42); } }
		internal static Bitmap icondefault { get { return Blank(16, 16); } }
		internal static Bitmap info { get { return Blank(16, 16); } }
		internal static Bitmap invoice { get { return Blank(32, 32); } }
		internal static Bitmap jerrican { get { return Blank(16, 16); } }
		internal static Bitmap licence { get { return Blank(16, 16); } }
		internal static Bitmap loading { get { return Blank(32, 32); } }
		internal static Bitmap loadmap { get { return Blank(32, 32); } }
		internal static Bitmap logbarbottom { get { return Blank(8, 8); } }
		internal static Bitmap logbarbottomleft { get { return Blank(8, 8); } }
		internal static Bitmap logbarbottomright { get { return Blank(8, 8); } }
		internal static Bitmap logbarleft { get { return Blank(8, 8); } }
		internal static Bitmap logbarright { get { return Blank(8, 8); } }
		/// <summary>
		/// The logbar tab and its checked state are both 72x20.
		/// </summary>
		internal static Bitmap logbartab { get { return Blank(72, 20); } }
		internal static Bitmap logbartabchecked { get { return Blank(72, 20); } }
		internal static Bitmap logbartop { get { return Blank(8, 8); } }
		internal static Bitmap logbartopleft { get { return Blank(8, 8); } }
		internal static Bitmap logbartopright { get { return Blank(8, 8); } }
		internal static Bitmap logbook { get { return Blank(16, 16); } }
		/// <summary>
		/// Like givememymoney, login is 64x64. No suffix rule produces this size.
		/// </summary>
		internal static Bitmap login { get { return Blank(64, 64); } }
		internal static Bitmap mapearth { get { return Blank(32, 32); } }
		internal static Bitmap mapmark16 { get { return Blank(16, 16); } }
		internal static Bitmap mapmarkadd { get { return Blank(16, 16); } }
		internal static Bitmap mapmarkdelete { get { return Blank(16, 16); } }
		internal static Bitmap mapmarkedit { get { return Blank(16, 16); } }
		internal static Bitmap mapobjects { get { return Blank(32, 32); } }
		internal static Bitmap maptools { get { return Blank(32, 32); } }
		internal static Bitmap menubtnbg { get { return Blank(55, 42); } }
		internal static Bitmap menubtnbgpress { get { return Blank(55, 42); } }
		internal static Bitmap message16 { get { return Blank(16, 16); } }
		internal static Bitmap net_offline { get { return Blank(32, 32); } }
		internal static Bitmap net_online { get { return Blank(32, 32); } }
		internal static Bitmap netconnect { get { return Blank(16, 16); } }
		internal static Bitmap netconnecting { get { return Blank(16, 16); } }
		internal static Bitmap netdisconnect { get { return Blank(16, 16); } }
		internal static Bitmap plt { get { return Blank(16, 16); } }
		internal static Bitmap print { get { return Blank(16, 16); } }
		internal static Bitmap reload { get { return Blank(16, 16); } }
		internal static Bitmap renvalin22 { get { return Blank(22, 22); } }
		internal static Bitmap reportevent { get { return Blank(16, 16); } }
		internal static Bitmap reports { get { return Blank(16, 16); } }
		internal static Bitmap reporttechstate { get { return Blank(32, 32); } }
		internal static Bitmap reporttrip { get { return Blank(16, 16); } }
		internal static Bitmap requestdelete { get { return Blank(16, 16); } }
		internal static Bitmap route16 { get { return Blank(16, 16); } }
		internal static Bitmap routegrp16 { get { return Blank(16, 16); } }
		internal static Bitmap screenshot { get { return Blank(32, 32); } }
		internal static Bitmap search { get { return Blank(16, 16); } }
		internal static Bitmap settings { get { return Blank(16, 16); } }
		internal static Bitmap sortaz { get { return Blank(16, 16); } }
		internal static Bitmap sortgroup { get { return Blank(16, 16); } }
		internal static Bitmap systemsettings { get { return Blank(32, 32); } }
		internal static Bitmap table { get { return Blank(16, 16); } }
		internal static Bitmap toend { get { return Blank(16, 16); } }
		internal static Bitmap tostart { get { return Blank(16, 16); } }
		internal static Bitmap tracker { get { return Blank(16, 16); } }
		internal static Bitmap trackeractivate { get { return Blank(16, 16); } }
		internal static Bitmap trackeradd { get { return Blank(16, 16); } }
		internal static Bitmap trackerblock { get { return Blank(16, 16); } }
		internal static Bitmap transport16 { get { return Blank(16, 16); } }
		/// <summary>
		/// transport32 and transportgrp32 repeat what the "32" rule would give. transportedit and
		/// the "16" images match the 16x16 fallback.
		/// </summary>
		internal static Bitmap transport32 { get { return Blank(32, 32); } }
		internal static Bitmap transportedit { get { return Blank(16, 16); } }
		internal static Bitmap transportgrp16 { get { return Blank(16, 16); } }
		internal static Bitmap transportgrp32 { get { return Blank(32, 32); } }
		internal static Bitmap truck1 { get { return Blank(32, 32); } }
		internal static Bitmap user32 { get { return Blank(32, 32); } }
		internal static Bitmap viewchoose { get { return Blank(16, 16); } }
		internal static Bitmap viewsettings { get { return Blank(16, 16); } }
		/// <summary>
		/// visicom and google, both 32x32, have no known suffix, so GetObject finds them only here.
		/// </summary>
		internal static Bitmap visicom { get { return Blank(32, 32); } }
		internal static Bitmap zone16 { get { return Blank(16, 16); } }
		internal static Bitmap zonegrp16 { get { return Blank(16, 16); } }
		internal static Bitmap zoom { get { return Blank(16, 16); } }
	}
}
