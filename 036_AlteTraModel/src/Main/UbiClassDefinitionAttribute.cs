namespace Valdera.Kernel.Core.Tag
{
    using System;

    /// <summary>
    /// Marque une classe d'aide dont les membres sont décrits au modèle.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class UbiClassDefinitionAttribute : Attribute
    {
    }
}
