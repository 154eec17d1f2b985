/*
 * Wraps one RubriqueVersion record for report binding. Scalar properties read through
 * RubriqueVersionInstance, with Guid.Empty, null or string.Empty fallbacks when no record is
 * attached, and setters write straight through. The SousRisque, Rubrique and MiseAJourPlanPaie
 * links are rebuilt on every read as lists of zero or one wrapper. Their factories create blank
 * related records without tying them to this version. IdMiseAJourPlanPaie is the property that
 * MiseAJourPlanPaieBindingObject sets when it creates versions.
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
	[UbiDataBindingManagerType(typeof(RubriqueVersionBindingManager))]
	[UbiDataBindingFactoryName("IRubriqueVersion")]
	public  sealed class RubriqueVersionBindingObject : PaieDataBindingObject
	{
		#region Constructeurs

        public RubriqueVersionBindingObject()
		{
		}
	
		#endregion
	
		#region Getteurs / Setteurs 

		/// <summary>
		/// Null when nothing is attached or when the transactable is not an IRubriqueVersion.
		/// </summary>
		public IRubriqueVersion RubriqueVersionInstance
		{
			get { return this.Transactable as IRubriqueVersion; }
		}

		/// <summary>
		/// Reads as Guid.Empty with no record attached.
		/// MiseAJourPlanPaieBindingObject.NewRubriqueVersions sets it right after attaching a new
		/// record.
		/// </summary>
		public Guid IdMiseAJourPlanPaie
		{
			get { return this.RubriqueVersionInstance != null ? this.RubriqueVersionInstance.IdMiseAJourPlanPaie : Guid.Empty; }
			set { this.RubriqueVersionInstance.IdMiseAJourPlanPaie = value; }
		}

		public string Base
		{
			// Base and the four Taux and Montant properties below are strings that read as
			// string.Empty rather than null; the setters store whatever they are given.
			get { return this.RubriqueVersionInstance?.Base ?? string.Empty; }
			set { this.RubriqueVersionInstance.Base = value; }
		}

		public string TauxSalarial
		{
			get { return this.RubriqueVersionInstance?.TauxSalarial ?? string.Empty; }
			set { this.RubriqueVersionInstance.TauxSalarial = value; }
		}

		public string MontantSalarial
		{
			get { return this.RubriqueVersionInstance?.MontantSalarial ?? string.Empty; }
			set { this.RubriqueVersionInstance.MontantSalarial = value; }
		}

		public string TauxPatronal
		{
			get { return this.RubriqueVersionInstance?.TauxPatronal ?? string.Empty; }
			set { this.RubriqueVersionInstance.TauxPatronal = value; }
		}

		public string MontantPatronal
		{
			get { return this.RubriqueVersionInstance?.MontantPatronal ?? string.Empty; }
			set { this.RubriqueVersionInstance.MontantPatronal = value; }
		}

		/// <summary>
		/// Non-nullable, unlike IdSousRisque, so a missing record reads as Guid.Empty.
		/// </summary>
		public Guid IdRubrique
		{
			get { return this.RubriqueVersionInstance != null ? this.RubriqueVersionInstance.IdRubrique : Guid.Empty; }
			set { this.RubriqueVersionInstance.IdRubrique = value; }
		}

		public Guid? IdSousRisque
		{
			// Nullable: both an absent record and a record without a sous-risque read as null.
			get { return this.RubriqueVersionInstance != null ? this.RubriqueVersionInstance.IdSousRisque : null; }
			set { this.RubriqueVersionInstance.IdSousRisque = value; }
		}
        
        /// <summary>
        /// Creates a new SousRisque record through its own CreateObject. Unlike the factories on
        /// MiseAJourPlanPaieBindingObject, nothing links it back to this version.
        /// </summary>
        private SousRisqueBindingObject NewSousRisque()
        {
            SousRisqueBindingObject what = new SousRisqueBindingObject();
            what.SetBusinessObject(what.CreateObject());
            return what;
        }

        /// <summary>
        /// Holds at most one item: the linked SousRisque when there is one, otherwise none; a new
        /// list is built on each read.
        /// </summary>
        public UbiDataBindingLinkProperty<SousRisqueBindingObject> SousRisque
        {
            get
            {
                UbiDataBindingLinkProperty<SousRisqueBindingObject> retour = new UbiDataBindingLinkProperty<SousRisqueBindingObject>(NewSousRisque);
                ISousRisque transactable = this.RubriqueVersionInstance != null ? this.RubriqueVersionInstance.SousRisque : null;
                if(transactable != null)
                {
                    SousRisqueBindingObject item = new SousRisqueBindingObject();
                    item.SetBusinessObject(transactable);
                    retour.Add(item);
                }
                return retour;
            }
        }
        
        /// <summary>
        /// Same as NewSousRisque, for the Rubrique link; the new record is not tied to this
        /// version.
        /// </summary>
        private RubriqueBindingObject NewRubrique()
        {
            RubriqueBindingObject what = new RubriqueBindingObject();
            what.SetBusinessObject(what.CreateObject());
            return what;
        }

        /// <summary>
        /// Zero or one wrapped rubrique, rebuilt on every read.
        /// </summary>
        public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubrique
        {
            get
            {
                UbiDataBindingLinkProperty<RubriqueBindingObject> retour = new UbiDataBindingLinkProperty<RubriqueBindingObject>(NewRubrique);
                IRubrique transactable = this.RubriqueVersionInstance != null ? this.RubriqueVersionInstance.Rubrique : null;
                if(transactable != null)
                {
                    RubriqueBindingObject item = new RubriqueBindingObject();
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
        /// Navigates up to the owning update as zero or one item; empty when no record is attached.
        /// </summary>
        public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaie
        {
            get
            {
                UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> retour = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(NewMiseAJourPlanPaie);
                IMiseAJourPlanPaie transactable = this.RubriqueVersionInstance != null ? this.RubriqueVersionInstance.MiseAJourPlanPaie : null;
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
			return this.PaieMainManager.PlanPaieManager.GetRubriqueVersionByPK(instanceIdParam);
		}

		/// <summary>
		/// The short-circuit keeps the cast from running when "InstanceId" is absent, and the
		/// method then returns false.
		/// </summary>
		public override Boolean IsPrimaryKeyInValues(IDictionary values)
		{
			return values.Contains("InstanceId") && (Guid) values["InstanceId"] == this.InstanceId;
		}

		/// <summary>
		/// MiseAJourPlanPaieBindingObject.NewRubriqueVersions calls this to get the new record,
		/// then attaches it and links it.
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			return this.PaieMainManager.PlanPaieManager.CreateRubriqueVersion();
		}
		#endregion
    }
}
