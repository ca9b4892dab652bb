/*
 * Creates an OpenGL rendering context for an existing window, through WGL on Windows or GLX on the
 * default X display on Unix, and wraps the per-frame GL calls around it. The branch is picked from
 * the OS platform read when the object is built. mDeviceContext and mRenderingContext carry the
 * native handles between ContextInitialize, ContextMakeCurrent, SwapBuffers and ContextDestroy.
 * The expected order is: set WindowHandle, call ContextInitialize, then InitializeOpenGL; each
 * frame call DrawBegin, draw, optionally wrap overlay drawing in Rendering2DBegin and Render2DEnd,
 * then call DrawFinish and SwapBuffers; call ContextDestroy last. CheckErrors turns a pending GL
 * error into an exception.
 */
using System;
using System.Runtime.InteropServices;
using Tao.OpenGl;
using gartenix.GL.Platform.X11;
using Glx = gartenix.GL.Platform.X11.Glx;

using gartenix.GL.Platform;
using System.IO;
namespace gartenix.GL
{
	public class CRender
	{
		
		/// <summary>
		/// Read once, when the object is built, and tested by every platform-specific method; any
		/// value other than Unix, Win32NT or Win32Windows makes those methods throw
		/// InvalidDataException.
		/// </summary>
		private PlatformID 	mPlatform 			= Environment.OSVersion.Platform;
		
		// window
		private IntPtr		mWindowHandle 		= IntPtr.Zero; // if windowAutoCreate is true, Window.Handle
		/// <summary>
		/// On Unix this holds the X Display pointer returned by XOpenDisplay rather than a Windows
		/// device context, and it is passed as the display to every GLX call.
		/// </summary>
		public 	IntPtr		mDeviceContext 		= IntPtr.Zero;	// wgl
		/// <summary>
		/// Holds the HGLRC on Windows or the GLX context on Unix; zero means no context exists.
		/// </summary>
		public	IntPtr		mRenderingContext	= IntPtr.Zero;	// wgl
		bool				mWindowAutoCreate;
		private	CScene 		mScene;
		
		
		/// <summary>
		/// Read only by InitializeOpenGL for the viewport and the aspect ratio, so a change takes
		/// effect only when that method runs again; with 320 and 240 the aspect is 1.333.
		/// </summary>
		public uint		WindowWidth		= 320;
		public uint		WindowHeight	= 240;
		public int		Range2DLeft 	= -10;
		public int		Range2DRight 	= 10;
		public int		Range2DTop 		= 10;
		public int		Range2DBottom	= -10;
		/// <summary>
		/// These four sizes fill only the Windows pixel format request; the Unix branch asks GLX
		/// for fixed sizes instead.
		/// </summary>
		public byte		ColorBits		= 16;
		public byte		AccumBits		= 0;
		public byte		DepthBits		= 0;
		public byte		StencilBits		= 0;
		
		/// <summary>
		/// Passed to gluPerspective as the vertical field of view in degrees and the near and far
		/// clip distances; the near value must stay above zero.
		/// </summary>
		public float	Range3DZNear   	= 0.1f;
		public float	Range3DZFar    	= 256.0f;
		public float	Range3DFov     	= 90.0f;
		
		public string	WindowCaption 	= "gartenix GL";
		
		
		public IntPtr WindowHandle
		{
			get{return this.mWindowHandle;}
			set
			{
				// Stores the value only while no handle is held, so once a non-zero handle is set,
				// later assignments are ignored and the context stays tied to that first window.
				if(this.mWindowHandle == IntPtr.Zero)
				{
					this.mWindowHandle = value;
				}
			}
		}
		
		public bool WindowAutoCreate
		{
			get{return this.mWindowAutoCreate;}
			set{this.mWindowAutoCreate = value;}
		}
		
		public CScene Scene
		{
			get{return this.mScene;}
			set{this.mScene = value;}
		}
		
