/*
 * Native cdecl callback that receives a WebMapEvent and returns a bool to its caller.
 */
using System.Runtime.InteropServices;

namespace GGExplorer.Client.Map.WebMap
{
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate bool WebMapSyncCallbackHandler(WebMapEvent pEvent);
}
