/*
 * Declares a serializable marker attribute that carries no data.
 */
using System;

namespace Valdera.Kernel.Diagnostics
{

    [Serializable()]
    public class SbfPerfMonitorAttribute : Attribute
    {

        public SbfPerfMonitorAttribute()
        {
        }
    }
}
