namespace gartenix.GL
{
	/// <summary>
	/// The scene a CRender holds; CRender only keeps it for its callers and calls no member of it.
	/// </summary>
	public class CScene
	{
	}
}
