/*
 * Event signatures for the WGGMap control. Each passes the map first, and those that carry
 * coordinates pass longitude before latitude, as floats.
 */
using System.Windows.Forms;

using gartenix.Calc;
using gartenix.Core;
using GGExplorer.Common;
using GGExplorer.DataLib;
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Map.GGMap
{
	internal delegate void MapCoordChanged(WGGMap pMap, float pLng, float pLat);
	internal delegate void MapObjectClick(WGGMap pMap, float pLng, float pLat, MapObject[] pObject, MouseButtons pButtons);
	internal delegate void MapObjectHover(WGGMap pMap, float pLng, float pLat, MapObject[] pObject);
	/// <summary>
	/// Progress carries a current count, a total and a text naming the state.
	/// </summary>
	internal delegate void MapProgress(WGGMap pMap, int pCurrent, int pTotal, string pState);
}
