/*
 * Kinds of analog sensor, stored as a byte with explicit values 0 to 7. Each member carries a
 * Description attribute with a Ukrainian label.
 */
using System.ComponentModel;

namespace GGExplorer.Common
{
	internal enum EAdcSensorType : byte
	{
		[Description( "Простий датчик" )]    Generic = 0,
		[Description( "Датчик палива" )]     Fueling = 1,
		[Description( "Датчик температури" )]Temperature = 2,
		[Description( "Датчик оборотів" )]   Revs = 3,
		[Description( "Множник мотогодин" )] Motohour = 4,
		[Description( "Датчик напруги" )]    Voltage = 5,
		[Description( "Витратомір" )]        Flowmeter = 6,
		[Description( "Техобробка" )]        TechProcessing = 7
	}
}
