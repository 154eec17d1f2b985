/*
 * Abstract factory base for the tenant main manager model; it passes world, type and name
 * unchanged to SbfBaseMainManager.Factory and adds nothing of its own.
 */
using System;
using Valdera.Kernel;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Sql;

namespace Sage.Components.Tenant.Model.Main
{
	[Serializable]
	public abstract class SbfTenantMainManagerModel : SbfBaseMainManager.Factory
	{
		protected SbfTenantMainManagerModel( UbiBaseWorld world, Type type, string name ):base(world, type, name)
		{
		}
	}
}
