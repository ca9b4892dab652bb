/*
 * Status flags of a tracking data cell, one bit each from bit 0 to bit 7. InvalidCell is 0, the
 * value with no flag set.
 */
using System;

namespace GGExplorer.Common
{
	[Flags]
	internal enum ETrackingDataFlags : byte
	{
		InvalidCell      = 0,
		InitPhase		 = 1 << 0,
		SettingsChanged  = 1 << 1,
		Operate			 = 1 << 2,
		HaltReplacement  = 1 << 3,
		PowerOn			 = 1 << 4,
		MKWDT            = 1 << 5,
        TelitWDT         = 1 << 6,
        HasErrors        = 1 << 7
	}
}
