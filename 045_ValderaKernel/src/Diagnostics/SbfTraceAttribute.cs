/*
 * Serializable attribute whose constructors accept an optional category but store nothing.
 */
using System;

namespace Valdera.Kernel.Diagnostics
{
    [Serializable]
    public class SbfTraceAttribute:Attribute
    {
        public SbfTraceAttribute(string category)
        {
        }
        public SbfTraceAttribute()
        {
        }
    }
}
