/*
 * Three MySQL storage engine choices; InnoDB is zero and so the default value.
 */
using System;

namespace gartenix.Data
{
    public enum ETableEngine
    {
        InnoDB,
        MyISAM,
        Memory,
    }

}