		// constructors
		public CRender()
		{
		}
        // Public methoda
		// OpenGL initialize
		public void InitializeOpenGL()
		{
			// enable material to vertex color
			Gl.glShadeModel(Gl.GL_SMOOTH);
			// Setup growing function in scene
			Gl.glEnable(Gl.GL_TEXTURE_2D);
			// Every call in this method acts on the current context, so ContextInitialize must
			// have succeeded first; together with GL_LEQUAL below, a fragment at exactly the
			// stored depth still passes the test.
			Gl.glEnable(Gl.GL_DEPTH_TEST);
			// With color material on, glColor calls set the material colour used by lighting.
			Gl.glEnable(Gl.GL_COLOR_MATERIAL);
			
			
			// cull face mode
			Gl.glCullFace(Gl.GL_BACK);
			// on cull face
			Gl.glEnable(Gl.GL_CULL_FACE);
			// background color
			Gl.glClearColor(0.0f, 0.0f, 0.0f, 0.5f);
			// Depth buffer value
			Gl.glClearDepth(1.0f);
			// Test value. 
			Gl.glDepthFunc(Gl.GL_LEQUAL);
			// Set the blend func
			Gl.glBlendFunc(Gl.GL_SRC_ALPHA, Gl.GL_ONE_MINUS_SRC_ALPHA);
			// Quality
			Gl.glHint (Gl.GL_PERSPECTIVE_CORRECTION_HINT, Gl.GL_NICEST); 

			// Setup viewport
			Gl.glViewport(0, 0, (int)WindowWidth, (int)WindowHeight);
			Gl.glMatrixMode(Gl.GL_PROJECTION);
			// The projection is rebuilt from identity, so calling this again replaces the old
			// perspective instead of multiplying onto it.
			Gl.glLoadIdentity();
			
			// WindowHeight must be non-zero, because a zero height gives an infinite aspect ratio.
			Glu.gluPerspective(Range3DFov, (double)WindowWidth / (double)WindowHeight, Range3DZNear, Range3DZFar);
			
			// Leaves the modelview matrix selected and reset, which DrawBegin also relies on each
			// frame.
			Gl.glMatrixMode(Gl.GL_MODELVIEW);
			Gl.glLoadIdentity();
		}
		
