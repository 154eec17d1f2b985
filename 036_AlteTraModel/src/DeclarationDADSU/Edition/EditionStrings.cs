/*
 * Sealed subclass of EditionBaseStrings that adds no members, so lookups use the inherited static
 * ResourceManager and Culture.
 */
using System.CodeDom.Compiler;
using System.Resources;
using Valdera.Kernel.Core;

namespace AlteTra.Model.DeclarationDADSU.Edition
{
    public sealed class EditionStrings : EditionBaseStrings
    {
        /// <summary>
        /// Public, unlike the internal base constructor.
        /// </summary>
        public EditionStrings()
        {
        }
    }
}
