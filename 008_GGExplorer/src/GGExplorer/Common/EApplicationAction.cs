/*
 * Flag set of application actions. The single bits are 0 to 3, and All sets all eight bits of the
 * byte.
 */
using System;

namespace GGExplorer.Common
{
	[Flags]
	internal enum EApplicationAction : byte
	{
		No            = 0,
		Online        = 1 << 0,
		Report        = 1 << 1,
		Fuel          = 1 << 2,
		Base          = 1 << 3,
		All           = 255
	}
}
