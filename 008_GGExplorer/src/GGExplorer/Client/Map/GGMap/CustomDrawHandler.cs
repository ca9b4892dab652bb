/*
 * Callback for custom drawing on a WGGMap, given the top-left and bottom-right corners of an area
 * as Vector2F.
 */
using gartenix.Calc;

namespace GGExplorer.Client.Map.GGMap
{
	internal delegate void CustomDrawHandler(WGGMap pMap, Vector2F pTopLeft, Vector2F pBottomRight);
}
