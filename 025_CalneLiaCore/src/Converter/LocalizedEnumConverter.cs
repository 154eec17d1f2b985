using System;

namespace CalneLia.Core.Converter
{
    /// <summary>
    /// This converter works together with a resource file. You have to create as many resource files as you have languages.
    /// </summary>
    public class LocalizedEnumConverter : ResourceEnumConverter
    {
        /// <summary>
        /// Passes the enum type with the shared EnumResources manager for all display text.
        /// </summary>
        public LocalizedEnumConverter(Type type) : base(type, EnumResources.ResourceManager)
        { }
    }
}
