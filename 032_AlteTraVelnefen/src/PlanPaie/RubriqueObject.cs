/*
 * Represents a pay item of the pay plan: formulas for base, rates and amounts, conditions, months,
 * declaration codes and qualifiers, links to a body, a bracket, a base variable and a sub-risk,
 * and its versions. Many-to-many relations are held as association objects. Each Add method
 * creates one through the owning module's manager and stamps both ids, the Associations lists
 * return them, and plain lists such as Profils reach through them with GetIndirectCollection.
 * Heavier work goes to a lazily built RubriqueHelperObject, while the declaration code chain runs
 * here: GetOrganisme feeds GetCodeDUCS, which feeds GetCodeDUCSRetraite, which gates
 * GetCodesRetraite.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie.Editions;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable()]
	public sealed partial class RubriqueObject : AlteTra.Velnefen.Main.PaieObject, IRubrique
	{
		/// <summary>
		/// Reached indirectly through the same Links associations returned by the Links property.
		/// AddCalculDonneeRegularisation creates the entries it walks.
		/// </summary>
		public UbiList<ICalculDonneeRegularisation> CalculDonneeRegularisation
		{
			get { return (UbiList<ICalculDonneeRegularisation>)GetIndirectCollection(Model.LinksProperty); }
		}

		/// <summary>
		/// The computed data at the far end of the AssociationsCalculDonneeRubrique links;
		/// AddCalculsDonnees creates those links.
		/// </summary>
		public UbiList<ICalculDonnee> CalculsDonnees
		{
			get { return (UbiList<ICalculDonnee>)GetIndirectCollection(Model.AssociationsCalculDonneeRubriqueProperty); }
		}

		/// <summary>
		/// The groups at the far end of the group associations. It is the indirect view of
		/// AssociationsGroupeRubrique.
		/// </summary>
		public UbiList<IGroupeVariable> Groupes
		{
			get { return (UbiList<IGroupeVariable>)GetIndirectCollection(Model.AssociationsGroupeRubriqueProperty); }
		}


		/// <summary>
		/// Computed on each read by the shared helper from this object and its manager, as on the
		/// risk; nothing is stored.
		/// </summary>
		public bool? ForceSansDecalagePlanPaie
		{
			get { return PaieHelperObject.ForceSansDecalagePaie(this, MainManager); }
		}

		/// <summary>
		/// The declarations manager creates the association, and both ids are stamped on it. It is
		/// returned and not added to any list here. The argument must not be null, because its
		/// InstanceId is read.
		/// </summary>
		public IAssociationCalculDonneeRubriqueRegularisation AddCalculDonneeRegularisation(ICalculDonneeRegularisation calculDonneeRegularisation)
		{
			IAssociationCalculDonneeRubriqueRegularisation association = MainManager.DeclarationsManager.CreateAssociationCalculDonneeRubriqueRegularisation();
			association.IdRubrique = InstanceId;
			association.IdCalculDonneeRegularisation = calculDonneeRegularisation.InstanceId;
			return association;
		}

		/// <summary>
		/// Same pattern: the declarations manager creates the link, this pay item's InstanceId goes
		/// into IdRubrique and the given object's id into IdCalculDonnee.
		/// </summary>
		public IAssociationCalculDonneeRubrique AddCalculsDonnees(ICalculDonnee calculDonnee)
		{
			IAssociationCalculDonneeRubrique association = MainManager.DeclarationsManager.CreateAssociationCalculDonneeRubrique();
			association.IdRubrique = InstanceId;
			association.IdCalculDonnee = calculDonnee.InstanceId;
			return association;
		}

		/// <summary>
		/// The plan manager creates the total link. It can be read back through
		/// AssociationsCumulRub, or through GetFromAssociationsCumulRub with the total's id.
		/// </summary>
		public IAssociationCumulRub AddCumuls(ICumul cumul)
		{
			IAssociationCumulRub association = MainManager.PlanPaieManager.CreateAssociationCumulRub();
			association.IdRubrique = InstanceId;
			association.IdCumul = cumul.InstanceId;
			return association;
		}

		/// <summary>
		/// Entry links are created by the accounting manager, not the plan manager. This matches
		/// the accounting model index used in GetFromAssociationsEcritureRub.
		/// </summary>
		public IAssociationEcritureRub AddEcritures(IEcriture ecriture)
		{
			IAssociationEcritureRub association = MainManager.ComptabiliteManager.CreateAssociationEcritureRub();
			association.IdRubrique = InstanceId;
			association.IdEcriture = ecriture.InstanceId;
			return association;
		}

		/// <summary>
		/// The plan manager creates the group link. GetFromAssociationsGroupeRubrique finds it
		/// again by this pay item and the group id.
		/// </summary>
		public IAssociationGroupeRubrique AddGroupes(IGroupeVariable groupeVariable)
		{
			IAssociationGroupeRubrique association = MainManager.PlanPaieManager.CreateAssociationGroupeRubrique();
			association.IdRubrique = InstanceId;
			association.IdGroupeVariable = groupeVariable.InstanceId;
			return association;
		}

		/// <summary>
		/// AddProfils and AddProfilsModificateurs both take a profile but build different objects:
		/// an IAssociationProfilRub here, and an IElementProfilRub in the next method.
		/// </summary>
		public IAssociationProfilRub AddProfils(IProfil profil)
		{
			IAssociationProfilRub association = MainManager.PlanPaieManager.CreateAssociationProfilRub();
			association.IdRubrique = InstanceId;
			association.IdProfil = profil.InstanceId;
			return association;
		}

		/// <summary>
		/// The local variable is named association but holds an element. It is read back through
		/// ElementsProfilRub or GetFromElementsProfilRub.
		/// </summary>
		public IElementProfilRub AddProfilsModificateurs(IProfil profil)
		{
			IElementProfilRub association = MainManager.PlanPaieManager.CreateElementProfilRub();
			association.IdRubrique = InstanceId;
			association.IdProfil = profil.InstanceId;
			return association;
		}


		/// <summary>
		/// Secondary index keys, in order: pay item id, nature, unit, computed data id. For
		/// example, nature "A", unit "B" and data id D are looked up as (InstanceId, "A", "B", D).
		/// </summary>
		public IAssociationCalculDonneeRubrique GetFromAssociationsCalculDonneeRubrique(string nature, string unite, Guid idCalculDonnee)
		{
			UbiIndex index = World.DeclarationsModel.AssociationCalculDonneeRubriqueModel.SecondaryKey;
			return (IAssociationCalculDonneeRubrique)index.GetFirstThat(MainManagerObject, InstanceId, nature, unite, idCalculDonnee);
		}


		/// <summary>
		/// Deletes everything held through the Versions relation in one bulk call.
		/// </summary>
		public void DeleteAllVersions()
		{
			BulkDeleteRelatedInstances(this.Model.VersionsProperty);
		}

		/// <summary>
		/// Forwards to the helper. typeListe is cast between two different TousProfilsEnum types,
		/// so the cast depends on their underlying numeric values lining up.
		/// </summary>
		public UbiList<IRubriqueReelleDto> ChercheRubriquesReellesLiees(TypeProfilEnum typeProfil, TousProfilsEnum typeListe)
		{
			return this.Helper.ChercheRubriquesReellesLiees(typeProfil, (ProfilHelperObject.TousProfilsEnum)typeListe);
		}

		/// <summary>
		/// This method and the ones down to Recopie only forward to Helper, so their results depend
		/// entirely on RubriqueHelperObject.
		/// </summary>
		public IAssociationGroupeRubrique GetAssociationGroupeRubriqueByGroupe(Guid idGroupe)
		{
			return this.Helper.GetAssociationGroupeRubriqueByGroupe(idGroupe);
		}

		public UbiList<IAssociationCumulRub> GetAssociationsCumulRub(bool filtreVersion)
		{
			return this.Helper.GetAssociationsCumulRub(filtreVersion);
		}

		public UbiList<IAssociationProfilRub> GetAssociationsProfilRub(bool filtreVersion)
		{
			return this.Helper.GetAssociationsProfilRub(filtreVersion);
		}

		public UbiList<ICumul> GetCumuls(bool filtreVersion)
		{
			return this.Helper.GetCumuls(filtreVersion);
		}

		public UbiList<IElementProfilRub> GetElementsProfilRub(bool filtreVersion)
		{
			return this.Helper.GetElementsProfilRub(filtreVersion);
		}

		public UbiList<IProfil> GetProfils(bool filtreVersion)
		{
			return this.Helper.GetProfils(filtreVersion);
		}

		public UbiList<IProfil> GetProfilsModificateurs(bool filtreVersion)
		{
			return this.Helper.GetProfilsModificateurs(filtreVersion);
		}

		public void InitialiseEdition(IListeRubriques etatRubriques)
		{
			this.Helper.InitialiseEdition(etatRubriques);
		}

		/// <summary>
		/// Forwarded as is; whether the copy is full or partial follows the totale flag in the
		/// helper.
		/// </summary>
		public void Recopie(Guid idRubrique, bool totale)
		{
			this.Helper.Recopie(idRubrique, totale);
		}


		/// <summary>
		/// Explicit implementation for generic version code. The setter casts to IRubriqueVersion,
		/// so a version of another entity type throws InvalidCastException.
		/// </summary>
		AlteTra.Model.PlanPaie.IVersion AlteTra.Model.PlanPaie.IEntiteVersions.VersionEnCours
		{
			get { return this.VersionEnCours; }
			set { this.VersionEnCours = (IRubriqueVersion)value; }
		}

		/// <summary>
		/// Exposes the typed Versions list as IVersion items through UbiList.Convert.
		/// </summary>
		Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IVersion> AlteTra.Model.PlanPaie.IEntiteVersions.Versions
		{
			get { return Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IVersion>.Convert(this.Versions); }
		}

		/// <summary>
		/// Excluded from serialization, so a deserialized pay item starts with a null field and the
		/// Helper getter builds a new helper on the next read.
		/// </summary>
		[NonSerialized]
		private AlteTra.Model.PlanPaie.RubriqueHelperObject _helper;
		public AlteTra.Model.PlanPaie.RubriqueHelperObject Helper
		{
			// Built on first read with this pay item as its subject, then reused for every later
			// forwarded call.
			get { return _helper ?? (_helper = new AlteTra.Model.PlanPaie.RubriqueHelperObject(this)); }
		}

		[Serializable()]
		public new sealed partial class Factory : RubriqueModel
		{
			/// <summary>
			/// Registers RubriqueObject under IRubrique and attaches a context built from this
			/// factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(RubriqueObject), "IRubrique")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new RubriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(RubriqueModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so instances only come from Factory.NewInstance.
		/// </summary>
		private RubriqueObject(RubriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		/// <summary>
		/// Stored as a long. GetOrdreRubriqueCliente returns it, and GetRubriqueSagePrecedente
		/// compares other items' orders against it.
		/// </summary>
		public long Ordre
		{
			get { return this.LongPropertyValue(this.Model.OrdreProperty); }
			set { this.SetLongPropertyValue(this.Model.OrdreProperty, value); }
		}

		/// <summary>
		/// The formulas are stored as strings. VerificationFormuleEtScripts runs ValidateExpression
		/// on Base, both rates, both amounts and both conditions.
		/// </summary>
		public string Base
		{
			get { return this.StringPropertyValue(this.Model.BaseProperty); }
			set { this.SetStringPropertyValue(this.Model.BaseProperty, value); }
		}

		public string TauxSalarial
		{
			get { return this.StringPropertyValue(this.Model.TauxSalarialProperty); }
			set { this.SetStringPropertyValue(this.Model.TauxSalarialProperty, value); }
		}

		public string MontantSalarial
		{
			get { return this.StringPropertyValue(this.Model.MontantSalarialProperty); }
			set { this.SetStringPropertyValue(this.Model.MontantSalarialProperty, value); }
		}

		public string TauxPatronal
		{
			get { return this.StringPropertyValue(this.Model.TauxPatronalProperty); }
			set { this.SetStringPropertyValue(this.Model.TauxPatronalProperty, value); }
		}

		public string MontantPatronal
		{
			get { return this.StringPropertyValue(this.Model.MontantPatronalProperty); }
			set { this.SetStringPropertyValue(this.Model.MontantPatronalProperty, value); }
		}

		public SensEnum Sens
		{
			get { return (SensEnum) this.EnumPropertyValue(this.Model.SensProperty); }
			set { this.SetEnumPropertyValue(this.Model.SensProperty, value); }
		}

		public ModeCalculEnum ModeCalcul
		{
			get { return (ModeCalculEnum) this.EnumPropertyValue(this.Model.ModeCalculProperty); }
			set { this.SetEnumPropertyValue(this.Model.ModeCalculProperty, value); }
		}

		public MoisEnum MoisInitialisation
		{
			get { return (MoisEnum) this.EnumPropertyValue(this.Model.MoisInitialisationProperty); }
			set { this.SetEnumPropertyValue(this.Model.MoisInitialisationProperty, value); }
		}

		public bool Active
		{
			get { return this.BooleanPropertyValue(this.Model.ActiveProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ActiveProperty, value); }
		}

		public TypeRubriqueEnum TypeRubrique
		{
			get { return (TypeRubriqueEnum) this.EnumPropertyValue(this.Model.TypeRubriqueProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeRubriqueProperty, value); }
		}

		public UbiDate DateRegularisation
		{
			get { return this.DatePropertyValue(this.Model.DateRegularisationProperty); }
			set { this.SetDatePropertyValue(this.Model.DateRegularisationProperty, value); }
		}

		public string ConditionApplication
		{
			get { return this.StringPropertyValue(this.Model.ConditionApplicationProperty); }
			set { this.SetStringPropertyValue(this.Model.ConditionApplicationProperty, value); }
		}

		/// <summary>
		/// There is no setter, so CodeTranche and CodeAssiette below can only be read through this
		/// class.
		/// </summary>
		public string CodeTranche
		{
			get { return this.StringPropertyValue(this.Model.CodeTrancheProperty); }
		}

		public string CodeAssiette
		{
			get { return this.StringPropertyValue(this.Model.CodeAssietteProperty); }
		}

		public MoisEnum MoisRegularisation
		{
			get { return (MoisEnum) this.EnumPropertyValue(this.Model.MoisRegularisationProperty); }
			set { this.SetEnumPropertyValue(this.Model.MoisRegularisationProperty, value); }
		}

		public MoisEnum MoisActivation
		{
			get { return (MoisEnum) this.EnumPropertyValue(this.Model.MoisActivationProperty); }
			set { this.SetEnumPropertyValue(this.Model.MoisActivationProperty, value); }
		}

		public string ConditionAffectation
		{
			get { return this.StringPropertyValue(this.Model.ConditionAffectationProperty); }
			set { this.SetStringPropertyValue(this.Model.ConditionAffectationProperty, value); }
		}

		public bool FrontSaisieElements
		{
			get { return this.BooleanPropertyValue(this.Model.FrontSaisieElementsProperty); }
			set { this.SetBooleanPropertyValue(this.Model.FrontSaisieElementsProperty, value); }
		}

		public bool FrontActivee
		{
			get { return this.BooleanPropertyValue(this.Model.FrontActiveeProperty); }
			set { this.SetBooleanPropertyValue(this.Model.FrontActiveeProperty, value); }
		}

		/// <summary>
		/// The nullable id is kept apart from the Assiette object reference further down, each in
		/// its own slot.
		/// </summary>
		public Guid? IdAssiette
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdAssietteProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdAssietteProperty, value); }
		}

		public Guid? IdTranche
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdTrancheProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdTrancheProperty, value); }
		}

		public string CodeDUCS
		{
			get { return this.StringPropertyValue(this.Model.CodeDUCSProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeDUCSProperty, value); }
		}

		/// <summary>
		/// Nullable enum. When it is null, GetOrganisme skips the establishment lookup. When no
		/// body is found, GetCodeDUCSRetraite uses this value as the body type.
		/// </summary>
		public TypeOrganismeEnum? TypeOrganisme
		{
			get { return (TypeOrganismeEnum?) this.EnumPropertyValue(this.Model.TypeOrganismeProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeOrganismeProperty, value); }
		}

		public Guid? IdOrganisme
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdOrganismeProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdOrganismeProperty, value); }
		}

		/// <summary>
		/// The typed current version. The explicit IEntiteVersions member above reads and writes
		/// this same property.
		/// </summary>
		public IRubriqueVersion VersionEnCours
		{
			get { return (IRubriqueVersion) this.GetPropertyValue(this.Model.VersionEnCoursProperty); }
			set { this.SetPropertyValue(this.Model.VersionEnCoursProperty, value); }
		}

		public bool ExclueGarantieNetAPayer
		{
			get { return this.BooleanPropertyValue(this.Model.ExclueGarantieNetAPayerProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ExclueGarantieNetAPayerProperty, value); }
		}

		public bool FrontFavori
		{
			get { return this.BooleanPropertyValue(this.Model.FrontFavoriProperty); }
			set { this.SetBooleanPropertyValue(this.Model.FrontFavoriProperty, value); }
		}

		public bool ReinitialisationSortieDuSalarie
		{
			get { return this.BooleanPropertyValue(this.Model.ReinitialisationSortieDuSalarieProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ReinitialisationSortieDuSalarieProperty, value); }
		}

		public string LibelleCodeDUCS
		{
			get { return this.StringPropertyValue(this.Model.LibelleCodeDUCSProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleCodeDUCSProperty, value); }
		}

		public string Aide
		{
			get { return this.StringPropertyValue(this.Model.AideProperty); }
			set { this.SetStringPropertyValue(this.Model.AideProperty, value); }
		}

		/// <summary>
		/// The id and the CodeDUCSEdi object reference are separate slots. GetCodeDUCS falls back
		/// to CodeDUCSEdi, and GetCodeDUCSRetraite falls back further to the plain CodeDUCS string.
		/// </summary>
		public Guid? IdCodeDUCS
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdCodeDUCSProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCodeDUCSProperty, value); }
		}

		public string LibelleCourt
		{
			get { return this.StringPropertyValue(this.Model.LibelleCourtProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleCourtProperty, value); }
		}

		public string CodeInseeCommune
		{
			get { return this.StringPropertyValue(this.Model.CodeInseeCommuneProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeInseeCommuneProperty, value); }
		}

		/// <summary>
		/// This qualifier and those down to CodeConditionSpecialeCotisationDUCS are copied out by
		/// GetCodesRetraite when the pay item is a retirement one.
		/// </summary>
		public string QualifiantLigneCotisationDUCS
		{
			get { return this.StringPropertyValue(this.Model.QualifiantLigneCotisationDUCSProperty); }
			set { this.SetStringPropertyValue(this.Model.QualifiantLigneCotisationDUCSProperty, value); }
		}

		public string QualifiantAGFFAPEC
		{
			get { return this.StringPropertyValue(this.Model.QualifiantAGFFAPECProperty); }
			set { this.SetStringPropertyValue(this.Model.QualifiantAGFFAPECProperty, value); }
		}

		public string CodeAssietteDUCS
		{
			get { return this.StringPropertyValue(this.Model.CodeAssietteDUCSProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeAssietteDUCSProperty, value); }
		}

		public string QualifiantAssietteDUCS
		{
			get { return this.StringPropertyValue(this.Model.QualifiantAssietteDUCSProperty); }
			set { this.SetStringPropertyValue(this.Model.QualifiantAssietteDUCSProperty, value); }
		}

		public string CodePopulationNormeDUCS
		{
			get { return this.StringPropertyValue(this.Model.CodePopulationNormeDUCSProperty); }
			set { this.SetStringPropertyValue(this.Model.CodePopulationNormeDUCSProperty, value); }
		}

		public string CodeConditionSpecialeCotisationDUCS
		{
			get { return this.StringPropertyValue(this.Model.CodeConditionSpecialeCotisationDUCSProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeConditionSpecialeCotisationDUCSProperty, value); }
		}

		public PeriodiciteEnum Periodicite
		{
			get { return (PeriodiciteEnum) this.EnumPropertyValue(this.Model.PeriodiciteProperty); }
			set { this.SetEnumPropertyValue(this.Model.PeriodiciteProperty, value); }
		}

		public VersementEnum Versement
		{
			get { return (VersementEnum) this.EnumPropertyValue(this.Model.VersementProperty); }
			set { this.SetEnumPropertyValue(this.Model.VersementProperty, value); }
		}

		/// <summary>
		/// The sub-risk id sits beside the SousRisque reference below. RisqueObject.GetSousRisques
		/// filters sub-risks on an IdRisque field of their own.
		/// </summary>
		public Guid? IdSousRisque
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdSousRisqueProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSousRisqueProperty, value); }
		}

		public ISousRisque SousRisque
		{
			get { return (ISousRisque) this.GetPropertyValue(this.Model.SousRisqueProperty); }
			set { this.SetPropertyValue(this.Model.SousRisqueProperty, value); }
		}

		public bool EstFiscal
		{
			get { return this.BooleanPropertyValue(this.Model.EstFiscalProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EstFiscalProperty, value); }
		}

		public bool ForceAffichage
		{
			get { return this.BooleanPropertyValue(this.Model.ForceAffichageProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ForceAffichageProperty, value); }
		}

		public bool VersementTransport
		{
			get { return this.BooleanPropertyValue(this.Model.VersementTransportProperty); }
			set { this.SetBooleanPropertyValue(this.Model.VersementTransportProperty, value); }
		}

		public String LibelleAssistant
		{
			get { return this.StringPropertyValue(this.Model.LibelleAssistantProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleAssistantProperty, value); }
		}

		public TypeModeleEnum? TypeModele
		{
			get { return (TypeModeleEnum?) this.EnumPropertyValue(this.Model.TypeModeleProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeModeleProperty, value); }
		}

		public String AideAssistant
		{
			get { return this.StringPropertyValue(this.Model.AideAssistantProperty); }
			set { this.SetStringPropertyValue(this.Model.AideAssistantProperty, value); }
		}

		public bool IsFromWizard
		{
			get { return this.BooleanPropertyValue(this.Model.IsFromWizardProperty); }
			set { this.SetBooleanPropertyValue(this.Model.IsFromWizardProperty, value); }
		}

		public Guid? IdRubriqueModele
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdRubriqueModeleProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdRubriqueModeleProperty, value); }
		}

		/// <summary>
		/// Object references for the bracket, the base variable and the body. They are held beside
		/// the nullable ids IdTranche, IdAssiette and IdOrganisme above.
		/// </summary>
		public ITranche Tranche
		{
			get { return (ITranche) this.GetPropertyValue(this.Model.TrancheProperty); }
			set { this.SetPropertyValue(this.Model.TrancheProperty, value); }
		}

		public IVariable Assiette
		{
			get { return (IVariable) this.GetPropertyValue(this.Model.AssietteProperty); }
			set { this.SetPropertyValue(this.Model.AssietteProperty, value); }
		}

		/// <summary>
		/// The pay item's own body. GetOrganisme returns it first when it is set.
		/// </summary>
		public IOrganisme Organisme
		{
			get { return (IOrganisme) this.GetPropertyValue(this.Model.OrganismeProperty); }
			set { this.SetPropertyValue(this.Model.OrganismeProperty, value); }
		}

		public UbiList<IRubriqueVersion> Versions
		{
			get { return (UbiList<IRubriqueVersion>) this.CollectionPropertyValue(this.Model.VersionsProperty); }
		}

		/// <summary>
		/// Keys in order: this pay item's InstanceId, then the plan update id. The first match is
		/// cast to IRubriqueVersion.
		/// </summary>
		public IRubriqueVersion GetFromVersions(Guid idMiseAJourPlanPaie)
		{
			return (IRubriqueVersion)World.PlanPaieModel.RubriqueVersionModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idMiseAJourPlanPaie);
		}

		public ISuffixeRubriqueDUCS SuffixeRubriqueDUCS
		{
			get { return (ISuffixeRubriqueDUCS) this.GetPropertyValue(this.Model.SuffixeRubriqueDUCSProperty); }
			set { this.SetPropertyValue(this.Model.SuffixeRubriqueDUCSProperty, value); }
		}

		public ICodeDUCS CodeDUCSEdi
		{
			get { return (ICodeDUCS) this.GetPropertyValue(this.Model.CodeDUCSEdiProperty); }
			set { this.SetPropertyValue(this.Model.CodeDUCSEdiProperty, value); }
		}

		public IRubrique RubriqueModele
		{
			get { return (IRubrique) this.GetPropertyValue(this.Model.RubriqueModeleProperty); }
			set { this.SetPropertyValue(this.Model.RubriqueModeleProperty, value); }
		}

		/// <summary>
		/// Profiles reached through the IAssociationProfilRub objects listed by
		/// AssociationsProfilRub.
		/// </summary>
		public UbiList<IProfil> Profils
		{
			get { return (UbiList<IProfil>) this.GetIndirectCollection(this.Model.AssociationsProfilRubProperty); }
		}

		public UbiList<IAssociationProfilRub> AssociationsProfilRub
		{
			get { return (UbiList<IAssociationProfilRub>) this.CollectionPropertyValue(this.Model.AssociationsProfilRubProperty); }
		}

		/// <summary>
		/// Searches ByRubriqueIndex with this pay item's id first and the profile id second.
		/// </summary>
		public IAssociationProfilRub GetFromAssociationsProfilRub(Guid idProfil)
		{
			return (IAssociationProfilRub)World.PlanPaieModel.AssociationProfilRubModel.ByRubriqueIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, idProfil);
		}

		public UbiList<IProfil> ProfilsModificateurs
		{
			get { return (UbiList<IProfil>) this.GetIndirectCollection(this.Model.AssociationsProfilRubProperty); }
		}

		public UbiList<IElementProfilRub> ElementsProfilRub
		{
			get { return (UbiList<IElementProfilRub>) this.CollectionPropertyValue(this.Model.ElementsProfilRubProperty); }
		}

		public IElementProfilRub GetFromElementsProfilRub(Guid idProfil)
		{
			return (IElementProfilRub)World.PlanPaieModel.ElementProfilRubModel.ByRubriqueIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, idProfil);
		}

		/// <summary>
		/// Totals reached through the AssociationsCumulRub objects that AddCumuls creates.
		/// </summary>
		public UbiList<ICumul> Cumuls
		{
			get { return (UbiList<ICumul>) this.GetIndirectCollection(this.Model.AssociationsCumulRubProperty); }
		}

		public UbiList<IAssociationCumulRub> AssociationsCumulRub
		{
			get { return (UbiList<IAssociationCumulRub>) this.CollectionPropertyValue(this.Model.AssociationsCumulRubProperty); }
		}

		public IAssociationCumulRub GetFromAssociationsCumulRub(Guid idCumul)
		{
			return (IAssociationCumulRub)World.PlanPaieModel.AssociationCumulRubModel.ByRubriqueIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, idCumul);
		}

		/// <summary>
		/// Accounting entries reached through the links that AddEcritures creates. The lookup below
		/// uses the accounting model's index.
		/// </summary>
		public UbiList<IEcriture> Ecritures
		{
			get { return (UbiList<IEcriture>) this.GetIndirectCollection(this.Model.AssociationsEcritureRubProperty); }
		}

		public UbiList<IAssociationEcritureRub> AssociationsEcritureRub
		{
			get { return (UbiList<IAssociationEcritureRub>) this.CollectionPropertyValue(this.Model.AssociationsEcritureRubProperty); }
		}

		public IAssociationEcritureRub GetFromAssociationsEcritureRub(Guid idEcriture)
		{
			return (IAssociationEcritureRub)World.ComptabiliteModel.AssociationEcritureRubModel.ByRubriqueIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, idEcriture);
		}

		/// <summary>
		/// The global information manager creates status links. They are read back through
		/// AssociationsStatutRubrique, or by status id through GetFromAssociationsStatutRubrique.
		/// </summary>
		public IAssociationStatutRubrique AddStatutsConventionnels(IStatutConventionnel statutConventionnel)
		{
			IAssociationStatutRubrique association = this.MainManager.InfosGlobalesManager.CreateAssociationStatutRubrique();
			association.IdRubrique = this.InstanceId;
			association.IdStatutConventionnel = statutConventionnel.InstanceId;
			return association;
		}

		public UbiList<IStatutConventionnel> StatutsConventionnels
		{
			get { return (UbiList<IStatutConventionnel>) this.GetIndirectCollection(this.Model.AssociationsStatutRubriqueProperty); }
		}

		public UbiList<IAssociationStatutRubrique> AssociationsStatutRubrique
		{
			get { return (UbiList<IAssociationStatutRubrique>) this.CollectionPropertyValue(this.Model.AssociationsStatutRubriqueProperty); }
		}

		public IAssociationStatutRubrique GetFromAssociationsStatutRubrique(Guid idStatutConventionnel)
		{
			return (IAssociationStatutRubrique)World.InfosGlobalesModel.AssociationStatutRubriqueModel.ByRubriqueIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, idStatutConventionnel);
		}

		public UbiList<IAssociationGroupeRubrique> AssociationsGroupeRubrique
		{
			get { return (UbiList<IAssociationGroupeRubrique>) this.CollectionPropertyValue(this.Model.AssociationsGroupeRubriqueProperty); }
		}

		public IAssociationGroupeRubrique GetFromAssociationsGroupeRubrique(Guid idGroupeVariable)
		{
			return (IAssociationGroupeRubrique)World.PlanPaieModel.AssociationGroupeRubriqueModel.ByRubriqueIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, idGroupeVariable);
		}

		public UbiList<IAssociationCalculDonneeRubrique> AssociationsCalculDonneeRubrique
		{
			get { return (UbiList<IAssociationCalculDonneeRubrique>) this.CollectionPropertyValue(this.Model.AssociationsCalculDonneeRubriqueProperty); }
		}

		/// <summary>
		/// Created by the body declaration manager. Such an association can carry its own
		/// declaration code id, which GetCodeDUCS prefers over the pay item's own code.
		/// </summary>
		public IAssociationOrganismeRubrique AddOrganismes(IOrganisme organisme)
		{
			IAssociationOrganismeRubrique association = this.MainManager.DeclarationDUCSManager.CreateAssociationOrganismeRubrique();
			association.IdRubrique = this.InstanceId;
			association.IdOrganisme = organisme.InstanceId;
			return association;
		}

		public UbiList<IOrganisme> Organismes
		{
			get { return (UbiList<IOrganisme>) this.GetIndirectCollection(this.Model.AssociationsOrganismeRubriqueProperty); }
		}

		public UbiList<IAssociationOrganismeRubrique> AssociationsOrganismeRubrique
		{
			get { return (UbiList<IAssociationOrganismeRubrique>) this.CollectionPropertyValue(this.Model.AssociationsOrganismeRubriqueProperty); }
		}

		/// <summary>
		/// GetCodeDUCS relies on this: it passes the id of the body found by GetOrganisme and reads
		/// the association's code.
		/// </summary>
		public IAssociationOrganismeRubrique GetFromAssociationsOrganismeRubrique(Guid idOrganisme)
		{
			return (IAssociationOrganismeRubrique)World.DeclarationDUCSModel.AssociationOrganismeRubriqueModel.ByRubriqueIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, idOrganisme);
		}

		/// <summary>
		/// Links this pay item to a dossier social contract through the dossier manager, stamping
		/// both ids, like the other Add methods.
		/// </summary>
		public IAssociationDossierContratSocialRubrique AddDossierContratsSociaux(IDossierContratSocial dossierContratSocial)
		{
			IAssociationDossierContratSocialRubrique association = this.MainManager.DossierManager.CreateAssociationDossierContratSocialRubrique();
			association.IdRubrique = this.InstanceId;
			association.IdDossierContratSocial = dossierContratSocial.InstanceId;
			return association;
		}

		public UbiList<IDossierContratSocial> DossierContratsSociaux
		{
			get { return (UbiList<IDossierContratSocial>) this.GetIndirectCollection(this.Model.AssociationsDossierContratSocialRubriqueProperty); }
		}

		public UbiList<IAssociationDossierContratSocialRubrique> AssociationsDossierContratSocialRubrique
		{
			get { return (UbiList<IAssociationDossierContratSocialRubrique>) this.CollectionPropertyValue(this.Model.AssociationsDossierContratSocialRubriqueProperty); }
		}

		public IAssociationDossierContratSocialRubrique GetFromAssociationsDossierContratSocialRubrique(Guid idDossierContratSocial)
		{
			return (IAssociationDossierContratSocialRubrique)World.DossierModel.AssociationDossierContratSocialRubriqueModel.ByRubriqueIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, idDossierContratSocial);
		}

		/// <summary>
		/// The association objects behind CalculDonneeRegularisation. GetFromLinks searches the
		/// same relation by index.
		/// </summary>
		public UbiList<IAssociationCalculDonneeRubriqueRegularisation> Links
		{
			get { return (UbiList<IAssociationCalculDonneeRubriqueRegularisation>) this.CollectionPropertyValue(this.Model.LinksProperty); }
		}

		/// <summary>
		/// Forwarded to the helper. avecParametrage is passed through unchanged.
		/// </summary>
		public IRubriqueReelleDto CreeRubriqueReelle(IProfil profil, IAssociationThemeGroupe associationThemeGroupe, IAssociationGroupeRubrique associationGroupeRubrique, bool avecParametrage)
		{
			return this.Helper.CreeRubriqueReelle(profil, associationThemeGroupe, associationGroupeRubrique, avecParametrage);
		}

		/// <summary>
		/// The list goes by ref, so the helper may read it and also replace the caller's list of
		/// linked profiles.
		/// </summary>
		public IRubriqueReelleDto GetRubriqueReelle(IProfil profil, ref UbiList<IProfil> listeProfilsLies, IAssociationThemeGroupe associationThemeGroupe, IAssociationGroupeRubrique associationGroupeRubrique, bool avecParametrage)
		{
			return this.Helper.GetRubriqueReelle(profil, ref listeProfilsLies, associationThemeGroupe, associationGroupeRubrique, avecParametrage);
		}

		/// <summary>
		/// Same as the overload above, with param and key also forwarded to the helper.
		/// </summary>
		public IRubriqueReelleDto GetRubriqueReelle(IProfil profil, ref UbiList<IProfil> listeProfilsLies, IAssociationThemeGroupe associationThemeGroupe, IAssociationGroupeRubrique associationGroupeRubrique, bool avecParametrage, string param, string key)
		{
			return this.Helper.GetRubriqueReelle(profil, ref listeProfilsLies, associationThemeGroupe, associationGroupeRubrique, avecParametrage, param, key);
		}

		/// <summary>
		/// Fills the effective pay item from the profile's element only, without the profile's settings.
		/// </summary>
		internal static void RemplitRubriqueReelleAvecElement(IRubriqueReelleDto rubriqueReelle, IProfil profil, IElementProfilRub element, string param, string key)
		{
			// Static, so no pay item instance is needed. The null goes into the helper's argument
			// that follows element.
			RubriqueHelperObject.RemplitRubriqueReelleAvecElement(rubriqueReelle, profil, element, null, param, key);
		}

		/// <summary>
		/// The new version is only linked to this pay item; its plan update and values are left to the caller.
		/// </summary>
		public IVersion CreateVersion(IVersion versionPrecedente)
		{
			// The plan manager creates the version, and it is linked by IdRubrique only; the
			// Rubrique reference and plan update are not assigned here.
			IRubriqueVersion rubriqueVersion = MainManager.PlanPaieManager.CreateRubriqueVersion();
			rubriqueVersion.IdRubrique = InstanceId;
			return rubriqueVersion;
		}

		public IAssociationCalculDonneeRubriqueRegularisation GetFromLinks(Guid idCalculDonneeRegularisation, Guid instanceId)
		{
			// Index keys, in order: this pay item's InstanceId, the regularisation data id, then
			// the caller's instanceId, which is a separate value from this object's InstanceId.
			UbiIndex index = World.DeclarationsModel.AssociationCalculDonneeRubriqueRegularisationModel.ByRubriqueIndex;
			return (IAssociationCalculDonneeRubriqueRegularisation)index.GetFirstThat(MainManagerObject, InstanceId, idCalculDonneeRegularisation, instanceId);
		}

		/// <summary>
		/// Checks the base, rate, amount and condition formulas; errors go into the container.
		/// </summary>
		public void VerificationFormuleEtScripts(UbiErrorContainer errors)
		{
			// The seven checks run in sequence on the same container. Nothing here returns early
			// or clears it, so whatever each check records accumulates in the caller's container.
			ValidateExpression(Model.BaseProperty, errors);
			ValidateExpression(Model.TauxSalarialProperty, errors);
			ValidateExpression(Model.MontantSalarialProperty, errors);
			ValidateExpression(Model.TauxPatronalProperty, errors);
			ValidateExpression(Model.MontantPatronalProperty, errors);
			ValidateExpression(Model.ConditionApplicationProperty, errors);
			ValidateExpression(Model.ConditionAffectationProperty, errors);
		}

		/// <summary>
		/// The pay item's own body; without one, the body of its type among the bodies of the
		/// payslip's establishment at the payslip's end.
		/// </summary>
		public IOrganisme GetOrganisme(IBulletin bulletin)
		{
			// Three cases return the pay item's own body: it has one, there is no body type to
			// search for, or there is no payslip. For example, with Organisme null, TypeOrganisme
			// set and bulletin null, the result is null.
			if (Organisme != null || TypeOrganisme == null || bulletin == null)
				return Organisme;
			// The establishment is taken at the payslip's end date. If the employee's post has
			// none at that date, the method returns null.
			IEtablissement etablissement = bulletin.SalariePoste.GetEtablissementAtDate(bulletin.DateFin);
			// Filters the establishment's bodies to those whose type equals TypeOrganisme and
			// returns FirstElement of that list.
			return etablissement == null ? null : CstOrganisme.ScriptEgalTypeOrganisme(etablissement.Organismes, TypeOrganisme.Value).FirstElement;
		}

		/// <summary>
		/// The DUCS code the pay item's link with the payslip's body gives, else the pay item's own.
		/// </summary>
		public ICodeDUCS GetCodeDUCS(IBulletin bulletin)
		{
			// May be null in the same cases as GetOrganisme, and then no association is looked up.
			IOrganisme organisme = GetOrganisme(bulletin);
			IAssociationOrganismeRubrique association = organisme == null ? null : GetFromAssociationsOrganismeRubrique(organisme.InstanceId);
			// The association's code is used only when it has a declaration code id. Otherwise,
			// including when there is no body or no association, CodeDUCSEdi is returned, and that
			// may itself be null.
			return association != null && association.IdCodeDUCS != null ? association.CodeDUCS : CodeDUCSEdi;
		}

		/// <summary>
		/// The DUCS code of a retirement pay item for the payslip, or an empty string when the pay
		/// item does not go to a retirement body.
		/// </summary>
		public string GetCodeDUCSRetraite(IBulletin bulletin)
		{
			IOrganisme organisme = GetOrganisme(bulletin);
			// With no body found, the pay item's own TypeOrganisme decides. With a body, the
			// body's type decides, even if the pay item's type differs.
			TypeOrganismeEnum? type = organisme == null ? TypeOrganisme : organisme.TypeOrganisme;
			// Only the four retirement body types pass. A null type compares not-equal to all
			// four, so it also returns an empty string.
			if (type != TypeOrganismeEnum.Agirc && type != TypeOrganismeEnum.Arrco && type != TypeOrganismeEnum.PROBTP && type != TypeOrganismeEnum.Ircantec)
				return String.Empty;
			ICodeDUCS codeDUCS = GetCodeDUCS(bulletin);
			// The code object wins. Otherwise the CodeDUCS string is used, and a null string
			// becomes empty so that callers can compare against String.Empty.
			return codeDUCS != null ? codeDUCS.Code : (CodeDUCS ?? String.Empty);
		}

		/// <summary>
		/// Gives the retirement DUCS qualifiers of the pay item when it is a retirement one; the
		/// ref strings are left as they are otherwise.
		/// </summary>
		public bool GetCodesRetraite(IBulletin bulletin, ref string cpn, ref string cpi, ref string qualifiantAssiette, ref string codeAssiette, ref string qualifiantCotisation, ref string codeCSC, ref string qualifiantAGFFAPEC)
		{
			// For a pay item with no retirement body type, this returns false and the caller's
			// strings are untouched. A retirement pay item whose code resolves to an empty string
			// also takes this branch.
			if (GetCodeDUCSRetraite(bulletin) == String.Empty)
				return false;
			cpn = CodePopulationNormeDUCS;
			qualifiantAssiette = QualifiantAssietteDUCS;
			codeAssiette = CodeAssietteDUCS;
			qualifiantCotisation = QualifiantLigneCotisationDUCS;
			codeCSC = CodeConditionSpecialeCotisationDUCS;
			qualifiantAGFFAPEC = QualifiantAGFFAPEC;
			return true;
		}

		/// <summary>
		/// The order of a customer's own pay item, -1 for the others.
		/// </summary>
		public long GetOrdreRubriqueCliente()
		{
			// For example, Ordre 1200 with the Personnel flag gives 1200, and the same order with
			// any other flag gives -1.
			return FlagSage == AlteTra.Model.Outils.FlagSageEnum.Personnel ? Ordre : -1;
		}

		/// <summary>
		/// The last Sage pay item ordered before this one, or null.
		/// </summary>
		public IRubrique GetRubriqueSagePrecedente()
		{
			IRubrique precedente = null;
			// Requires the list to be ascending by Ordre, since the loop stops at the first item
			// not below this one and keeps the last item with the tested flag seen before that.
			// For orders 100 (flagged), 200 (Personnel) and 300 (flagged), with this item at 300,
			// the loop stops at 300 and returns the item at 100.
			foreach (IRubrique rubrique in MainManager.PlanPaieManager.GetAllRubriquesByOrdre())
			{
				if (rubrique.Ordre >= Ordre)
					break;
				if (rubrique.FlagSage == AlteTra.Model.Outils.FlagSageEnum.Sage)
					precedente = rubrique;
			}
			return precedente;
		}

		/// <summary>
		/// Plain auto-properties held in fields, outside the model slots used by every other value.
		/// Nothing in this class sets them.
		/// </summary>
		public string RubriquePrecedenteCode { get; set; }

		public int RubriquePrecedenteOrdre { get; set; }

		/// <summary>
		/// Narrows Model to RubriqueModel; every property descriptor used above comes from here.
		/// </summary>
		private new RubriqueModel Model
		{
			get { return (RubriqueModel) this.GetFactory(); }
		}

		/// <summary>
		/// True when the pay item is paid to a complementary organism (mutual, provident, ...), as the DSN tells them.
		/// </summary>
		internal bool IsValidTypeRubriqueOC()
		{
			// Passes the nullable TypeOrganisme as is, so the declaration helper decides how a
			// null type is treated.
			return AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNPaieHelper.EstOrganismeOC(TypeOrganisme);
		}
	}
}
