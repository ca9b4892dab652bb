/*
 * Bit mask of content parts, combined with bitwise OR. Every member from SettingsGeneral on
 * includes the Extended1 bit 0x0080.
 */
using System;

namespace GGExplorer.Common
{
	[Flags]
	public enum EGGOutContentMask
	{
		Empty = 0,
		DigitalOut = 0x0001,
		Command = 0x0002,
		Init = 0x0004,
		Settings = 0x0008,
		WrongPack = 0x0010,
		Extended1 = 0x0080,
		/// <summary>
		/// For example, SettingsGeneral is 0x0080 | 0x0100 = 0x0180, so a HasFlag test for it also
		/// requires the Extended1 bit.
		/// </summary>
		SettingsGeneral = Extended1 | 0x0100,
		SettingsWorkModeMainGeneral = Extended1 | 0x0200,
		SettingsWorkModeMainProfile1 = Extended1 | 0x0400,
		SettingsWorkModeMainProfile2 = Extended1 | 0x0800,
		SettingsWorkModeOnline = Extended1 | 0x1000,
		SettingsWorkModeRoaming = Extended1 | 0x2000,
		SettingsSMS = Extended1 | 0x4000,
		Extended2 = Extended1 | 0x8000,
		/// <summary>
		/// SettingsHarvester is 0x0080 | 0x8000 | 0x10000 = 0x18080.
		/// </summary>
		SettingsHarvester = Extended2 | 0x10000,
	}
}
