/*
 * Presents one MiseAJourPlanPaie business object to report binding as flat properties plus seven
 * child collections of version records: rubrique, variable, tranche, compteur, grille, risque and
 * sous-risque. Scalar getters read through MiseAJourPlanPaieInstance and fall back to null or
 * string.Empty when no business object is attached, while setters write straight through and so
 * need one. Each collection getter builds a fresh UbiDataBindingLinkProperty of wrapped children
 * on every read. The New... factory handed to each link property creates a new child record and
 * stamps it with this object's InstanceId, so the child points back to this parent.
 */
using AlteTra.Model.PlanPaie;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using System;
using System.Collections;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// The manager attribute ties this class to MiseAJourPlanPaieBindingManager, and the factory
	/// name is the same string as the IMiseAJourPlanPaie interface that MiseAJourPlanPaieInstance
	/// casts to.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(MiseAJourPlanPaieBindingManager))]
	[UbiDataBindingFactoryName("IMiseAJourPlanPaie")]
	public  sealed class MiseAJourPlanPaieBindingObject : PaieDataBindingObject
	{
		#region Constructeurs

        public MiseAJourPlanPaieBindingObject()
		{
		}
	
		#endregion
	
		#region Getteurs / Setteurs 

		/// <summary>
		/// Soft cast: it yields null both when no business object is set and when the attached
		/// transactable is another type, and every getter below treats that as no data.
		/// </summary>
		public IMiseAJourPlanPaie MiseAJourPlanPaieInstance
		{
			get { return this.Transactable as IMiseAJourPlanPaie; }
		}
        
		public DateTime? Date
		{
			get
			{
			    // Without this guard, the conversion below would dereference a missing business
			    // object; bound controls get an empty date instead.
			    if(this.MiseAJourPlanPaieInstance == null)
                {
                    return null;
                }
			    return UbiDate.ToNullableDateTime(this.MiseAJourPlanPaieInstance.Date);
			}
			// Converts back through UbiDate. Unlike the getter, the setter has no null guard, so a
			// business object must be attached first.
			set { this.MiseAJourPlanPaieInstance.Date = UbiDate.FromNullableDateTime(value); }
		}

		public string Libelle
		{
			// A missing business object and a null Libelle both come back as string.Empty, so
			// bound controls never receive null here; the setter stores null unchanged.
			get { return this.MiseAJourPlanPaieInstance?.Libelle ?? string.Empty; }
			set { this.MiseAJourPlanPaieInstance.Libelle = value; }
		}

		public string Description
		{
			// Same fallback as Libelle: the getter reads string.Empty, while the setter needs an
			// attached business object.
			get { return this.MiseAJourPlanPaieInstance?.Description ?? string.Empty; }
			set { this.MiseAJourPlanPaieInstance.Description = value; }
		}
        
        /// <summary>
        /// Factory for the RubriqueVersions link. The child's own CreateObject asks PlanPaieManager
        /// for a new rubrique version record. IdMiseAJourPlanPaie can only be assigned after
        /// SetBusinessObject, because that setter writes through to the attached record without a
        /// null check. Example: for a parent whose InstanceId is G, the new child has
        /// IdMiseAJourPlanPaie = G.
        /// </summary>
        public RubriqueVersionBindingObject NewRubriqueVersions()
        {
            RubriqueVersionBindingObject what = new RubriqueVersionBindingObject();
            what.SetBusinessObject(what.CreateObject());
			what.IdMiseAJourPlanPaie = this.InstanceId;
            
            return what;
        }

        public UbiDataBindingLinkProperty<RubriqueVersionBindingObject> RubriqueVersions
        {
            get
            {
                // The result is not cached. Two reads give two distinct lists holding distinct
                // wrappers around the same child records.
                UbiDataBindingLinkProperty<RubriqueVersionBindingObject> retour = new UbiDataBindingLinkProperty<RubriqueVersionBindingObject>(NewRubriqueVersions);
                // With no business object or a null child list, the result is an empty link that
                // still carries the factory.
                UbiList<IRubriqueVersion> transactables = this.MiseAJourPlanPaieInstance != null ? this.MiseAJourPlanPaieInstance.RubriqueVersions : null;
                if(transactables != null && transactables.Count > 0)
                {
	                // Each existing child record gets its own new wrapper; no records are created
	                // here.
	                foreach(IRubriqueVersion transactable in transactables)
                    {
                        RubriqueVersionBindingObject item = new RubriqueVersionBindingObject();
                        item.SetBusinessObject(transactable);
                        retour.Add(item);
                    }
                }
                return retour;
            }
        }
        
        /// <summary>
        /// Same pattern as NewRubriqueVersions, except that the parent id goes into the child's
        /// IdMiseAJourPlanPlaie property.
        /// </summary>
        public VariableVersionBindingObject NewVariableVersions()
        {
            VariableVersionBindingObject what = new VariableVersionBindingObject();
            what.SetBusinessObject(what.CreateObject());
			what.IdMiseAJourPlanPlaie = this.InstanceId;
            
            return what;
        }

        /// <summary>
        /// Rebuilt on every read from the VariableVersions list; empty when there is no business
        /// object or no list.
        /// </summary>
        public UbiDataBindingLinkProperty<VariableVersionBindingObject> VariableVersions
        {
            get
            {
                UbiDataBindingLinkProperty<VariableVersionBindingObject> retour = new UbiDataBindingLinkProperty<VariableVersionBindingObject>(NewVariableVersions);
                UbiList<IVariableVersion> transactables = this.MiseAJourPlanPaieInstance != null ? this.MiseAJourPlanPaieInstance.VariableVersions : null;
                if(transactables != null && transactables.Count > 0)
                {
	                foreach(IVariableVersion transactable in transactables)
                    {
                        VariableVersionBindingObject item = new VariableVersionBindingObject();
                        item.SetBusinessObject(transactable);
                        retour.Add(item);
                    }
                }
                return retour;
            }
        }
        
        /// <summary>
        /// Creates the tranche version through the child's CreateObject, attaches it, then sets
        /// IdMiseAJourPlanPaie to this InstanceId; that order is needed because the id setter
        /// dereferences the attached record.
        /// </summary>
        public TrancheVersionBindingObject NewTrancheVersions()
        {
            TrancheVersionBindingObject what = new TrancheVersionBindingObject();
            what.SetBusinessObject(what.CreateObject());
			what.IdMiseAJourPlanPaie = this.InstanceId;
            
            return what;
        }

        /// <summary>
        /// Rebuilt on every read; empty when there is no business object or no tranche versions.
        /// </summary>
        public UbiDataBindingLinkProperty<TrancheVersionBindingObject> TrancheVersions
        {
            get
            {
                UbiDataBindingLinkProperty<TrancheVersionBindingObject> retour = new UbiDataBindingLinkProperty<TrancheVersionBindingObject>(NewTrancheVersions);
                UbiList<ITrancheVersion> transactables = this.MiseAJourPlanPaieInstance != null ? this.MiseAJourPlanPaieInstance.TrancheVersions : null;
                if(transactables != null && transactables.Count > 0)
                {
	                foreach(ITrancheVersion transactable in transactables)
                    {
                        TrancheVersionBindingObject item = new TrancheVersionBindingObject();
                        item.SetBusinessObject(transactable);
                        retour.Add(item);
                    }
                }
                return retour;
            }
        }
        
        /// <summary>
        /// Same create, attach, then link order as the other version factories, here for compteur
        /// versions.
        /// </summary>
        public CompteurVersionBindingObject NewCompteurVersions()
        {
            CompteurVersionBindingObject what = new CompteurVersionBindingObject();
            what.SetBusinessObject(what.CreateObject());
			what.IdMiseAJourPlanPaie = this.InstanceId;
            
            return what;
        }

        /// <summary>
        /// Wraps every existing compteur version afresh on each read.
        /// </summary>
        public UbiDataBindingLinkProperty<CompteurVersionBindingObject> CompteurVersions
        {
            get
            {
                UbiDataBindingLinkProperty<CompteurVersionBindingObject> retour = new UbiDataBindingLinkProperty<CompteurVersionBindingObject>(NewCompteurVersions);
                UbiList<ICompteurVersion> transactables = this.MiseAJourPlanPaieInstance != null ? this.MiseAJourPlanPaieInstance.CompteurVersions : null;
                if(transactables != null && transactables.Count > 0)
                {
	                foreach(ICompteurVersion transactable in transactables)
                    {
                        CompteurVersionBindingObject item = new CompteurVersionBindingObject();
                        item.SetBusinessObject(transactable);
                        retour.Add(item);
                    }
                }
                return retour;
            }
        }
        
        /// <summary>
        /// Same create, attach, then link order, for grille versions.
        /// </summary>
        public GrilleVersionBindingObject NewGrilleVersions()
        {
            GrilleVersionBindingObject what = new GrilleVersionBindingObject();
            what.SetBusinessObject(what.CreateObject());
			what.IdMiseAJourPlanPaie = this.InstanceId;
            
            return what;
        }

        /// <summary>
        /// Wraps every existing grille version afresh on each read; empty without a business
        /// object.
        /// </summary>
        public UbiDataBindingLinkProperty<GrilleVersionBindingObject> GrilleVersions
        {
            get
            {
                UbiDataBindingLinkProperty<GrilleVersionBindingObject> retour = new UbiDataBindingLinkProperty<GrilleVersionBindingObject>(NewGrilleVersions);
                UbiList<IGrilleVersion> transactables = this.MiseAJourPlanPaieInstance != null ? this.MiseAJourPlanPaieInstance.GrilleVersions : null;
                if(transactables != null && transactables.Count > 0)
                {
	                foreach(IGrilleVersion transactable in transactables)
                    {
                        GrilleVersionBindingObject item = new GrilleVersionBindingObject();
                        item.SetBusinessObject(transactable);
                        retour.Add(item);
                    }
                }
                return retour;
            }
        }
        
        /// <summary>
        /// Same create, attach, then link order, for risque versions.
        /// </summary>
        public RisqueVersionBindingObject NewRisqueVersions()
        {
            RisqueVersionBindingObject what = new RisqueVersionBindingObject();
            what.SetBusinessObject(what.CreateObject());
			what.IdMiseAJourPlanPaie = this.InstanceId;
            
            return what;
        }

        /// <summary>
        /// Wraps every existing risque version afresh on each read.
        /// </summary>
        public UbiDataBindingLinkProperty<RisqueVersionBindingObject> RisqueVersions
        {
            get
            {
                UbiDataBindingLinkProperty<RisqueVersionBindingObject> retour = new UbiDataBindingLinkProperty<RisqueVersionBindingObject>(NewRisqueVersions);
                UbiList<IRisqueVersion> transactables = this.MiseAJourPlanPaieInstance != null ? this.MiseAJourPlanPaieInstance.RisqueVersions : null;
                if(transactables != null && transactables.Count > 0)
                {
	                foreach(IRisqueVersion transactable in transactables)
                    {
                        RisqueVersionBindingObject item = new RisqueVersionBindingObject();
                        item.SetBusinessObject(transactable);
                        retour.Add(item);
                    }
                }
                return retour;
            }
        }
        
        /// <summary>
        /// Same create, attach, then link order, for sous-risque versions.
        /// </summary>
        public SousRisqueVersionBindingObject NewSousRisqueVersions()
        {
            SousRisqueVersionBindingObject what = new SousRisqueVersionBindingObject();
            what.SetBusinessObject(what.CreateObject());
			what.IdMiseAJourPlanPaie = this.InstanceId;
            
            return what;
        }

        /// <summary>
        /// Wraps every existing sous-risque version afresh on each read; empty without a business
        /// object or list.
        /// </summary>
        public UbiDataBindingLinkProperty<SousRisqueVersionBindingObject> SousRisqueVersions
        {
            get
            {
                UbiDataBindingLinkProperty<SousRisqueVersionBindingObject> retour = new UbiDataBindingLinkProperty<SousRisqueVersionBindingObject>(NewSousRisqueVersions);
                UbiList<ISousRisqueVersion> transactables = this.MiseAJourPlanPaieInstance != null ? this.MiseAJourPlanPaieInstance.SousRisqueVersions : null;
                if(transactables != null && transactables.Count > 0)
                {
	                foreach(ISousRisqueVersion transactable in transactables)
                    {
                        SousRisqueVersionBindingObject item = new SousRisqueVersionBindingObject();
                        item.SetBusinessObject(transactable);
                        retour.Add(item);
                    }
                }
                return retour;
            }
        }
        
        #endregion
        
        #region Méthodes surchargées DataBindingObject

		/// <summary>
		/// Same lookup as the manager's SelectObject: a missing "InstanceId" gives null, and a
		/// non-Guid value makes the unboxing throw.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if(!keys.Contains("InstanceId"))
			return null;

			Guid instanceIdParam = (Guid) keys["InstanceId"];
			return this.PaieMainManager.PlanPaieManager.GetMiseAJourPlanPaieByPK(instanceIdParam);
		}

		/// <summary>
		/// The &amp;&amp; short-circuits, so a dictionary without "InstanceId" returns false before
		/// the cast runs. With the key present, the value must unbox to Guid. Example: values
		/// {"InstanceId": G} match only when this object's InstanceId is G.
		/// </summary>
		public override Boolean IsPrimaryKeyInValues(IDictionary values)
		{
			return values.Contains("InstanceId") && (Guid) values["InstanceId"] == this.InstanceId;
		}

		/// <summary>
		/// RubriqueVersionBindingObject and TrancheVersionBindingObject call this on a fresh
		/// wrapper inside NewMiseAJourPlanPaie, before SetBusinessObject.
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			return this.PaieMainManager.PlanPaieManager.CreateMiseAJourPlanPaie();
		}
		#endregion
    }
}