		// instalition context
		public void ContextInitialize()
		{
			// Both branches need a window handle first and finish with the new context current on
			// the calling thread.
			switch (mPlatform)
			{
					// Unix
				case PlatformID.Unix:
					//============================
					if (this.mWindowHandle == IntPtr.Zero)
					{
						throw new Exception("Window not assigned");
					}
					// get device context
					this.mDeviceContext = Functions.XOpenDisplay(IntPtr.Zero); // Lookup the default X display, since we can't get this from Glu.
					if (this.mDeviceContext == IntPtr.Zero)
					{
						throw new Exception("Could not open display");
					}
					// The two null pointers skip returning the GLX error and event base numbers;
					// only presence of the extension is tested.
					if (!Glx.glXQueryExtension(mDeviceContext, IntPtr.Zero, IntPtr.Zero))
					{
						throw new Exception("X server haven't GLX");
					}
					// Requests an RGBA, double-buffered visual with at least 1 bit each for red,
					// green and blue and a 16-bit depth buffer; GLX_DOUBLEBUFFER takes no value,
					// so the trailing 0 ends the list.
					int[] fmt = new int[11]{Tao.OpenGl.Glx.GLX_RGBA, Tao.OpenGl.Glx.GLX_RED_SIZE, 1, Tao.OpenGl.Glx.GLX_GREEN_SIZE, 1, Tao.OpenGl.Glx.GLX_BLUE_SIZE, 1, Tao.OpenGl.Glx.GLX_DEPTH_SIZE, 16, Tao.OpenGl.Glx.GLX_DOUBLEBUFFER, 0};
					IntPtr visinfo = Glx.glXChooseVisual(mDeviceContext,Functions.XDefaultScreen(mDeviceContext),fmt);//Lookup the default screen.
					if (visinfo == IntPtr.Zero)
					{
						throw new Exception("Visual info can't be shoosed");
					}
					// Null shares no display lists with other contexts, and true asks for direct
					// rendering.
					this.mRenderingContext = Glx.glXCreateContext(mDeviceContext, visinfo, IntPtr.Zero, true);
					if (mRenderingContext == IntPtr.Zero)
					{
						throw new Exception("Can't create rendering context");
					}
					// Binding works only if the window was created with a visual compatible with
					// visinfo.
					Glx.glXMakeCurrent(mDeviceContext, mWindowHandle, mRenderingContext);
					//============================
					
					break;
					
					// Window
				case PlatformID.Win32Windows:
				case PlatformID.Win32NT:	
					
					if (this.mWindowHandle == IntPtr.Zero)
					{
						throw new Exception("Window not assigned");
					}
					
					int pixelFormat;
					Windows.PIXELFORMATDESCRIPTOR pixelFormatDesc = new Windows.PIXELFORMATDESCRIPTOR();
		   
					// Win32 needs the marshalled size of the struct here, which is 40 bytes for
					// the layout in Windows.PIXELFORMATDESCRIPTOR.
					pixelFormatDesc.Size            = (short)Marshal.SizeOf(pixelFormatDesc);
					pixelFormatDesc.Version         = (short)1;
					// The three flags add up to 37: draw to a window, support OpenGL, and double
					// buffering.
					pixelFormatDesc.Flags           = Windows.PFD_DRAW_TO_WINDOW | Windows.PFD_SUPPORT_OPENGL | Windows.PFD_DOUBLEBUFFER;
					pixelFormatDesc.PixelType       = Windows.PFD_TYPE_RGBA;

					pixelFormatDesc.ColorBits       = this.ColorBits;

					// Zero channel sizes and shifts leave the split of ColorBits across channels
					// to ChoosePixelFormat.
					pixelFormatDesc.RedBits         = (byte)0;
					pixelFormatDesc.RedShift        = (byte)0;
					pixelFormatDesc.GreenBits       = (byte)0;
					pixelFormatDesc.GreenShift      = (byte)0;
					pixelFormatDesc.BlueBits        = (byte)0;
					pixelFormatDesc.BlueShift       = (byte)0;
					pixelFormatDesc.AlphaBits       = (byte)0;
					pixelFormatDesc.AlphaShift      = (byte)0;

					// ChoosePixelFormat treats these sizes as requests and may return the closest
					// format it has.
					pixelFormatDesc.AccumBits       = this.AccumBits;
					pixelFormatDesc.AccumRedBits    = (byte)0;
					pixelFormatDesc.AccumGreenBits  = (byte)0;
					pixelFormatDesc.AccumBlueBits   = (byte)0;
					pixelFormatDesc.AccumAlphaBits  = (byte)0;

					pixelFormatDesc.DepthBits       = this.DepthBits;
					pixelFormatDesc.StencilBits     = this.StencilBits;

					pixelFormatDesc.AuxBuffers      = (byte)0;
					pixelFormatDesc.LayerType       = Windows.PFD_MAIN_PLANE;
					pixelFormatDesc.Reserved 		= (byte)0;

					pixelFormatDesc.LayerMask       = 0;
					pixelFormatDesc.VisibleMask     = 0;
					pixelFormatDesc.DamageMask      = 0;
					
					
					// Released again by ReleaseDC in ContextDestroy.
					this.mDeviceContext = Windows.GetDC(this.mWindowHandle);
					
					if (this.mDeviceContext == IntPtr.Zero)
					{
						throw new Exception("Can not create a GL device context.");
					}
					
					// Find a pixel format
					pixelFormat = Windows.ChoosePixelFormat(this.mDeviceContext, ref pixelFormatDesc);
					if (pixelFormat == 0)
					{
						throw new Exception("Can not find a suitable PixelFormat.");
					}
					
					if (!Windows.SetPixelFormat(this.mDeviceContext, pixelFormat, ref pixelFormatDesc))
					{
						throw new Exception("Can not set the chosen PixelFormat.  Chosen PixelFormat was " + pixelFormat + ".");
					}
					
					// wglCreateContext needs the pixel format to be set on the device context
					// first, which is why it comes after SetPixelFormat.
					this.mRenderingContext = Windows.wglCreateContext(this.mDeviceContext);
					if (this.mRenderingContext == IntPtr.Zero)
					{
						throw new Exception("Can not create a GL rendering context.");
					}
					this.ContextMakeCurrent();
					
					// shrink the process working set
					// (usually quite large due to DLLs initiailization for the process)
					Windows.SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
	 
					break;
				default:
					throw new InvalidDataException("Unknown platform");
			}
		}
		
