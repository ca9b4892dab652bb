/*
 * Request kinds with codes 1 to 4 and Russian labels: three switch requests, for turning off, for
 * recalculation and for turning on, plus a discount.
 */
using System.ComponentModel;

namespace GGExplorer.DataLib
{
	internal enum ERequestType
	{
		[Description( "Заявление на временное отключение" )]    SwitchOff = 1,
		[Description( "Заявление на перерасчет" )]              SwitchFail = 2,
		[Description( "Заявление на подключение" )]             SwitchOn = 3,
		[Description( "Скидка" )]								Discount = 4
	}
}
