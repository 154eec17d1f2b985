/*
 * Represents a host machine record: its name, URL, folder, address, enabled and up flags, start,
 * stop and heartbeat times, server id and proxy port, all stored as model-defined property values.
 * It is the host-side mirror of SbfEntityObject. Affinity and tracking links are created from this
 * end with this host's id as target or host, and they are looked up through the host-keyed
 * indexes. LastAppfabricHeartBeat chooses between the stored database heartbeat and a live query
 * to AppFabric by ServerId, depending on tenant configuration. Instances come only from
 * Factory.NewInstance.
 */
using System;

using Sage.Components.Tenant.Model.Application;
using Sage.Components.Tenant.Model.Main;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta.AppFabric;
using Valdera.Kernel.DateTime;
using Sage.Components.Tenant.Velnefen.Main;


namespace Sage.Components.Tenant.Velnefen.Application
{

	[Serializable]
	public sealed class SbfHostObject : SbfTenantObject, ISbfHost
	{
		#region Constructors

	    #region Private Constructors

		private SbfHostObject(SbfHostModel model, UbiMainManager mainManager)
			: base(model, mainManager)
		{
			ConstructorUserCode();
		}

	    #endregion

		#endregion
		
		#region Public Properties

	    /// <summary>
	    /// Each scalar property here reads and writes one model property through the base typed
	    /// accessors; nothing in this class checks format or range.
	    /// </summary>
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

	    public string BaseUrl
	    {
	        get
	        {
	            return StringPropertyValue(Model.BaseUrlProperty);
	        }
	        set
	        {
	            SetStringPropertyValue(Model.BaseUrlProperty, value);
	        }
	    }

	    public string BaseFolder
	    {
	        get
	        {
	            return StringPropertyValue(Model.BaseFolderProperty);
	        }
	        set
	        {
	            SetStringPropertyValue(Model.BaseFolderProperty, value);
	        }
	    }

	    /// <summary>
	    /// IsEnabled and IsUp are separate stored flags; setting one does not change the other.
	    /// </summary>
	    public bool IsEnabled
	    {
	        get
	        {
	            return BooleanPropertyValue(Model.IsEnabledProperty);
	        }
	        set
	        {
	            SetBooleanPropertyValue(Model.IsEnabledProperty, value);
	        }
	    }

	    public bool IsUp
	    {
	        get
	        {
	            return BooleanPropertyValue(Model.IsUpProperty);
	        }
	        set
	        {
	            SetBooleanPropertyValue(Model.IsUpProperty, value);
	        }
	    }

	    public string IP
	    {
	        get
	        {
	            return StringPropertyValue(Model.IPProperty);
	        }
	        set
	        {
	            SetStringPropertyValue(Model.IPProperty, value);
	        }
	    }

	    public string DnsName
	    {
	        get
	        {
	            return StringPropertyValue(Model.DnsNameProperty);
	        }
	        set
	        {
	            SetStringPropertyValue(Model.DnsNameProperty, value);
	        }
	    }

	    /// <summary>
	    /// StartTime, StopTime and LastHeartBeat are stored UbiTimestamp values; LastHeartBeat is
	    /// the value LastAppfabricHeartBeat returns when the heartbeat is kept in the database.
	    /// </summary>
	    public UbiTimestamp StartTime
	    {
	        get
	        {
	            return TimestampPropertyValue(Model.StartTimeProperty);
	        }
	        set
	        {
	            SetTimestampPropertyValue(Model.StartTimeProperty, value);
	        }
	    }

	    public UbiTimestamp StopTime
	    {
	        get
	        {
	            return TimestampPropertyValue(Model.StopTimeProperty);
	        }
	        set
	        {
	            SetTimestampPropertyValue(Model.StopTimeProperty, value);
	        }
	    }

	    public UbiTimestamp LastHeartBeat
	    {
	        get
	        {
	            return TimestampPropertyValue(Model.LastHeartBeatProperty);
	        }
	        set
	        {
	            SetTimestampPropertyValue(Model.LastHeartBeatProperty, value);
	        }
	    }

	    /// <summary>
	    /// ServerId is the key passed to the AppFabric driver when LastAppfabricHeartBeat asks for
	    /// this host's heartbeat.
	    /// </summary>
	    public long ServerId
	    {
	        get
	        {
	            return LongPropertyValue(Model.ServerIdProperty);
	        }
	        set
	        {
	            SetLongPropertyValue(Model.ServerIdProperty, value);
	        }
	    }

	    public int ProxyPort
	    {
	        get
	        {
	            return IntPropertyValue(Model.ProxyPortProperty);
	        }
	        set
	        {
	            SetIntPropertyValue(Model.ProxyPortProperty, value);
	        }
	    }

