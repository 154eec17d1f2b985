/*
 * Declares an empty marker attribute that can be placed on any code element, more than once, and
 * that is not inherited.
 */
using System;
namespace AlteTra.GenerationCOPLAT.Cahier
{
    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
    public sealed class ChampsLigneCoplatAttribute : Attribute
    {
        public ChampsLigneCoplatAttribute()
        {
        }
    }
}
