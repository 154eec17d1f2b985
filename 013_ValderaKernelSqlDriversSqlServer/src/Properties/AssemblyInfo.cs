using Sage.Common.Tools.Plugins;
using Valdera.Kernel.Sql.Drivers.Interface;

// The driver manager (SbfSqlDriversManager) loads the drivers of the assemblies that carry this
// attribute for the platform of the running process.
[assembly: SbfDriverAssembly(SctPluginAssemblyAttribute.PlatformEnum.X64)]
