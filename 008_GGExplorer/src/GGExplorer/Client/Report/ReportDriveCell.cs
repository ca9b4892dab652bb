/*
 * Pairs a start and an end tracking cell and gives the time between them.
 */
namespace GGExplorer.Client.Report
{
	using System;

	using GGExplorer.Common;

	class ReportDriveCell
	{
		public TrackingDataCell Start;
		public TrackingDataCell End;

		public TimeSpan MoveTime
		{
			get
			{
				return End.DEventTime - Start.DEventTime;
			}
		}
	}
}
