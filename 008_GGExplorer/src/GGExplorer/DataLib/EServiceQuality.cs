/*
 * Service quality ratings stored as a byte, from 1, Terrible, to 5, Excellent, so a higher value
 * means a better rating.
 */
using System.ComponentModel;

namespace GGExplorer.DataLib
{
	internal enum EServiceQuality : byte
	{
		[Description( "Ужасно" )]   Terrible = 1,
		[Description( "Плохо" )]    Bad = 2,
		[Description( "Так-себе" )] Passable = 3,
		[Description( "Хорошо" )]   Good = 4,
		[Description( "Отлично" )]  Excellent = 5
	}
}
