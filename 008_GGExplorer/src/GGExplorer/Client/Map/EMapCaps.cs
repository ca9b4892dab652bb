/*
 * Flag set of map capabilities, combined with bitwise OR.
 */
using System;

namespace GGExplorer.Client.Map
{
	[Flags]
	internal enum EMapCaps : uint
	{
		None = 0,
		/// <summary>
		/// Bits start at 1 &lt;&lt; 1, so bit 0 is never assigned; All sets all 32 bits.
		/// </summary>
		DistanceMeasure = 1 << 1,
		Search = 1 << 2,
		SelectObject = 1 << 3,
		SmoothMove = 1 << 4,

		All = uint.MaxValue,
	}
}
