/*
 * Battery voltages stored as a byte whose values equal the voltage, 12 or 24.
 */
using System.ComponentModel;

namespace GGExplorer.DataLib
{
	internal enum EAccumulatorVoltage : byte
	{
		[Description( "" )]V12 = 12,
		[Description( "" )]V24 = 24
	}
}
