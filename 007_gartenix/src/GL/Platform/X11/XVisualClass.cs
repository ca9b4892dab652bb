/*
 * Names the X11 visual classes; their implicit values 0 to 5 follow Xlib's numbering.
 */
namespace gartenix.GL.Platform.X11
{
    public enum XVisualClass
    {
        StaticGray,
        GrayScale,
        StaticColor,
        PseudoColor,
        TrueColor,
        DirectColor,
    }
}
