using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Remoting;
using Sage.Components.Tenant.Model.Cache;
using System.Security;


namespace Sage.Components.Tenant.Model.Main
{
	/// <summary>
	///	The Manager for dealing with the SbfTenant meta entities
	/// </summary>
	public interface ISbfTenantMainManager : UbiMainManager, Sage.Common.Tools.Services.ISctServiceContainerProvider
	{
		///	The ICacheManager managd by this ISbfTenantMainManager
		ICacheManager CacheManager { get; }
		///	The IApplicationManager managd by this ISbfTenantMainManager
		Sage.Components.Tenant.Model.Application.IApplicationManager ApplicationManager { get; }

	}
}
