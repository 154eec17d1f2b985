/*
 * Represents a tracking link that records which host tracks which entity, through two Guid ids:
 * EntityInstanceId and HostInstanceId. LinkToHost and LinkToEntity resolve the linked objects from
 * model properties. SbfEntityObject.AddHosts and SbfHostObject.AddEntities create these links, and
 * each side finds them through its own keyed index on the tracking model. Instances come only from
 * Factory.NewInstance.
 */
using System;

using Sage.Components.Tenant.Model.Application;
using Sage.Components.Tenant.Model.Main;
using Valdera.Kernel.Meta;
using Sage.Components.Tenant.Velnefen.Main;


namespace Sage.Components.Tenant.Velnefen.Application
{

	[Serializable]
	public sealed class SbfTrackingObject : SbfTenantObject, ISbfTracking
	{
		#region Constructors

	    #region Private Constructors

		private SbfTrackingObject(SbfTrackingModel model, UbiMainManager mainManager)
			: base(model, mainManager)
		{
			ConstructorUserCode();
		}

	    #endregion

		#endregion
		
		#region Public Properties

	    /// <summary>
	    /// Both ids must name existing objects for the LinkTo properties and the host-side and
	    /// entity-side lookups to find this link; the setters here do not check them.
	    /// </summary>
	    public Guid EntityInstanceId
	    {
	        get
	        {
	            return GuidPropertyValue(Model.EntityInstanceIdProperty);
	        }
	        set
	        {
	            SetGuidPropertyValue(Model.EntityInstanceIdProperty, value);
	        }
	    }

	    public Guid HostInstanceId
	    {
	        get
	        {
	            return GuidPropertyValue(Model.HostInstanceIdProperty);
	        }
	        set
	        {
	            SetGuidPropertyValue(Model.HostInstanceIdProperty, value);
	        }
	    }

	    /// <summary>
	    /// Read-only; the cast throws InvalidCastException if LinkToHostProperty yields something
	    /// other than an ISbfHost.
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

		private new SbfTrackingModel Model
		{
			get
			{
				return (SbfTrackingModel) GetFactory();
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
		
		#region SbfTrackingObject user code

        private void ConstructorUserCode()
        {
            
        }

        #endregion

		#region SbfTrackingObject.Factory
	
		[Serializable]
		public sealed class Factory : SbfTrackingModel
		{
			#region Constructors

			/// <summary>
			/// Ties SbfTrackingObject to the name ISbfTracking and sets Context at once, before any
			/// NewInstance call.
			/// </summary>
			internal Factory(SbfTenantModel model)
				: base(model, typeof(SbfTrackingObject), "ISbfTracking")
			{
				Context = new FactoryContext(this);
			}
			
			#endregion

			#region UbiFactory Members

			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new SbfTrackingObject(this, mainManager);
			}


			#endregion

            #region FactoryContext
            public sealed class FactoryContext : SbfTenantObject.Factory.FactoryContext
            {
                internal FactoryContext(SbfTrackingModel model)
                    : base(model)
                {
                    FactoryContextConstructorUserCode();
                }

                #region Public Properties

                /// <summary>
                /// Gives typed access to SbfTrackingModel; the cast holds because the constructor
                /// accepts only that model type.
                /// </summary>
                public new SbfTrackingModel Model
                {
                    get
                    {
                        return (SbfTrackingModel)base.Model;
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
