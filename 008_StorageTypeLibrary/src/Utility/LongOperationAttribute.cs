/*
 * A marker attribute with no data of its own. It may appear at most once on a method or property
 * and is not inherited.
 */
using System;

namespace StorageTypeLibrary.Utility
{
    [AttributeUsage(AttributeTargets.Method|AttributeTargets.Property, AllowMultiple = false, Inherited=false)]
    public class LongOperationAttribute : Attribute
    {
        public LongOperationAttribute()
        {
        }
    }
}
