using System;
using System.Runtime.InteropServices;
using System.Security;

namespace gartenix.GL.Platform.X11
{
	/// <summary>
	/// P/Invoke bindings for the Xlib calls that find the display and screen for GLX.
	/// </summary>
	public static class Functions
	{
		private const string X11_LIBRARY = "libX11.so.6";

		/// <summary>
		/// IntPtr.Zero opens the display named by the DISPLAY environment variable.
		/// </summary>
		[DllImport(X11_LIBRARY), SuppressUnmanagedCodeSecurity]
		public static extern IntPtr XOpenDisplay(IntPtr displayName);

		[DllImport(X11_LIBRARY), SuppressUnmanagedCodeSecurity]
		public static extern int XDefaultScreen(IntPtr display);
	}
}
