/*
 * Declares P/Invoke bindings into user32, gdi32, kernel32 and opengl32 that CRender uses to build
 * a WGL context on Windows. The path runs GetDC, ChoosePixelFormat, SetPixelFormat and
 * wglCreateContext, then wglMakeCurrent, SwapBuffersFast for each frame, and wglDeleteContext with
 * ReleaseDC at teardown. The SetPixelFormat wrapper loads opengl32.dll before it calls the gdi32
 * function. PIXELFORMATDESCRIPTOR and the PFD constants mirror the Win32 layout so they can be
 * passed by reference.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

namespace gartenix.GL.Platform
{
	class Windows
	{
	    private const string USER_NATIVE_LIBRARY = "user32.dll";
        private const string GDI_NATIVE_LIBRARY = "gdi32.dll";
	    private const string OPENGL_LIBRARY = "opengl32.dll";
        private const string WGL_LIBRARY = "opengl32.dll";
        
        private const string KERNEL_NATIVE_LIBRARY = "kernel32.dll";
        /// <summary>
        /// StdCall matches the Win32 API entry points; imports that give no convention use the
        /// default Winapi, which is StdCall on Windows.
        /// </summary>
        private const CallingConvention CALLING_CONVENTION = CallingConvention.StdCall;
       
        
        /// <summary>
        /// SetLastError lets the Win32 error code be read with Marshal.GetLastWin32Error after a
        /// failure; SuppressUnmanagedCodeSecurity skips the unmanaged-code permission stack walk on
        /// each call.
        /// </summary>
        [DllImport(USER_NATIVE_LIBRARY, EntryPoint="GetDC", CallingConvention=CALLING_CONVENTION, SetLastError=true), SuppressUnmanagedCodeSecurity]
        public static extern IntPtr GetDC(IntPtr windowHandle);
        
        [DllImport(GDI_NATIVE_LIBRARY, EntryPoint="ChoosePixelFormat", SetLastError = true), SuppressUnmanagedCodeSecurity]
        public static extern int ChoosePixelFormat(IntPtr deviceContext, ref PIXELFORMATDESCRIPTOR pixelFormatDescriptor);

       
        /// <summary>
        /// CharSet.Auto binds the Unicode form of LoadLibrary on NT-based Windows.
        /// </summary>
        [DllImport(KERNEL_NATIVE_LIBRARY, EntryPoint="LoadLibrary", CallingConvention = CALLING_CONVENTION, SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto), SuppressUnmanagedCodeSecurity]
        public static extern IntPtr LoadLibrary(string fileName);

        /// <summary>
        /// Passing -1 for both sizes asks Windows to trim as many pages as possible from the
        /// process working set.
        /// </summary>
        [DllImport(KERNEL_NATIVE_LIBRARY, EntryPoint="SetProcessWorkingSetSize", CallingConvention=CALLING_CONVENTION, SetLastError=true), SuppressUnmanagedCodeSecurity]
        public static extern bool SetProcessWorkingSetSize(IntPtr process, int minimumWorkingSetSize, int maximumWorkingSetSize);

        /// <summary>
        /// This is the raw import; callers go through the SetPixelFormat wrapper below so that
        /// opengl32.dll is loaded first.
        /// </summary>
        [DllImport(GDI_NATIVE_LIBRARY, EntryPoint="SetPixelFormat", SetLastError = true), SuppressUnmanagedCodeSecurity]
        public static extern bool _SetPixelFormat(IntPtr deviceContext, int pixelFormat, ref PIXELFORMATDESCRIPTOR pixelFormatDescriptor);
        
        [DllImport(OPENGL_LIBRARY, EntryPoint="wglCreateContext", SetLastError = true), SuppressUnmanagedCodeSecurity]
        public static extern IntPtr wglCreateContext(IntPtr hDc);
        
        [DllImport(OPENGL_LIBRARY, EntryPoint="wglDeleteContext", SetLastError = true), SuppressUnmanagedCodeSecurity()]
        public static extern bool wglDeleteContext(IntPtr oldContext);

        [DllImport(OPENGL_LIBRARY, EntryPoint="wglMakeCurrent", SetLastError = true), SuppressUnmanagedCodeSecurity]
        public static extern bool wglMakeCurrent(IntPtr hDc, IntPtr hRc);
        
        /// <summary>
        /// Binds gdi32 SwapBuffers, which returns non-zero on success; it does not set the last
        /// error.
        /// </summary>
        [DllImport(GDI_NATIVE_LIBRARY, EntryPoint="SwapBuffers", CallingConvention = CALLING_CONVENTION), SuppressUnmanagedCodeSecurity]
        public static extern int SwapBuffersFast([In] IntPtr deviceContext);

        [DllImport(USER_NATIVE_LIBRARY, EntryPoint="ReleaseDC", CallingConvention = CALLING_CONVENTION), SuppressUnmanagedCodeSecurity]
        public static extern bool ReleaseDC(IntPtr windowHandle, IntPtr deviceContext);

        public static bool SetPixelFormat(IntPtr deviceContext, int pixelFormat, ref PIXELFORMATDESCRIPTOR pixelFormatDescriptor)
        {
            // Keeps opengl32.dll loaded in the process before gdi32 sets the pixel format; the
            // LoadLibrary result is not checked.
            LoadLibrary(OPENGL_LIBRARY);
            return _SetPixelFormat(deviceContext, pixelFormat, ref pixelFormatDescriptor);
        }

        
		/*=======================
		 * CONSTANTS
		 */
        public const int PFD_DRAW_TO_WINDOW = 4;
        /// <summary>
        /// These are the Win32 PFD bit flags OR'd into Flags; PFD_TYPE_RGBA and PFD_MAIN_PLANE are
        /// the zero values for PixelType and LayerType.
        /// </summary>
        public const int PFD_SUPPORT_OPENGL = 32;
        public const int PFD_DOUBLEBUFFER = 1;
        public const int PFD_TYPE_RGBA = 0;
        public const int PFD_MAIN_PLANE = 0;

        /// <summary>
        /// The fields follow the native order with sequential layout: two shorts, an int, 24 bytes
        /// and three ints, 40 bytes in all.
        /// </summary>
        public struct PIXELFORMATDESCRIPTOR {
            public short Size;
            public short Version;
            public int Flags;
            public byte PixelType;
            
            public byte ColorBits;
            
            public byte RedBits;
            public byte RedShift;
            public byte GreenBits;
            public byte GreenShift;
            public byte BlueBits;
            public byte BlueShift;
            public byte AlphaBits;
            public byte AlphaShift;
            public byte AccumBits;
            public byte AccumRedBits;
            public byte AccumGreenBits;
            public byte AccumBlueBits;
            public byte AccumAlphaBits;
            public byte DepthBits;
            public byte StencilBits;
            
            public byte AuxBuffers;
            public byte LayerType;
            public byte Reserved;
            
            public int LayerMask;
            public int VisibleMask;
            public int DamageMask;
        }
    }
}
