// Stand-in for Tao.OpenGl's Glx constants (not served): the GLX attribute values that
// gartenix.GL's CRender passes to glXChooseVisual, as glx.h defines them.
namespace Tao.OpenGl
{
	public static class Glx
	{
		public const int GLX_RGBA = 4;
		public const int GLX_DOUBLEBUFFER = 5;
		public const int GLX_RED_SIZE = 8;
		public const int GLX_GREEN_SIZE = 9;
		public const int GLX_BLUE_SIZE = 10;
		public const int GLX_DEPTH_SIZE = 12;
	}
}
