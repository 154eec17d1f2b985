/*
 * Represents an affinity link from one entity to one host, stored as two Guid ids: the entity's as
 * source and the host's as target. LinkToHost and LinkToEntity resolve the linked objects through
 * the base property machinery, from model properties. Instances come only from
 * Factory.NewInstance, because the constructor is private. The Factory's constructor always sets
 * Context to a FactoryContext, which the private FactoryContext property casts back.
 * SbfEntityObject.AddAffinity and SbfHostObject.AddAffinityEntities create these links and fill in
 * both ids.
 */
using System;

using Sage.Components.Tenant.Model.Application;
using Sage.Components.Tenant.Model.Main;
using Valdera.Kernel.Meta;
using Sage.Components.Tenant.Velnefen.Main;


namespace Sage.Components.Tenant.Velnefen.Application
{

	[Serializable]
	public sealed class SbfAffinityObject : SbfTenantObject, ISbfAffinity
	{
		#region Constructors

	    #region Private Constructors

		/// <summary>
		/// ConstructorUserCode runs after the base constructor and is empty, so building an
		/// instance adds nothing beyond the base setup.
		/// </summary>
		private SbfAffinityObject(SbfAffinityModel model, UbiMainManager mainManager)
			: base(model, mainManager)
		{
			ConstructorUserCode();
		}

	    #endregion

		#endregion
		
		#region Public Properties

	    /// <summary>
	    /// Both ids are the stored side of the link; the entity-keyed and host-keyed indexes used
	    /// by the entity and host lookups search on them.
	    /// </summary>
	    public Guid SourceEntityInstanceId
	    {
	        get
	        {
	            return GuidPropertyValue(Model.SourceEntityInstanceIdProperty);
	        }
	        set
	        {
	            SetGuidPropertyValue(Model.SourceEntityInstanceIdProperty, value);
	        }
	    }

	    public Guid TargetHostInstanceId
	    {
	        get
	        {
	            return GuidPropertyValue(Model.TargetHostInstanceIdProperty);
	        }
	        set
	        {
	            SetGuidPropertyValue(Model.TargetHostInstanceIdProperty, value);
	        }
	    }

	    /// <summary>
	    /// Read-only; the host is resolved from LinkToHostProperty, and the cast throws
	    /// InvalidCastException if the stored value is something other than an ISbfHost.
	    /// </summary>
	    public ISbfHost LinkToHost
	    {
	        get 
	        {
	            return (ISbfHost) GetPropertyValue(Model.LinkToHostProperty);
	        }
	    }

	    public ISbfEntity LinkToEntity
	    {
	        get 
	        {
	            return (ISbfEntity) GetPropertyValue(Model.LinkToEntityProperty);
	        }
	    }

	    #endregion

		#region Private Properties

		private new SbfAffinityModel Model
		{
			get
			{
				return (SbfAffinityModel) GetFactory();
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
		
		#region SbfAffinityObject user code

        private void ConstructorUserCode()
        {
            
        }

        #endregion

		#region SbfAffinityObject.Factory
	
		[Serializable]
		public sealed class Factory : SbfAffinityModel
		{
			#region Constructors

			/// <summary>
			/// Creates the context as soon as the factory exists, so NewInstance never produces an
			/// object whose factory has no FactoryContext.
			/// </summary>
			internal Factory(SbfTenantModel model)
				: base(model, typeof(SbfAffinityObject), "ISbfAffinity")
			{
				Context = new FactoryContext(this);
			}
			
			#endregion

			#region UbiFactory Members

			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new SbfAffinityObject(this, mainManager);
			}


			#endregion

            #region FactoryContext
            public sealed class FactoryContext : SbfTenantObject.Factory.FactoryContext
            {
                internal FactoryContext(SbfAffinityModel model)
                    : base(model)
                {
                    FactoryContextConstructorUserCode();
                }

                #region Public Properties

                /// <summary>
                /// Hides the base Model with the typed SbfAffinityModel; the cast holds because the
                /// only constructor takes an SbfAffinityModel.
                /// </summary>
                public new SbfAffinityModel Model
                {
                    get
                    {
                        return (SbfAffinityModel)base.Model;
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
