/*
 * Modes stored as a byte with Ukrainian labels. None is 0, and the other three, 1 to 3, name
 * toggling, the active level and the passive level.
 */
using System.ComponentModel;

namespace GGExplorer.Common
{
	public enum EChronologicMode : byte
	{
		[Description( "Ні" )]                           None = 0,
		[Description( "При зміні стану" )]              OnToggle = 1,
		[Description( "При активному рівні" )]          OnActive = 2,
		[Description( "При пасивному рівні" )]          OnPassive = 3
	}
}
