/*
 * Marks the row constructor that query methods invoke with the reader per row.
 */
using System;

namespace gartenix.Data
{
    [AttributeUsage(AttributeTargets.Constructor)]
    public sealed class DataConstructorAttribute : Attribute
    {
        public DataConstructorAttribute()
        {
        }
    }
}
