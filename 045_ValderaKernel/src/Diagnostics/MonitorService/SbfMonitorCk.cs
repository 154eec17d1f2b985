/*
 * Records local time at construction so EndMonitorSection can compute elapsed milliseconds.
 */
using System;

namespace Valdera.Kernel.Diagnostics.MonitorService
{
    public class SbfMonitorCk
    {
        public SbfMonitorCk()
        {
            Start = System.DateTime.Now;
        }
        public System.DateTime Start { get; }
    }
}
