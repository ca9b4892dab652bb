using System;
using System.Runtime.InteropServices;
using System.Security;

namespace gartenix.GL.Platform.X11
{
	/// <summary>
	/// P/Invoke bindings for the GLX calls used to create a GL context on an X window.
	/// </summary>
	public static class Glx
	{
		private const string GLX_LIBRARY = "libGL.so.1";

		/// <summary>
		/// errorBase and eventBase point to ints, or are IntPtr.Zero when only the answer is wanted.
		/// </summary>
		[DllImport(GLX_LIBRARY), SuppressUnmanagedCodeSecurity]
		public static extern bool glXQueryExtension(IntPtr display, IntPtr errorBase, IntPtr eventBase);

		[DllImport(GLX_LIBRARY), SuppressUnmanagedCodeSecurity]
		public static extern IntPtr glXChooseVisual(IntPtr display, int screen, int[] attributes);

		[DllImport(GLX_LIBRARY), SuppressUnmanagedCodeSecurity]
		public static extern IntPtr glXCreateContext(IntPtr display, IntPtr visualInfo, IntPtr shareList, bool direct);

		[DllImport(GLX_LIBRARY), SuppressUnmanagedCodeSecurity]
		public static extern bool glXMakeCurrent(IntPtr display, IntPtr drawable, IntPtr context);

		[DllImport(GLX_LIBRARY), SuppressUnmanagedCodeSecurity]
		public static extern void glXDestroyContext(IntPtr display, IntPtr context);

		[DllImport(GLX_LIBRARY), SuppressUnmanagedCodeSecurity]
		public static extern void glXSwapBuffers(IntPtr display, IntPtr drawable);
	}
}
