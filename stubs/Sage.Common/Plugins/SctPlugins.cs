// Stands in for the Sage.Common library (Sage.Common.Tools.Plugins), which can't be had.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Sage.Common.Tools.Configuration;

namespace Sage.Common.Tools.Plugins
{
    /// <summary>
    /// A plug-in found in an assembly that carries a SctPluginAssemblyAttribute.
    /// </summary>
    public interface ISctPlugin
    {
        /// <summary>
        /// Called once when the plug-in is loaded; a plug-in that returns false is not used.
        /// </summary>
        bool Initialize();
    }

    /// <summary>
    /// Marks an assembly that holds plug-ins, for the platforms it runs on.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class SctPluginAssemblyAttribute : Attribute
    {
        public enum PlatformEnum
        {
            All,
            X86,
            X64
        }

        public SctPluginAssemblyAttribute(PlatformEnum platform)
        {
            Platform = platform;
        }

        public PlatformEnum Platform { get; private set; }

        /// <summary>
        /// True when the assembly can run in this process.
        /// </summary>
        public bool IsCurrentPlatform
        {
            get
            {
                return Platform == PlatformEnum.All || (Platform == PlatformEnum.X64) == Environment.Is64BitProcess;
            }
        }
    }

    /// <summary>
    /// Loads the plug-ins of the assemblies of a folder.
    /// </summary>
    public static class SctPluginsHelper
    {
        private static readonly HashSet<string> _badImageFormatFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Names of files of the plug-ins folder that are not .NET assemblies and are not loaded.
        /// </summary>
        public static void AddBadImageFormatFiles(IEnumerable<string> fileNames)
        {
            lock (_badImageFormatFiles)
            {
                _badImageFormatFiles.UnionWith(fileNames);
            }
        }

        /// <summary>
        /// Loads the plug-ins of the folder set by SctConfigurationKeys.PluginsFolder (default: the program's folder).
        /// </summary>
        public static List<T> Load<T>(Type assemblyAttributeType)
        {
            string folder = SctConfiguration.GetStringValue(SctConfigurationKeys.PluginsFolder, AppDomain.CurrentDomain.BaseDirectory);
            return Load<T>(new DirectoryInfo(folder), assemblyAttributeType);
        }

        /// <summary>
        /// Creates one instance of each public concrete type implementing T, with a parameterless
        /// constructor, in the folder's assemblies that carry the attribute for this platform.
        /// </summary>
        public static List<T> Load<T>(DirectoryInfo folder, Type assemblyAttributeType)
        {
            List<T> plugins = new List<T>();
            if (!folder.Exists)
                return plugins;
            foreach (FileInfo file in folder.GetFiles("*.dll"))
            {
                lock (_badImageFormatFiles)
                {
                    if (_badImageFormatFiles.Contains(file.Name))
                        continue;
                }
                Assembly assembly;
                try
                {
                    assembly = Assembly.LoadFrom(file.FullName);
                }
                catch (BadImageFormatException)
                {
                    AddBadImageFormatFiles(new[] { file.Name });
                    continue;
                }
                SctPluginAssemblyAttribute attribute = (SctPluginAssemblyAttribute)Attribute.GetCustomAttribute(assembly, assemblyAttributeType);
                if (attribute == null || !attribute.IsCurrentPlatform)
                    continue;
                foreach (Type type in assembly.GetExportedTypes())
                {
                    if (type.IsAbstract || !typeof(T).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null)
                        continue;
                    T plugin = (T)Activator.CreateInstance(type);
                    ISctPlugin sctPlugin = plugin as ISctPlugin;
                    if (sctPlugin == null || sctPlugin.Initialize())
                        plugins.Add(plugin);
                }
            }
            return plugins;
        }
    }
}
