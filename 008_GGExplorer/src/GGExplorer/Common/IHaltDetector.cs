/*
 * Contract for a halt detector. CheckForHalt scans a TrackingDataCell list from a start index and
 * returns a Halt. It has two save formats, SaveV1 and SaveV2, a single Load, and Clone to produce
 * a copy.
 */
using System.Collections.Generic;
using System.Xml;
using GGExplorer.Client.Controls.ReportPanel;
using GGExplorer.DataLib;

namespace GGExplorer.Common
{
	internal interface IHaltDetector
	{
		string Name { get; }
		int StopTime { get; }
		int MinTime { get; }
		bool Enabled { get; }
		SensorConfigDigital Ignintion { get; set; }

		Halt CheckForHalt( IList<TrackingDataCell> pCells, int pFromIndex );
		void ShowSettingsForm();
		void SaveV1( XmlWriter pWriter );
		void SaveV2( XmlWriter pWriter );
		void Load( XmlElement pElement );
		IHaltDetector Clone();
	}
}
