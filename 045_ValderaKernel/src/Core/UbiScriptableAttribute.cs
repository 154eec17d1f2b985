/*
 * Marker attribute with no members; UbiReal carries it.
 */
using System;

namespace Valdera.Kernel.Core
{
    public sealed class UbiScriptableAttribute : Attribute
    {
        public UbiScriptableAttribute()
        {
        }
    }

}
