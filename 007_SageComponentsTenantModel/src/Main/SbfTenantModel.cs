using Valdera.Kernel;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Sql;
using Sage.Components.Tenant.Model.Cache;
using Sage.Components.Tenant.Model.Application;


namespace Sage.Components.Tenant.Model.Main
{   
	///	the Sbf Tenant Model definition
	public abstract class SbfTenantModel : UbiBaseWorld
	{
		///	the singleton of this model
		public static SbfTenantModel Instance { get; protected set; }
		///	The domain of the SbfServerModeEnum enum
		public static readonly UbiDomain SbfServerModeEnumDomain = UbiDomain.ForType( typeof( Valdera.Kernel.Meta.SbfServerModeEnum ) );
		///	the main manager instance of the model
		public abstract SbfTenantMainManagerModel MainManagerModel { get; }
		///	the cache manager instance of the model
		public abstract CacheManagerModel CacheModel { get; }
		///	the application manager instance of the model
		public abstract ApplicationManagerModel ApplicationModel { get; }

		/// <summary>
		/// Registers the three enum domains and the three packages, then sets model-wide switches.
		/// </summary>
		protected SbfTenantModel():base( "SbfTenant","" )
		{	
			//Domains
			AddDomain( UbiCSharpEnum.Domain.MakeDomain( typeof( Sage.Components.Tenant.Model.Cache.DialectType ), false ) );
			// Each enum stored in a property must have a domain registered here; a new enum
			// without one cannot be resolved.
			AddDomain( UbiCSharpEnum.Domain.MakeDomain( typeof( Sage.Components.Tenant.Model.Cache.LocationType ), false ) );
			// SessionHandlerType is registered here so that session calls can carry it.
			AddDomain( UbiCSharpEnum.Domain.MakeDomain( typeof( Sage.Components.Tenant.Model.Application.SessionHandlerType ), false ) );
			// add all imported packages 
			AddImportedPackage( "Sage.Components.Tenant.Model.Main" );
			// Imports Cache and Application so their classes belong to this world.
			AddImportedPackage( "Sage.Components.Tenant.Model.Cache" );
			AddImportedPackage( "Sage.Components.Tenant.Model.Application" );
			// The world creates its sub-objects itself.
			AutoCreateSubObjects = true;
			// common properties to all persistent domain classes
			UseScopeMode = true;
			// Pinned meta-model version; changing it affects how stored metadata is interpreted.
			VelnefenMetaModelVersion = 3;
		}
	}
}
