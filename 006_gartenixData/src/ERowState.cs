/*
 * Three row states; Normal is zero, so an unset ERowState value reads as Normal.
 */
namespace gartenix.Data
{
    public enum ERowState
    {
        Normal,
        New,
        Modified,
    }
}
