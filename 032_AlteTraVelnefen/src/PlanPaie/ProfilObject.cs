/*
 * Serves as an abstract base for payroll profiles. It exposes a profile's associations and
 * override elements for rubriques, variables, compteurs and model sub-profiles, and turns them
 * into "real" DTOs merged across a chain of linked profiles. ChercheProfilsLies(profilsAIgnorer,
 * typesProfil) builds that chain from the concrete profile kind (bulletin, salarié poste, statut,
 * établissement, société, région, convention, commun) plus modèle sub-profiles ordered by
 * priority, and the searches visit this profile first and the linked ones after. Most public
 * searches delegate to a private Implementation that switches the thread's effective date through
 * SetDateEffet and puts it back in a finally block through RestoreDateEffet. The Ecrit methods
 * compare an old DTO with an edited one and create an element record only when a field changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.Script;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.PlanPaie
{
	/// <summary>
	/// Concrete profile kinds derive from this class and override GetCode, GetLibelle, Label and
	/// NewHelper as needed; everything else here works through the base collections and the
	/// interface checks on this.
	/// </summary>
	[Serializable]
	public abstract class ProfilObject : PaieObject, IProfil
	{
		[Serializable]
		public new class Factory : ProfilModel
		{
			internal Factory(PaieModel model) : base(model, typeof(ProfilObject))
			{
			}
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				// Any call reaching the abstract factory fails at once instead of returning a
				// half-built object.
				throw new UbiException("Can't create an instance of abstract class 'ProfilObject'");
			}

			/// <summary>
			/// Shared factory context for profile models; its constructor wires the
			/// calculated-value rule for the Libelle property, so every derived context inherits
			/// it.
			/// </summary>
			public abstract new class FactoryContext : PaieObject.Factory.FactoryContext
			{
				protected FactoryContext(ProfilModel model) : base(model)
				{
					FactoryContextConstructorUserCode();
				}
				public new ProfilModel Model
				{
					get { return (ProfilModel)base.Model; }
				}
				private void FactoryContextConstructorUserCode()
				{
					// Registers ValeurCalculeeLibelle as the Calcul rule of the Libelle property;
					// the framework calls it with the transactable instance, which the private
					// forwarder below casts back to ProfilObject.
					AjouteReglePropriete(ReglesPropriete.Calcul, Model.LibelleProperty.Name, ValeurCalculeeLibelle);
				}
				private bool ValeurCalculeeLibelle(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
				{
					// The cast requires the instance passed by the rule engine to be a
					// ProfilObject; any other type throws InvalidCastException here.
					return (( ProfilObject)paieInstance).ValeurCalculeeLibelle(errorContainer);
				}
			}
		}

		/// <summary>
		/// Filter used by RemplitRubriquesProfil: Aucun and SaisieElementsRubrique let every
		/// rubrique through, while SaisieTauxRubrique keeps only rubriques of type Cotisation.
		/// </summary>
		private enum _typeFiltreFront
		{
			Aucun = 0,
			SaisieElementsRubrique = 1,
			SaisieTauxRubrique = 2,
		}

		/// <summary>
		/// Per-instance cache of the linked-profile chain, filled by
		/// ChercheProfilsLies(profilsAIgnorer, typesProfil) while StockeProfilsLies is true and
		/// dropped when that flag is switched off.
		/// </summary>
		private UbiList<IProfil> _profilsLies = null;
		/// <summary>
		/// When true, ChercheProfilsLies keeps its result in _profilsLies and returns it on later
		/// calls; the flag is also copied onto each linked and sub-profile as the chain is built.
		/// </summary>
		private bool _stockeProfilsLies = false;
		/// <SUMMARY>
		/// Initialise une nouvelle instance de la classe <see cref="ProfilObject" />.
		/// </SUMMARY>		
	    /// <PARAM name="model">Instance d'un objet factory contenant les valeurs de classe</PARAM>
		/// <PARAM name="mainManager">Gestionnaire principal</PARAM>
		protected ProfilObject( ProfilModel model , UbiMainManager mainManager) : base(model, mainManager)
		{
			// Empty hook kept so construction follows the same pattern as the factory context.
			ConstructorUserCode();
		}

		/// <summary>
		/// Narrows the factory returned by GetFactory to ProfilModel so the property descriptors
		/// below can be reached without casts at each call.
		/// </summary>
		private new ProfilModel Model
		{
			get { return (ProfilModel)GetFactory(); }
		}

		private new ProfilObject.Factory.FactoryContext FactoryContext
		{
			get { return (ProfilObject.Factory.FactoryContext)GetFactory().Context; }
		}

		private void ConstructorUserCode()
		{
		}

		/// <summary>
		/// Rule body for the Libelle property: an empty label is replaced by "Profil " followed by
		/// GetCode(), e.g. code "ETS01" gives "Profil ETS01"; with the base GetCode returning null,
		/// C# concatenation yields just "Profil ". It always reports success.
		/// </summary>
		internal bool ValeurCalculeeLibelle(UbiErrorContainer errorContainer)
		{
			if (Libelle == "")
			{
				Libelle = "Profil " + GetCode();
			}
			return true;
		}

		/// <summary>
		/// Returns null here; derived profiles override it, and ValeurCalculeeLibelle uses the
		/// result to build a default label.
		/// </summary>
		public virtual string GetCode()
		{
			return null;
		}

		public virtual string GetLibelle()
		{
			return null;
		}
	
		#region " Proprietes "
		/// <summary>
		/// Stored as an enum property; it is stamped on every record built by the CheckId methods
		/// and drives variable filtering in ProfilAutorisePourVariable.
		/// </summary>
		public TypeProfilEnum TypeProfil
		{
			get { return (TypeProfilEnum)EnumPropertyValue(Model.TypeProfilProperty); }
			set { SetEnumPropertyValue(Model.TypeProfilProperty, value); }
		}
		public string Libelle
		{
			get { return StringPropertyValue(Model.LibelleProperty); }
			set { SetStringPropertyValue(Model.LibelleProperty, value); }
		}
		/// <summary>
		/// Virtual so derived profiles can supply a display label; the base value comes from
		/// LabelImplementation, which is null.
		/// </summary>
		public virtual string Label
		{
		    get { return LabelImplementation; }
		}
		private string LabelImplementation
		{
			get { return null; }
		}
		public bool StockeProfilsLies
		{
			get { return _stockeProfilsLies; }
			set
			{
				// Switching from true to false with a filled cache cascades the reset to each
				// cached linked profile and drops the cache; switching on leaves the cache empty
				// until the next ChercheProfilsLies call.
				if (_stockeProfilsLies && !value && _profilsLies != null)
				{
					foreach (IProfil profil in _profilsLies)
					{
						profil.StockeProfilsLies = false;
					}
					_profilsLies = null;
				}
				_stockeProfilsLies = value;
			}
		}
		public UbiList<IProfilModele> SousProfilsAssocies
		{
			// Sub-profiles are reached indirectly through the association property, so the list
			// holds every association regardless of payslip version; GetSousProfilsAssocies(true)
			// filters by version.
			get { return (UbiList<IProfilModele>)GetIndirectCollection(Model.AssociationsProfilSousProfilProperty, false, null, null, null); }
	    }
		/// <summary>
		/// Creates the association record through the plan manager and sets only the two ids;
		/// unlike AddAssociationProfilSousProfilCheckId it sets no profile types and does no id
		/// check.
		/// </summary>
		public virtual IAssociationProfilSousProfil AddSousProfilsAssocies(IProfilModele profilModele)
		{
			IAssociationProfilSousProfil associationProfilSousProfil = MainManager.PlanPaieManager.CreateAssociationProfilSousProfil();
			associationProfilSousProfil.IdProfil = InstanceId;
			associationProfilSousProfil.IdSousProfil = profilModele.InstanceId;
			return associationProfilSousProfil;
		}
		public UbiList<IAssociationProfilSousProfil> AssociationsProfilSousProfil
		{
			get { return (UbiList<IAssociationProfilSousProfil>)CollectionPropertyValue(Model.AssociationsProfilSousProfilProperty); }
		}
		public virtual IAssociationProfilSousProfil GetFromAssociationsProfilSousProfil(Guid idSousProfil)
		{
			// The association model's secondary key is (profile id, sub-profile id); GetFirstThat
			// returns the first record matching this profile and the given id, with no
			// payslip-version filter.
			UbiIndex index = World.PlanPaieModel.AssociationProfilSousProfilModel.SecondaryKey;
			return(IAssociationProfilSousProfil)index.GetFirstThat(MainManagerObject, InstanceId, idSousProfil);
		}
		public UbiList<IRubrique> RubriquesAssociees
		{
			// Indirect collection of rubriques through the profile-rubrique associations, without
			// version filtering.
			get { return (UbiList<IRubrique>)GetIndirectCollection(Model.AssociationsProfilRubProperty, false, null, null, null); }
	    }
		/// <summary>
		/// Builds the association record linking this profile to the rubrique; the caller receives
		/// the new record and nothing else is stamped on it.
		/// </summary>
		public virtual IAssociationProfilRub AddRubriquesAssociees(IRubrique rubrique)
		{
			IAssociationProfilRub associationProfilRub = MainManager.PlanPaieManager.CreateAssociationProfilRub();
			associationProfilRub.IdProfil = InstanceId;
			associationProfilRub.IdRubrique = rubrique.InstanceId;
			return associationProfilRub;
		}
		public UbiList<IAssociationProfilRub> AssociationsProfilRub
		{
			get { return (UbiList<IAssociationProfilRub>)CollectionPropertyValue(Model.AssociationsProfilRubProperty); }
		}
		public virtual IAssociationProfilRub GetFromAssociationsProfilRub(Guid idRubrique)
		{
			// Lookup by the (profile id, rubrique id) secondary key;
			// GetAssociationProfilRubriqueByRubrique adds the current-version check on top of it.
			UbiIndex index = World.PlanPaieModel.AssociationProfilRubModel.SecondaryKey;
			return(IAssociationProfilRub)index.GetFirstThat(MainManagerObject, InstanceId, idRubrique);
		}
		public UbiList<IRubrique> RubriquesModifiees
		{
			// Rubriques reached through this profile's override elements, as opposed to
			// RubriquesAssociees which goes through associations.
			get { return (UbiList<IRubrique>)GetIndirectCollection(Model.ElementsProfilRubProperty, false, null, null, null); }
	    }
		/// <summary>
		/// Creates an override element for the rubrique with only the profile and rubrique ids set;
		/// AddElementProfilRubAndCheckId also stamps TypeProfil and checks the id.
		/// </summary>
		public virtual IElementProfilRub AddRubriquesModifiees(IRubrique rubrique)
		{
			IElementProfilRub elementProfilRub = MainManager.PlanPaieManager.CreateElementProfilRub();
			elementProfilRub.IdProfil = InstanceId;
			elementProfilRub.IdRubrique = rubrique.InstanceId;
			return elementProfilRub;
		}
		public UbiList<IElementProfilRub> ElementsProfilRub
		{
			get { return (UbiList<IElementProfilRub>)CollectionPropertyValue(Model.ElementsProfilRubProperty); }
		}
		public virtual IElementProfilRub GetFromElementsProfilRub(Guid idRubrique)
		{
			// Secondary-key lookup used by EcritRubriqueReelle to find the element to update
			// before deciding whether to create one.
			UbiIndex index = World.PlanPaieModel.ElementProfilRubModel.SecondaryKey;
			return(IElementProfilRub)index.GetFirstThat(MainManagerObject, InstanceId, idRubrique);
		}
		public UbiList<IVariable> VariablesModifiees
		{
			// Variables reached through this profile's override elements, without version
			// filtering.
			get { return (UbiList<IVariable>)GetIndirectCollection(Model.ElementsProfilVariableProperty, false, null, null, null); }
	    }
		/// <summary>
		/// Creates the override element for the variable with only the two ids set.
		/// </summary>
		public virtual IElementProfilVariable AddVariablesModifiees(IVariable variable)
		{
			IElementProfilVariable elementProfilVariable = MainManager.PlanPaieManager.CreateElementProfilVariable();
			elementProfilVariable.IdProfil = InstanceId;
			elementProfilVariable.IdVariable = variable.InstanceId;
			return elementProfilVariable;
		}
		public UbiList<IElementProfilVariable> ElementsProfilVariable
		{
			get { return (UbiList<IElementProfilVariable>)CollectionPropertyValue(Model.ElementsProfilVariableProperty); }
		}
		public virtual IElementProfilVariable GetFromElementsProfilVariable(Guid idVariable)
		{
			// Secondary-key lookup of the variable element; EcritVariableReelle relies on it
			// returning null when no element exists yet.
			UbiIndex index = World.PlanPaieModel.ElementProfilVariableModel.SecondaryKey;
			return(IElementProfilVariable)index.GetFirstThat(MainManagerObject, InstanceId, idVariable);
		}
		public UbiList<ICompteur> CompteursModifies
		{
			// Compteurs reached through this profile's override elements.
			get { return (UbiList<ICompteur>)GetIndirectCollection(Model.ElementsProfilCompteurProperty, false, null, null, null); }
	    }
		/// <summary>
		/// Creates the compteur override element with only the two ids set.
		/// </summary>
		public virtual IElementProfilCompteur AddCompteursModifies(ICompteur compteur)
		{
			IElementProfilCompteur elementProfilCompteur = MainManager.PlanPaieManager.CreateElementProfilCompteur();
			elementProfilCompteur.IdProfil = InstanceId;
			elementProfilCompteur.IdCompteur = compteur.InstanceId;
			return elementProfilCompteur;
		}
		public UbiList<IElementProfilCompteur> ElementsProfilCompteur
		{
			get { return (UbiList<IElementProfilCompteur>)CollectionPropertyValue(Model.ElementsProfilCompteurProperty); }
		}
		public virtual IParametrageProfilRubrique GetFromParametragesProfilRubrique(Guid idRubrique)
		{
			// The parametrage models are reached by casting World.PlanPaieModel to
			// PlanPaieManagerObject.Factory, so that model must be of that type or the cast
			// throws.
			UbiIndex index = ((PlanPaieManagerObject.Factory)World.PlanPaieModel).ParametrageProfilRubriqueModel.SecondaryKey;
			return (IParametrageProfilRubrique)index.GetFirstThat(MainManagerObject, InstanceId, idRubrique);
		}
		public virtual IParametrageProfilVariable GetFromParametragesProfilVariable(Guid idVariable)
		{
			// Same (profile id, variable id) secondary-key lookup as the element methods, applied
			// to the variable parametrage model.
			UbiIndex index = ((PlanPaieManagerObject.Factory)World.PlanPaieModel).ParametrageProfilVariableModel.SecondaryKey;
			return (IParametrageProfilVariable)index.GetFirstThat(MainManagerObject, InstanceId, idVariable);
		}
		/// <summary>
		/// Marked NonSerialized, so a deserialized profile starts with no helper and Helper
		/// rebuilds it on first access.
		/// </summary>
		[NonSerialized]
		private ProfilHelperObject _helper;
		public ProfilHelperObject Helper
		{
			// Created lazily on first read and then reused for the life of the instance.
			get { return _helper ?? (_helper = NewHelper()); }
		}
		/// <summary>
		/// Overridable so derived profiles can supply a specialised helper.
		/// </summary>
		protected virtual ProfilHelperObject NewHelper()
		{
			return new ProfilHelperObject(this);
		}
		public virtual IElementProfilCompteur GetFromElementsProfilCompteur(Guid idCompteur)
		{
			// Secondary-key lookup of the compteur element; EcritCompteurReel uses it once and
			// then creates the element only if a field changed.
			UbiIndex index = World.PlanPaieModel.ElementProfilCompteurModel.SecondaryKey;
			return(IElementProfilCompteur)index.GetFirstThat(MainManagerObject, InstanceId, idCompteur);
		}
		public UbiList<IVariable> VariablesAssociees
		{
			// Variables reached through the profile-variable associations, without version
			// filtering.
			get { return (UbiList<IVariable>)GetIndirectCollection(Model.AssociationsProfilVariableProperty, false, null, null, null); }
	    }
		/// <summary>
		/// Creates the association record with only the two ids set.
		/// </summary>
		public virtual IAssociationProfilVariable AddVariablesAssociees(IVariable variable)
		{
			IAssociationProfilVariable associationProfilVariable = MainManager.PlanPaieManager.CreateAssociationProfilVariable();
			associationProfilVariable.IdProfil = InstanceId;
			associationProfilVariable.IdVariable = variable.InstanceId;
			return associationProfilVariable;
		}
		public UbiList<IAssociationProfilVariable> AssociationsProfilVariable
		{
			get { return (UbiList<IAssociationProfilVariable>)CollectionPropertyValue(Model.AssociationsProfilVariableProperty); }
		}
		public virtual IAssociationProfilVariable GetFromAssociationsProfilVariable(Guid idVariable)
		{
			// Secondary-key lookup on (profile id, variable id) with no version check.
			UbiIndex index = World.PlanPaieModel.AssociationProfilVariableModel.SecondaryKey;
			return(IAssociationProfilVariable)index.GetFirstThat(MainManagerObject, InstanceId, idVariable);
		}

		#endregion
		#region " Methodes "
		/// <summary>
		/// Each public method of this region forwards its arguments unchanged to a private
		/// Implementation method further down.
		/// </summary>
		public UbiList<ICompteurReelDto> ChercheCompteursReelsByThemeGroupe(List<string> themes, List<string> groupes, UbiDate dateEffet)
		{
			return ChercheCompteursReelsByThemeGroupeImplementation(themes,groupes,dateEffet);
		}
		/// <summary>
		/// Runs the linked-profile search under the given effective date and restores the previous
		/// thread date afterwards.
		/// </summary>
		public UbiList<IProfil> ChercheProfilsLies(UbiDate dateEffet)
		{
			return ChercheProfilsLiesImplementation(dateEffet);
		}
		public UbiList<IProfilModele> ChercheProfilsModelesDisponiblesSortedByCode(UbiDate dateEffet)
		{
			return ChercheProfilsModelesDisponiblesSortedByCodeImplementation(dateEffet);
		}
		public UbiList<IRubriqueReelleDto> ChercheRubriquesReellesSortedByCode(UbiDate dateEffet)
		{
			return ChercheRubriquesReellesSortedByCodeImplementation(dateEffet);
		}
		public UbiList<IRubriqueReelleDto> ChercheRubriquesReellesSortedByOrdre(UbiDate dateEffet)
		{
			return ChercheRubriquesReellesSortedByOrdreImplementation(dateEffet);
		}
		public UbiList<IRubriqueReelleDto> ChercheRubriquesDisponiblesSortedByCode(UbiDate dateEffet)
		{
			return ChercheRubriquesDisponiblesSortedByCodeImplementation(dateEffet);
		}
		public UbiList<IVariableReelleDto> ChercheVariablesReellesByCode(string aliasUnique, UbiDate dateEffet)
		{
			return ChercheVariablesReellesByCodeImplementation(aliasUnique,dateEffet);
		}
		public UbiList<IVariableReelleDto> ChercheVariablesReellesByNiveau(bool toutes, TypeProfilEnum niveau, UbiDate dateEffet)
		{
			return ChercheVariablesReellesByNiveauImplementation(toutes,niveau,dateEffet);
		}
		public UbiList<IVariableReelleDto> ChercheVariablesReellesByThemeGroupe(List<string> themes, List<string> groupes, UbiDate dateEffet)
		{
			return ChercheVariablesReellesByThemeGroupeImplementation(themes,groupes,dateEffet);
		}
		public UbiList<IElementReel> FrontChercheElementsReels(Guid? idElement, string[] themes, string[] groupes, bool valeurCalculee, bool favoris, UbiDate dateEffet, bool avecParametrage)
		{
			return FrontChercheElementsReelsImplementation(idElement,themes,groupes,valeurCalculee,favoris,dateEffet,avecParametrage);
		}
		public UbiList<IRubriqueReelleDto> FrontChercheRubriquesReelles(Guid? idRubrique, bool valeurCalculee, UbiDate dateEffet, bool avecParametrage)
		{
			return FrontChercheRubriquesReellesImplementation(idRubrique,valeurCalculee,dateEffet,avecParametrage);
		}
		public UbiList<IVariableReelleDto> FrontChercheVariablesReelles(Guid? idVariable, string[] themes, string[] groupes, bool valeurCalculee, bool favoris, UbiDate dateEffet, bool avecParametrage)
		{
			return FrontChercheVariablesReellesImplementation(idVariable,themes,groupes,valeurCalculee,favoris,dateEffet,avecParametrage);
		}
		public bool EcritCompteurReel(ICompteurReelDto oldCompteurReel, ICompteurReelDto newCompteurReel)
		{
			return EcritCompteurReelImplementation(oldCompteurReel,newCompteurReel);
		}
		public bool EcritRubriqueReelle(IRubriqueReelleDto oldRubriqueReelle, IRubriqueReelleDto newRubriqueReelle)
		{
			return EcritRubriqueReelleImplementation(oldRubriqueReelle,newRubriqueReelle);
		}
		public bool EcritVariableReelle(IVariableReelleDto oldVariableReelle, IVariableReelleDto newVariableReelle)
		{
			return EcritVariableReelleImplementation(oldVariableReelle,newVariableReelle);
		}
		public IAssociationProfilRub GetAssociationProfilRubriqueByRubrique(Guid idRubrique)
		{
			return GetAssociationProfilRubriqueByRubriqueImplementation(idRubrique);
		}
		public IAssociationProfilSousProfil GetAssociationProfilSousProfilBySousProfil(Guid idSousProfil)
		{
			return GetAssociationProfilSousProfilBySousProfilImplementation(idSousProfil);
		}
		public IAssociationProfilSousProfil GetAssociationProfilSousProfilByPriorite(int priorite)
		{
			return GetAssociationProfilSousProfilByPrioriteImplementation(priorite);
		}
		public IElementProfilCompteur GetElementProfilCompteurByCompteur(Guid idCompteur)
		{
			return GetElementProfilCompteurByCompteurImplementation(idCompteur);
		}
		public IElementProfilRub GetElementProfilRubriqueByRubrique(Guid idRubrique)
		{
			return GetElementProfilRubriqueByRubriqueImplementation(idRubrique);
		}
		public IElementProfilVariable GetElementProfilVariableByVariable(Guid idVariable)
		{
			return GetElementProfilVariableByVariableImplementation(idVariable);
		}
		public UbiList<IAssociationProfilRub> GetAssociationsProfilRub(bool filtreVersion)
		{
			return GetAssociationsProfilRubImplementation(filtreVersion);
		}
		public UbiList<IAssociationProfilSousProfil> GetAssociationsProfilSousProfil(bool filtreVersion)
		{
			return GetAssociationsProfilSousProfilImplementation(filtreVersion);
		}
		public UbiList<IAssociationProfilVariable> GetAssociationsProfilVariable(bool filtreVersion)
		{
			return GetAssociationsProfilVariableImplementation(filtreVersion);
		}
		public UbiList<IElementProfilRub> GetElementsProfilRub(bool filtreVersion)
		{
			return GetElementsProfilRubImplementation(filtreVersion);
		}
		public UbiList<IElementProfilVariable> GetElementsProfilVariable(bool filtreVersion)
		{
			return GetElementsProfilVariableImplementation(filtreVersion);
		}
		public UbiList<IRubrique> GetRubriquesAssociees(bool filtreVersion)
		{
			return GetRubriquesAssocieesImplementation(filtreVersion);
		}
		public UbiList<IRubrique> GetRubriquesModifiees(bool filtreVersion)
		{
			return GetRubriquesModifieesImplementation(filtreVersion);
		}
		public UbiList<IProfilModele> GetSousProfilsAssocies(bool filtreVersion)
		{
			return GetSousProfilsAssociesImplementation(filtreVersion);
		}
		public UbiList<IVariable> GetVariablesAssociees(bool filtreVersion)
		{
			return GetVariablesAssocieesImplementation(filtreVersion);
		}
		public UbiList<IVariable> GetVariablesModifiees(bool filtreVersion)
		{
			return GetVariablesModifieesImplementation(filtreVersion);
		}
		public bool EcritElementVariable(string aliasUnique, string valeur, UbiDate dateEffet)
		{
			return EcritElementVariableImplementation(aliasUnique,valeur,dateEffet);
		}
		public bool EcritElementRubrique(string codeRubrique, ElementEnum typeValeur, decimal valeur, string codeConvention)
		{
			return EcritElementRubriqueImplementation(codeRubrique,typeValeur,valeur,codeConvention);
		}

		/// <summary>
		/// Walks the sub-profile tree depth first: associations of profilPere are taken by
		/// Priorite, and each accepted sub-profile is followed at once by its own sub-profiles.
		/// Example: père has A (priority 1) and B (priority 2) and A has C, giving A, C, B.
		/// Associations for another payslip version, ids present in profilsAIgnorer and
		/// sub-profiles whose affectation condition fails under the requesting profile's context
		/// are skipped.
		/// </summary>
		private static UbiList<IProfilModele> GetSousProfilsByPriorite(IProfil profilDemandeur, IProfil profilPere, UbiHashtable profilsAIgnorer)
		{
			UbiList<IProfilModele> sousProfils = PaieUbiList.PlanPaie.NewProfilModeleCollection();
			foreach (IAssociationProfilSousProfil association in profilPere.AssociationsProfilSousProfil.SortedBy(CstAssociationProfilSousProfil.Priorite))
			{
				if (association.IsForCurrentPayslipVersion)
				{
					IProfilModele sousProfil = association.SousProfil;
					if (profilsAIgnorer == null || profilsAIgnorer[sousProfil.InstanceId] == null)
					{
						if (IsProfilAffecte(profilDemandeur, sousProfil))
						{
							// Each accepted sub-profile inherits the caching flag of its parent,
							// so caching spreads down the tree from the profile that started the
							// search.
							sousProfil.StockeProfilsLies = profilPere.StockeProfilsLies;
							sousProfils.AddIfNew(sousProfil);
							// Recursion keeps the same requesting profile and ignore table, so
							// conditions are always evaluated in the context of the profile that
							// started the search.
							sousProfils.AddIfNewFromCollection(GetSousProfilsByPriorite(profilDemandeur, sousProfil, profilsAIgnorer));
						}
					}
				}
			}
			return sousProfils.Freeze();
		}

		/// <summary>
		/// Builds a rubrique override element stamped with this profile's id and type, then hands
		/// it to PlanPaieHelper.CheckInstanceIdFromPayslipModel; the cast to PaieObject requires
		/// the created record to be a PaieObject.
		/// </summary>
		public IElementProfilRub AddElementProfilRubAndCheckId(Guid idRubrique)
		{
			IElementProfilRub elementProfilRub = MainManager.PlanPaieManager.CreateElementProfilRub();
			elementProfilRub.IdProfil = InstanceId;
			elementProfilRub.TypeProfil = TypeProfil;
			elementProfilRub.IdRubrique = idRubrique;
			PlanPaieHelper.CheckInstanceIdFromPayslipModel((PaieObject)elementProfilRub);
			return elementProfilRub;
		}

		/// <summary>
		/// Same pattern for a sub-profile association, also recording both the sub-profile's type
		/// and this profile's type.
		/// </summary>
		public IAssociationProfilSousProfil AddAssociationProfilSousProfilCheckId(Guid idSousProfil, TypeProfilEnum typeSousProfil)
		{
			IAssociationProfilSousProfil associationProfilSousProfil = MainManager.PlanPaieManager.CreateAssociationProfilSousProfil();
			associationProfilSousProfil.IdSousProfil = idSousProfil;
			associationProfilSousProfil.IdProfil = InstanceId;
			associationProfilSousProfil.TypeSousProfil = typeSousProfil;
			associationProfilSousProfil.TypeProfil = TypeProfil;
			PlanPaieHelper.CheckInstanceIdFromPayslipModel((PaieObject)associationProfilSousProfil);
			return associationProfilSousProfil;
		}

		/// <summary>
		/// Builds a variable association stamped with this profile's id and type before the id
		/// check.
		/// </summary>
		public IAssociationProfilVariable AddAssociationProfilVariableAndCheckId(Guid idVariable)
		{
			IAssociationProfilVariable associationProfilVariable = MainManager.PlanPaieManager.CreateAssociationProfilVariable();
			associationProfilVariable.IdVariable = idVariable;
			associationProfilVariable.IdProfil = InstanceId;
			associationProfilVariable.TypeProfil = TypeProfil;
			PlanPaieHelper.CheckInstanceIdFromPayslipModel((PaieObject)associationProfilVariable);
			return associationProfilVariable;
		}

		/// <summary>
		/// Builds a rubrique association stamped with this profile's id and type before the id
		/// check.
		/// </summary>
		public IAssociationProfilRub AddAssociationProfilRubAndCheckId(Guid idRubrique)
		{
			IAssociationProfilRub associationProfilRub = MainManager.PlanPaieManager.CreateAssociationProfilRub();
			associationProfilRub.IdRubrique = idRubrique;
			associationProfilRub.IdProfil = InstanceId;
			associationProfilRub.TypeProfil = TypeProfil;
			PlanPaieHelper.CheckInstanceIdFromPayslipModel((PaieObject)associationProfilRub);
			return associationProfilRub;
		}

		/// <summary>
		/// Used by SetElementModifieVariableByAliasUnique and EcritVariableReelle when no variable
		/// element exists yet for this profile.
		/// </summary>
		public IElementProfilVariable AddElementProfilVariableAndCheckId(Guid idVariable)
		{
			IElementProfilVariable elementProfilVariable = MainManager.PlanPaieManager.CreateElementProfilVariable();
			elementProfilVariable.IdProfil = InstanceId;
			elementProfilVariable.IdVariable = idVariable;
			elementProfilVariable.TypeProfil = TypeProfil;
			PlanPaieHelper.CheckInstanceIdFromPayslipModel((PaieObject)elementProfilVariable);
			return elementProfilVariable;
		}

		/// <summary>
		/// Used by EcritCompteurReel to create the compteur element on the first changed field.
		/// </summary>
		public IElementProfilCompteur AddElementProfilCompteurAndCheckId(Guid idCompteur)
		{
			IElementProfilCompteur elementProfilCompteur = MainManager.PlanPaieManager.CreateElementProfilCompteur();
			elementProfilCompteur.IdProfil = InstanceId;
			elementProfilCompteur.TypeProfil = TypeProfil;
			elementProfilCompteur.IdCompteur = idCompteur;
			PlanPaieHelper.CheckInstanceIdFromPayslipModel((PaieObject)elementProfilCompteur);
			return elementProfilCompteur;
		}

		/// <summary>
		/// Returns an empty list for a null profile or for this profile itself, so the chain never
		/// contains the profile it is built for. Otherwise the profile is added when its type
		/// passes typesProfil, and its modèle sub-profiles when Modele passes. Example: typesProfil
		/// = [Modele] with an établissement profile excludes the établissement but keeps its modèle
		/// sub-profiles.
		/// </summary>
		private UbiList<IProfil> AddProfilEtSousProfils(IProfil profilAAjouter, UbiHashtable profilsAIgnorer, List<TypeProfilEnum> typesProfil)
		{
			UbiList<IProfil> profils = PaieUbiList.PlanPaie.NewProfilCollection();
			if (profilAAjouter != null && profilAAjouter != this)
			{
				// The added profile takes this profile's caching flag before its sub-profiles are
				// walked, so they inherit it in turn.
				profilAAjouter.StockeProfilsLies = StockeProfilsLies;
				if (typesProfil == null || typesProfil.Contains(profilAAjouter.TypeProfil))
				{
					profils.AddIfNew(profilAAjouter);
				}
				if (typesProfil == null || typesProfil.Contains(TypeProfilEnum.Modele))
				{
					profils.AddIfNewFromCollection(GetSousProfilsByPriorite(this, profilAAjouter, profilsAIgnorer));
				}
			}
			return profils.Freeze();
		}

		/// <summary>
		/// Without a script context the rubrique counts as affected; otherwise its
		/// ConditionAffectation is evaluated as a boolean with true as the default, and the message
		/// is what the script helper reports for an invalid condition.
		/// </summary>
		private bool IsRubriqueAffectee(IRubrique rubrique)
		{
			IPaieTransactable contexte = ScriptEngineHelper.GetContexteFromProfil(this);
			return contexte == null || ScriptEngineHelper.EvalueScriptAsBoolean(rubrique.ConditionAffectation, true, ScriptEngineHelper.TypeScriptEnum.Standard, rubrique.Code, contexte, "La condition d'affectation de la rubrique " + rubrique.Code + " n'est pas valide.");
		}

		/// <summary>
		/// The context comes from the requesting profile, not from the sub-profile, so a modèle's
		/// condition is judged against the profile that asked for the chain.
		/// </summary>
		private static bool IsProfilAffecte(IProfil profilDemandeur, IProfilModele sousProfil)
		{
			IPaieTransactable contexte = ScriptEngineHelper.GetContexteFromProfil(profilDemandeur);
			return contexte == null || ScriptEngineHelper.EvalueConditionAffectation(contexte, sousProfil);
		}

		/// <summary>
		/// Only bulletin profiles have a bulletin; for any other profile null is returned and the
		/// Calcule methods leave the DTO values as built.
		/// </summary>
		private IBulletin GetBulletinPourElements(IProfil profil)
		{
			if (profil is IBulletinProfil)
			{
				return ((IBulletinProfil)profil).Bulletin;
			}
			return null;
		}

		/// <summary>
		/// Collects the rubriques of this profile's associations that belong to the current payslip
		/// version; the list is returned as built, without Freeze.
		/// </summary>
		private UbiList<IRubrique> ProfilRubriquesAssocieesEnCours(IProfil profil)
		{
			UbiList<IRubrique> rubriques = PaieUbiList.PlanPaie.NewRubriqueCollection();
			foreach (IAssociationProfilRub association in profil.AssociationsProfilRub)
			{
				if (association.IsForCurrentPayslipVersion)
				{
					rubriques.Add(association.Rubrique);
				}
			}
			return rubriques;
		}

		/// <summary>
		/// Copies computed bulletin values into the DTO when profilOrigine is a bulletin profile.
		/// The libellé is replaced only by a non-empty bulletin libellé. Fields are chosen by
		/// ModeCalcul: Montant writes the salary amount, BaseMontant writes base and amount, any
		/// other mode writes base and salary rate. Without a matching bulletin rubrique the chosen
		/// fields become 0m.ToString().
		/// </summary>
		private void CalculeRubriqueReelle(IRubrique rubrique, IProfil profilOrigine, ref IRubriqueReelleDto rubriqueReelle)
		{
			IBulletin bulletin = GetBulletinPourElements(profilOrigine);
			if (bulletin != null)
			{
				IBulletinRubrique bulletinRubrique = bulletin.GetBulletinRubriqueTypeNormalByRubrique(rubriqueReelle.IdRubrique);
				if (bulletinRubrique != null && !string.IsNullOrEmpty(bulletinRubrique.Libelle))
				{
					rubriqueReelle.Libelle = bulletinRubrique.Libelle;
				}
				decimal montantSalarial = 0m;
				decimal tauxSalarial = 0m;
				decimal baseRubrique = 0m;
				if (bulletinRubrique != null)
				{
					montantSalarial = bulletinRubrique.ValeurSalariale;
					tauxSalarial = bulletinRubrique.TauxSalarial;
					baseRubrique = bulletinRubrique.Base;
				}
				switch (rubrique.ModeCalcul)
				{
					case ModeCalculEnum.Montant:
						// decimal.ToString uses the current culture, so 12.5m becomes "12.5" or
						// "12,5" depending on the thread culture.
						rubriqueReelle.MontantSalarial = montantSalarial.ToString();
						break;
					case ModeCalculEnum.BaseMontant:
						rubriqueReelle.Base = baseRubrique.ToString();
						rubriqueReelle.MontantSalarial = montantSalarial.ToString();
						break;
					default:
						rubriqueReelle.Base = baseRubrique.ToString();
						rubriqueReelle.TauxSalarial = tauxSalarial.ToString();
						break;
				}
			}
		}

		/// <summary>
		/// Adds one profile's rubriques to the shared builder: either all its current-version
		/// associated rubriques or, when idRubrique is given, just that one if associated for the
		/// current version. The builder is keyed by rubrique id, so a rubrique already added by an
		/// earlier profile is skipped and the first profile in the walk wins.
		/// </summary>
		private void RemplitRubriquesProfil(Guid? idRubrique, IProfil profil, IProfil profilOrigine, UbiList<IProfil> listeProfilsLies, UbiList<IRubriqueReelleDto> builder, _typeFiltreFront filtreFront, bool valeurCalculee, IStatutConventionnel statutConventionnel, bool avecParametrage)
		{
			List<IRubrique> rubriques = new List<IRubrique>();
			if (!idRubrique.HasValue)
			{
				rubriques.AddRange(ProfilRubriquesAssocieesEnCours(profil));
			}
			else
			{
				IAssociationProfilRub association = profil.GetAssociationProfilRubriqueByRubrique(idRubrique.Value);
				if (association != null && association.IsForCurrentPayslipVersion)
				{
					rubriques.Add(association.Rubrique);
				}
			}
			foreach (IRubrique rubrique in rubriques)
			{
				// && binds tighter than ||, so this reads Aucun || SaisieElementsRubrique ||
				// (SaisieTauxRubrique && Cotisation); only the rate filter restricts by rubrique
				// type.
				if (filtreFront == _typeFiltreFront.Aucun || filtreFront == _typeFiltreFront.SaisieElementsRubrique || filtreFront == _typeFiltreFront.SaisieTauxRubrique && rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation)
				{
					// GetObjectAtKey with the rubrique id works because ChercheRubriquesReelles
					// sets the builder's sort criterion to IdRubrique before any fill.
					if (IsRubriqueAffectee(rubrique) && builder.GetObjectAtKey(new object[] { rubrique.InstanceId }) == null)
					{
						// The DTO is computed for the profile at the start of the walk
						// (profilOrigine), with the shared linked-profile list passed by ref so
						// each call sees the same list.
						IRubriqueReelleDto rubriqueReelle = rubrique.GetRubriqueReelle(profilOrigine, ref listeProfilsLies, null, null, avecParametrage);
						// Records which profile of the chain carries the association, overriding
						// what GetRubriqueReelle set.
						rubriqueReelle.ProfilOrigine = profil;
						if (valeurCalculee)
						{
							CalculeRubriqueReelle(rubrique, profilOrigine, ref rubriqueReelle);
						}
						builder.Add(rubriqueReelle);
					}
				}
			}
		}

		/// <summary>
		/// Unknown aliases are ignored. The element is looked up by (profile id, variable id) and
		/// created with this profile's type if missing; the text value is then parsed by the
		/// variable's own variant type and stored.
		/// </summary>
		public void SetElementModifieVariableByAliasUnique(string aliasUnique, string valeur)
		{
			IVariable variable = MainManager.PlanPaieManager.GetVariableByAliasUnique(aliasUnique);
			if (variable != null)
			{
				IElementProfilVariable elementProfilVariable = MainManager.PlanPaieManager.GetElementProfilVariableBySK(InstanceId, variable.InstanceId);
				if (elementProfilVariable == null)
				{
					elementProfilVariable = AddElementProfilVariableAndCheckId(variable.InstanceId);
				}
				elementProfilVariable.Valeur = variable.Valeur.NewVariantFromEditValue(valeur, new UbiErrorContainer());
			}
		}

		/// <summary>
		/// Sets listeProfilsLies to the current chain on every call, then returns true on the first
		/// profile, this one first and the linked ones in chain order, that has the rubrique among
		/// its current-version associations. profilOrigine is set only on a match and left
		/// untouched otherwise.
		/// </summary>
		public bool IsRubriqueInProfilOrProfilsLies(IRubrique rubrique, ref UbiList<IProfil> listeProfilsLies, ref IProfil profilOrigine)
		{
			listeProfilsLies = ChercheProfilsLies();
			if (ProfilRubriquesAssocieesEnCours(this).Contains(rubrique))
			{
				profilOrigine = this;
				return true;
			}
			foreach (IProfil profil in listeProfilsLies)
			{
				if (ProfilRubriquesAssocieesEnCours(profil).Contains(rubrique))
				{
					profilOrigine = profil;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// With toutes false a profile accepts only variables of its own level. With toutes true
		/// each level also accepts the levels listed for it: Societe adds Commun, Modele adds
		/// Societe, and so on up to Salarie, while Bulletin accepts every level. Example:
		/// Etablissement with toutes true accepts a Region variable but not a Salarie one. Commun
		/// accepts only Commun, and any other profile type is refused.
		/// </summary>
		public static bool ProfilAutorisePourVariable(IVariable variable, TypeProfilEnum typeProfil, bool toutes)
		{
			switch (typeProfil)
			{
				case TypeProfilEnum.Bulletin:
					if (toutes)
					{
						return true;
					}
					return variable.Niveau == typeProfil;
				case TypeProfilEnum.Salarie:
					if (toutes)
					{
						return variable.Niveau == typeProfil || variable.Niveau == TypeProfilEnum.Commun || variable.Niveau == TypeProfilEnum.Societe || variable.Niveau == TypeProfilEnum.Modele || variable.Niveau == TypeProfilEnum.Region || variable.Niveau == TypeProfilEnum.Etablissement || variable.Niveau == TypeProfilEnum.ConventionCollective || variable.Niveau == TypeProfilEnum.StatutConventionnel;
					}
					return variable.Niveau == typeProfil;
				case TypeProfilEnum.StatutConventionnel:
					if (toutes)
					{
						return variable.Niveau == typeProfil || variable.Niveau == TypeProfilEnum.Commun || variable.Niveau == TypeProfilEnum.Societe || variable.Niveau == TypeProfilEnum.Modele || variable.Niveau == TypeProfilEnum.Region || variable.Niveau == TypeProfilEnum.Etablissement || variable.Niveau == TypeProfilEnum.ConventionCollective;
					}
					return variable.Niveau == typeProfil;
				case TypeProfilEnum.ConventionCollective:
					if (toutes)
					{
						return variable.Niveau == typeProfil || variable.Niveau == TypeProfilEnum.Commun || variable.Niveau == TypeProfilEnum.Societe || variable.Niveau == TypeProfilEnum.Modele || variable.Niveau == TypeProfilEnum.Region || variable.Niveau == TypeProfilEnum.Etablissement;
					}
					return variable.Niveau == typeProfil;
				case TypeProfilEnum.Etablissement:
					if (toutes)
					{
						return variable.Niveau == typeProfil || variable.Niveau == TypeProfilEnum.Commun || variable.Niveau == TypeProfilEnum.Societe || variable.Niveau == TypeProfilEnum.Modele || variable.Niveau == TypeProfilEnum.Region;
					}
					return variable.Niveau == typeProfil;
				case TypeProfilEnum.Region:
					if (toutes)
					{
						return variable.Niveau == typeProfil || variable.Niveau == TypeProfilEnum.Commun || variable.Niveau == TypeProfilEnum.Societe || variable.Niveau == TypeProfilEnum.Modele;
					}
					return variable.Niveau == typeProfil;
				case TypeProfilEnum.Modele:
					if (toutes)
					{
						return variable.Niveau == typeProfil || variable.Niveau == TypeProfilEnum.Commun || variable.Niveau == TypeProfilEnum.Societe;
					}
					return variable.Niveau == typeProfil;
				case TypeProfilEnum.Societe:
					if (toutes)
					{
						return variable.Niveau == typeProfil || variable.Niveau == TypeProfilEnum.Commun;
					}
					return variable.Niveau == typeProfil;
				case TypeProfilEnum.Commun:
					return variable.Niveau == typeProfil;
				default:
					return false;
			}
		}

		/// <summary>
		/// Same affectation rule as rubriques: no context means affected, otherwise the variable's
		/// condition is evaluated with true as default, using its Alias as the script name.
		/// </summary>
		public bool IsVariableAffectee(IVariable variable)
		{
			IPaieTransactable contexte = ScriptEngineHelper.GetContexteFromProfil(this);
			return contexte == null || ScriptEngineHelper.EvalueScriptAsBoolean(variable.ConditionAffectation, true, ScriptEngineHelper.TypeScriptEnum.Standard, variable.Alias, contexte, "La condition d'affectation de la variable " + variable.Code + ", n'est pas valide.");
		}

		/// <summary>
		/// Same rule applied to a compteur's ConditionAffectation, keyed by the compteur code.
		/// </summary>
		public bool IsCompteurAffecte(ICompteur compteur)
		{
			IPaieTransactable contexte = ScriptEngineHelper.GetContexteFromProfil(this);
			return contexte == null || ScriptEngineHelper.EvalueScriptAsBoolean(compteur.ConditionAffectation, true, ScriptEngineHelper.TypeScriptEnum.Standard, compteur.Code, contexte, "La condition d'affectation du compteur " + compteur.Code + ", n'est pas valide.");
		}

		/// <summary>
		/// The affectation script is checked before the level rule, so a variable whose condition
		/// fails is refused whatever the level.
		/// </summary>
		public bool AutoriseVariablePourProfil(IVariable variable, TypeProfilEnum typeProfil, bool toutes)
		{
			if (!IsVariableAffectee(variable))
			{
				return false;
			}
			return ProfilAutorisePourVariable(variable, typeProfil, toutes);
		}

		/// <summary>
		/// Applies one profile's current-version variable elements to the DTOs indexed by variable
		/// id; the table must already hold an entry for each such id, which
		/// BulletinChercheVariablesReelles ensures by seeding it with every variable.
		/// </summary>
		private static void AppliqueHeritageVariables(UbiHashtable variablesReelles, IProfil profil)
		{
			foreach (IElementProfilVariable element in profil.ElementsProfilVariable)
			{
				if (element.IsForCurrentPayslipVersion)
				{
					VariableReelleDto variableReelle = (VariableReelleDto)variablesReelles[element.IdVariable];
					variableReelle.RemplitVariableReelleAvecElement(profil, element);
				}
			}
		}

		/// <summary>
		/// Seeds one DTO per variable of the plan, then applies the elements of this profile and of
		/// each linked profile in chain order, so later profiles' elements are applied after
		/// earlier ones on the same DTO.
		/// </summary>
		public UbiList<IVariableReelleDto> BulletinChercheVariablesReelles()
		{
			UbiList<IVariableReelleDto> variablesReelles = PaieUbiList.PlanPaie.NewVariableReelleCollection();
			UbiHashtable variablesParId = new UbiHashtable();
			foreach (VariableObject variable in MainManager.PlanPaieManager.GetAllVariables())
			{
				// Every DTO is created for this profile, whichever linked profile later
				// contributes elements to it.
				IVariableReelleDto variableReelle = variable.CreeVariableReelle(this, null, null, false);
				variablesParId.Add(variable.InstanceId, variableReelle);
			}
			AppliqueHeritageVariables(variablesParId, this);
			foreach (IProfil profil in ChercheProfilsLies())
			{
				AppliqueHeritageVariables(variablesParId, profil);
			}
			variablesReelles.AddIfNewFromCollection(variablesParId.Values);
			return variablesReelles;
		}

		/// <summary>
		/// Applies one profile's current-version rubrique elements to the DTOs indexed by rubrique
		/// id.
		/// </summary>
		private static void AppliqueHeritageRubriques(UbiHashtable rubriquesReelles, IProfil profil)
		{
			foreach (IElementProfilRub element in profil.ElementsProfilRub)
			{
				if (element.IsForCurrentPayslipVersion)
				{
					IRubriqueReelleDto rubriqueReelle = (IRubriqueReelleDto)rubriquesReelles[element.IdRubrique];
					RubriqueObject.RemplitRubriqueReelleAvecElement(rubriqueReelle, profil, element, null, null);
				}
			}
		}

		/// <summary>
		/// Builds real rubriques for a bulletin: the result list is sorted by Ordre, and the DTOs
		/// come from the affected current-version rubriques of this profile and then of each linked
		/// profile, each rubrique id created once.
		/// </summary>
		public UbiList<IRubriqueReelleDto> BulletinChercheRubriquesReellesTrieesParOrdre()
		{
			UbiList<IRubriqueReelleDto> rubriquesReelles = PaieUbiList.PlanPaie.NewRubriqueReelleCollection();
			rubriquesReelles.SetSortCriteria(CstRubriqueReelleDto.Ordre);
			UbiList<IProfil> profilsLies = ChercheProfilsLies();
			UbiHashtable rubriquesParId = new UbiHashtable();
			foreach (IRubrique rubrique in ProfilRubriquesAssocieesEnCours(this))
			{
				if (IsRubriqueAffectee(rubrique))
				{
					IRubriqueReelleDto rubriqueReelle = rubrique.CreeRubriqueReelle(this, null, null, false);
					rubriquesParId.Add(rubrique.InstanceId, rubriqueReelle);
				}
			}
			foreach (IProfil profil in profilsLies)
			{
				foreach (IRubrique rubrique in ProfilRubriquesAssocieesEnCours(profil))
				{
					// The key check prevents a rubrique shared by several profiles from being
					// created twice; the first profile to carry it wins.
					if (!rubriquesParId.ContainsKey(rubrique.InstanceId) && IsRubriqueAffectee(rubrique))
					{
						IRubriqueReelleDto rubriqueReelle = rubrique.CreeRubriqueReelle(this, null, null, false);
						rubriquesParId.Add(rubrique.InstanceId, rubriqueReelle);
					}
				}
			}
			// Elements are applied after all DTOs exist, this profile's first and then each linked
			// profile in chain order.
			AppliqueHeritageRubriques(rubriquesParId, this);
			foreach (IProfil profil in profilsLies)
			{
				AppliqueHeritageRubriques(rubriquesParId, profil);
			}
			rubriquesReelles.AddIfNewFromCollection(rubriquesParId.Values);
			return rubriquesReelles;
		}

		/// <summary>
		/// Unlike the rubrique and variable versions, compteur elements are applied without a
		/// payslip-version filter.
		/// </summary>
		private static void AppliqueHeritageCompteurs(UbiHashtable compteursReels, IProfil profil)
		{
			foreach (IElementProfilCompteur element in profil.ElementsProfilCompteur)
			{
				ICompteurReelDto compteurReel = (ICompteurReelDto)compteursReels[element.IdCompteur];
				CompteurObject.RemplitCompteurReelAvecElement(compteurReel, profil, element);
			}
		}

		/// <summary>
		/// Seeds one DTO per compteur of the plan and applies elements from this profile and then
		/// the linked ones.
		/// </summary>
		public UbiList<ICompteurReelDto> BulletinChercheCompteursReels()
		{
			UbiList<ICompteurReelDto> compteursReels = PaieUbiList.PlanPaie.NewCompteurReelCollection();
			UbiHashtable compteursParId = new UbiHashtable();
			foreach (ICompteur compteur in MainManager.PlanPaieManager.GetAllCompteurs())
			{
				ICompteurReelDto compteurReel = compteur.CreeCompteurReel(this, null, null);
				compteursParId.Add(compteur.InstanceId, compteurReel);
			}
			// When the plan holds no compteur element at all the inheritance step is skipped,
			// which also avoids computing the linked-profile chain.
			if (!MainManager.PlanPaieManager.GetAllElementProfilCompteurs().IsEmpty)
			{
				AppliqueHeritageCompteurs(compteursParId, this);
				foreach (IProfil profil in ChercheProfilsLies())
				{
					AppliqueHeritageCompteurs(compteursParId, profil);
				}
			}
			compteursReels.AddIfNewFromCollection(compteursParId.Values);
			return compteursReels;
		}

		/// <summary>
		/// Walks the theme's groups by Priorite and each group's variables by Ordre, skipping
		/// groups not in groupes when that list is given. A variable code already in the list is
		/// skipped, so the first group that holds a variable decides its grouping; only variables
		/// authorised for this profile with toutes true are kept.
		/// </summary>
		private UbiList<IVariableReelleDto> ChercheVariablesReellesPourTheme(IThemeVariable theme, List<string> groupes)
		{
			IListeVariablesReellesDto liste = (IListeVariablesReellesDto)PaieModel.Instance.PlanPaieModel.ListeVariablesReellesDtoModel.CreateObject(null, MainManager);
			liste.Liste.SetSortCriteria(CstVariableReelleDto.SortedByGroupeOrdre());
			UbiList<IProfil> profilsLies = null;
			// profilsLies starts null and is passed by ref to each GetVariableReelle call, so a
			// list set by one call is seen by the next.
			foreach (IAssociationThemeGroupe associationThemeGroupe in theme.AssociationsThemeGroupe.OrderBy(t => t.Priorite))
			{
				if (groupes == null || groupes.IndexOf(associationThemeGroupe.CodeGroupe) >= 0)
				{
					foreach (IAssociationGroupeVariable associationGroupeVariable in associationThemeGroupe.Groupe.AssociationsGroupeVariable.OrderBy(g => g.Ordre))
					{
						// Find returns a negative position when no DTO with that code is present
						// yet.
						if (liste.Liste.Find(PaieModel.Instance.PlanPaieModel.VariableReelleDtoModel.CodeProperty.Descriptor, associationGroupeVariable.CodeVariable) < 0)
						{
							VariableObject variable = associationGroupeVariable.Variable as VariableObject;
							if (AutoriseVariablePourProfil(variable, TypeProfil, true))
							{
								liste.Liste.AddIfNew(variable.GetVariableReelle(this, ref profilsLies, associationThemeGroupe, associationGroupeVariable, false));
							}
						}
					}
				}
			}
			return liste.Liste.Freeze();
		}

		/// <summary>
		/// Fills a list sorted by IdRubrique with this profile's rubriques first and then each
		/// linked profile's; because RemplitRubriquesProfil skips ids already present, the first
		/// profile in that order supplies each rubrique's DTO.
		/// </summary>
		private UbiList<IRubriqueReelleDto> ChercheRubriquesReelles(Guid? idRubrique, _typeFiltreFront filtreFront, bool valeurCalculee, IStatutConventionnel statutConventionnel, bool avecParametrage)
		{
			IListeRubriquesReellesDto liste = (IListeRubriquesReellesDto)PaieModel.Instance.PlanPaieModel.ListeRubriquesReellesDtoModel.CreateObject(null, MainManager);
			liste.Liste.SetSortCriteria(CstRubriqueReelleDto.IdRubrique);
			UbiList<IProfil> profilsLies = ChercheProfilsLies();
			RemplitRubriquesProfil(idRubrique, this, this, profilsLies, liste.Liste, filtreFront, valeurCalculee, statutConventionnel, avecParametrage);
			foreach (IProfil profil in profilsLies)
			{
				RemplitRubriquesProfil(idRubrique, profil, this, profilsLies, liste.Liste, filtreFront, valeurCalculee, statutConventionnel, avecParametrage);
			}
			return liste.Liste.Freeze();
		}

		/// <summary>
		/// Saves the thread's current effective date and plan update for RestoreDateEffet. The
		/// thread is moved to dateEffet only when a date is given and the profile is not a
		/// plan-paie profile; otherwise nothing changes and the later restore writes back what was
		/// read.
		/// </summary>
		private void SetDateEffet(UbiDate dateEffet, ref UbiDate datePrecedente, ref IMiseAJourPlanPaie majPrecedente, ref IMiseAJourPlanPaie majPrecedenteSansDecalage)
		{
			datePrecedente = PaieVariablesThread.GetDateEffetEnCours(MainManager);
			majPrecedente = PaieVariablesThread.GetMiseAJourPlanPaieEnCours(MainManager);
			if (dateEffet != null && !EstProfilPlanPaie())
			{
				PositionnePlanPaiePourPeriode(dateEffet);
				PaieVariablesThread.SetDateEffetEnCours(dateEffet);
			}
		}

		/// <summary>
		/// Writes both saved values back to the thread state; it runs in finally blocks so the
		/// previous date returns even when the search throws.
		/// </summary>
		private void RestoreDateEffet(UbiDate datePrecedente, IMiseAJourPlanPaie majPrecedente, IMiseAJourPlanPaie majPrecedenteSansDecalage)
		{
			PaieVariablesThread.SetDateEffetEnCours(datePrecedente);
			PaieVariablesThread.SetMiseAJourPlanPaieEnCours(majPrecedente);
		}

		/// <summary>
		/// Copies the unfiltered rubrique search into a list whose sort criterion is the rubrique
		/// code.
		/// </summary>
		private UbiList<IRubriqueReelleDto> ChercheRubriquesReellesSortedByCodeImplementation(UbiDate dateEffet)
		{
			UbiDate datePrecedente = null;
			IMiseAJourPlanPaie majPrecedente = null;
			IMiseAJourPlanPaie majPrecedenteSansDecalage = null;
			try
			{
				SetDateEffet(dateEffet, ref datePrecedente, ref majPrecedente, ref majPrecedenteSansDecalage);
				UbiList<IRubriqueReelleDto> rubriquesReelles = PaieUbiList.PlanPaie.NewRubriqueReelleCollection();
				rubriquesReelles.SetSortCriteria(CstRubriqueReelleDto.CodeRubrique);
				rubriquesReelles.AddIfNewFromCollection(ChercheRubriquesReelles(null, _typeFiltreFront.Aucun, false, null, false));
				return rubriquesReelles;
			}
			finally
			{
				RestoreDateEffet(datePrecedente, majPrecedente, majPrecedenteSansDecalage);
			}
		}

		/// <summary>
		/// Same search as the code-sorted variant, copied into a list sorted by Ordre.
		/// </summary>
		private UbiList<IRubriqueReelleDto> ChercheRubriquesReellesSortedByOrdreImplementation(UbiDate dateEffet)
		{
			UbiDate datePrecedente = null;
			IMiseAJourPlanPaie majPrecedente = null;
			IMiseAJourPlanPaie majPrecedenteSansDecalage = null;
			try
			{
				SetDateEffet(dateEffet, ref datePrecedente, ref majPrecedente, ref majPrecedenteSansDecalage);
				UbiList<IRubriqueReelleDto> rubriquesReelles = PaieUbiList.PlanPaie.NewRubriqueReelleCollection();
				rubriquesReelles.SetSortCriteria(CstRubriqueReelleDto.Ordre);
				rubriquesReelles.AddIfNewFromCollection(ChercheRubriquesReelles(null, _typeFiltreFront.Aucun, false, null, false));
				return rubriquesReelles;
			}
			finally
			{
				RestoreDateEffet(datePrecedente, majPrecedente, majPrecedenteSansDecalage);
			}
		}

		/// <summary>
		/// Three cases: no themes and no groups returns every variable via
		/// ChercheVariablesReellesByNiveau(true, Aucun); groups only walks every theme restricted
		/// to those groups; explicit themes are resolved by code, unknown codes being ignored. The
		/// nested by-niveau search switches and restores the same date inside this one.
		/// </summary>
		private UbiList<IVariableReelleDto> ChercheVariablesReellesByThemeGroupeImplementation(List<string> themes, List<string> groupes, UbiDate dateEffet)
		{
			UbiDate datePrecedente = null;
			IMiseAJourPlanPaie majPrecedente = null;
			IMiseAJourPlanPaie majPrecedenteSansDecalage = null;
			try
			{
				SetDateEffet(dateEffet, ref datePrecedente, ref majPrecedente, ref majPrecedenteSansDecalage);
				IListeVariablesReellesDto liste = (IListeVariablesReellesDto)PaieModel.Instance.PlanPaieModel.ListeVariablesReellesDtoModel.CreateObject(null, MainManager);
				liste.Liste.SetSortCriteria(CstVariableReelleDto.SortedByThemePrioriteOrdre());
				if (themes == null || themes.Count == 0)
				{
					if (groupes == null || groupes.Count == 0)
					{
						liste.Liste.AddIfNewFromCollection(ChercheVariablesReellesByNiveau(true, TypeProfilEnum.Aucun, dateEffet));
					}
					else
					{
						foreach (IThemeVariable theme in MainManager.PlanPaieManager.GetAllThemeVariables())
						{
							liste.Liste.AddIfNewFromCollection(ChercheVariablesReellesPourTheme(theme, groupes));
						}
					}
				}
				else
				{
					foreach (string codeTheme in themes)
					{
						IThemeVariable theme = MainManager.PlanPaieManager.GetThemeVariableBySK(codeTheme);
						if (theme != null)
						{
							liste.Liste.AddIfNewFromCollection(ChercheVariablesReellesPourTheme(theme, groupes));
						}
					}
				}
				return liste.Liste.Freeze();
			}
			finally
			{
				RestoreDateEffet(datePrecedente, majPrecedente, majPrecedenteSansDecalage);
			}
		}

		/// <summary>
		/// Runs the uncached linked-profile search under dateEffet with no ignore table and no type
		/// filter.
		/// </summary>
		private UbiList<IProfil> ChercheProfilsLiesImplementation(UbiDate dateEffet)
		{
			UbiList<IProfil> profilsLies;
			UbiDate datePrecedente = null;
			IMiseAJourPlanPaie majPrecedente = null;
			IMiseAJourPlanPaie majPrecedenteSansDecalage = null;
			try
			{
				SetDateEffet(dateEffet, ref datePrecedente, ref majPrecedente, ref majPrecedenteSansDecalage);
				profilsLies = ChercheProfilsLies(null, null);
			}
			finally
			{
				RestoreDateEffet(datePrecedente, majPrecedente, majPrecedenteSansDecalage);
			}
			return profilsLies;
		}

		/// <summary>
		/// While the plan-paie context is active, salarié-poste, bulletin, établissement and statut
		/// profiles share a per-thread cache: it is rebuilt when empty or when it was built for
		/// another instance, then tagged with this id. Other kinds, or an inactive context, compute
		/// each time. ChercheProfilsLies(null) binds to the UbiDate overload, so it runs
		/// ChercheProfilsLiesImplementation with no date change.
		/// </summary>
		public UbiList<IProfil> ChercheProfilsLies()
		{
			if (PaieVariablesThread.ContextPlanPaieActif)
			{
				if (this is ISalariePosteProfil)
				{
					if (PaieVariablesThread.ChercheProfilsLiesSalarie == null || PaieVariablesThread.IdSalariePosteProfil != InstanceId)
					{
						// Example: two consecutive calls on the same salarié-poste profile return
						// the same list; a call on another salarié-poste profile replaces the
						// cached list and its id.
						PaieVariablesThread.ChercheProfilsLiesSalarie = ChercheProfilsLies(null);
					}
					PaieVariablesThread.IdSalariePosteProfil = InstanceId;
					return PaieVariablesThread.ChercheProfilsLiesSalarie;
				}
				if (this is IBulletinProfil)
				{
					if (PaieVariablesThread.ChercheProfilsLiesBulletin == null || PaieVariablesThread.IdBulletinProfil != InstanceId)
					{
						PaieVariablesThread.ChercheProfilsLiesBulletin = ChercheProfilsLies(null);
					}
					PaieVariablesThread.IdBulletinProfil = InstanceId;
					return PaieVariablesThread.ChercheProfilsLiesBulletin;
				}
				if (this is IEtablissementProfil)
				{
					if (PaieVariablesThread.ChercheProfilsLiesEtablissement == null || PaieVariablesThread.IdEtablissementProfil != InstanceId)
					{
						PaieVariablesThread.ChercheProfilsLiesEtablissement = ChercheProfilsLies(null);
					}
					PaieVariablesThread.IdEtablissementProfil = InstanceId;
					return PaieVariablesThread.ChercheProfilsLiesEtablissement;
				}
				if (this is IStatutConventionnelProfil)
				{
					if (PaieVariablesThread.ChercheProfilsLiesStatutConventionnel == null || PaieVariablesThread.IdStatutConventionnelProfil != InstanceId)
					{
						PaieVariablesThread.ChercheProfilsLiesStatutConventionnel = ChercheProfilsLies(null);
					}
					PaieVariablesThread.IdStatutConventionnelProfil = InstanceId;
					return PaieVariablesThread.ChercheProfilsLiesStatutConventionnel;
				}
			}
			return ChercheProfilsLies(null);
		}

		/// <summary>
		/// Restricts the chain to modèle profiles by passing [Modele] and keeping only entries that
		/// implement IProfilModele.
		/// </summary>
		private UbiList<IProfilModele> ChercheProfilsModelesLies()
		{
			List<TypeProfilEnum> typesProfil = new List<TypeProfilEnum>();
			typesProfil.Add(TypeProfilEnum.Modele);
			UbiList<IProfilModele> profilsModeles = PaieUbiList.PlanPaie.NewProfilModeleCollection();
			foreach (IProfil profil in ChercheProfilsLies(null, typesProfil))
			{
				if (profil is IProfilModele)
				{
					profilsModeles.Add((IProfilModele)profil);
				}
			}
			return profilsModeles;
		}

		/// <summary>
		/// Returns the cached chain when caching is on and filled. Otherwise it resolves related
		/// profiles from this profile's kind: a bulletin leads to its salarié poste, which gives
		/// statut, établissement and principal convention; an établissement gives the dossier's
		/// société and its région; a statut without a convention takes its convention only when it
		/// has exactly one. The order built here is the precedence the searches use.
		/// </summary>
		public UbiList<IProfil> ChercheProfilsLies(UbiHashtable profilsAIgnorer, List<TypeProfilEnum> typesProfil)
		{
			if (StockeProfilsLies && _profilsLies != null)
			{
				return _profilsLies;
			}
			UbiList<IProfil> profilsLies;
			if (StockeProfilsLies)
			{
				// With caching on, _profilsLies refers to the list being filled, so the cache
				// holds the chain built by this call.
				_profilsLies = PaieUbiList.PlanPaie.NewProfilCollection();
				profilsLies = _profilsLies;
			}
			else
			{
				profilsLies = PaieUbiList.PlanPaie.NewProfilCollection();
			}
			IBulletinProfil bulletinProfil = this as IBulletinProfil;
			ISalariePosteProfil salariePosteProfil = this as ISalariePosteProfil;
			IStatutConventionnelProfil statutConventionnelProfil = this as IStatutConventionnelProfil;
			IEtablissementProfil etablissementProfil = this as IEtablissementProfil;
			ISocieteProfil societeProfil = this as ISocieteProfil;
			IRegionProfil regionProfil = this as IRegionProfil;
			IConventionCollectiveProfil conventionCollectiveProfil = this as IConventionCollectiveProfil;
			IProfilCommun profilCommun = this as IProfilCommun;
			if (bulletinProfil != null)
			{
				IBulletin bulletin = bulletinProfil.Bulletin;
				ISalariePoste salariePoste = bulletin.SalariePoste;
				// A bulletin without a salarié poste or profile keeps whatever salarié-poste
				// profile this object itself provides.
				if (salariePoste != null && salariePoste.SalariePosteProfil != null)
				{
					salariePosteProfil = salariePoste.SalariePosteProfil;
				}
			}
			if (salariePosteProfil != null)
			{
				ISalariePoste salariePoste = salariePosteProfil.SalariePoste;
				IStatutConventionnel statutConventionnel = salariePoste.StatutConventionnel;
				if (statutConventionnel != null)
				{
					statutConventionnelProfil = statutConventionnel.StatutConventionnelProfil;
				}
				IEtablissement etablissement = salariePoste.Etablissement;
				if (etablissement != null)
				{
					etablissementProfil = etablissement.EtablissementProfil;
				}
				ISalariePosteParametres parametres = salariePoste.SalariePosteParametres;
				if (parametres != null)
				{
					IConventionCollective conventionCollective = parametres.ConventionCollectivePrincipale;
					if (conventionCollective != null)
					{
						conventionCollectiveProfil = conventionCollective.ConventionCollectiveProfil;
					}
				}
			}
			if (etablissementProfil != null)
			{
				IEtablissement etablissement = etablissementProfil.Etablissement;
				// The société profile comes from the dossier manager, not from the établissement,
				// and is taken only when an établissement profile was found.
				if (MainManager.DossierManager.Societe != null && MainManager.DossierManager.Societe.SocieteProfil != null)
				{
					societeProfil = MainManager.DossierManager.Societe.SocieteProfil;
				}
				if (etablissement != null && etablissement.Region != null && etablissement.Region.RegionProfil != null)
				{
					regionProfil = etablissement.Region.RegionProfil;
				}
			}
			if (statutConventionnelProfil != null && conventionCollectiveProfil == null)
			{
				IStatutConventionnel statutConventionnel = statutConventionnelProfil.StatutConventionnel;
				// Zero or several conventions leave the convention profile unset, so no convention
				// is guessed.
				if (statutConventionnel != null && statutConventionnel.ConventionsCollectives.Count == 1)
				{
					conventionCollectiveProfil = statutConventionnel.ConventionsCollectives[0].ConventionCollectiveProfil;
				}
			}
			if (profilCommun == null)
			{
				// The common profile is added to every chain, taken from the plan manager unless
				// this profile is itself the common profile.
				profilCommun = MainManager.PlanPaieManager.ProfilCommun;
			}
			if (typesProfil == null || typesProfil.Contains(TypeProfilEnum.Modele))
			{
				// This profile's own modèle sub-profiles come first, ahead of bulletin, salarié
				// poste, établissement, société, statut, région, convention and common profile,
				// each followed by its modèle sub-profiles.
				profilsLies.AddIfNewFromCollection(GetSousProfilsByPriorite(this, this, profilsAIgnorer));
			}
			profilsLies.AddIfNewFromCollection(AddProfilEtSousProfils(bulletinProfil, profilsAIgnorer, typesProfil));
			profilsLies.AddIfNewFromCollection(AddProfilEtSousProfils(salariePosteProfil, profilsAIgnorer, typesProfil));
			profilsLies.AddIfNewFromCollection(AddProfilEtSousProfils(etablissementProfil, profilsAIgnorer, typesProfil));
			profilsLies.AddIfNewFromCollection(AddProfilEtSousProfils(societeProfil, profilsAIgnorer, typesProfil));
			profilsLies.AddIfNewFromCollection(AddProfilEtSousProfils(statutConventionnelProfil, profilsAIgnorer, typesProfil));
			profilsLies.AddIfNewFromCollection(AddProfilEtSousProfils(regionProfil, profilsAIgnorer, typesProfil));
			profilsLies.AddIfNewFromCollection(AddProfilEtSousProfils(conventionCollectiveProfil, profilsAIgnorer, typesProfil));
			profilsLies.AddIfNewFromCollection(AddProfilEtSousProfils(profilCommun, profilsAIgnorer, typesProfil));
			return profilsLies.Freeze();
		}

		/// <summary>
		/// Same affectation rule as IsCompteurAffecte, used by the compteur searches of this class.
		/// </summary>
		private bool IsCompteurAffecteImplementation(ICompteur compteur)
		{
			IPaieTransactable contexte = ScriptEngineHelper.GetContexteFromProfil(this);
			return contexte == null || ScriptEngineHelper.EvalueScriptAsBoolean(compteur.ConditionAffectation, true, ScriptEngineHelper.TypeScriptEnum.Standard, compteur.Code, contexte, "La condition d'affectation du compteur " + compteur.Code + ", n'est pas valide.");
		}

		/// <summary>
		/// Walks the theme's groups by Priorite and each group's compteurs by Ordre, keeping
		/// affected compteurs only; unlike the variable version there is no skip by code before the
		/// DTO is built.
		/// </summary>
		private UbiList<ICompteurReelDto> ChercheCompteursReelsPourTheme(IThemeVariable theme, List<string> groupes)
		{
			IListeCompteursReelsDto liste = (IListeCompteursReelsDto)PaieModel.Instance.PlanPaieModel.ListeCompteursReelsDtoModel.CreateObject(null, MainManager);
			liste.Liste.SetSortCriteria(CstCompteurReelDto.SortedByGroupeOrdre());
			UbiList<IProfil> profilsLies = null;
			foreach (IAssociationThemeGroupe associationThemeGroupe in theme.AssociationsThemeGroupe.OrderBy(t => t.Priorite))
			{
				if (groupes == null || groupes.IndexOf(associationThemeGroupe.CodeGroupe) >= 0)
				{
					foreach (IAssociationGroupeCompteur associationGroupeCompteur in associationThemeGroupe.Groupe.AssociationsGroupeCompteur.SortedBy(CstAssociationGroupeCompteur.Ordre))
					{
						if (IsCompteurAffecteImplementation(associationGroupeCompteur.Compteur))
						{
							liste.Liste.AddIfNew(associationGroupeCompteur.Compteur.GetCompteurReel(this, ref profilsLies, associationThemeGroupe, associationGroupeCompteur));
						}
					}
				}
			}
			return liste.Liste.Freeze();
		}

		/// <summary>
		/// Mirrors the variable search: no themes and no groups takes every affected compteur of
		/// the plan, groups only walks every theme, explicit theme codes are resolved one by one
		/// and unknown codes ignored.
		/// </summary>
		private UbiList<ICompteurReelDto> ChercheCompteursReelsByThemeGroupeImplementation(List<string> themes, List<string> groupes, UbiDate dateEffet)
		{
			UbiDate datePrecedente = null;
			IMiseAJourPlanPaie majPrecedente = null;
			IMiseAJourPlanPaie majPrecedenteSansDecalage = null;
			try
			{
				SetDateEffet(dateEffet, ref datePrecedente, ref majPrecedente, ref majPrecedenteSansDecalage);
				IListeCompteursReelsDto liste = (IListeCompteursReelsDto)PaieModel.Instance.PlanPaieModel.ListeCompteursReelsDtoModel.CreateObject(null, MainManager);
				liste.Liste.SetSortCriteria(CstCompteurReelDto.SortedByThemePrioriteOrdre());
				UbiList<IProfil> profilsLies = null;
				if (themes == null || themes.Count == 0)
				{
					if (groupes == null || groupes.Count == 0)
					{
						foreach (ICompteur compteur in MainManager.PlanPaieManager.GetAllCompteurs())
						{
							if (IsCompteurAffecteImplementation(compteur))
							{
								liste.Liste.AddIfNew(compteur.GetCompteurReel(this, ref profilsLies, null, null));
							}
						}
					}
					else
					{
						foreach (IThemeVariable theme in MainManager.PlanPaieManager.GetAllThemeVariables())
						{
							liste.Liste.AddIfNewFromCollection(ChercheCompteursReelsPourTheme(theme, groupes));
						}
					}
				}
				else
				{
					foreach (string codeTheme in themes)
					{
						IThemeVariable theme = MainManager.PlanPaieManager.GetThemeVariableBySK(codeTheme);
						if (theme != null)
						{
							liste.Liste.AddIfNewFromCollection(ChercheCompteursReelsPourTheme(theme, groupes));
						}
					}
				}
				return liste.Liste.Freeze();
			}
			finally
			{
				RestoreDateEffet(datePrecedente, majPrecedente, majPrecedenteSansDecalage);
			}
		}

		/// <summary>
		/// Throws on a null DTO. Each field is written only when the new value is set and differs
		/// from the old one, so a null new value never clears a stored value. The element is
		/// created on the first changed field; example: only ValeurPrise differs, so one element is
		/// created, ValeurPrise copied and true returned, while no change creates nothing and
		/// returns false.
		/// </summary>
		private bool EcritCompteurReelImplementation(ICompteurReelDto oldCompteurReel, ICompteurReelDto newCompteurReel)
		{
			bool modifie = false;
			if (oldCompteurReel == null || newCompteurReel == null)
			{
				throw new UbiException("Invalid parameters : EcritCompteurReel method.");
			}
			IElementProfilCompteur element = GetFromElementsProfilCompteur(newCompteurReel.Compteur.InstanceId);
			if (newCompteurReel.ValeurAcquise != null && newCompteurReel.ValeurAcquise != oldCompteurReel.ValeurAcquise)
			{
				if (element == null)
				{
					element = AddElementProfilCompteurAndCheckId(newCompteurReel.Compteur.InstanceId);
				}
				element.ValeurAcquise = newCompteurReel.ValeurAcquise;
				modifie = true;
			}
			if (newCompteurReel.ValeurAcquiseSupplementaire != null && newCompteurReel.ValeurAcquiseSupplementaire != oldCompteurReel.ValeurAcquiseSupplementaire)
			{
				if (element == null)
				{
					element = AddElementProfilCompteurAndCheckId(newCompteurReel.Compteur.InstanceId);
				}
				element.ValeurAcquiseSupplementaire = newCompteurReel.ValeurAcquiseSupplementaire;
				modifie = true;
			}
			if (newCompteurReel.ValeurPrise != null && newCompteurReel.ValeurPrise != oldCompteurReel.ValeurPrise)
			{
				if (element == null)
				{
					element = AddElementProfilCompteurAndCheckId(newCompteurReel.Compteur.InstanceId);
				}
				element.ValeurPrise = newCompteurReel.ValeurPrise;
				modifie = true;
			}
			if (newCompteurReel.ValeurPriseSupplementaire != null && newCompteurReel.ValeurPriseSupplementaire != oldCompteurReel.ValeurPriseSupplementaire)
			{
				if (element == null)
				{
					element = AddElementProfilCompteurAndCheckId(newCompteurReel.Compteur.InstanceId);
				}
				element.ValeurPriseSupplementaire = newCompteurReel.ValeurPriseSupplementaire;
				modifie = true;
			}
			// Nullable fields use HasValue for the "set" test; != on two nullables compares their
			// values.
			if (newCompteurReel.DureeDePrise.HasValue && newCompteurReel.DureeDePrise != oldCompteurReel.DureeDePrise)
			{
				if (element == null)
				{
					element = AddElementProfilCompteurAndCheckId(newCompteurReel.Compteur.InstanceId);
				}
				element.DureeDePrise = newCompteurReel.DureeDePrise;
				modifie = true;
			}
			if (newCompteurReel.DelaiDePrise.HasValue && newCompteurReel.DelaiDePrise != oldCompteurReel.DelaiDePrise)
			{
				if (element == null)
				{
					element = AddElementProfilCompteurAndCheckId(newCompteurReel.Compteur.InstanceId);
				}
				element.DelaiDePrise = newCompteurReel.DelaiDePrise;
				modifie = true;
			}
			if (newCompteurReel.MoisInitialisation.HasValue && newCompteurReel.MoisInitialisation != oldCompteurReel.MoisInitialisation)
			{
				if (element == null)
				{
					element = AddElementProfilCompteurAndCheckId(newCompteurReel.Compteur.InstanceId);
				}
				element.MoisInitialisation = newCompteurReel.MoisInitialisation;
				modifie = true;
			}
			return modifie;
		}

		/// <summary>
		/// Linear scan with string ==, so the match is ordinal and case-sensitive: "G1" is found in
		/// ["g1", "G1"] but "g1" is not found in ["G1"].
		/// </summary>
		private bool FoundInArray(string value, string[] items)
		{
			foreach (string item in items)
			{
				if (item == value)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Uses the SaisieElementsRubrique filter, which keeps every rubrique type, and returns the
		/// result sorted by rubrique code.
		/// </summary>
		private UbiList<IRubriqueReelleDto> FrontChercheRubriquesReellesImplementation(Guid? idRubrique, bool valeurCalculee, UbiDate dateEffet, bool avecParametrage)
		{
			UbiDate datePrecedente = null;
			IMiseAJourPlanPaie majPrecedente = null;
			IMiseAJourPlanPaie majPrecedenteSansDecalage = null;
			try
			{
				SetDateEffet(dateEffet, ref datePrecedente, ref majPrecedente, ref majPrecedenteSansDecalage);
				UbiList<IRubriqueReelleDto> rubriquesReelles = PaieUbiList.PlanPaie.NewRubriqueReelleCollection();
				rubriquesReelles.SetSortCriteria(CstRubriqueReelleDto.CodeRubrique);
				rubriquesReelles.AddIfNewFromCollection(ChercheRubriquesReelles(idRubrique, _typeFiltreFront.SaisieElementsRubrique, valeurCalculee, null, avecParametrage));
				return rubriquesReelles;
			}
			finally
			{
				RestoreDateEffet(datePrecedente, majPrecedente, majPrecedenteSansDecalage);
			}
		}

		/// <summary>
		/// For each statut of the convention, takes the statut profile's current-version cotisation
		/// rubriques with a rate-based calculation mode and builds two DTOs with the convention
		/// code as "SwitchCodeConvention": one from the statut profile, one from this profile.
		/// Libellé and both rates come from the statut DTO when it has an origin for them and this
		/// DTO's origin is not an établissement or société profile, so values set at those two
		/// levels are kept. A null convention gives an empty list.
		/// </summary>
		public UbiList<IRubriqueReelleDto> FrontChercheRubriquesReellesPourConvention(IConventionCollective conventionCollective)
		{
			IListeRubriquesReellesDto liste = (IListeRubriquesReellesDto)PaieModel.Instance.PlanPaieModel.ListeRubriquesReellesDtoModel.CreateObject(null, MainManager);
			// Sorted by IdRubrique while filling and switched to Ordre just before returning.
			liste.Liste.SetSortCriteria(CstRubriqueReelleDto.IdRubrique);
			if (conventionCollective != null)
			{
				UbiDate datePrecedente = null;
				IMiseAJourPlanPaie majPrecedente = null;
				IMiseAJourPlanPaie majPrecedenteSansDecalage = null;
				try
				{
					// The date comes from RecupereDateEffet(true) rather than from a parameter.
					SetDateEffet(RecupereDateEffet(true), ref datePrecedente, ref majPrecedente, ref majPrecedenteSansDecalage);
					foreach (IStatutConventionnel statutConventionnel in conventionCollective.StatutsConventionnels)
					{
						IStatutConventionnelProfil statutProfil = statutConventionnel.StatutConventionnelProfil;
						foreach (IRubrique rubrique in statutProfil.GetRubriquesAssociees(true))
						{
							if (rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation && rubrique.ModeCalcul != ModeCalculEnum.Montant && rubrique.ModeCalcul != ModeCalculEnum.BaseMontant)
							{
								UbiList<IProfil> profilsLiesStatut = null;
								IRubriqueReelleDto rubriqueReelleStatut = rubrique.GetRubriqueReelle(statutProfil, ref profilsLiesStatut, null, null, false, "SwitchCodeConvention", conventionCollective.Code);
								UbiList<IProfil> profilsLies = null;
								IRubriqueReelleDto rubriqueReelle = rubrique.GetRubriqueReelle(this, ref profilsLies, null, null, false, "SwitchCodeConvention", conventionCollective.Code);
								// Credits the statut profile as origin of the merged row.
								rubriqueReelle.ProfilOrigine = statutProfil;
								if (rubriqueReelleStatut.LibelleOrigine != null && !(rubriqueReelle.LibelleOrigine is IEtablissementProfil) && !(rubriqueReelle.LibelleOrigine is ISocieteProfil))
								{
									rubriqueReelle.Libelle = rubriqueReelleStatut.Libelle;
									rubriqueReelle.LibelleOrigine = rubriqueReelleStatut.LibelleOrigine;
								}
								if (rubriqueReelleStatut.TauxPatronalOrigine != null && !(rubriqueReelle.TauxPatronalOrigine is IEtablissementProfil) && !(rubriqueReelle.TauxPatronalOrigine is ISocieteProfil))
								{
									rubriqueReelle.TauxPatronal = rubriqueReelleStatut.TauxPatronal;
									rubriqueReelle.TauxPatronalOrigine = rubriqueReelleStatut.TauxPatronalOrigine;
								}
								if (rubriqueReelleStatut.TauxSalarialOrigine != null && !(rubriqueReelle.TauxSalarialOrigine is IEtablissementProfil) && !(rubriqueReelle.TauxSalarialOrigine is ISocieteProfil))
								{
									rubriqueReelle.TauxSalarial = rubriqueReelleStatut.TauxSalarial;
									rubriqueReelle.TauxSalarialOrigine = rubriqueReelleStatut.TauxSalarialOrigine;
								}
								liste.Liste.AddIfNew(rubriqueReelle);
							}
						}
					}
				}
				finally
				{
					RestoreDateEffet(datePrecedente, majPrecedente, majPrecedenteSansDecalage);
				}
			}
			liste.Liste.SetSortCriteria(CstRubriqueReelleDto.Ordre);
			return liste.Liste.Freeze();
		}

		/// <summary>
		/// Works under whatever date is active on the thread, so callers such as
		/// FrontChercheElementsReelsImplementation set it first. With an id, a single affected
		/// rubrique is returned, and the favoris filter is not applied. Without one, components
		/// come from the themes and groups, each component's exception is logged and that component
		/// skipped.
		/// </summary>
		public UbiList<IRubriqueReelleDto> FrontChercheRubriquesReelles(Guid? idRubrique, string[] themes, string[] groupes, bool valeurCalculee, bool favoris, bool avecParametrage)
		{
			UbiList<IRubriqueReelleDto> rubriquesReelles = PaieUbiList.PlanPaie.NewRubriqueReelleCollection();
			UbiList<IProfil> profilsLies = null;
			if (idRubrique.HasValue)
			{
				IRubrique rubrique = MainManager.PlanPaieManager.GetRubriqueByPK(idRubrique.Value);
				if (rubrique != null && IsRubriqueAffectee(rubrique))
				{
					IRubriqueReelleDto rubriqueReelle = rubrique.GetRubriqueReelle(this, ref profilsLies, null, null, avecParametrage);
					if (valeurCalculee)
					{
						CalculeRubriqueReelle(rubrique, this, ref rubriqueReelle);
					}
					rubriquesReelles.AddIfNew(rubriqueReelle);
				}
			}
			else
			{
				UbiList<ComposanteRubriqueReelle> composantes = GetListeComposanteRubriqueReelle(themes, groupes);
				foreach (ComposanteRubriqueReelle composante in composantes)
				{
					try
					{
						IRubrique rubrique = composante.Rubrique;
						IAssociationThemeGroupe associationThemeGroupe = composante.AssoaciationThemeGroupe;
						IAssociationGroupeRubrique associationGroupeRubrique = composante.AssoGroupeRubrique;
						if (IsRubriqueAffectee(rubrique))
						{
							IRubriqueReelleDto rubriqueReelle = rubrique.GetRubriqueReelle(this, ref profilsLies, associationThemeGroupe, associationGroupeRubrique, avecParametrage);
							// The favourite test reads the DTO's FrontFavori, computed for this
							// profile.
							if (!favoris || rubriqueReelle.FrontFavori)
							{
								if (valeurCalculee)
								{
									CalculeRubriqueReelle(rubrique, this, ref rubriqueReelle);
								}
								rubriquesReelles.AddIfNew(rubriqueReelle);
							}
						}
					}
					catch (Exception ex)
					{
						UbiLog.Exception(ex);
					}
				}
			}
			return rubriquesReelles;
		}

		/// <summary>
		/// For a bulletin profile the DTO value is replaced by the bulletin's value when the
		/// bulletin has that variable. For other profiles, only a variable of the origin profile's
		/// own level is recomputed by evaluating its value as a script in that profile's context;
		/// any exception is swallowed and the value stays as built.
		/// </summary>
		private void CalculeVariableReelle(IVariable variable, IProfil profilOrigine, ref IVariableReelleDto variableReelle)
		{
			IBulletin bulletin = GetBulletinPourElements(profilOrigine);
			if (bulletin != null)
			{
				IBulletinVariable bulletinVariable = bulletin.GetBulletinVariableByVariable(variableReelle.IdVariable);
				if (bulletinVariable != null)
				{
					variableReelle.Valeur = bulletinVariable.Valeur;
				}
			}
			else if (variable.Niveau == profilOrigine.TypeProfil)
			{
				IPaieTransactable contexte = ScriptEngineHelper.GetContexteFromProfil(profilOrigine);
				if (contexte != null)
				{
					try
					{
						variableReelle.Valeur = ScriptEngineHelper.EvalueScriptAsVariant(variableReelle.Valeur, ScriptEngineHelper.TypeScriptEnum.Standard, variable.Alias, contexte);
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// The unfiltered component list is cached per theme in the data context, and the cache is
		/// only used when no groups are given. On any exception the error is logged and null is
		/// returned.
		/// </summary>
		private UbiList<ComposanteVariableReelle> GetListeComposanteVariableReelleByTheme(string themeParam, string[] groupes)
		{
			try
			{
				IThemeVariable theme = MainManager.PlanPaieManager.GetThemeVariableBySK(themeParam);
				PaieDataContexte dataContexte = PaieDataContextes.GetPaieDataContexte(MainManager);
				object listeEnCache = null;
				// The cache is read only for a request without groups, since a cached list holds
				// every group of the theme.
				if (dataContexte != null && (groupes == null || groupes.Length == 0))
				{
					listeEnCache = dataContexte.GetListeVariableReelleByTheme(theme);
				}
				if (listeEnCache == null)
				{
					UbiList<ComposanteVariableReelle> composantes = new UbiList<ComposanteVariableReelle>();
					foreach (IAssociationThemeGroupe associationThemeGroupe in theme.AssociationsThemeGroupe.OrderBy(t => t.Priorite))
					{
						// An empty or null group list keeps every group; otherwise FoundInArray
						// matches group codes exactly.
						if (groupes == null || groupes.Length == 0 || FoundInArray(associationThemeGroupe.CodeGroupe, groupes))
						{
							IGroupeVariable groupe = associationThemeGroupe.Groupe;
							foreach (IAssociationGroupeVariable associationGroupeVariable in groupe.AssociationsGroupeVariable.SortedBy(CstAssociationGroupeVariable.Ordre))
							{
								// Each component keeps the theme-group association and
								// group-variable association so the DTO can later be placed by
								// theme priority and order.
								ComposanteVariableReelle composante = new ComposanteVariableReelle(associationThemeGroupe, associationGroupeVariable, associationGroupeVariable.Variable);
								composantes.Add(composante);
							}
						}
					}
					// Only the full, unfiltered list is stored in the data context, keyed by
					// theme.
					if (dataContexte != null && (groupes == null || groupes.Length == 0))
					{
						dataContexte.SetComposanteVariableReelleByTheme(theme, composantes);
					}
					return composantes;
				}
				return (UbiList<ComposanteVariableReelle>)listeEnCache;
			}
			catch (Exception ex)
			{
				UbiLog.Exception(ex);
				return null;
			}
		}

		/// <summary>
		/// Concatenates the components of each theme in the order given; a theme whose lookup fails
		/// is written to the audit context and turned into an exception, which stops the whole
		/// search.
		/// </summary>
		private UbiList<ComposanteVariableReelle> GetListeComposanteVariableReelle(string[] themes, string[] groupes)
		{
			UbiList<ComposanteVariableReelle> composantes = new UbiList<ComposanteVariableReelle>();
			foreach (string themeCode in themes)
			{
				UbiList<ComposanteVariableReelle> composantesTheme = GetListeComposanteVariableReelleByTheme(themeCode, groupes);
				if (composantesTheme == null)
				{
					string message = string.Format("Error in ProfilObject.GetListeComposanteVariableReelle({0}, groupes) while calling ProfilObject.GetListeComposanteVariableReelleByTheme(themeCode={1}) returned null.", themes, themeCode);
					MainManagerObject.AuditContext.Log(message);
					throw new Exception(message);
				}
				composantes.AddIfNewFromCollection(composantesTheme);
			}
			return composantes;
		}

		/// <summary>
		/// Builds, or reads from the data-context cache, the theme's rubrique components: groups by
		/// Priorite, rubriques by Ordre. Errors are logged and null is returned.
		/// </summary>
		private UbiList<ComposanteRubriqueReelle> GetListeComposanteRubriqueReelleByTheme(string themeParam, string[] groupes)
		{
			try
			{
				IThemeVariable theme = MainManager.PlanPaieManager.GetThemeVariableBySK(themeParam);
				PaieDataContexte dataContexte = PaieDataContextes.GetPaieDataContexte(MainManager);
				UbiList<ComposanteRubriqueReelle> listeEnCache = null;
				if (dataContexte != null)
				{
					listeEnCache = dataContexte.GetListeRubriqueReelleByTheme(theme);
				}
				if (listeEnCache == null)
				{
					UbiList<ComposanteRubriqueReelle> composantes = new UbiList<ComposanteRubriqueReelle>();
					foreach (IAssociationThemeGroupe associationThemeGroupe in theme.AssociationsThemeGroupe.OrderBy(t => t.Priorite))
					{
						if (groupes == null || groupes.Length == 0 || FoundInArray(associationThemeGroupe.CodeGroupe, groupes))
						{
							IGroupeVariable groupe = associationThemeGroupe.Groupe;
							foreach (IAssociationGroupeRubrique associationGroupeRubrique in groupe.AssociationsGroupeRubrique.OrderBy(g => g.Ordre))
							{
								ComposanteRubriqueReelle composante = new ComposanteRubriqueReelle(associationThemeGroupe, associationGroupeRubrique, associationGroupeRubrique.Rubrique);
								composantes.Add(composante);
							}
						}
					}
					if (dataContexte != null)
					{
						dataContexte.SetComposanteRubriqueReelleByTheme(theme, composantes);
					}
					return composantes;
				}
				return listeEnCache;
			}
			catch (Exception ex)
			{
				UbiLog.Exception(ex);
				return null;
			}
		}

		/// <summary>
		/// Concatenates the rubrique components of each requested theme in the order given.
		/// </summary>
		private UbiList<ComposanteRubriqueReelle> GetListeComposanteRubriqueReelle(string[] themes, string[] groupes)
		{
			UbiList<ComposanteRubriqueReelle> composantes = new UbiList<ComposanteRubriqueReelle>();
			foreach (string themeCode in themes)
			{
				UbiList<ComposanteRubriqueReelle> composantesTheme = GetListeComposanteRubriqueReelleByTheme(themeCode, groupes);
				composantes.AddIfNewFromCollection(composantesTheme);
			}
			return composantes;
		}

		/// <summary>
		/// With an id, returns that variable only if authorised for this profile. Otherwise
		/// components are walked in theme and group order, and aliasTraites makes the first
		/// component of each AliasUnique decide: the alias is marked even when refused or filtered
		/// out as non-favourite, so later components for it are skipped. Per-component errors are
		/// logged and skipped.
		/// </summary>
		private UbiList<IVariableReelleDto> FrontChercheVariablesReellesImplementation(Guid? idVariable, string[] themes, string[] groupes, bool valeurCalculee, bool favoris, UbiDate dateEffet, bool avecParametrage)
		{
			UbiDate datePrecedente = null;
			IMiseAJourPlanPaie majPrecedente = null;
			IMiseAJourPlanPaie majPrecedenteSansDecalage = null;
			try
			{
				SetDateEffet(dateEffet, ref datePrecedente, ref majPrecedente, ref majPrecedenteSansDecalage);
				UbiList<IVariableReelleDto> variablesReelles = PaieUbiList.PlanPaie.NewVariableReelleCollection();
				variablesReelles.SetSortCriteria(CstVariableReelleDto.SortedByThemePrioriteOrdre());
				UbiList<IProfil> profilsLies = null;
				if (idVariable.HasValue)
				{
					VariableObject variable = (VariableObject)MainManager.PlanPaieManager.GetVariableByPK(idVariable.Value);
					if (variable != null && AutoriseVariablePourProfil(variable, TypeProfil, true))
					{
						IVariableReelleDto variableReelle = variable.GetVariableReelle(this, ref profilsLies, null, null, avecParametrage);
						if (valeurCalculee)
						{
							CalculeVariableReelle(variable, this, ref variableReelle);
						}
						variablesReelles.AddIfNew(variableReelle);
					}
				}
				else
				{
					Hashtable aliasTraites = new Hashtable();
					UbiList<ComposanteVariableReelle> composantes = GetListeComposanteVariableReelle(themes, groupes);
					foreach (ComposanteVariableReelle composante in composantes)
					{
						try
						{
							VariableObject variable = composante.Variable as VariableObject;
							IAssociationThemeGroupe associationThemeGroupe = composante.AssoaciationThemeGroupe;
							IAssociationGroupeVariable associationGroupeVariable = composante.AssociationGroupeVariable;
							if (variable != null && !aliasTraites.ContainsKey(variable.AliasUnique))
							{
								if (AutoriseVariablePourProfil(variable, TypeProfil, true))
								{
									IVariableReelleDto variableReelle = variable.GetVariableReelle(this, ref profilsLies, associationThemeGroupe, associationGroupeVariable, avecParametrage);
									// The favourite test reads FrontFavori on the variable itself,
									// after the DTO has been built.
									if (!favoris || variable.FrontFavori)
									{
										if (valeurCalculee)
										{
											CalculeVariableReelle(variable, this, ref variableReelle);
										}
										variablesReelles.AddIfNew(variableReelle);
									}
								}
								aliasTraites.Add(variable.AliasUnique, null);
							}
						}
						catch (Exception ex)
						{
							UbiLog.Exception(ex);
						}
					}
				}
				return variablesReelles.Freeze();
			}
			finally
			{
				RestoreDateEffet(datePrecedente, majPrecedente, majPrecedenteSansDecalage);
			}
		}

		/// <summary>
		/// Wraps variable DTOs and then rubrique DTOs in element objects sorted by order within
		/// group; the same idElement is offered to both searches, and the nested variable search
		/// switches and restores the same date inside this one.
		/// </summary>
		private UbiList<IElementReel> FrontChercheElementsReelsImplementation(Guid? idElement, string[] themes, string[] groupes, bool valeurCalculee, bool favoris, UbiDate dateEffet, bool avecParametrage)
		{
			UbiDate datePrecedente = null;
			IMiseAJourPlanPaie majPrecedente = null;
			IMiseAJourPlanPaie majPrecedenteSansDecalage = null;
			try
			{
				SetDateEffet(dateEffet, ref datePrecedente, ref majPrecedente, ref majPrecedenteSansDecalage);
				UbiList<IElementReel> elementsReels = PaieUbiList.PlanPaie.NewElementReelCollection();
				elementsReels.SetSortCriteria(CstElementReel.SortedByOrdreDansGroupe());
				foreach (IVariableReelleDto variableReelle in FrontChercheVariablesReelles(idElement, themes, groupes, valeurCalculee, favoris, dateEffet, avecParametrage))
				{
					IElementReel elementReel = (IElementReel)PaieModel.Instance.PlanPaieModel.ElementReelModel.CreateObject(null, MainManager);
					elementReel.VariableReelle = variableReelle;
					elementsReels.Add(elementReel);
				}
				foreach (IRubriqueReelleDto rubriqueReelle in FrontChercheRubriquesReelles(idElement, themes, groupes, valeurCalculee, favoris, avecParametrage))
				{
					IElementReel elementReel = (IElementReel)PaieModel.Instance.PlanPaieModel.ElementReelModel.CreateObject(null, MainManager);
					elementReel.RubriqueReelle = rubriqueReelle;
					elementsReels.Add(elementReel);
				}
				return elementsReels;
			}
			finally
			{
				RestoreDateEffet(datePrecedente, majPrecedente, majPrecedenteSansDecalage);
			}
		}

		/// <summary>
		/// Lists every rubrique of the plan that has no DTO in this profile's chain, as a fresh DTO
		/// built from the rubrique and sorted by code.
		/// </summary>
		private UbiList<IRubriqueReelleDto> ChercheRubriquesDisponiblesSortedByCodeImplementation(UbiDate dateEffet)
		{
			UbiDate datePrecedente = null;
			IMiseAJourPlanPaie majPrecedente = null;
			IMiseAJourPlanPaie majPrecedenteSansDecalage = null;
			try
			{
				SetDateEffet(dateEffet, ref datePrecedente, ref majPrecedente, ref majPrecedenteSansDecalage);
				UbiList<IRubriqueReelleDto> rubriquesDisponibles = PaieUbiList.PlanPaie.NewRubriqueReelleCollection();
				rubriquesDisponibles.SetSortCriteria(CstRubriqueReelleDto.CodeRubrique);
				UbiList<IRubriqueReelleDto> rubriquesReelles = ChercheRubriquesReelles(null, _typeFiltreFront.Aucun, false, null, false);
				foreach (IRubrique rubrique in MainManager.PlanPaieManager.GetAllRubriques())
				{
					// The comparison is by rubrique id against the unfiltered search over this
					// profile and its linked profiles.
					if (rubriquesReelles.FirstElementSuchThat(CstRubriqueReelleDto.ScriptEgalIdRubrique(rubrique.InstanceId)) == null)
					{
						rubriquesDisponibles.Add((IRubriqueReelleDto)PaieModel.Instance.PlanPaieModel.RubriqueReelleDtoModel.CreateObject(rubrique, MainManager));
					}
				}
				return rubriquesDisponibles;
			}
			finally
			{
				RestoreDateEffet(datePrecedente, majPrecedente, majPrecedenteSansDecalage);
			}
		}

		/// <summary>
		/// Lists every modèle profile of the plan except this one and those already linked as
		/// modèles, matched by code, sorted by code.
		/// </summary>
		private UbiList<IProfilModele> ChercheProfilsModelesDisponiblesSortedByCodeImplementation(UbiDate dateEffet)
		{
			UbiDate datePrecedente = null;
			IMiseAJourPlanPaie majPrecedente = null;
			IMiseAJourPlanPaie majPrecedenteSansDecalage = null;
			try
			{
				SetDateEffet(dateEffet, ref datePrecedente, ref majPrecedente, ref majPrecedenteSansDecalage);
				UbiList<IProfilModele> profilsDisponibles = PaieUbiList.PlanPaie.NewProfilModeleCollection();
				profilsDisponibles.SetSortCriteria(CstProfilModele.Code);
				UbiList<IProfilModele> profilsModelesLies = ChercheProfilsModelesLies();
				foreach (IProfilModele profilModele in MainManager.PlanPaieManager.GetAllProfilsModeles())
				{
					if (profilModele != this && profilsModelesLies.FirstElementSuchThat(CstProfilModele.ScriptEgalCode(profilModele.Code)) == null)
					{
						profilsDisponibles.Add(profilModele);
					}
				}
				return profilsDisponibles;
			}
			finally
			{
				RestoreDateEffet(datePrecedente, majPrecedente, majPrecedenteSansDecalage);
			}
		}

		private bool EcritRubriqueReelleImplementation(IRubriqueReelleDto oldRubriqueReelle, IRubriqueReelleDto newRubriqueReelle)
		{
			return EcritRubriqueReelle(oldRubriqueReelle, newRubriqueReelle, null, null);
		}

		/// <summary>
		/// Throws on a null DTO. Each field is written only when the new value is set and differs;
		/// Base, rates and amounts must also differ for ScriptEngineHelper.ScriptDecimalEquality,
		/// so strings it reports as equal count as unchanged. The element is created on the first
		/// changed field. Rates go through PaieScriptHelper.EcritSwitch with param and key, merged
		/// into the current rate only when the element is for the current payslip version.
		/// </summary>
		public bool EcritRubriqueReelle(IRubriqueReelleDto oldRubriqueReelle, IRubriqueReelleDto newRubriqueReelle, string param, string key)
		{
			bool modifie = false;
			if (oldRubriqueReelle == null || newRubriqueReelle == null)
			{
				throw new UbiException("Invalid parameters : EcritRubriqueReelle method.");
			}
			IElementProfilRub element = GetFromElementsProfilRub(newRubriqueReelle.Rubrique.InstanceId);
			if (newRubriqueReelle.Libelle != null && newRubriqueReelle.Libelle != oldRubriqueReelle.Libelle)
			{
				if (element == null)
				{
					element = AddElementProfilRubAndCheckId(newRubriqueReelle.Rubrique.InstanceId);
				}
				element.Libelle = newRubriqueReelle.Libelle;
				modifie = true;
			}
			if (newRubriqueReelle.Base != null && newRubriqueReelle.Base != oldRubriqueReelle.Base && !ScriptEngineHelper.ScriptDecimalEquality(newRubriqueReelle.Base, oldRubriqueReelle.Base))
			{
				if (element == null)
				{
					element = AddElementProfilRubAndCheckId(newRubriqueReelle.Rubrique.InstanceId);
				}
				element.Base = newRubriqueReelle.Base;
				modifie = true;
			}
			if (newRubriqueReelle.TauxSalarial != null && newRubriqueReelle.TauxSalarial != oldRubriqueReelle.TauxSalarial && !ScriptEngineHelper.ScriptDecimalEquality(newRubriqueReelle.TauxSalarial, oldRubriqueReelle.TauxSalarial))
			{
				if (element == null)
				{
					element = AddElementProfilRubAndCheckId(newRubriqueReelle.Rubrique.InstanceId);
				}
				// An element from another payslip version contributes no existing rate, so
				// EcritSwitch starts from null.
				string tauxSalarialActuel = element.IsForCurrentPayslipVersion ? element.TauxSalarial : null;
				element.TauxSalarial = PaieScriptHelper.EcritSwitch(tauxSalarialActuel, param, key, newRubriqueReelle.TauxSalarial);
				modifie = true;
			}
			if (newRubriqueReelle.MontantSalarial != null && newRubriqueReelle.MontantSalarial != oldRubriqueReelle.MontantSalarial && !ScriptEngineHelper.ScriptDecimalEquality(newRubriqueReelle.MontantSalarial, oldRubriqueReelle.MontantSalarial))
			{
				if (element == null)
				{
					element = AddElementProfilRubAndCheckId(newRubriqueReelle.Rubrique.InstanceId);
				}
				element.MontantSalarial = newRubriqueReelle.MontantSalarial;
				modifie = true;
			}
			if (newRubriqueReelle.TauxPatronal != null && newRubriqueReelle.TauxPatronal != oldRubriqueReelle.TauxPatronal && !ScriptEngineHelper.ScriptDecimalEquality(newRubriqueReelle.TauxPatronal, oldRubriqueReelle.TauxPatronal))
			{
				if (element == null)
				{
					element = AddElementProfilRubAndCheckId(newRubriqueReelle.Rubrique.InstanceId);
				}
				string tauxPatronalActuel = element.IsForCurrentPayslipVersion ? element.TauxPatronal : null;
				element.TauxPatronal = PaieScriptHelper.EcritSwitch(tauxPatronalActuel, param, key, newRubriqueReelle.TauxPatronal);
				modifie = true;
			}
			if (newRubriqueReelle.MontantPatronal != null && newRubriqueReelle.MontantPatronal != oldRubriqueReelle.MontantPatronal && !ScriptEngineHelper.ScriptDecimalEquality(newRubriqueReelle.MontantPatronal, oldRubriqueReelle.MontantPatronal))
			{
				if (element == null)
				{
					element = AddElementProfilRubAndCheckId(newRubriqueReelle.Rubrique.InstanceId);
				}
				element.MontantPatronal = newRubriqueReelle.MontantPatronal;
				modifie = true;
			}
			if (newRubriqueReelle.DateRegularisation != null && newRubriqueReelle.DateRegularisation != oldRubriqueReelle.DateRegularisation)
			{
				if (element == null)
				{
					element = AddElementProfilRubAndCheckId(newRubriqueReelle.Rubrique.InstanceId);
				}
				element.DateRegularisation = newRubriqueReelle.DateRegularisation;
				modifie = true;
			}
			if (newRubriqueReelle.FrontActivee != oldRubriqueReelle.FrontActivee)
			{
				// Activation and favourite flags are written on the rubrique itself, not on the
				// profile element, so they affect every profile.
				newRubriqueReelle.Rubrique.FrontActivee = newRubriqueReelle.FrontActivee;
				modifie = true;
			}
			if (newRubriqueReelle.FrontFavori != oldRubriqueReelle.FrontFavori)
			{
				newRubriqueReelle.Rubrique.FrontFavori = newRubriqueReelle.FrontFavori;
				modifie = true;
			}
			return modifie;
		}

		/// <summary>
		/// A non-empty alias returns at most that variable; an empty or null alias returns every
		/// variable of the plan. Neither path applies the level or affectation filters.
		/// </summary>
		private UbiList<IVariableReelleDto> ChercheVariablesReellesByCodeImplementation(string aliasUnique, UbiDate dateEffet)
		{
			UbiDate datePrecedente = null;
			IMiseAJourPlanPaie majPrecedente = null;
			IMiseAJourPlanPaie majPrecedenteSansDecalage = null;
			try
			{
				SetDateEffet(dateEffet, ref datePrecedente, ref majPrecedente, ref majPrecedenteSansDecalage);
				IListeVariablesReellesDto liste = (IListeVariablesReellesDto)PaieModel.Instance.PlanPaieModel.ListeVariablesReellesDtoModel.CreateObject(null, MainManager);
				UbiList<IProfil> profilsLies = null;
				if (!string.IsNullOrEmpty(aliasUnique))
				{
					VariableObject variable = (VariableObject)MainManager.PlanPaieManager.GetVariableByAliasUnique(aliasUnique);
					if (variable != null)
					{
						liste.Liste.AddIfNew(variable.GetVariableReelle(this, ref profilsLies, null, null, false));
					}
				}
				else
				{
					foreach (VariableObject variable in MainManager.PlanPaieManager.GetAllVariables())
					{
						liste.Liste.AddIfNew(variable.GetVariableReelle(this, ref profilsLies, null, null, false));
					}
				}
				return liste.Liste.Freeze();
			}
			finally
			{
				RestoreDateEffet(datePrecedente, majPrecedente, majPrecedenteSansDecalage);
			}
		}

		/// <summary>
		/// Throws on a null DTO. The value counts as changed when either side is null or Equals
		/// reports a difference, so two null values still lead to a write. Flags go onto the
		/// variable itself.
		/// </summary>
		private bool EcritVariableReelleImplementation(IVariableReelleDto oldVariableReelle, IVariableReelleDto newVariableReelle)
		{
			bool modifie = false;
			if (oldVariableReelle == null || newVariableReelle == null)
			{
				throw new UbiException("Invalid parameters : EcritVariableReelle method.");
			}
			IElementProfilVariable element = GetFromElementsProfilVariable(newVariableReelle.Variable.InstanceId);
			if (newVariableReelle.Valeur == null || oldVariableReelle.Valeur == null || !newVariableReelle.Valeur.Equals(oldVariableReelle.Valeur))
			{
				if (element == null)
				{
					element = AddElementProfilVariableAndCheckId(newVariableReelle.Variable.InstanceId);
				}
				element.Valeur = newVariableReelle.Valeur;
				modifie = true;
			}
			if (newVariableReelle.FrontActivee != oldVariableReelle.FrontActivee)
			{
				newVariableReelle.Variable.FrontActivee = newVariableReelle.FrontActivee;
				modifie = true;
			}
			if (newVariableReelle.FrontFavori != oldVariableReelle.FrontFavori)
			{
				newVariableReelle.Variable.FrontFavori = newVariableReelle.FrontFavori;
				modifie = true;
			}
			return modifie;
		}

		/// <summary>
		/// Niveau Aucun keeps every level and sorts the list by Niveau; any other niveau keeps only
		/// variables of that level. Both paths then apply the affectation rule and
		/// ProfilAutorisePourVariable with this profile's type and toutes.
		/// </summary>
		private UbiList<IVariableReelleDto> ChercheVariablesReellesByNiveauImplementation(bool toutes, TypeProfilEnum niveau, UbiDate dateEffet)
		{
			UbiDate datePrecedente = null;
			IMiseAJourPlanPaie majPrecedente = null;
			IMiseAJourPlanPaie majPrecedenteSansDecalage = null;
			try
			{
				SetDateEffet(dateEffet, ref datePrecedente, ref majPrecedente, ref majPrecedenteSansDecalage);
				IListeVariablesReellesDto liste = (IListeVariablesReellesDto)PaieModel.Instance.PlanPaieModel.ListeVariablesReellesDtoModel.CreateObject(null, MainManager);
				if (niveau == TypeProfilEnum.Aucun)
				{
					liste.Liste.SetSortCriteria(CstVariableReelleDto.Niveau);
				}
				UbiList<IProfil> profilsLies = null;
				foreach (VariableObject variable in MainManager.PlanPaieManager.GetAllVariables())
				{
					if (niveau == TypeProfilEnum.Aucun || variable.Niveau == niveau)
					{
						if (AutoriseVariablePourProfil(variable, TypeProfil, toutes))
						{
							liste.Liste.AddIfNew(variable.GetVariableReelle(this, ref profilsLies, null, null, false));
						}
					}
				}
				return liste.Liste.Freeze();
			}
			finally
			{
				RestoreDateEffet(datePrecedente, majPrecedente, majPrecedenteSansDecalage);
			}
		}

		/// <summary>
		/// Null when there is no association or it belongs to another payslip version.
		/// </summary>
		private IAssociationProfilRub GetAssociationProfilRubriqueByRubriqueImplementation(Guid idRubrique)
		{
			IAssociationProfilRub association = GetFromAssociationsProfilRub(idRubrique);
			if (association == null || !association.IsForCurrentPayslipVersion)
			{
				return null;
			}
			return association;
		}

		private IAssociationProfilSousProfil GetAssociationProfilSousProfilBySousProfilImplementation(Guid idSousProfil)
		{
			IAssociationProfilSousProfil association = GetFromAssociationsProfilSousProfil(idSousProfil);
			if (association == null || !association.IsForCurrentPayslipVersion)
			{
				return null;
			}
			return association;
		}

		private IElementProfilCompteur GetElementProfilCompteurByCompteurImplementation(Guid idCompteur)
		{
			// Unlike the rubrique and variable lookups, no payslip-version check is applied here.
			return GetFromElementsProfilCompteur(idCompteur);
		}

		private IElementProfilRub GetElementProfilRubriqueByRubriqueImplementation(Guid idRubrique)
		{
			IElementProfilRub element = GetFromElementsProfilRub(idRubrique);
			if (element == null || !element.IsForCurrentPayslipVersion)
			{
				return null;
			}
			return element;
		}

		private IElementProfilVariable GetElementProfilVariableByVariableImplementation(Guid idVariable)
		{
			IElementProfilVariable element = GetFromElementsProfilVariable(idVariable);
			if (element == null || !element.IsForCurrentPayslipVersion)
			{
				return null;
			}
			return element;
		}

		private IAssociationProfilSousProfil GetAssociationProfilSousProfilByPrioriteImplementation(int priorite)
		{
			// Only the first association carrying that priority is examined; if it belongs to
			// another payslip version the result is null.
			IAssociationProfilSousProfil association = AssociationsProfilSousProfil.FirstElementSuchThat(CstAssociationProfilSousProfil.ScriptEgalPriorite(priorite));
			if (association == null || !association.IsForCurrentPayslipVersion)
			{
				return null;
			}
			return association;
		}

		/// <summary>
		/// filtreVersion false returns the stored collection itself; true builds a new list with
		/// only current-version associations.
		/// </summary>
		private UbiList<IAssociationProfilRub> GetAssociationsProfilRubImplementation(bool filtreVersion)
		{
			if (!filtreVersion)
			{
				return AssociationsProfilRub;
			}
			UbiList<IAssociationProfilRub> associations = PaieUbiList.PlanPaie.NewAssociationProfilRubCollection();
			foreach (IAssociationProfilRub association in AssociationsProfilRub)
			{
				if (association.IsForCurrentPayslipVersion)
				{
					associations.Add(association);
				}
			}
			return associations;
		}

		private UbiList<IAssociationProfilSousProfil> GetAssociationsProfilSousProfilImplementation(bool filtreVersion)
		{
			if (!filtreVersion)
			{
				return AssociationsProfilSousProfil;
			}
			UbiList<IAssociationProfilSousProfil> associations = PaieUbiList.PlanPaie.NewAssociationProfilSousProfilCollection();
			foreach (IAssociationProfilSousProfil association in AssociationsProfilSousProfil)
			{
				if (association.IsForCurrentPayslipVersion)
				{
					associations.Add(association);
				}
			}
			return associations;
		}

		private UbiList<IAssociationProfilVariable> GetAssociationsProfilVariableImplementation(bool filtreVersion)
		{
			if (!filtreVersion)
			{
				return AssociationsProfilVariable;
			}
			UbiList<IAssociationProfilVariable> associations = PaieUbiList.PlanPaie.NewAssociationProfilVariableCollection();
			foreach (IAssociationProfilVariable association in AssociationsProfilVariable)
			{
				if (association.IsForCurrentPayslipVersion)
				{
					associations.Add(association);
				}
			}
			return associations;
		}

		private UbiList<IElementProfilRub> GetElementsProfilRubImplementation(bool filtreVersion)
		{
			if (!filtreVersion)
			{
				return ElementsProfilRub;
			}
			UbiList<IElementProfilRub> elements = PaieUbiList.PlanPaie.NewElementProfilRubCollection();
			foreach (IElementProfilRub element in ElementsProfilRub)
			{
				if (element.IsForCurrentPayslipVersion)
				{
					elements.Add(element);
				}
			}
			return elements;
		}

		private UbiList<IElementProfilVariable> GetElementsProfilVariableImplementation(bool filtreVersion)
		{
			if (!filtreVersion)
			{
				return ElementsProfilVariable;
			}
			UbiList<IElementProfilVariable> elements = PaieUbiList.PlanPaie.NewElementProfilVariableCollection();
			foreach (IElementProfilVariable element in ElementsProfilVariable)
			{
				if (element.IsForCurrentPayslipVersion)
				{
					elements.Add(element);
				}
			}
			return elements;
		}

		/// <summary>
		/// The filtered variant reads associations directly instead of the indirect collection, so
		/// it can check each association's version.
		/// </summary>
		private UbiList<IRubrique> GetRubriquesAssocieesImplementation(bool filtreVersion)
		{
			if (!filtreVersion)
			{
				return RubriquesAssociees;
			}
			UbiList<IRubrique> rubriques = PaieUbiList.PlanPaie.NewRubriqueCollection();
			foreach (IAssociationProfilRub association in AssociationsProfilRub)
			{
				if (association.IsForCurrentPayslipVersion)
				{
					rubriques.Add(association.Rubrique);
				}
			}
			return rubriques;
		}

		/// <summary>
		/// Filtered variant reads rubriques from the current-version override elements.
		/// </summary>
		private UbiList<IRubrique> GetRubriquesModifieesImplementation(bool filtreVersion)
		{
			if (!filtreVersion)
			{
				return RubriquesModifiees;
			}
			UbiList<IRubrique> rubriques = PaieUbiList.PlanPaie.NewRubriqueCollection();
			foreach (IElementProfilRub element in ElementsProfilRub)
			{
				if (element.IsForCurrentPayslipVersion)
				{
					rubriques.Add(element.Rubrique);
				}
			}
			return rubriques;
		}

		/// <summary>
		/// Filtered variant reads sub-profiles from the current-version associations, in stored
		/// order rather than by priority.
		/// </summary>
		private UbiList<IProfilModele> GetSousProfilsAssociesImplementation(bool filtreVersion)
		{
			if (!filtreVersion)
			{
				return SousProfilsAssocies;
			}
			UbiList<IProfilModele> sousProfils = PaieUbiList.PlanPaie.NewProfilModeleCollection();
			foreach (IAssociationProfilSousProfil association in AssociationsProfilSousProfil)
			{
				if (association.IsForCurrentPayslipVersion)
				{
					sousProfils.Add(association.SousProfil);
				}
			}
			return sousProfils;
		}

		private UbiList<IVariable> GetVariablesAssocieesImplementation(bool filtreVersion)
		{
			if (!filtreVersion)
			{
				return VariablesAssociees;
			}
			UbiList<IVariable> variables = PaieUbiList.PlanPaie.NewVariableCollection();
			foreach (IAssociationProfilVariable association in AssociationsProfilVariable)
			{
				if (association.IsForCurrentPayslipVersion)
				{
					variables.Add(association.Variable);
				}
			}
			return variables;
		}

		private UbiList<IVariable> GetVariablesModifieesImplementation(bool filtreVersion)
		{
			if (!filtreVersion)
			{
				return VariablesModifiees;
			}
			UbiList<IVariable> variables = PaieUbiList.PlanPaie.NewVariableCollection();
			foreach (IElementProfilVariable element in ElementsProfilVariable)
			{
				if (element.IsForCurrentPayslipVersion)
				{
					variables.Add(element.Variable);
				}
			}
			return variables;
		}

		/// <summary>
		/// The date is switched, and later restored, only when dateEffet is given. A null value or
		/// unknown alias returns false. The old DTO includes computed values, so the comparison is
		/// against what the user sees: with a bulletin value of 10, entering "10" returns false and
		/// writes nothing. Otherwise a fresh DTO carries the parsed value into EcritVariableReelle.
		/// </summary>
		private bool EcritElementVariableImplementation(string aliasUnique, string valeur, UbiDate dateEffet)
		{
			UbiDate datePrecedente = null;
			IMiseAJourPlanPaie majPrecedente = null;
			IMiseAJourPlanPaie majPrecedenteSansDecalage = null;
			try
			{
				if (dateEffet != null)
				{
					SetDateEffet(dateEffet, ref datePrecedente, ref majPrecedente, ref majPrecedenteSansDecalage);
				}
				if (valeur == null)
				{
					return false;
				}
				VariableObject variable = (VariableObject)MainManager.PlanPaieManager.GetVariableByAliasUnique(aliasUnique);
				if (variable == null)
				{
					return false;
				}
				UbiList<IProfil> profilsLies = null;
				IVariableReelleDto ancienneVariableReelle = variable.GetVariableReelle(this, ref profilsLies, null, null, false);
				CalculeVariableReelle(variable, this, ref ancienneVariableReelle);
				// The text is parsed by the variable's own variant type; the new error container
				// is not read afterwards.
				UbiVariant nouvelleValeur = variable.Valeur.NewVariantFromEditValue(valeur, new UbiErrorContainer());
				if (nouvelleValeur.Equals(ancienneVariableReelle.Valeur))
				{
					return false;
				}
				IVariableReelleDto nouvelleVariableReelle = variable.GetVariableReelle(this, ref profilsLies, null, null, false);
				nouvelleVariableReelle.Valeur = nouvelleValeur;
				return EcritVariableReelle(ancienneVariableReelle, nouvelleVariableReelle);
			}
			finally
			{
				if (dateEffet != null)
				{
					RestoreDateEffet(datePrecedente, majPrecedente, majPrecedenteSansDecalage);
				}
			}
		}

		/// <summary>
		/// Writes the decimal as text into the field named by typeValeur; any other ElementEnum
		/// value leaves the DTO unchanged.
		/// </summary>
		private void RemplitElement(IRubriqueReelleDto rubriqueReelle, ElementEnum typeValeur, decimal valeur)
		{
			switch (typeValeur)
			{
				case ElementEnum.Base:
					rubriqueReelle.Base = valeur.ToString();
					break;
				case ElementEnum.TauxSalarial:
					rubriqueReelle.TauxSalarial = valeur.ToString();
					break;
				case ElementEnum.MontantSalarial:
					rubriqueReelle.MontantSalarial = valeur.ToString();
					break;
				case ElementEnum.TauxPatronal:
					rubriqueReelle.TauxPatronal = valeur.ToString();
					break;
				case ElementEnum.MontantPatronal:
					rubriqueReelle.MontantPatronal = valeur.ToString();
					break;
			}
		}

		/// <summary>
		/// Unknown rubrique codes return false. An établissement profile writing a rate on a
		/// rate-based cotisation takes the convention path: the code comes from the argument or
		/// from the établissement's principal convention (false when none). The convention
		/// profile's rates override this profile's unless they come from établissement or société
		/// level, and the write goes through the "SwitchCodeConvention" switch. Example: empty code
		/// with principal convention "CC1" writes the rate under key "CC1".
		/// </summary>
		private bool EcritElementRubriqueImplementation(string codeRubrique, ElementEnum typeValeur, decimal valeur, string codeConvention)
		{
			IRubrique rubrique = MainManager.PlanPaieManager.GetRubriqueBySK(codeRubrique);
			if (rubrique == null)
			{
				return false;
			}
			UbiList<IProfil> profilsLies = null;
			IRubriqueReelleDto nouvelleRubriqueReelle = null;
			IRubriqueReelleDto rubriqueReelle = null;
			if (rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation && rubrique.ModeCalcul != ModeCalculEnum.Montant && rubrique.ModeCalcul != ModeCalculEnum.BaseMontant && TypeProfil == TypeProfilEnum.Etablissement)
			{
				if (typeValeur == ElementEnum.TauxPatronal || typeValeur == ElementEnum.TauxSalarial)
				{
					IConventionCollective conventionCollective = null;
					if (string.IsNullOrEmpty(codeConvention))
					{
						// The cast relies on a profile of type Etablissement implementing
						// IEtablissementProfil; otherwise it throws.
						IEtablissement etablissement = ((IEtablissementProfil)this).Etablissement;
						if (etablissement != null)
						{
							IEtablissementParametres parametres = etablissement.EtablissementParametres;
							if (parametres != null)
							{
								conventionCollective = parametres.ConventionCollectivePrincipale;
								if (conventionCollective != null)
								{
									codeConvention = conventionCollective.Code;
								}
							}
						}
						if (string.IsNullOrEmpty(codeConvention))
						{
							return false;
						}
					}
					else
					{
						// A code that matches no convention leaves conventionCollective null, so
						// the method falls through to the general path below.
						conventionCollective = MainManager.InfosGlobalesManager.GetConventionCollectiveBySK(codeConvention);
					}
					if (conventionCollective != null)
					{
						IConventionCollectiveProfil conventionCollectiveProfil = conventionCollective.ConventionCollectiveProfil;
						UbiList<IProfil> profilsLiesConvention = null;
						IRubriqueReelleDto rubriqueReelleConvention = rubrique.GetRubriqueReelle(conventionCollectiveProfil, ref profilsLiesConvention, null, null, false, "SwitchCodeConvention", codeConvention);
						rubriqueReelle = rubrique.GetRubriqueReelle(this, ref profilsLies, null, null, false, "SwitchCodeConvention", codeConvention);
						if (rubriqueReelleConvention.TauxPatronalOrigine != null && !(rubriqueReelle.TauxPatronalOrigine is IEtablissementProfil) && !(rubriqueReelle.TauxPatronalOrigine is ISocieteProfil))
						{
							rubriqueReelle.TauxPatronal = rubriqueReelleConvention.TauxPatronal;
							rubriqueReelle.TauxPatronalOrigine = rubriqueReelleConvention.TauxPatronalOrigine;
						}
						if (rubriqueReelleConvention.TauxSalarialOrigine != null && !(rubriqueReelle.TauxSalarialOrigine is IEtablissementProfil) && !(rubriqueReelle.TauxSalarialOrigine is ISocieteProfil))
						{
							rubriqueReelle.TauxSalarial = rubriqueReelleConvention.TauxSalarial;
							rubriqueReelle.TauxSalarialOrigine = rubriqueReelleConvention.TauxSalarialOrigine;
						}
						// The edited DTO is a duplicate of the merged one, so EcritRubriqueReelle
						// sees only the single changed field as modified.
						nouvelleRubriqueReelle = rubriqueReelle.DupliqueRubriqueReelle();
						RemplitElement(nouvelleRubriqueReelle, typeValeur, valeur);
						return EcritRubriqueReelle(rubriqueReelle, nouvelleRubriqueReelle, "SwitchCodeConvention", codeConvention);
					}
				}
			}
			rubriqueReelle = rubrique.GetRubriqueReelle(this, ref profilsLies, null, null, false);
			// The general path includes bulletin-computed values in the old DTO before duplicating
			// it, then writes without a switch key.
			CalculeRubriqueReelle(rubrique, this, ref rubriqueReelle);
			nouvelleRubriqueReelle = rubriqueReelle.DupliqueRubriqueReelle();
			RemplitElement(nouvelleRubriqueReelle, typeValeur, valeur);
			return EcritRubriqueReelle(rubriqueReelle, nouvelleRubriqueReelle);
		}

		#endregion
	}
}
