/*
 * Analog channel types stored as a byte with explicit values 0 to 4.
 */
namespace GGExplorer.Common
{
	internal enum EAdcType : byte
	{
		Linear = 0,
		Calibrate = 1,
		Direct = 2,
		VirtualSum = 3,
		CAN = 4
	}
}
