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
	///	The class is used to follow which named enitity is handled by which host.
	/// No tracking exists between named entities and servers which are not the current.
	/// </summary>
	public interface ISbfTracking : ISbfTenantTransactable
	{
	#region Attributes accessors
		///	ID of the named entiity tracked
		Guid EntityInstanceId { get; set; }
		///	ID of the host tracking
		Guid HostInstanceId { get; set; }
	#endregion

	#region Linked Objects
		/// <summary>
		/// Entity resolved from EntityInstanceId.
		/// </summary>
		[System.ComponentModel.Browsable(false)] ISbfEntity LinkToEntity { get; }
		/// <summary>
		/// Host resolved from HostInstanceId.
		/// </summary>
		[System.ComponentModel.Browsable(false)] ISbfHost LinkToHost { get; }
	#endregion

	}
}
