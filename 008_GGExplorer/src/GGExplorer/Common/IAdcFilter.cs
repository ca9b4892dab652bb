/*
 * Contract for an analog data filter. It is bound to ADC and ignition configs, is applied to a
 * TrackingDataCell list, and is stored as XML.
 */
using System.Collections.Generic;
using System.Xml;
using GGExplorer.DataLib;

namespace GGExplorer.Common
{
	internal interface IAdcFilter
	{
		string Name { get; }
		SensorConfigAdc Adc { get; set; }
		SensorConfigDigital Ignintion { get; set; }

		void ApplyFilter( IList<TrackingDataCell> pList );
		void ShowSettingsForm();
		void Save( XmlWriter pWriter );
		void Load( XmlElement pElement );
	}
}
