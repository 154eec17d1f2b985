/*
 * Abstract base that the decorator looks for to turn methods into performance tests.
 */
using System;

namespace NPerfAddin
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public abstract class NPerfAttribute : Attribute
    {
        protected NPerfAttribute()
        {
        }
    }
}
