// Stand-in for Tao.OpenGl's Glu (not served): DllImport bindings of Mesa's libGLU for the members
// that gartenix.GL and GGExplorer call.
using System.Runtime.InteropServices;

namespace Tao.OpenGl
{
	public static class Glu
	{
		private const string LIBRARY = "libGLU.so.1";

		[DllImport(LIBRARY)] public static extern void gluOrtho2D(double left, double right, double bottom, double top);
		[DllImport(LIBRARY)] public static extern void gluPerspective(double fovy, double aspect, double zNear, double zFar);
	}
}
