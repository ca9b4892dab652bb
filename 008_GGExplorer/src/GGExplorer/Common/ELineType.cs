/*
 * Line styles stored as a byte, with Ukrainian labels: solid 0, dotted 1 and dashed 2.
 */
using System.ComponentModel;

namespace GGExplorer.Common
{
	internal enum ELineType : byte
	{
		[Description( "Суцільна" )]     Solid = 0,
		[Description( "Крапками" )]     Dotted = 1,
		[Description( "Пунктирна" )]    Dashed = 2,
	}
}
