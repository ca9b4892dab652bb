/*
 * A client receives Cmd objects through Command and reports, through AcceptedCommands, which ECmd
 * bits it takes. Because ECmd has the Flags attribute, these bits can be OR-ed into one mask.
 */
using System;
namespace GGExplorer.Client.BusinessLogic
{
	internal delegate void CommandDelegate(Cmd pCmd);
	internal interface ICmdClient
	{
		void Command(Cmd pCmd);
		ECmd AcceptedCommands { get; }
	}

	[Flags]
	internal enum ECmd : uint
	{
		None = 0,
		/// <summary>
		/// Named bits begin at 1 &lt;&lt; 2 (value 4), so bits 0 and 1 are never used by a named
		/// member.
		/// </summary>
		DataRowChanged = 0x01 << 2,
		DataTableChanged = 0x01 << 3,
		UserLoggedIn = 0x01 << 4,
		MapLoaded = 0x01 << 5,
		MapObjectEditCancel = 0x01 << 6,
		MapObjectEditDone = 0x01 << 7,
		MapObjectSelected = 0x01 << 8,
		SyncProcessed = 0x01 << 9,
		ReportStarted = 0x01 << 10,
		ReportFinished = 0x01 << 11,
		TrackerSelected = 0x01 << 12,
		TrackingDotSelected = 0x01 << 13,
		MapSkinChanged = 0x01 << 14,
		MapObjectEditStart = 0x01 << 15,
		AppClosing = 0x01 << 16,
		TrackerDataUpdated = 0x01 << 17,
		MapSearchFinished = 0x01 << 18,
		GroupReportSwitch = 0x01 << 19,
		SettingsChanged = 0x01 << 20,
		DataRowAccepted = 0x01 << 21,
		DataRowRejected = 0x01 << 22,
		FirstSyncProcessed = 0x01 << 23,
		LogistFilterChanged = 0x01 << 24,
		/// <summary>
		/// All sets all 32 bits, so a client that returns it accepts every flag, including bits
		/// with no name.
		/// </summary>
		All = 0xFFFFFFFF,
	}
}
