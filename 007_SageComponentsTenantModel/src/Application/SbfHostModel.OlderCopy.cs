using System;
using Valdera.Kernel;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Sql;



namespace Sage.Components.Tenant.Model.Application
{
	/// <summary>
	/// The class SbfHost represents a server or better, an http server instance.
	/// For the moment it is used for Appfabric clusters only
	/// </summary>
	[Serializable]
	public abstract class SbfHostModel : Sage.Components.Tenant.Model.Main.SbfTenantTransactableModel
	{
		///	a possibly unique name given to this host - externalized
		public readonly UbiProperty NameProperty;
		///	the http address which enables reaching that external server - externalized
		public readonly UbiProperty BaseUrlProperty;
		///	the name local folder where the server application is installed - externalized as a key path starting from 'NUTS\JOBS\' incomplete yet
		public readonly UbiProperty BaseFolderProperty;
		/// a flag to say if the host has to be watched or not
		public readonly UbiProperty IsEnabledProperty;
		/// not used//	the logical id of the server/host
		public readonly UbiProperty IsUpProperty;
		/// the target IP
		public readonly UbiProperty IPProperty;
		///	the target internet address or symbolic dns name
		public readonly UbiProperty DnsNameProperty;
		/// The startup time of the host
		public readonly UbiProperty StartTimeProperty;
		///	last time this host was suspended
		public readonly UbiProperty StopTimeProperty;
		///	last heart beat sent by this host - net yet implemented
		public readonly UbiProperty LastHeartBeatProperty;
		/// The id if this server instance
		public readonly UbiProperty ServerIdProperty;
		/// <summary>
		/// Appfabric heartbeat timestamp; it is read-only on ISbfHost.
		/// </summary>
		public readonly UbiProperty LastAppfabricHeartBeatProperty;
		

		/// <summary>
		/// Metadata for SbfHost; no property of this class is indexed.
		/// </summary>
		protected SbfHostModel( UbiBaseWorld world, Type type, string name ):base(world, type, name, "SbfHost")
		{
			// Owned properties
			NameProperty = new UbiProperty( this, "Name", UbiString.Domain.Make( 1024, UbiString.Domain.CmpEnum.CASE_INSENSITIVE ), UbiProperty.Flags.OWNED );
			// Maximum length of 1024 characters, compared case-insensitively.
			BaseUrlProperty = new UbiProperty( this, "BaseUrl", UbiString.Domain.Make( 1024, UbiString.Domain.CmpEnum.CASE_INSENSITIVE ), UbiProperty.Flags.OWNED );
			// BaseFolder allows up to 4000 characters, the widest string in this model.
			BaseFolderProperty = new UbiProperty( this, "BaseFolder", UbiString.Domain.Make( 4000, UbiString.Domain.CmpEnum.CASE_INSENSITIVE ), UbiProperty.Flags.OWNED );
			IsEnabledProperty = new UbiProperty( this, "IsEnabled", UbiBoolean.DefaultDomain, UbiProperty.Flags.OWNED );
			IsUpProperty = new UbiProperty( this, "IsUp", UbiBoolean.DefaultDomain, UbiProperty.Flags.OWNED );
			// Room for 64 characters, enough for an IPv6 text form.
			IPProperty = new UbiProperty( this, "IP", UbiString.Domain.Make( 64, UbiString.Domain.CmpEnum.CASE_INSENSITIVE ), UbiProperty.Flags.OWNED );
			DnsNameProperty = new UbiProperty( this, "DnsName", UbiString.Domain.Make( 1024, UbiString.Domain.CmpEnum.CASE_INSENSITIVE ), UbiProperty.Flags.OWNED );
			StartTimeProperty = new UbiProperty( this, "StartTime", UbiDomain.ForType( typeof( Valdera.Kernel.DateTime.UbiTimestamp )), UbiProperty.Flags.OWNED );
			StopTimeProperty = new UbiProperty( this, "StopTime", UbiDomain.ForType( typeof( Valdera.Kernel.DateTime.UbiTimestamp )), UbiProperty.Flags.OWNED );
			LastHeartBeatProperty = new UbiProperty( this, "LastHeartBeat", UbiDomain.ForType( typeof( Valdera.Kernel.DateTime.UbiTimestamp )), UbiProperty.Flags.OWNED );
			// ServerId uses an unbounded Int64 domain, matching the long on ISbfHost.
			ServerIdProperty = new UbiProperty( this, "ServerId", UbiInteger.Int64UnboundedDomain, UbiProperty.Flags.OWNED );
			// Every timestamp uses the UbiTimestamp domain.
			LastAppfabricHeartBeatProperty = new UbiProperty( this, "LastAppfabricHeartBeat", UbiDomain.ForType( typeof( Valdera.Kernel.DateTime.UbiTimestamp )), UbiProperty.Flags.OWNED );

			// Table name
			TableName = "SbfHost";
			// Runs after all properties are set.
			ConstructorUserCode();
		}

		///	Created an UbiList of ISbfHost
		public new UbiList<ISbfHost> NewCollection()
		{ return (UbiList<ISbfHost>)base.NewCollection(); }

		///	Created an UbiList of ISbfHost
		public override UbiCollection NewCollection( object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly )
		{ return new UbiList<ISbfHost>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly ); }

		///	Gets the default Key used to lookup this object in the IocRegistry
		protected override string GetDefaultRegistrationKey()
		{
			// IoC key for ISbfHost.
			return "Sage.Components.Tenant.Model.Application.ISbfHost";
		}

		///	Gets the ApplicationBaseStrings ResourceManager
		public override System.Resources.ResourceManager GetResourceManager()
		{
			// Application-package resources.
			return ApplicationBaseStrings.ResourceManager;
		}

		/// <summary>
		/// Empty extension hook.
		/// </summary>
		private void ConstructorUserCode()
		{
		}

	}

}
