/*
 * Enumerates four base-type choices; Byte comes first, so it is the zero default value.
 */
using System;

namespace gartenix.Data
{
    public enum EEnumBaseTypes
    {
        Byte,
        Single,
        Int,
        Long,
    }
}
