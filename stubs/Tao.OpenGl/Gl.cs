// Stand-in for Tao.OpenGl's Gl (not served): DllImport bindings of Mesa's libGL for the members
// that gartenix.GL and GGExplorer call; the constants carry their OpenGL values.
using System;
using System.Runtime.InteropServices;

namespace Tao.OpenGl
{
	public static class Gl
	{
		private const string LIBRARY = "libGL.so.1";

		public const int GL_ACCUM_BUFFER_BIT = 0x00000200;
		public const int GL_ALPHA_TEST = 0x0BC0;
		public const int GL_AMBIENT = 0x1200;
		public const int GL_ARRAY_BUFFER = 0x8892;
		public const int GL_ARRAY_BUFFER_ARB = 0x8892;
		public const int GL_BACK = 0x0405;
		public const int GL_BGR = 0x80E0;
		public const int GL_BLEND = 0x0BE2;
		public const int GL_CLAMP = 0x2900;
		public const int GL_COLOR_BUFFER_BIT = 0x00004000;
		public const int GL_COLOR_MATERIAL = 0x0B57;
		public const int GL_COMPRESSED_RGBA_S3TC_DXT5_EXT = 0x83F3;
		public const int GL_CULL_FACE = 0x0B44;
		public const int GL_CURRENT_BIT = 0x00000001;
		public const int GL_DEPTH_BUFFER_BIT = 0x00000100;
		public const int GL_DEPTH_TEST = 0x0B71;
		public const int GL_DIFFUSE = 0x1201;
		public const int GL_ENABLE_BIT = 0x00002000;
		public const int GL_EXTENSIONS = 0x1F03;
		public const int GL_FALSE = 0;
		public const int GL_FASTEST = 0x1101;
		public const int GL_FILL = 0x1B02;
		public const int GL_FLAT = 0x1D00;
		public const int GL_FLOAT = 0x1406;
		public const int GL_FOG_BIT = 0x00000080;
		public const int GL_FOG_HINT = 0x0C54;
		public const int GL_FRONT = 0x0404;
		public const int GL_FRONT_AND_BACK = 0x0408;
		public const int GL_INVALID_ENUM = 0x0500;
		public const int GL_INVALID_OPERATION = 0x0502;
		public const int GL_INVALID_VALUE = 0x0501;
		public const int GL_LEQUAL = 0x0203;
		public const int GL_LIGHTING = 0x0B50;
		public const int GL_LIGHTING_BIT = 0x00000040;
		public const int GL_LIGHT_MODEL_AMBIENT = 0x0B53;
		public const int GL_LINEAR = 0x2601;
		public const int GL_LINES = 0x0001;
		public const int GL_LINE_LOOP = 0x0002;
		public const int GL_LINE_SMOOTH = 0x0B20;
		public const int GL_LINE_SMOOTH_HINT = 0x0C52;
		public const int GL_LINE_STIPPLE = 0x0B24;
		public const int GL_LINE_STRIP = 0x0003;
		public const int GL_LINE_WIDTH_RANGE = 0x0B22;
		public const int GL_MODELVIEW = 0x1700;
		public const int GL_MODULATE = 0x2100;
		public const int GL_NEAREST = 0x2600;
		public const int GL_NICEST = 0x1102;
		public const int GL_NO_ERROR = 0;
		public const int GL_ONE = 1;
		public const int GL_ONE_MINUS_SRC_ALPHA = 0x0303;
		public const int GL_OUT_OF_MEMORY = 0x0505;
		public const int GL_PERSPECTIVE_CORRECTION_HINT = 0x0C50;
		public const int GL_PIXEL_MODE_BIT = 0x00000020;
		public const int GL_POINTS = 0x0000;
		public const int GL_POINT_BIT = 0x00000002;
		public const int GL_POINT_SMOOTH_HINT = 0x0C51;
		public const int GL_POLYGON = 0x0009;
		public const int GL_POLYGON_SMOOTH = 0x0B41;
		public const int GL_POLYGON_SMOOTH_HINT = 0x0C53;
		public const int GL_POLYGON_STIPPLE_BIT = 0x00000010;
		public const int GL_POSITION = 0x1203;
		public const int GL_PROJECTION = 0x1701;
		public const int GL_QUADS = 0x0007;
		public const int GL_REPEAT = 0x2901;
		public const int GL_REPLACE = 0x1E01;
		public const int GL_RGBA = 0x1908;
		public const int GL_SMOOTH = 0x1D01;
		public const int GL_SPECULAR = 0x1202;
		public const int GL_SRC_ALPHA = 0x0302;
		public const int GL_STACK_OVERFLOW = 0x0503;
		public const int GL_STACK_UNDERFLOW = 0x0504;
		public const int GL_STATIC_DRAW_ARB = 0x88E4;
		public const int GL_STENCIL_BUFFER_BIT = 0x00000400;
		public const int GL_TEXTURE_2D = 0x0DE1;
		public const int GL_TEXTURE_ENV = 0x2300;
		public const int GL_TEXTURE_ENV_MODE = 0x2200;
		public const int GL_TEXTURE_MAG_FILTER = 0x2800;
		public const int GL_TEXTURE_MIN_FILTER = 0x2801;
		public const int GL_TEXTURE_WRAP_S = 0x2802;
		public const int GL_TEXTURE_WRAP_T = 0x2803;
		public const int GL_TRIANGLES = 0x0004;
		public const int GL_TRIANGLE_FAN = 0x0006;
		public const int GL_UNSIGNED_BYTE = 0x1401;
		public const int GL_UNSIGNED_INT = 0x1405;
		public const int GL_VERTEX_ARRAY = 0x8074;
		public const int GL_VIEWPORT_BIT = 0x00000800;

