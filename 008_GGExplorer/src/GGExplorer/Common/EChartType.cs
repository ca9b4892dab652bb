/*
 * Chart modes stored as a byte from 0 to 3, each with a Ukrainian label: by date, by mileage, by
 * motohours and by ranges.
 */
using System;
using System.ComponentModel;

namespace GGExplorer.Common
{
	internal enum EChartType : byte
	{
		[Description( "По даті" )]      Date = 0,
		[Description( "По пробігу" )]   Distance = 1,
		[Description( "По мотогодинам" )]Motohours = 2,
		[Description( "По діапазонах" )]Range = 3,
	}
}
