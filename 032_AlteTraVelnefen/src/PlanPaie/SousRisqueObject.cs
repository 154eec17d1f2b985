using System;
using System.Linq;
using System.Text;
using AlteTra.Velnefen.Main;
using AlteTra.Model;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.PlanPaie
{
	/// <summary>
	/// Objet metier (velnefen) pour l'entitié métier "SousRisque"
	/// </summary>
	[Serializable]
	public sealed class SousRisqueObject : PaieObject,
		ISousRisque
	{
		#region Properties
		/// <summary>
		///  code
		/// </summary>
		public string Code
	    {
	        get { return StringPropertyValue(Model.CodeProperty); }
	        set { SetStringPropertyValue(Model.CodeProperty, value); }
	    }//SousRisqueObject.Code

		/// <summary>
		///  libellé
		/// </summary>
		public string Libelle
	    {
	        get { return StringPropertyValue(Model.LibelleProperty); }
	        set { SetStringPropertyValue(Model.LibelleProperty, value); }
	    }//SousRisqueObject.Libelle

		private Guid IdRisqueDataAccess
	    {
	        get { return GuidPropertyValue(Model.IdRisqueProperty); }
	        set { SetGuidPropertyValue(Model.IdRisqueProperty, value); }
	    }//SousRisqueObject.IdRisqueDataAccess

		/// <summary>
		///  identifiant du risque\r\n[Dependance] Cette propriété dépend de : VersionEnCours.
		/// </summary>
		public Guid IdRisque
		{
			// IdRisque is versioned: reads and writes go through IdRisqueImplementation, which
			// picks between the entity column and the current version, so callers must not use
			// IdRisqueDataAccess directly.
			get { return IdRisqueImplementation; }
			set { IdRisqueImplementation = value; }
		}//SousRisqueObject.IdRisque

		/// <summary>
		///  Version en cours de l'entité.
		/// </summary>
		public ISousRisqueVersion VersionEnCours
		{
			// Reading resolves the version matching the current chart update; assigning does not
			// attach the version to this entity but only sets that version's chart update as the
			// thread's current update.
			get { return VersionEnCoursImplementation; }
			set { VersionEnCoursImplementation = value; }
		}//SousRisqueObject.VersionEnCours

		/// <summary>
		///  [Propriété calculée] risque\r\n[Dependance] Cette propriété dépend de : VersionEnCours.
		/// </summary>
		public IRisque Risque
		{
			get { return RisqueImplementation; }
			set { RisqueImplementation = value; }
		}//SousRisqueObject.Risque

		/// <summary>
		///  Indique si le sous risque est Fiscal ou Social.
		/// </summary>
		public bool EstFiscal
	    {
	        get { return BooleanPropertyValue(Model.EstFiscalProperty); }
	        set { SetBooleanPropertyValue(Model.EstFiscalProperty, value); }
	    }//SousRisqueObject.EstFiscal

		/// <summary>
		///  Liste des versions de l'entité.
		/// </summary>
		public UbiList<ISousRisqueVersion> Versions
	    {
	        get { return (UbiList<ISousRisqueVersion>) CollectionPropertyValue(Model.VersionsProperty); }
	    }//SousRisqueObject.Versions
		#endregion//Properties
		#region Methods

		/// <summary>
		///  [Méthode permettant d'obtenir une entite versioné]
		/// </summary>
		public ISousRisqueVersion GetFromVersions(Guid idMiseAJourPlanPaie)
		{
		  // Looks up through the version secondary key (manager, sub-risk id, chart update id) and
		  // returns the first match, or whatever GetFirstThat yields when none matches.
		  UbiIndex idx = World.PlanPaieModel.SousRisqueVersionModel.SecondaryKey;
		  return (ISousRisqueVersion)idx.GetFirstThat(MainManagerObject, InstanceId, idMiseAJourPlanPaie);
		}//SousRisqueObject.GetFromVersions()

		/// <summary>
		///  [Méthode permettant de supprimer toutes les entites versioné]
		/// </summary>
		
		public void DeleteAllVersions()
		{
			// Deletes every version in bulk without running per-version rules.
			BulkDeleteRelatedInstances(Model.VersionsProperty);
		}//SousRisqueObject.DeleteAllVersions()

		#endregion//Methods
		#region Relations

		/// <summary>
		///  Liste des versions de rubrique associées.
		/// </summary>
		public UbiList<IRubriqueVersion> RubriqueVersions
	    {
	        get { return (UbiList<IRubriqueVersion>) CollectionPropertyValue(Model.RubriqueVersionsProperty); }
	    }//SousRisqueObject.RubriqueVersions

		/// <summary>
		///  [Méthode permettant d'obtenir une entité avec la clé secondaire "RubriqueVersions" ]
		/// </summary>
		public IRubriqueVersion GetFromRubriqueVersions(Guid? idSousRisque)
		{
		  // Returns the first pay item version indexed on this sub-risk id, not every linked
		  // version.
		  UbiIndex idx = World.PlanPaieModel.RubriqueVersionModel.IdxSousRisqueIndex;
		  return (IRubriqueVersion)idx.GetFirstThat(MainManagerObject, idSousRisque);
		}//SousRisqueObject.GetFromRubriqueVersions()

		/// <summary>
		///  Retourne la liste des rubriques associées au sous risque.
		/// </summary>
		public UbiList<IRubrique> GetRubriques()
		{
			return GetRubriquesImplementation();
		}//SousRisqueObject.GetRubriques()
		#endregion//Relations

		#region Implementation
		/// <summary>
		///		Retourne la'PaieModel'de l'instance.
		/// </summary>
		private SousRisqueModel Model
		{
			get { return (SousRisqueModel) GetFactory(); }
		}//SousRisqueObject.Model
		/// <summary>
		///		Retourne la'FactoryContext' de l'instance.
		/// </summary>
		private Factory.FactoryContext FactoryContext
		{
			get { return (Factory.FactoryContext) GetFactory().Context; }
		}//SousRisqueObject.FactoryContext

		#region Maintenance code
		/// <summary>
		/// Constructor user code
        /// </summary>
		private void ConstructorUserCode()
		{
		}//SousRisqueObject.ConstructorUserCode()
		
		public bool? ForceSansDecalagePlanPaie
		{
			get
			{
				// Delegates to PaieHelperObject; a null result means the helper does not force
				// either behaviour.
				return PaieHelperObject.ForceSansDecalagePaie(this,MainManager);
			}
		}
		#endregion//Maintenance code

		#region Constructors
		/// <summary>
		///		Initialise une instance d'un objet.
		/// </summary>
		/// <param name="model">Modèle de la classe à instancier.</param>
		/// <param name="mainManager">Manager porteur de l'instance.</param>
		private SousRisqueObject(SousRisqueModel model, UbiMainManager mainManager) : base(model, mainManager)
		{
			ConstructorUserCode();
		}//SousRisqueObject.SousRisqueObject()
		#endregion

		#region IEntiteVersions Members
        AlteTra.Model.PlanPaie.IVersion IEntiteVersions.VersionEnCours
        {
	        get { return this.VersionEnCours; }
	        set { this.VersionEnCours = (ISousRisqueVersion)value; }
        }
        UbiList<IVersion> IEntiteVersions.Versions
        {
	        get { return UbiList<IVersion>.Convert(this.Versions); }
        }

        /// <summary>
        /// versionPrecedente is not used: the new version is linked only to this sub-risk, and the
        /// caller must set its chart update and risk.
        /// </summary>
        public IVersion CreateVersion(IVersion versionPrecedente)
        {
            ISousRisqueVersion vForm = MainManager.PlanPaieManager.CreateSousRisqueVersion();
            vForm.IdSousRisque = this.InstanceId;
            return vForm;
        }
        #endregion
        #region Properties & methods implementations
		/// <summary>
		///  Entitié versionné en cours
		/// </summary>
		private ISousRisqueVersion VersionEnCoursImplementation
		{
            get { return (ISousRisqueVersion)GetVersionEnCours(this, MainManager); }
			// A null value throws here, because MiseAJourPlanPaie is read from it before anything
			// is stored.
			set { PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaie); }
		}//SousRisqueObject.VersionEnCoursImplementation

		/// <summary>
		///  Getter et Setter de la propriété IdRisque
		/// </summary>
		private Guid IdRisqueImplementation
		{
            get
            {
               // When AccedeEntite() is true the value comes from the entity column, otherwise
               // from the current version; if there is no current version in that case, reading
               // VersionEnCours.IdRisque throws.
               return GetIdRisque(() =>
                   {
                       return IdRisqueDataAccess;
                   });
            }
			set
			{
                SetIdRisque((Guid valueToSet) =>
                {
                    IdRisqueDataAccess = valueToSet;
                }, value);				
			}
		}//SousRisqueObject.IdRisqueImplementation()

		/// <summary>
		///  Retourne ou affecte l'objet référencé par Risque.
		/// </summary>
		private IRisque RisqueImplementation
		{
			get
			{
				return MainManager.PlanPaieManager.GetRisque(IdRisque);
			} 
			set
			{
				// Assigning null stores Guid.Empty, which clears the link to the risk.
				IdRisque = value == null ? Guid.Empty : value.InstanceId;
			}
		}//SousRisqueObject.RisqueImplementation
        /// <summary>
        /// Getter de la colonne IdRisque gérant le versionning.
        /// </summary>
        /// <returns></returns>
        private Guid GetIdRisque(PaieHelperObject.GuidGetterDelegate getterDelegate)
        {
            if (AccedeEntite())
            {
                return getterDelegate();
            }
            else
            {
                return VersionEnCours.IdRisque;
            }
        }
        /// <summary>
        /// Setter de la colonne IdRisque gérant le versionning.
        /// </summary>
        /// <returns></returns>
        private void SetIdRisque(PaieHelperObject.GuidSetterDelegate setterDelegate, Guid valueToSet)
        {
            // During a pay import the value is written straight to the column, with no version
            // created or checked.
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.PaieImport)
            {
                setterDelegate(valueToSet);
            }
            else
            {
                // A current version must exist and belong to the chart update in progress before
                // it is written, so a new version is created when it is missing or belongs to an
                // older update.
                PlanPaieHelper.CheckCurrentVersionNotFromMapper(this);
                if (VersionEnCours == null || VersionEnCours.MiseAJourPlanPaie != PaieVariablesThread.GetMiseAJourPlanPaieEnCours(MainManager))
                {
                    CreateVersion();
                }
                if (valueToSet != Guid.Empty)
                {
                    // The target risk also gets a version for the current update, unless its
                    // current version comes from the mapper; Guid.Empty clears the link and skips
                    // this lookup.
                    IRisque sousRisque = MainManager.PlanPaieManager.GetRisque(valueToSet);
                    if (!PlanPaieHelper.IsCurrentVersionFromMapper(sousRisque))
                    {
                        if (sousRisque.VersionEnCours == null || sousRisque.VersionEnCours.MiseAJourPlanPaie != PaieVariablesThread.GetMiseAJourPlanPaieEnCours(MainManager))
                        {
                            sousRisque.CreateVersion();
                        }
                    }
                }
                // The version always receives the value; the entity column is only updated when
                // ModifieEntite() allows it, so the two may differ.
                VersionEnCours.IdRisque = valueToSet;
                if (ModifieEntite())
                {
                    setterDelegate(valueToSet);
                }
            }
        }
		#endregion//Properties & methods implementations

		#region Associations implementation
		/// <summary>
		///  Méthode de gestion de validation du SousRisque
		/// </summary>
		internal bool SousRisqueSupprimable(UbiErrorContainer errorContainer)
		{
			//Les sous risques avec des versions de rubriques ne peuvent pas être supprimés
			if(RubriqueVersions.Count > 0 || (MainManager.UseNewPayslipModel && MainManager.PlanPaieManager.GetAllRubriques().FirstOrDefault(x => x.IsFromMapper && x.IdSousRisque == InstanceId) != null))
			{
				errorContainer.AddError(this, string.Empty, MsgErreursVelnefen.SuppressionSousRisque);
				return false;
			}
			return true;
		}//SousRisqueObject.SousRisqueSupprimable()		

		/// <summary>
		///  Méthode de gestion de validation du SousRisque
		/// </summary>
		internal bool SousRisqueValide(UbiErrorContainer errorContainer)
		{
            // Mapper-created sub-risks are exempt; any other sub-risk is valid as soon as one of
            // its versions resolves to a risk, not only the current one.
            if (!IsFromMapper)
            {
                if (Versions.Where(x => x.SousRisque.Risque != null).FirstOrDefault() == null)
                {
                    errorContainer.AddError(this, string.Empty, MsgErreursVelnefen.SousRisqueSansRisque);
                    return false;
                }
            }
            return true;
		}//SousRisqueObject.SousRisqueValide()		
		#endregion

		#region Association methods implementation
		
		private void AddRubriqueImplementation(IRubrique rubrique)
		{
			rubrique.IdSousRisque = InstanceId;
		}
		
		/// <summary>
		///  Récupère la liste des rubriques dés la version en cours (et éventuellement celles créées en nouv. modèle bulletin)
		/// </summary>
		private UbiList<IRubrique> GetRubriquesImplementation()
		{
            RubriqueModel rubModel = PaieWorld.Instance.PlanPaieModel.RubriqueModel;
            UbiList<IRubrique> result = rubModel.NewCollection();
			result.SetSortCriteria(rubModel.CodeProperty.Name);
			// Only pay items whose current version is the linked one are kept, so pay items that
			// moved to another sub-risk in a later update are excluded; AddIfNew drops duplicates.
			foreach(IRubriqueVersion rubriqueVersionTmp in RubriqueVersions)
			{
				if(rubriqueVersionTmp.Rubrique.VersionEnCours == rubriqueVersionTmp)
				{
					result.AddIfNew(rubriqueVersionTmp.Rubrique);
				}
			}
            if (MainManager.UseNewPayslipModel)
            {
                result.AddIfNewFromCollection(MainManager.PlanPaieManager.GetAllRubriques().Where(x => x.IsFromMapper && x.IdSousRisque == InstanceId));
            }
            // The result is sorted by code and frozen, so callers cannot add to it.
            return result.Freeze();
		}

		/// <summary>
		///  Méthode permettant d'ajouter une SousRisqueVersion à un Risque
		/// </summary>
		private void AddSousRisqueVersion()
		{
			// Creates the first version right after insertion, tied to the update returned by
			// GetMiseAJourPlanPaieBySK(null), but only outside pay import and only when no version
			// exists yet, so repeated calls add none.
			if(PaieVariablesThread.TypeTraitement != TypeTraitementEnum.PaieImport
				&& Versions.Count == 0)
			{
				ISousRisqueVersion risqueVersion = MainManager.PlanPaieManager.CreateSousRisqueVersion();
				risqueVersion.IdSousRisque = InstanceId;
				risqueVersion.IdMiseAJourPlanPaie = MainManager.PlanPaieManager.GetMiseAJourPlanPaieBySK(null).InstanceId;
				// Copies the risk id read through the versioned getter at the moment of insertion.
				risqueVersion.IdRisque = IdRisque;
				this.Versions.Add(risqueVersion);
			}
		}//SousRisqueObject.AddSousRisqueVersion()
		
		public override void AfterAdd()
		{
			AddSousRisqueVersion();
		}//SousRisqueObject.AfterAdd()

		#endregion

		#endregion//Implementation
			
		#region Inner class : Factory
		/// <summary>
		/// Classe de fabrication de l'objet métier "AlteTra.Velnefen.PlanPaie.SousRisqueObject".
		/// </summary>
		[Serializable]
		public sealed new class Factory : SousRisqueModel, IMasterDataFactory
		{
			/// <summary>
			///		Initialise l'instance.
			/// </summary>
			/// <param name="model">Modèle associé.</param>
			internal Factory(PaieModel model) : base(model, typeof(SousRisqueObject), "ISousRisque")
			{
				Context = new FactoryContext(this);
			}

			/// <summary>
            ///		Crée une instance d'un objet métier "SousRisqueObject".
			/// </summary>
			/// <param name="mainManager">Manager porteur de l'instance.</param>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
                return new SousRisqueObject(this, mainManager);
			}//SousRisqueObject.NewInstance()

			#region Inner class : FactoryContext
			/// <summary>
			/// Classe regroupant les méthodes liées à une fabrique inhérente à cet objet
			/// </summary>
			public sealed new class FactoryContext : PaieObject.Factory.FactoryContext
			{
				#region constructors
				/// <summary>
				/// Constructor 
				/// </summary>
				/// <param name="model">Model of SousRisqueObject</param>
				internal FactoryContext(SousRisqueModel model) : base(model)
				{
					FactoryContextConstructorUserCode();
				}//SousRisqueObject.FactoryContext.FactoryContext()
				#endregion

				#region Properties
				/// <summary>
				/// Retourne or défini le Model associé
				/// </summary>
				public new SousRisqueModel Model
				{
					get { return (SousRisqueModel)base.Model; }
				}//SousRisqueObject.FactoryContext.Model
				#endregion//Properties

				#region Implementation
				#region Maintenance code
				/// <summary>
				/// Code a rajouter dans le Constructor (de la classe Factory
				/// </summary>
				private void FactoryContextConstructorUserCode()
				{
					// Registers the deletion and validity rules for every instance built by this
					// factory; the delegates below cast the instance, so they only accept
					// SousRisqueObject.
					AjouteRegleObjet(ReglesObjet.Supprimable, SousRisqueSupprimable);
					AjouteRegleObjet(ReglesObjet.Valide, SousRisqueValide);
				}//SousRisqueObject.FactoryContext.FactoryContextConstructorUserCode()

				#endregion//Maintenance code
				#region Business Rules delegates managers
				/// <summary>
				/// Méthode de mise en correspondance avec la méthode de SousRisqueSupprimable()
				/// </summary>
				private bool SousRisqueSupprimable(IPaieTransactable paieInstance, 
		  		                           UbiErrorContainer errorContainer)
			  	{
			  			return ((SousRisqueObject)paieInstance).SousRisqueSupprimable(errorContainer);
			  	} //SousRisqueObject.FactoryContext.SousRisqueSupprimable()
			 	/// <summary>
				/// Méthode de mise en correspondance avec la méthode de SousRisqueValide()
				/// </summary>
				private bool SousRisqueValide(IPaieTransactable paieInstance, 
		  		                           UbiErrorContainer errorContainer)
			  	{
			  			return ((SousRisqueObject)paieInstance).SousRisqueValide(errorContainer);
			  	} //SousRisqueObject.FactoryContext.SousRisqueValide()
				#endregion//Business Rules methods managers
				#endregion//Implementation
			}//SousRisqueObject.FactoryContext

			#endregion

		}//SousRisqueObject.Factory
		#endregion//Inner class : Factory
	}//SousRisqueObject
}//AlteTra.VelneFen.PlanPaie
