/*
 * Measurement units stored as a byte: Litre is 0 and Volt is 1.
 */
using System.ComponentModel;

namespace GGExplorer.DataLib
{
	internal enum EMeasureUnit : byte
	{
		[Description( "" )]    Litre = 0,
		[Description( "" )]    Volt = 1
	}
}
