using System;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// Creates the filter controls of grid headers from their type.
    /// </summary>
    internal static class SecurityUtils
    {
        public static object SecureCreateInstance(Type type)
        {
            return Activator.CreateInstance(type);
        }
    }
}
