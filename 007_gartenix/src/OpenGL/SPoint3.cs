/*
 * A mutable 3D point holding three floats set by its constructor.
 */
namespace gartenix.OpenGL
{
	public struct SPoint3
	{
		public SPoint3(float pX, float pY, float pZ)
		{
			this.mX = pX;
			this.mY = pY;
			this.mZ = pZ;
		}

		public float mX, mY, mZ;
	}
}
