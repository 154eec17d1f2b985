/*
 * Represents a named entity that links to hosts in two separate ways: affinity links (SbfAffinity)
 * and tracking links (SbfTracking). Each link is an object of its own that carries the entity's
 * and the host's InstanceId. The Add methods create a link through the application manager and
 * stamp both ids, and the GetFrom methods find a link through the entity-keyed index of the link
 * model. Affinity and Hosts list the hosts on the far side of each link kind. Instances come only
 * from Factory.NewInstance, which uses the private constructor.
 */
using System;

using Sage.Components.Tenant.Model.Application;
using Sage.Components.Tenant.Model.Main;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Sage.Components.Tenant.Velnefen.Main;


namespace Sage.Components.Tenant.Velnefen.Application
{

	[Serializable]
	public sealed class SbfEntityObject : SbfTenantObject, ISbfEntity
	{
		#region Constructors

	    #region Private Constructors

		private SbfEntityObject(SbfEntityModel model, UbiMainManager mainManager)
			: base(model, mainManager)
		{
			ConstructorUserCode();
		}

	    #endregion

		#endregion
		
		#region Public Properties

	    public string Name
	    {
	        get
	        {
	            return StringPropertyValue(Model.NameProperty);
	        }
	        set
	        {
	            SetStringPropertyValue(Model.NameProperty, value);
	        }
	    }

	    /// <summary>
	    /// Hosts reached through AffinityLinksProperty; the false argument reads the link from the
	    /// entity side, while SbfHostObject passes true for the same property.
	    /// </summary>
	    public UbiList<ISbfHost> Affinity
	    {
	        get 
	        {
	            return (UbiList<ISbfHost>) GetIndirectCollection(Model.AffinityLinksProperty, false, null, null, null); 
	        }
	    }

	    /// <summary>
	    /// Creates a new affinity and sets this entity as its source and the given host as its
	    /// target, then returns the link; it does not add anything to AffinityLinks itself. A null
	    /// sbfHost throws NullReferenceException when its InstanceId is read, after
	    /// CreateSbfAffinity has already run.
	    /// </summary>
	    public ISbfAffinity AddAffinity(ISbfHost sbfHost)
	    {
	        var newSbfAffinity = MainManager.ApplicationManager.CreateSbfAffinity();
	        newSbfAffinity.SourceEntityInstanceId = InstanceId;
	        newSbfAffinity.TargetHostInstanceId = sbfHost.InstanceId;
	        return newSbfAffinity;
	    }
	    
	    public UbiList<ISbfAffinity> AffinityLinks
	    {
	        get
	        {
	            return (UbiList<ISbfAffinity>) CollectionPropertyValue(Model.AffinityLinksProperty);
	        }
	    }

	    /// <summary>
	    /// Searches the entity-keyed affinity index with this InstanceId first and the host id
	    /// second, and returns only the first match, even when several links join the same pair.
	    /// </summary>
	    public ISbfAffinity GetFromAffinityLinks(Guid targetHostInstanceId)
	    {
	        return (ISbfAffinity)World.ApplicationModel.SbfAffinityModel.ByEntityIndex.GetFirstThat(MainManagerObject, InstanceId, targetHostInstanceId);
	    }

	    public UbiList<ISbfHost> Hosts
	    {
	        get 
	        {
	            return (UbiList<ISbfHost>) GetIndirectCollection(Model.TrackingLinksProperty, false, null, null, null); 
	        }
	    }

	    /// <summary>
	    /// Follows the same pattern as AddAffinity but builds an SbfTracking, with this entity in
	    /// EntityInstanceId and the host in HostInstanceId; the same null rule applies to sbfHost.
	    /// </summary>
	    public ISbfTracking AddHosts(ISbfHost sbfHost)
	    {
	        var newSbfTracking = MainManager.ApplicationManager.CreateSbfTracking();
	        newSbfTracking.EntityInstanceId = InstanceId;
	        newSbfTracking.HostInstanceId = sbfHost.InstanceId;
	        return newSbfTracking;
	    }
	    
	    public UbiList<ISbfTracking> TrackingLinks
	    {
	        get
	        {
	            return (UbiList<ISbfTracking>) CollectionPropertyValue(Model.TrackingLinksProperty);
	        }
	    }

	    /// <summary>
	    /// Uses the entity-keyed tracking index, with the argument order (this id, host id) that
	    /// AddHosts writes.
	    /// </summary>
	    public ISbfTracking GetFromTrackingLinks(Guid hostInstanceId)
	    {
	        return (ISbfTracking)World.ApplicationModel.SbfTrackingModel.ByEntityIndex.GetFirstThat(MainManagerObject, InstanceId, hostInstanceId);
	    }

	    #endregion

		#region Private Properties

		private new SbfEntityModel Model
		{
			get
			{
				return (SbfEntityModel) GetFactory();
			}
		}

		/// <summary>
		/// This cast holds because Factory's constructor sets Context to a new FactoryContext.
		/// </summary>
		private Factory.FactoryContext FactoryContext
		{
			get
			{
				return (Factory.FactoryContext) GetFactory().Context;
			}
		}
										

		#endregion
		
		#region SbfEntityObject user code

        private void ConstructorUserCode()
        {
            
        }

        #endregion

		#region SbfEntityObject.Factory
	
		[Serializable]
		public sealed class Factory : SbfEntityModel
		{
			#region Constructors

			/// <summary>
			/// Ties SbfEntityObject to the name ISbfEntity and sets Context right away, so the
			/// FactoryContext property is available on every instance.
			/// </summary>
			internal Factory(SbfTenantModel model)
				: base(model, typeof(SbfEntityObject), "ISbfEntity")
			{
				Context = new FactoryContext(this);
			}
			
			#endregion

			#region UbiFactory Members

			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new SbfEntityObject(this, mainManager);
			}


			#endregion

            #region FactoryContext
            public sealed class FactoryContext : SbfTenantObject.Factory.FactoryContext
            {
                internal FactoryContext(SbfEntityModel model)
                    : base(model)
                {
                    FactoryContextConstructorUserCode();
                }

                #region Public Properties

                /// <summary>
                /// Gives typed access to SbfEntityModel; the cast holds because the constructor
                /// accepts only that model type.
                /// </summary>
                public new SbfEntityModel Model
                {
                    get
                    {
                        return (SbfEntityModel)base.Model;
                    }
                }
                
                #endregion

			    #region FactoryContext user code

                private void FactoryContextConstructorUserCode()
                {
                    
                }

			    #endregion
            }
            #endregion
		}
		#endregion
	}
}
