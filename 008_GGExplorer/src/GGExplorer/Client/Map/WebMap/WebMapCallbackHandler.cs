/*
 * A parameterless callback that native code can invoke through the cdecl calling convention.
 */
using System.Runtime.InteropServices;

namespace GGExplorer.Client.Map.WebMap
{
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate void WebMapCallbackHandler();
}
