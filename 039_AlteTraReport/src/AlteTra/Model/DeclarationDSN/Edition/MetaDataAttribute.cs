using System;

namespace AlteTra.Model.DeclarationDSN.Edition
{
    /// <summary>
    /// Description d'une classe d'édition : code, libellé, description et aide en français.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class MetaDataAttribute : Attribute
    {
        public string Code { get; set; }
        public string DescriptionFR { get; set; }
        public string LibelleFR { get; set; }
        public string AideFR { get; set; }
    }

    /// <summary>
    /// Type dont la classe d'édition reprend la description.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AHeriteAttribute : Attribute
    {
        public AHeriteAttribute(Type type)
        {
            Type = type;
        }

        public Type Type { get; }
    }
}
