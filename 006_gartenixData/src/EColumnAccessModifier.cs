/*
 * Enumerates five access levels from Public to Private; Public is zero and so the default value.
 */
namespace gartenix.Data
{
    public enum EColumnAccessModifier
    {
        Public,
        ProtectedInternal,
        Internal,
        Protected,
        Private,
    }

}
