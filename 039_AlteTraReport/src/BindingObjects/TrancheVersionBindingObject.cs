/*
 * Wraps one TrancheVersion record for report binding. Its two keys read as Guid.Empty and its
 * three text values as string.Empty when no record is attached, while setters write straight
 * through and need one. The Tranche and MiseAJourPlanPaie links are rebuilt on every read as
 * zero-or-one lists, and their factories create blank records that are not tied to this version.
 */
using AlteTra.Model.PlanPaie;
using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using System;
using System.Collections;

namespace AlteTra.Report.BindingObjects
{
	[Serializable]
	[UbiDataBindingManagerType(typeof(TrancheVersionBindingManager))]
	[UbiDataBindingFactoryName("ITrancheVersion")]
	public  sealed class TrancheVersionBindingObject : PaieDataBindingObject
	{
		#region Constructeurs

        public TrancheVersionBindingObject()
		{
		}
	
		#endregion
	
		#region Getteurs / Setteurs 

		/// <summary>
		/// Null when nothing is attached or when the transactable is not an ITrancheVersion.
		/// </summary>
		public ITrancheVersion TrancheVersionInstance
		{
			get { return this.Transactable as ITrancheVersion; }
		}

		/// <summary>
		/// Reads as Guid.Empty without a record; the setter dereferences the record, so one must be
		/// attached first.
		/// </summary>
		public Guid IdTranche
		{
			get { return this.TrancheVersionInstance != null ? this.TrancheVersionInstance.IdTranche : Guid.Empty; }
			set { this.TrancheVersionInstance.IdTranche = value; }
		}

		/// <summary>
		/// MiseAJourPlanPaieBindingObject.NewTrancheVersions sets this right after attaching a
		/// newly created record.
		/// </summary>
		public Guid IdMiseAJourPlanPaie
		{
			get { return this.TrancheVersionInstance != null ? this.TrancheVersionInstance.IdMiseAJourPlanPaie : Guid.Empty; }
			set { this.TrancheVersionInstance.IdMiseAJourPlanPaie = value; }
		}

		public string Plancher
		{
			// Plancher, Plafond and RapportReference are strings that read as string.Empty rather
			// than null.
			get { return this.TrancheVersionInstance?.Plancher ?? string.Empty; }
			set { this.TrancheVersionInstance.Plancher = value; }
		}

		public string Plafond
		{
			get { return this.TrancheVersionInstance?.Plafond ?? string.Empty; }
			set { this.TrancheVersionInstance.Plafond = value; }
		}

		public string RapportReference
		{
			get { return this.TrancheVersionInstance?.RapportReference ?? string.Empty; }
			set { this.TrancheVersionInstance.RapportReference = value; }
		}
        
        /// <summary>
        /// Creates a new Tranche record via its own CreateObject; nothing links it to this version.
        /// </summary>
        private TrancheBindingObject NewTranche()
        {
            TrancheBindingObject what = new TrancheBindingObject();
            what.SetBusinessObject(what.CreateObject());
            return what;
        }

        /// <summary>
        /// At most one item: the linked tranche when present. A new list is built on each read.
        /// </summary>
        public UbiDataBindingLinkProperty<TrancheBindingObject> Tranche
        {
            get
            {
                UbiDataBindingLinkProperty<TrancheBindingObject> retour = new UbiDataBindingLinkProperty<TrancheBindingObject>(NewTranche);
                ITranche transactable = this.TrancheVersionInstance != null ? this.TrancheVersionInstance.Tranche : null;
                if(transactable != null)
                {
                    TrancheBindingObject item = new TrancheBindingObject();
                    item.SetBusinessObject(transactable);
                    retour.Add(item);
                }
                return retour;
            }
        }
        
        /// <summary>
        /// Creates a blank MiseAJourPlanPaie record; this code does not make it this version's
        /// parent.
        /// </summary>
        private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaie()
        {
            MiseAJourPlanPaieBindingObject what = new MiseAJourPlanPaieBindingObject();
            what.SetBusinessObject(what.CreateObject());
            return what;
        }

        /// <summary>
        /// Navigates to the owning update as zero or one item; empty when no record is attached.
        /// </summary>
        public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaie
        {
            get
            {
                UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> retour = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(NewMiseAJourPlanPaie);
                IMiseAJourPlanPaie transactable = this.TrancheVersionInstance != null ? this.TrancheVersionInstance.MiseAJourPlanPaie : null;
                if(transactable != null)
                {
                    MiseAJourPlanPaieBindingObject item = new MiseAJourPlanPaieBindingObject();
                    item.SetBusinessObject(transactable);
                    retour.Add(item);
                }
                return retour;
            }
        }
        
        #endregion
        
        #region Méthodes surchargées DataBindingObject

		/// <summary>
		/// A missing "InstanceId" gives null; a non-Guid value throws on unboxing.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if(!keys.Contains("InstanceId"))
			return null;

			Guid instanceIdParam = (Guid) keys["InstanceId"];
			return this.PaieMainManager.PlanPaieManager.GetTrancheVersionByPK(instanceIdParam);
		}

		/// <summary>
		/// Returns false without casting when "InstanceId" is absent; otherwise it compares the
		/// unboxed Guid with this InstanceId.
		/// </summary>
		public override Boolean IsPrimaryKeyInValues(IDictionary values)
		{
			return values.Contains("InstanceId") && (Guid) values["InstanceId"] == this.InstanceId;
		}

		/// <summary>
		/// MiseAJourPlanPaieBindingObject.NewTrancheVersions calls this before attaching the record
		/// and setting its IdMiseAJourPlanPaie.
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			return this.PaieMainManager.PlanPaieManager.CreateTrancheVersion();
		}
		#endregion
    }
}
