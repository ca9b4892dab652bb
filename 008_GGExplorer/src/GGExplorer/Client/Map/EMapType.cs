/*
 * Identifies the map source. The values are set explicitly and do not follow declaration order.
 */
namespace GGExplorer.Client.Map
{
	public enum EMapType
	{
		GGMap = 0,
		Google = 1,
		Yandex = 4,
		Visicom = 5,
		OpenStreetMap = 3,
		Microsoft = 2,
	}
}
