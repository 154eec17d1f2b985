/*
 * Marks an assembly as a SQL driver plugin; SbfSqlDriversManager passes this attribute type, with
 * the plugin folder, to SctPluginsHelper.Load when loading ISbfDriver plugins.
 */
#region Using directives

using System;
using Sage.Common.Tools.Plugins;

#endregion

namespace Valdera.Kernel.Sql.Drivers.Interface
{
	/// <summary>
	/// SbfDriverAssemblyAttribute
	/// </summary>
	/// <remarks>Acronym : SBF -> Sql Driver Factory</remarks>
	[AttributeUsage(AttributeTargets.Assembly)]
	public sealed class SbfDriverAssemblyAttribute : SctPluginAssemblyAttribute
	{
		#region Constructors

		public SbfDriverAssemblyAttribute(PlatformEnum platform) : base(platform) { }
		/// <summary>
		/// Without an argument the attribute targets PlatformEnum.All.
		/// </summary>
		public SbfDriverAssemblyAttribute() : base(SctPluginAssemblyAttribute.PlatformEnum.All) { }

		#endregion
	}
}
