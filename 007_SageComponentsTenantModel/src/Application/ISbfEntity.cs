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
	///	The SbfEntity class is used in the  tracking and affinity processes:<ul>
	///  <li> Tracking is a process to identify which host is dealing with a given named entity to pass control to the host
	///  taking the lead whenever interface or managers are called to provide the named entity.
	/// This tracking is done by comparing the name of the Host handling the control with the tracked host for the forced named entity</li>
	///  <li>Affinity is a way to speed up the process of finding the host to pass the call to. It allows finding the targetted host on the basis
	///  of the entity name alone. This avoid a cache query. </li>
	/// </ul>
	/// </summary>
	public interface ISbfEntity : ISbfTenantTransactable
	{
	#region Attributes accessors
		///	name of the Entity -! externalized !- possible values are Host<ID>, Terminal, and <DBUID> where ID is the host id and BDUID the database unique id.
		string Name { get; set; }
	#endregion

	#region RelationProperty Methods
		///	The SbfAffinity class is used wgen the name if the host in which is installed the entity is known a priori.
		/// It avoids calling all Host by name during the process of associatting an host with an entity.
		///	@param sbfHost
		ISbfAffinity AddAffinity( ISbfHost sbfHost );
	#endregion

	#region Linked Objects
		///	Defines all the Host allowed to see a given named entity.
		[System.ComponentModel.Browsable(false)] UbiList<ISbfHost> Affinity { get; }
		///	Defines all the Host linked by Affinity to this entity.
		[System.ComponentModel.Browsable(false)] UbiList<ISbfAffinity> AffinityLinks { get; }
	#endregion

	#region LinkProperty Methods
		///	Defines all the Host linked by Affinity to this entity.
		ISbfAffinity GetFromAffinityLinks( Guid targetHostInstanceId );
	#endregion

	#region RelationProperty Methods
		///	The SbfTracking class is used to track matched entities with host, that is determining which host has control when the host on
		///	which the current code is running is not the host to which the entity should be pushed, de to router UNI_HOST.
		///	@param sbfHost
		ISbfTracking AddHosts( ISbfHost sbfHost );
	#endregion

	#region Linked Objects
		///	Defines all the Entity which can be hosted by a given Host.
		[System.ComponentModel.Browsable(false)] UbiList<ISbfHost> Hosts { get; }
		///	Defines all the SbfTracking objects linked to this entity.
		[System.ComponentModel.Browsable(false)] UbiList<ISbfTracking> TrackingLinks { get; }
	#endregion

	#region LinkProperty Methods
		///	Defines all the SbfTracking objects linked to this entity.
		ISbfTracking GetFromTrackingLinks( Guid hostInstanceId );
	#endregion

	}
}