		/// <summary>
		/// A GL context is current per thread, so this rebinds the stored handles to the calling
		/// thread and throws if the platform call fails.
		/// </summary>
		public void ContextMakeCurrent()
		{
			if(mPlatform == PlatformID.Win32NT || mPlatform == PlatformID.Win32Windows)
			{
				if (!Windows.wglMakeCurrent(this.mDeviceContext, this.mRenderingContext))
				{
					throw new Exception("Can not activate the GL rendering context.");
				}
			}
			else if(mPlatform == PlatformID.Unix)
			{
				if (!Glx.glXMakeCurrent(mDeviceContext ,mWindowHandle, mRenderingContext))
				{
					throw new Exception("Can not activate the GL rendering context.");
				}
			}
			else
			{
				throw new InvalidDataException("Unknown platform");
			}
		}
		
		public void ContextDestroy()
		{
			if(mPlatform == PlatformID.Win32NT || mPlatform == PlatformID.Win32Windows)
			{
				if (this.mRenderingContext != IntPtr.Zero)
				{
					// The context is unbound before it is deleted, so the thread is not left with
					// a deleted context current.
					Windows.wglMakeCurrent(IntPtr.Zero, IntPtr.Zero);
					Windows.wglDeleteContext(this.mRenderingContext);
					
					this.mRenderingContext = IntPtr.Zero;
				}

				if (this.mDeviceContext != IntPtr.Zero)
				{
					// The device context is released only while the window handle is known, but
					// the field is cleared in both cases.
					if (this.mWindowHandle != IntPtr.Zero)
					{
						Windows.ReleaseDC(this.mWindowHandle, this.mDeviceContext);
					}
					this.mDeviceContext = IntPtr.Zero;
				}
			}
			else if(mPlatform == PlatformID.Unix)
			{
				Glx.glXDestroyContext(mDeviceContext, mRenderingContext);
				mDeviceContext = IntPtr.Zero;
			}
			else
			{
				throw new InvalidDataException("Unknown platform");
			}
		}
		
		// for 2d objects
		public void Rendering2DBegin()
		{
			// Saves all the state groups changed below so that Render2DEnd can restore them with
			// one glPopAttrib.
			Gl.glPushAttrib(Gl.GL_LIGHTING_BIT|Gl.GL_COLOR_BUFFER_BIT|Gl.GL_DEPTH_BUFFER_BIT|Gl.GL_CURRENT_BIT|Gl.GL_POINT_BIT|Gl.GL_POLYGON_STIPPLE_BIT|Gl.GL_PIXEL_MODE_BIT|Gl.GL_FOG_BIT|Gl.GL_ACCUM_BUFFER_BIT|Gl.GL_STENCIL_BUFFER_BIT|Gl.GL_VIEWPORT_BIT|Gl.GL_ENABLE_BIT);
			Gl.glDisable(Gl.GL_LIGHTING);
			
			Gl.glMatrixMode(Gl.GL_PROJECTION);
			Gl.glPushMatrix();
			Gl.glLoadIdentity();
			// The 2D view always spans -10 to 10 on both axes and -1 to 1 in depth, whatever the
			// window size.
			Gl.glOrtho(-10.0, 10.0, -10.0, 10.0, -1.0, 1.0);
			
			Gl.glMatrixMode(Gl.GL_MODELVIEW);
			Gl.glPushMatrix();
			Gl.glLoadIdentity();
			
			Gl.glEnable(Gl.GL_BLEND);
			Gl.glDisable(Gl.GL_DEPTH_TEST);
			// Additive blending adds source to destination colour, so black overlay pixels leave
			// the 3D image unchanged.
			Gl.glBlendFunc(Gl.GL_ONE, Gl.GL_ONE);
			// Depth writes are turned off so that the overlay does not hide 3D drawing done later
			// in the frame.
			Gl.glDepthMask(Gl.GL_FALSE);
			
		}
		
