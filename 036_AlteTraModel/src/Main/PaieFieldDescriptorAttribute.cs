namespace AlteTra.Model.Main.Binding
{
    using System;

    /// <summary>
    /// Description d'un champ lié : obligatoire, précision et échelle des nombres.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class PaieFieldDescriptorAttribute : Attribute
    {
        public bool Mandatory { get; set; }

        public int Precision { get; set; }

        public int Scale { get; set; }
    }
}
