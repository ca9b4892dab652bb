/*
 * Contract for a detector that finds fueling and sink events within a Halt and returns them as a
 * list of FuelingSink. It is tied to an analog sensor and to tripping sensors, both analog and
 * digital, each paired with an index. It has an Enabled flag, its own settings form, and XML save
 * and load.
 */
using System.Collections.Generic;
using System.Xml;
using GGExplorer.DataLib;

namespace GGExplorer.Common
{
	/// <summary>
	///		Интерфейс определения заправок и сливов
	/// </summary>
	internal interface IFuelingDetector
	{
		string Name { get; }
		SensorConfigAdc Adc { get; set; }
		SensorConfigAdc TrippingSensor { get; set; }
		int TrippingSensorIdx { get; set; }
		SensorConfigDigital TrippingDigiSensor { get; set; }
		int TrippingDigiSensorIdx { get; set; }
		bool Enabled { get; }

		List<FuelingSink> Detect( Halt pHalt );
		void CheckCompensation( List<FuelingSink> pFueling );
		void ShowSettingsForm();
		void Save( XmlWriter pWriter );
		void Load( XmlElement pElement );
	}
}
