/*
 * Fuel types as a Flags enum, one bit each from bit 0 to bit 8, so a value can hold several types;
 * Undefined is 0. For example, A92 | Diesel is 4 | 32 = 36.
 */
using System;
using System.ComponentModel;

namespace GGExplorer.DataLib
{
	[Flags]
	internal enum EFuelType
	{
		[Description( "Неопределено" )]    Undefined = 0,
		[Description( "A76" )]             A76 = 1 << 0,
		[Description( "A80" )]             A80 = 1 << 1,
		[Description( "A92" )]             A92 = 1 << 2,
		[Description( "A95" )]             A95 = 1 << 3,
		[Description( "A98" )]             A98 = 1 << 4,
		[Description( "Дизель" )]          Diesel = 1 << 5,
		[Description( "Евро-дизель" )]     EuroDiesel = 1 << 6,
		[Description( "Метан" )]           Methane = 1 << 7,
		[Description( "Пропан-бутан" )]    PropaneButhane = 1 << 8
	}
}
