using System;
using Sage.Common.Tools.Plugins;
using Sage.Common.Tools.Services;

namespace Valdera.Kernel.Sql
{
	/// <summary>
	/// The service an Azure provider plug-in gives to the main managers' container.
	/// </summary>
	public interface ISbfAzureProviderService : ISctService
	{
	}

	/// <summary>
	/// Marks an assembly holding an Azure provider plug-in, so the container loads it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public sealed class SbfAzureAssemblyProviderAttribute : SctPluginAssemblyAttribute
	{
		public SbfAzureAssemblyProviderAttribute() : base(SctPluginAssemblyAttribute.PlatformEnum.All) { }
	}
}
