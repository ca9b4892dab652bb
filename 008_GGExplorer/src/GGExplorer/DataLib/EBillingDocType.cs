/*
 * Billing document kinds with codes 1 to 4, each carrying a Russian label.
 */
using System.ComponentModel;

namespace GGExplorer.DataLib
{
	internal enum EBillingDocType
	{
		[Description( "Счет" )]                    Bill = 1,
		[Description( "Акт" )]                     Act = 2,
		[Description( "Документ 1" )]              Doc1 = 3,
		[Description( "Документ 2" )]              Doc2 = 4,
	}
}
