/*
 * Defines three display-mode choices, for transport, tracking dots and tracking lines, with each
 * member labelled by a Ukrainian Description, plus the tracker states; every member takes an
 * implicit value counting up from zero.
 */
using System.ComponentModel;

namespace GGExplorer.Client.BusinessLogic
{
	public enum ETransportShowType
	{
		[Description("Стандартна")]DefaultTexture,
		[Description("Колір транспорту")]ColorOfCar,
		[Description("Своя схема")]SpecifiedTexture
	}
	public enum ETrackingDotMode
	{
		[Description("Стандартна схема")] DefaultMapTexture,
		[Description("Колір автотранспорту")] TransportColor,
		[Description("Ручне налаштування")] CustomColor,
	}
	public enum ETrackingLineMode
	{
		[Description("Стандартна схема")] DefaultMap,
		[Description("Колір транспорту")] Transport,
		[Description("Налаштувати")] Custom,
	}
	internal enum ETrackerStatus
	{
		Unknown,
		Offline,
		NoGPS,
		Stay,
		Run
	}

}