	    /// <summary>
	    /// Entities reached through AffinityLinksProperty; passing true reads the link from the
	    /// host side, where SbfEntityObject passes false for the same property.
	    /// </summary>
	    public UbiList<ISbfEntity> AffinityEntities
	    {
	        get 
	        {
	            return (UbiList<ISbfEntity>) GetIndirectCollection(Model.AffinityLinksProperty, true, null, null, null); 
	        }
	    }

	    /// <summary>
	    /// Mirrors SbfEntityObject.AddAffinity: this host becomes the target and the entity the
	    /// source, so a link made from either end has the same shape. A null sbfEntity throws
	    /// NullReferenceException after the affinity has been created.
	    /// </summary>
	    public ISbfAffinity AddAffinityEntities(ISbfEntity sbfEntity)
	    {
	        var newSbfAffinity = MainManager.ApplicationManager.CreateSbfAffinity();
	        newSbfAffinity.TargetHostInstanceId = InstanceId;
	        newSbfAffinity.SourceEntityInstanceId = sbfEntity.InstanceId;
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
	    /// Searches the host-keyed affinity index with this host's id first and the entity id
	    /// second, and returns only the first match.
	    /// </summary>
	    public ISbfAffinity GetFromAffinityLinks(Guid sourceEntityInstanceId)
	    {
	        return (ISbfAffinity)World.ApplicationModel.SbfAffinityModel.ByHostIndex.GetFirstThat(MainManagerObject, InstanceId, sourceEntityInstanceId);
	    }

	    public UbiList<ISbfEntity> Entities
	    {
	        get
	        {
	            return (UbiList<ISbfEntity>) GetIndirectCollection(Model.TrackingLinksProperty, true, null, null, null);
	        }
	    }

	    /// <summary>
	    /// Builds a tracking link with this host in HostInstanceId and the entity in
	    /// EntityInstanceId, which matches AddHosts on the entity side.
	    /// </summary>
	    public ISbfTracking AddEntities(ISbfEntity sbfEntity)
	    {
	        var newSbfTracking = MainManager.ApplicationManager.CreateSbfTracking();
	        newSbfTracking.HostInstanceId = InstanceId;
	        newSbfTracking.EntityInstanceId = sbfEntity.InstanceId;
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
	    /// Uses the host-keyed tracking index, with argument order (this id, entity id).
	    /// </summary>
	    public ISbfTracking GetFromTrackingLinks(Guid entityInstanceId)
	    {
	        return (ISbfTracking)World.ApplicationModel.SbfTrackingModel.ByHostIndex.GetFirstThat(MainManagerObject, InstanceId, entityInstanceId);
	    }

	    #endregion

		#region Private Properties

		private new SbfHostModel Model
		{
			get
			{
				return (SbfHostModel) GetFactory();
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
		
		#region SbfHostObject user code

        private void ConstructorUserCode()
        {
            
        }

        #region Public Properties

        /// <summary>
        /// Returns the heartbeat from one of two sources. With HeartbeatInDatabase set, it returns
        /// the stored LastHeartBeat, which may itself be unset. Otherwise it asks the AppFabric
        /// driver for the UTC heartbeat of ServerId on every read.
        /// </summary>
        public UbiTimestamp LastAppfabricHeartBeat 
        {
            get
            {
                if (SbfTenantConfiguration.HeartbeatInDatabase)
                    return LastHeartBeat; // Using DB heartbeat

                // Using AppFabric heartbeat
                DateTime? h = SbfAppFabricHelper.Driver.GetServerLastHeartbeatUTCDateTime(ServerId);
                // When AppFabric has no heartbeat, the result is null rather than a default
                // timestamp; for example, ServerId 7 with no recorded heartbeat gives null, so
                // callers must check for it.
                if(h.HasValue)
                    return new UbiTimestamp(h.Value);
                return null;
            }
        }

        #endregion

        #endregion

		#region SbfHostObject.Factory
	
		[Serializable]
		public sealed class Factory : SbfHostModel
		{
			#region Constructors

			/// <summary>
			/// Ties SbfHostObject to the name ISbfHost and creates the FactoryContext that the
			/// private FactoryContext property casts back to.
			/// </summary>
			internal Factory(SbfTenantModel model)
				: base(model, typeof(SbfHostObject), "ISbfHost")
			{
				Context = new FactoryContext(this);
			}
			
			#endregion

			#region UbiFactory Members

			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new SbfHostObject(this, mainManager);
			}


			#endregion

            #region FactoryContext
            public sealed class FactoryContext : SbfTenantObject.Factory.FactoryContext
            {
                internal FactoryContext(SbfHostModel model)
                    : base(model)
                {
                    FactoryContextConstructorUserCode();
                }

                #region Public Properties

                /// <summary>
                /// Gives typed access to SbfHostModel; the cast holds because the only constructor
                /// takes that type.
                /// </summary>
                public new SbfHostModel Model
                {
                    get
                    {
                        return (SbfHostModel)base.Model;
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
