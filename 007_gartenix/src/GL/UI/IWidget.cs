/*
 * Declares the widget contract, which exposes only a read/write Size, plus layout direction and
 * alignment enums and sender-only delegate types for paint, dispose and resize events.
 */
using System.Drawing;

namespace gartenix.GL.UI
{
    public delegate void WidgetPaintHandler(object sender);
    public delegate void WidgetDisposeHandler(object sender);
    public delegate void WidgetResizeEventHandler(object sender);

    public enum EWidgetDirection
    {
        Horizontal,
        Vertical
    }
    public enum EWidgetAlignVertical
    {
        Top,
        Center,
        Bottom,
    }
    public enum EWidgetAlignHorizontal
    {
        Left,
        Center,
        Right,
    }

    public interface IWidget
    {
        Size Size
        {
            set;
            get;
        }


    }
}
