/*
 * Declares the FontManager class, which holds only an empty public constructor.
 */
namespace gartenix.OpenGL
{
	public class FontManager
	{
		public FontManager()
		{
			
		}
	}
}