		/// <summary>
		/// Must run once after each Rendering2DBegin; unpaired calls grow the matrix and attribute
		/// stacks until GL reports GL_STACK_OVERFLOW.
		/// </summary>
		public void Render2DEnd()
		{
			Gl.glMatrixMode(Gl.GL_PROJECTION);
			Gl.glPopMatrix();
			Gl.glMatrixMode(Gl.GL_MODELVIEW);
			Gl.glPopMatrix();
			Gl.glPopAttrib();
			// These run after glPopAttrib, so blending ends disabled and depth testing enabled,
			// whatever those states were before Rendering2DBegin.
			Gl.glDisable(Gl.GL_BLEND);
			Gl.glEnable(Gl.GL_DEPTH_TEST);
		}
		
		// Frame draw methods
		public void DrawBegin()
		{
			// Uses the clear colour and clear depth set in InitializeOpenGL.
			Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);     // Очистка экрана и буфера глубины
			Gl.glMatrixMode(Gl.GL_MODELVIEW);   // Выбор матрицы текущих видо-координатных преобразований
			Gl.glLoadIdentity();      // Сброс текущей матрицы текущих видо-координатных преобразований
		}
		
		public void DrawFinish()
		{
			// glFlush only sends queued commands to GL; the frame becomes visible on the
			// double-buffered surface only when SwapBuffers runs.
			Gl.glFlush();
		}
		
		public void SwapBuffers()
		{
			if(mPlatform == PlatformID.Win32NT || mPlatform == PlatformID.Win32Windows)
			{
				Windows.SwapBuffersFast(mDeviceContext);
			}
			else if(mPlatform == PlatformID.Unix)
			{
				Glx.glXSwapBuffers(mDeviceContext, mWindowHandle);
			}
			else
			{
				throw new InvalidDataException("Unknown platform");
			}
		}
		
		public void CheckErrors()
		{
			// glGetError returns a single recorded flag and clears it, so any other pending flags
			// stay for later calls; 0 means no error.
			int temp = Gl.glGetError();
			if(temp != 0)
			{
				switch(temp)
				{
					case Gl.GL_INVALID_ENUM:
						throw new Exception("GL_INVALID_ENUM - An unacceptable value has been specified for an enumerated argument.  The offending function has been ignored.");
					case Gl.GL_INVALID_VALUE:
						throw new Exception("GL_INVALID_VALUE - A numeric argument is out of range.  The offending function has been ignored.");
					case Gl.GL_INVALID_OPERATION:
						throw new Exception("GL_INVALID_OPERATION - The specified operation is not allowed in the current state.  The offending function has been ignored.");
					case Gl.GL_STACK_OVERFLOW:
						throw new Exception("GL_STACK_OVERFLOW - This function would cause a stack overflow.  The offending function has been ignored.");
					case Gl.GL_STACK_UNDERFLOW:
						throw new Exception("GL_STACK_UNDERFLOW - This function would cause a stack underflow.  The offending function has been ignored.");
					case Gl.GL_OUT_OF_MEMORY:
						throw new Exception("GL_OUT_OF_MEMORY - There is not enough memory left to execute the function.  The state of OpenGL has been left undefined.");
					default:
						throw new Exception("Unknown GL error.  This should never happen.");
				}
			}
		}
	}
}
