/*
 * Event codes of the web map, stored as a uint with explicit values from 0 to 8.
 */
namespace GGExplorer.Client.Map.WebMap
{
	internal enum EWebMapEventType : uint
	{
		Draw = 0,
		MapLoaded = 1,
		MouseClick = 2,
		MouseDoubleClick = 3,
		MouseMove = 4,
		MouseDown = 5,
		MouseUp = 6,
		KeyDown = 7,
		Close = 8,
	}
}
