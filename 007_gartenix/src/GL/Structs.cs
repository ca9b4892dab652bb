/*
 * Shared rendering types: a 2D/3D mode and a texture map with U/V tiling and offsets.
 */
namespace gartenix.GL
{
    public enum ERenderMode
    {
        Mode2D,
        Mode3D,
    }

    public struct SMap
    {
        public float mUTile;
        public float mVTile;
        public float mUOffset;
        public float mVOffset;
        public Texture Texture;
    }

    public struct SMaps
    {
        public SMap Diffuse;
    }
}
