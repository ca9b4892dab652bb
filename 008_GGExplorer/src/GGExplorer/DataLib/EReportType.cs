/*
 * Report kinds stored as a byte and numbered from 1, so a default value of 0 matches none.
 */
using System;
using System.ComponentModel;

namespace GGExplorer.DataLib
{
	internal enum EReportType : byte
	{
		[Description( "" )]    Single = 1,
		[Description( "" )]    Group = 2,
		[Description( "" )]    Edge = 3
	}
}
