/*
 * Kinds of digital sensor stored as a byte from 0 to 5, each with a Ukrainian label. Generic, at
 * 0, is the plain sensor, and the others name a specific input such as a door or ignition.
 */
using System.ComponentModel;

namespace GGExplorer.Common
{
	internal enum EDigitalSensorType : byte
	{
		[Description( "Простий датчик" )]                Generic = 0,
		[Description( "Датчик дверей" )]                 Door = 1,
		[Description( "Датчик SOS" )]                    SOS = 2,
		[Description( "Датчик запалювання" )]            Ignition = 3,
		[Description( "Датчик увімкнення двигуна" )]     Engine = 4,
		[Description( "Датчик роботи від АКБ" )]         WorkOnBattery = 5
	}
}
