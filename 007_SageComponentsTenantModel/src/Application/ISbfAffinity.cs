using System;
using System.ComponentModel;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Domains;
using Sage.Components.Tenant.Model.Main;
 
namespace Sage.Components.Tenant.Model.Application
{
	/// <summary>
	///	The <code>SbfAffinity</code> class defines objects which represents a link between the SbfEntity class and the SbfHost class.
	/// It enables linking a host and an entity so as to create affinity between a named entity in a host name.
	/// </summary>
	public interface ISbfAffinity : ISbfTenantTransactable
	{
	#region Attributes accessors
		/// <summary>
		/// InstanceId of the ISbfEntity side of the link.
		/// </summary>
		Guid SourceEntityInstanceId { get; set; }
		/// <summary>
		/// InstanceId of the ISbfHost side, indexed as IdxTarget.
		/// </summary>
		Guid TargetHostInstanceId { get; set; }
	#endregion

	#region Linked Objects
		/// <summary>
		/// Navigation to the entity named by SourceEntityInstanceId.
		/// </summary>
		[System.ComponentModel.Browsable(false)] ISbfEntity LinkToEntity { get; }
		/// <summary>
		/// Navigation to the host named by TargetHostInstanceId.
		/// </summary>
		[System.ComponentModel.Browsable(false)] ISbfHost LinkToHost { get; }
	#endregion

	}
}
