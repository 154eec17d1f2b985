using System;
using System.ComponentModel;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using Sage.Components.Tenant.Model.Main;
 
namespace Sage.Components.Tenant.Model.Application
{
	/// <summary>
	///	The class SbfHost represents a server or better, an http server instance.
	///	For the moment it is used for Appfabric clusters only
	/// </summary>
	public interface ISbfHost : ISbfTenantTransactable
	{
	#region Attributes accessors
		///	a possibly unique name given to this host - externalized
		string Name { get; set; }
		///	the http address which enables reaching that external server - externalized
		string BaseUrl { get; set; }
		///	the name local folder where the server application is installed - externalized as a key path starting from 'NUTS\JOBS\' incomplete yet
		string BaseFolder { get; set; }
		///	a flag to say if the host has to be watched or not
		bool IsEnabled { get; set; }
		///not used//	the logical id of the server/host
		bool IsUp { get; set; }
		///	the target IP
		string IP { get; set; }
		///	the target internet address or symbolic dns name
		string DnsName { get; set; }
		///	The startup time of the host
		UbiTimestamp StartTime { get; set; }
		///	last time this host was suspended
		UbiTimestamp StopTime { get; set; }
		///	last heart beat sent by this host - net yet implemented
		UbiTimestamp LastHeartBeat { get; set; }
		///	The id if this server instance
		long ServerId { get; set; }
		/// <summary>
		/// Port the host's proxy listens on.
		/// </summary>
		int ProxyPort { get; set; }
		/// <summary>
		/// Read-only here, although the model declares a property for it.
		/// </summary>
		UbiTimestamp LastAppfabricHeartBeat { get; }
	#endregion

	#region RelationProperty Methods
		///	The SbfAffinity class is used wgen the name if the host in which is installed the entity is known a priori.
		/// It avoids calling all Host by name during the process of associatting an host with an entity.
		///	@param sbfEntity
		ISbfAffinity AddAffinityEntities( ISbfEntity sbfEntity );
	#endregion

	#region Linked Objects
		///	Defines all the Entity which can be hosted by a given Host.
		[System.ComponentModel.Browsable(false)] UbiList<ISbfEntity> AffinityEntities { get; }
		///	Defines all the Entity linked by Affinity to this host.
		[System.ComponentModel.Browsable(false)] UbiList<ISbfAffinity> AffinityLinks { get; }
	#endregion

	#region LinkProperty Methods
		///	Defines all the Entity linked by Affinity to this host.
		ISbfAffinity GetFromAffinityLinks( Guid sourceEntityInstanceId );
	#endregion

	#region RelationProperty Methods
		///	The SbfTracking class is used to track entities serving host and managers, kind if session id of named entities on a given host.
		///	@param sbfEntity
		ISbfTracking AddEntities( ISbfEntity sbfEntity );
	#endregion

	#region Linked Objects
		///	Defines all the Host handling a given named entity through tracking.
		[System.ComponentModel.Browsable(false)] UbiList<ISbfEntity> Entities { get; }
		///	Defines all the SbfTracking object that have been created on this host.
		[System.ComponentModel.Browsable(false)] UbiList<ISbfTracking> TrackingLinks { get; }
	#endregion

	#region LinkProperty Methods
		///	Defines all the SbfTracking object that have been created on this host.
		ISbfTracking GetFromTrackingLinks( Guid entityInstanceId );
	#endregion

	}
}