		[DllImport(LIBRARY)] public static extern void glBegin(int mode);
		[DllImport(LIBRARY)] public static extern void glEnd();
		[DllImport(LIBRARY)] public static extern void glBindTexture(int target, int texture);
		[DllImport(LIBRARY)] public static extern void glBlendFunc(int sfactor, int dfactor);
		[DllImport(LIBRARY)] public static extern void glClear(int mask);
		[DllImport(LIBRARY)] public static extern void glClearColor(float red, float green, float blue, float alpha);
		[DllImport(LIBRARY)] public static extern void glClearDepth(double depth);
		[DllImport(LIBRARY)] public static extern void glColor3f(float red, float green, float blue);
		[DllImport(LIBRARY)] public static extern void glColor3fv(float[] v);
		[DllImport(LIBRARY)] public static extern void glColor4f(float red, float green, float blue, float alpha);
		[DllImport(LIBRARY)] public static extern void glColorMaterial(int face, int mode);
		[DllImport(LIBRARY)] public static extern void glCullFace(int mode);
		[DllImport(LIBRARY)] public static extern void glDeleteTextures(int n, ref int textures);
		[DllImport(LIBRARY)] public static extern void glDeleteTextures(int n, int[] textures);
		[DllImport(LIBRARY)] public static extern void glDepthFunc(int func);
		[DllImport(LIBRARY)] public static extern void glDepthMask(byte flag);
		[DllImport(LIBRARY)] public static extern void glDisable(int cap);
		[DllImport(LIBRARY)] public static extern void glDrawElements(int mode, int count, int type, IntPtr indices);
		[DllImport(LIBRARY)] public static extern void glEnable(int cap);
		[DllImport(LIBRARY)] public static extern void glEnableClientState(int array);
		[DllImport(LIBRARY)] public static extern void glFlush();
		[DllImport(LIBRARY)] public static extern void glGenTextures(int n, out int textures);
		[DllImport(LIBRARY)] public static extern int glGetError();
		[DllImport(LIBRARY)] public static extern void glGetIntegerv(int pname, int[] data);
		[DllImport(LIBRARY, EntryPoint = "glGetString")] private static extern IntPtr glGetStringPointer(int name);
		[DllImport(LIBRARY)] public static extern void glHint(int target, int mode);
		[DllImport(LIBRARY)] public static extern void glLightfv(int light, int pname, float[] parameters);
		[DllImport(LIBRARY)] public static extern void glLightModelfv(int pname, float[] parameters);
		[DllImport(LIBRARY)] public static extern void glLineStipple(int factor, ushort pattern);
		[DllImport(LIBRARY)] public static extern void glLineWidth(float width);
		[DllImport(LIBRARY)] public static extern void glLoadIdentity();
		[DllImport(LIBRARY)] public static extern void glMatrixMode(int mode);
		[DllImport(LIBRARY)] public static extern void glNormal3f(float nx, float ny, float nz);
		[DllImport(LIBRARY)] public static extern void glOrtho(double left, double right, double bottom, double top, double zNear, double zFar);
		[DllImport(LIBRARY)] public static extern void glPointSize(float size);
		[DllImport(LIBRARY)] public static extern void glPolygonMode(int face, int mode);
		[DllImport(LIBRARY)] public static extern void glPopAttrib();
		[DllImport(LIBRARY)] public static extern void glPopMatrix();
		[DllImport(LIBRARY)] public static extern void glPushAttrib(int mask);
		[DllImport(LIBRARY)] public static extern void glPushMatrix();
		[DllImport(LIBRARY)] public static extern void glReadPixels(int x, int y, int width, int height, int format, int type, IntPtr pixels);
		[DllImport(LIBRARY)] public static extern void glScalef(float x, float y, float z);
		[DllImport(LIBRARY)] public static extern void glShadeModel(int mode);
		[DllImport(LIBRARY)] public static extern void glTexCoord2d(double s, double t);
		[DllImport(LIBRARY)] public static extern void glTexCoord2f(float s, float t);
		[DllImport(LIBRARY)] public static extern void glTexEnvi(int target, int pname, int param);
		[DllImport(LIBRARY)] public static extern void glTexImage2D(int target, int level, int internalformat, int width, int height, int border, int format, int type, IntPtr pixels);
		[DllImport(LIBRARY)] public static extern void glTexParameteri(int target, int pname, int param);
		[DllImport(LIBRARY)] public static extern void glTranslatef(float x, float y, float z);
		[DllImport(LIBRARY)] public static extern void glVertex2f(float x, float y);
		[DllImport(LIBRARY)] public static extern void glVertex2i(int x, int y);
		[DllImport(LIBRARY)] public static extern void glVertex3f(float x, float y, float z);
		[DllImport(LIBRARY)] public static extern void glVertexPointer(int size, int type, int stride, IntPtr pointer);
		[DllImport(LIBRARY)] public static extern void glViewport(int x, int y, int width, int height);
		[DllImport(LIBRARY)] public static extern void glBindBufferARB(int target, int buffer);
		[DllImport(LIBRARY)] public static extern void glBufferDataARB(int target, IntPtr size, float[] data, int usage);
		[DllImport(LIBRARY)] public static extern void glDeleteBuffersARB(int n, ref int buffers);
		[DllImport(LIBRARY)] public static extern void glGenBuffersARB(int n, out int buffers);

		/// <summary>
		/// The string belongs to the GL library, so it is copied and never freed here.
		/// </summary>
		public static string glGetString(int name)
		{
			return Marshal.PtrToStringAnsi(glGetStringPointer(name));
		}
	}
}
