/*
 * Event data naming a component that was reported missing, stored as given without checks.
 */
using System;

namespace CalneLia.Core.CloudId
{
    public class MissingComponentEventArgs : EventArgs
    {
        public MissingComponentEventArgs(string componentName)
        {
            ComponentName = componentName;
        }

        public string ComponentName { get; }
    }
}
