/*
 * Enumerates ten value kinds, keeping Text and String separate; Byte is zero and so the default
 * value.
 */
using System;

namespace gartenix.Data
{
    public enum EDataBaseTypes
    {
        Byte,
        Int16,
        Int32,
        Int64,
        Guid,
        Text,
        String,
        DateTime,
        Double,
        Boolean,
    }

}
