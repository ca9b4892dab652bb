/*
 * Two connection speeds with Ukrainian labels: Low is 0 and High takes 1 implicitly.
 */
using System.ComponentModel;

namespace GGExplorer.Common
{
	public enum EConnectionSpeed
	{
		[Description( "Низька" )]
		Low = 0,

		[Description( "Висока" )]
		High
	}
}
