/*
 * Declares a UI style class that has no members.
 */
namespace gartenix.GL.UI
{
	public class Style
	{
	}
}
