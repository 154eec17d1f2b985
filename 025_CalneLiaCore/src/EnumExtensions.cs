using System;
using System.Collections.Generic;
using System.Resources;

namespace CalneLia
{
    /// <summary>
    /// Labels of enum values, read from the registered resources under "EnumType_Value_Label".
    /// In the root namespace, so that every CalneLia namespace sees it before its usings.
    /// </summary>
    public static class EnumExtensions
    {
        private static readonly List<ResourceManager> resourceManagers = new List<ResourceManager>();

        public static void RegisterResource(ResourceManager resourceManager)
        {
            lock (resourceManagers)
            {
                if (!resourceManagers.Contains(resourceManager))
                    resourceManagers.Add(resourceManager);
            }
        }

        /// <summary>
        /// The label of the first registered resource that has one, else the value's name.
        /// </summary>
        public static string EnumToLabel(this Enum value)
        {
            string key = value.GetType().Name + "_" + value + "_Label";
            lock (resourceManagers)
            {
                foreach (ResourceManager resourceManager in resourceManagers)
                {
                    string label = resourceManager.GetString(key);
                    if (label != null)
                        return label;
                }
            }
            return value.ToString();
        }

        /// <summary>
        /// The value whose label or name is the text, else defaultValue.
        /// </summary>
        public static T ParseEnumOrDefault<T>(this string text, T defaultValue) where T : struct
        {
            foreach (T value in Enum.GetValues(typeof(T)))
            {
                if (((Enum)(object)value).EnumToLabel() == text || value.ToString() == text)
                    return value;
            }
            return defaultValue;
        }
    }
}
