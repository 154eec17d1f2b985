/*
 * Represents a payroll counter: its expressions for acquired and taken values, its take-up
 * duration and delay, its initialisation month, an optional principal counter with sub-counters,
 * dated versions, and links to variable groups and to modifier profiles. Plain fields are property
 * slots of the model recovered through GetFactory. Related records are found through model indexes
 * keyed first by this counter's InstanceId. Heavier work, such as building real counters or period
 * lists, is delegated to a CompteurHelperObject that wraps this object and is created on first
 * use.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Plannings;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable()]
	public sealed partial class CompteurObject : AlteTra.Velnefen.Main.PaieObject, ICompteur
	{
		/// <summary>
		/// GetIndirectCollection builds this from the group association property, so it lists the
		/// groups reached through association records. AddGroupes creates one such record.
		/// </summary>
		public UbiList<IGroupeVariable> Groupes
		{
			get { return (UbiList<IGroupeVariable>)GetIndirectCollection(Model.AssociationsGroupeCompteurProperty); }
		}

		/// <summary>
		/// Works the same way as Groupes but goes through the profile element records instead of
		/// the group associations.
		/// </summary>
		public UbiList<IProfil> ProfilsModificateurs
		{
			get { return (UbiList<IProfil>)GetIndirectCollection(Model.ElementsProfilCompteurProperty); }
		}


		public bool? ForceSansDecalagePlanPaie
		{
			// Computed by PaieHelperObject from this counter and its manager on every read, never
			// stored. The nullable result is passed back unchanged.
			get { return PaieHelperObject.ForceSansDecalagePaie(this, MainManager); }
		}

		/// <summary>
		/// Creates the association record through the plan manager and fills only the two ids.
		/// groupeVariable must be non-null because its InstanceId is read.
		/// </summary>
		public IAssociationGroupeCompteur AddGroupes(IGroupeVariable groupeVariable)
		{
			IAssociationGroupeCompteur association = MainManager.PlanPaieManager.CreateAssociationGroupeCompteur();
			association.IdCompteur = InstanceId;
			association.IdGroupeVariable = groupeVariable.InstanceId;
			return association;
		}

		/// <summary>
		/// Same pattern as AddGroupes: it creates the element record, then copies this counter's id
		/// and the profile's id into it.
		/// </summary>
		public IElementProfilCompteur AddProfilsModificateurs(IProfil profil)
		{
			IElementProfilCompteur association = MainManager.PlanPaieManager.CreateElementProfilCompteur();
			association.IdCompteur = InstanceId;
			association.IdProfil = profil.InstanceId;
			return association;
		}


		public UbiList<ICompteurReelDto> ChercheCompteursReelsLies(TypeProfilEnum typeProfil, TousProfilsEnum typeListe)
		{
			// The public TousProfilsEnum is cast to the helper's own enum by its underlying
			// integer value. Both enums must therefore keep the same values: a value of 1 becomes
			// whichever helper member has the value 1.
			return this.Helper.ChercheCompteursReelsLies(typeProfil, (ProfilHelperObject.TousProfilsEnum)typeListe);
		}

		public UbiList<IElementProfilCompteur> GetElementsProfilCompteur(bool filtreVersion)
		{
			return this.Helper.GetElementsProfilCompteur(filtreVersion);
		}


		AlteTra.Model.PlanPaie.IVersion AlteTra.Model.PlanPaie.IEntiteVersions.VersionEnCours
		{
			get { return this.VersionEnCours; }
			// The value is cast to ICompteurVersion, so assigning a version of another entity type
			// throws InvalidCastException.
			set { this.VersionEnCours = (ICompteurVersion)value; }
		}

		Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IVersion> AlteTra.Model.PlanPaie.IEntiteVersions.Versions
		{
			// Converts the typed versions list into a list of the base IVersion interface, for
			// generic version-handling code.
			get { return Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IVersion>.Convert(this.Versions); }
		}

		/// <summary>
		/// The field is excluded from serialization, so after deserialization it is null and the
		/// Helper getter builds a fresh helper on first use.
		/// </summary>
		[NonSerialized]
		private AlteTra.Model.PlanPaie.CompteurHelperObject _helper;
		public AlteTra.Model.PlanPaie.CompteurHelperObject Helper
		{
			// Created on first access and reused afterwards. Every helper-backed method in this
			// class goes through this getter.
			get { return _helper ?? (_helper = new AlteTra.Model.PlanPaie.CompteurHelperObject(this)); }
		}

		[Serializable()]
		public new sealed partial class Factory : CompteurModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CompteurObject), "ICompteur")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new CompteurObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(CompteurModel model) : base(model)
				{
				}
			}
		}

		private CompteurObject(CompteurModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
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

		public MoisEnum MoisInitialisation
		{
			get { return (MoisEnum) this.EnumPropertyValue(this.Model.MoisInitialisationProperty); }
			set { this.SetEnumPropertyValue(this.Model.MoisInitialisationProperty, value); }
		}

		public int DureeDePrise
		{
			get { return this.IntPropertyValue(this.Model.DureeDePriseProperty); }
			set { this.SetIntPropertyValue(this.Model.DureeDePriseProperty, value); }
		}

		public int DelaiDePrise
		{
			get { return this.IntPropertyValue(this.Model.DelaiDePriseProperty); }
			set { this.SetIntPropertyValue(this.Model.DelaiDePriseProperty, value); }
		}

		public string ValeurAcquise
		{
			get { return this.StringPropertyValue(this.Model.ValeurAcquiseProperty); }
			set { this.SetStringPropertyValue(this.Model.ValeurAcquiseProperty, value); }
		}

		public string ValeurPrise
		{
			get { return this.StringPropertyValue(this.Model.ValeurPriseProperty); }
			set { this.SetStringPropertyValue(this.Model.ValeurPriseProperty, value); }
		}

		public string ValeurAcquiseSupplementaire
		{
			get { return this.StringPropertyValue(this.Model.ValeurAcquiseSupplementaireProperty); }
			set { this.SetStringPropertyValue(this.Model.ValeurAcquiseSupplementaireProperty, value); }
		}

		public string ValeurPriseSupplementaire
		{
			get { return this.StringPropertyValue(this.Model.ValeurPriseSupplementaireProperty); }
			set { this.SetStringPropertyValue(this.Model.ValeurPriseSupplementaireProperty, value); }
		}

		public System.Nullable<System.Guid> IdNatureEvenementPris
		{
			// A stored null unboxes to an empty Nullable<Guid>, which means no event nature rather
			// than Guid.Empty.
			get { return (System.Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdNatureEvenementPrisProperty); }
			set { this.SetPropertyValue(this.Model.IdNatureEvenementPrisProperty, value); }
		}

		public System.Nullable<System.Guid> IdCompteurPrincipal
		{
			get { return (System.Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdCompteurPrincipalProperty); }
			set { this.SetPropertyValue(this.Model.IdCompteurPrincipalProperty, value); }
		}

		/// <summary>
		/// This property and IdCompteurPrincipal are distinct model properties for the same link.
		/// SousCompteurs is the other side: the counters whose principal is this one.
		/// </summary>
		public ICompteur CompteurPrincipal
		{
			get { return (ICompteur) this.GetPropertyValue(this.Model.CompteurPrincipalProperty); }
			set { this.SetPropertyValue(this.Model.CompteurPrincipalProperty, value); }
		}

		public UbiList<ICompteur> SousCompteurs
		{
			get { return (UbiList<ICompteur>) this.CollectionPropertyValue(this.Model.SousCompteursProperty); }
		}

		public ICompteur GetFromSousCompteurs(System.Guid instanceId)
		{
			// Searches the principal-counter index with this counter's id as the first key and the
			// requested id as the second, and returns the first match cast to ICompteur.
			return (ICompteur)World.PlanPaieModel.CompteurModel.IdxCompteurPrincipalIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		public UbiList<ICompteurVersion> Versions
		{
			get { return (UbiList<ICompteurVersion>) this.CollectionPropertyValue(this.Model.VersionsProperty); }
		}

		public ICompteurVersion GetFromVersions(System.Guid idMiseAJourPlanPaie)
		{
			// Versions here are keyed by this counter's id and a plan update id only, with no
			// start date, unlike the dated association versions.
			return (ICompteurVersion)World.PlanPaieModel.CompteurVersionModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idMiseAJourPlanPaie);
		}

		public ICompteurVersion VersionEnCours
		{
			get { return (ICompteurVersion) this.GetPropertyValue(this.Model.VersionEnCoursProperty); }
			set { this.SetPropertyValue(this.Model.VersionEnCoursProperty, value); }
		}

		public INatureEvenement NatureEvenement
		{
			get { return (INatureEvenement) this.GetPropertyValue(this.Model.NatureEvenementProperty); }
			set { this.SetPropertyValue(this.Model.NatureEvenementProperty, value); }
		}

		public string ConditionAffectation
		{
			get { return this.StringPropertyValue(this.Model.ConditionAffectationProperty); }
			set { this.SetStringPropertyValue(this.Model.ConditionAffectationProperty, value); }
		}

		public ValorisationCompteurEnum Valorisation
		{
			get { return (ValorisationCompteurEnum) this.EnumPropertyValue(this.Model.ValorisationProperty); }
			set { this.SetEnumPropertyValue(this.Model.ValorisationProperty, value); }
		}

		public bool ReinitialisationSortieDuSalarie
		{
			get { return this.BooleanPropertyValue(this.Model.ReinitialisationSortieDuSalarieProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ReinitialisationSortieDuSalarieProperty, value); }
		}

		public bool EstFiscal
		{
			get { return this.BooleanPropertyValue(this.Model.EstFiscalProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EstFiscalProperty, value); }
		}

		public UbiList<IElementProfilCompteur> ElementsProfilCompteur
		{
			get { return (UbiList<IElementProfilCompteur>) this.CollectionPropertyValue(this.Model.ElementsProfilCompteurProperty); }
		}

		public IElementProfilCompteur GetFromElementsProfilCompteur(System.Guid idProfil)
		{
			// Finds this counter's element for one profile in ByCompteurIndex, keyed by the
			// counter id and then the profile id.
			return (IElementProfilCompteur)World.PlanPaieModel.ElementProfilCompteurModel.ByCompteurIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, idProfil);
		}

		public UbiList<IAssociationGroupeCompteur> AssociationsGroupeCompteur
		{
			get { return (UbiList<IAssociationGroupeCompteur>) this.CollectionPropertyValue(this.Model.AssociationsGroupeCompteurProperty); }
		}

		public IAssociationGroupeCompteur GetFromAssociationsGroupeCompteur(System.Guid idGroupeVariable)
		{
			// Same lookup shape in the group association index: the counter id first, then the
			// group id.
			return (IAssociationGroupeCompteur)World.PlanPaieModel.AssociationGroupeCompteurModel.ByCompteurIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, idGroupeVariable);
		}

		public ICompteurReelDto CreeCompteurReel(IProfil profil, IAssociationThemeGroupe associationThemeGroupe, IAssociationGroupeCompteur associationGroupeCompteur)
		{
			// Delegates straight to the helper. This object adds no checks of its own.
			return this.Helper.CreeCompteurReel(profil, associationThemeGroupe, associationGroupeCompteur);
		}

		public ICompteurReelDto GetCompteurReel(IProfil profil, ref UbiList<IProfil> listeProfilsLies, IAssociationThemeGroupe associationThemeGroupe, IAssociationGroupeCompteur associationGroupeCompteur)
		{
			// listeProfilsLies is passed by ref, so the helper may assign a new list back to the
			// caller's variable, not only change its contents.
			return this.Helper.GetCompteurReel(profil, ref listeProfilsLies, associationThemeGroupe, associationGroupeCompteur);
		}

		internal static void RemplitCompteurReelAvecElement(ICompteurReelDto compteurReel, IProfil profil, IElementProfilCompteur element)
		{
			// Static, so it needs no counter instance and calls the helper's static method
			// directly.
			CompteurHelperObject.RemplitCompteurReelAvecElement(compteurReel, profil, element);
		}

		/// <summary>
		/// The periods are built by the counter's helper from the counter's own take-up delay and
		/// initialisation month.
		/// </summary>
		public UbiList<ISalarieCompteurPeriodeDto> InitialisePeriodes(IBulletin bulletin, int nbPeriodesDemandees, UbiDate dateRegularisation, int? dureeDePriseReelle, int? delaiDePriseReel, MoisEnum? moisInitialisationReel)
		{
			return this.Helper.InitialisePeriodes(bulletin, nbPeriodesDemandees, dateRegularisation, dureeDePriseReelle);
		}

		public void ValidateCompleteExpressions(UbiErrorContainer errors)
		{
			// Each expression property is passed in turn with the same container, so the results
			// for all five expressions are gathered in one place.
			ValidateExpression(Model.ValeurAcquiseProperty, errors);
			ValidateExpression(Model.ValeurAcquiseSupplementaireProperty, errors);
			ValidateExpression(Model.ValeurPriseProperty, errors);
			ValidateExpression(Model.ValeurPriseSupplementaireProperty, errors);
			ValidateExpression(Model.ConditionAffectationProperty, errors);
		}

		/// <summary>
		/// The new version is only linked to this counter; its plan update and values are left to the caller.
		/// </summary>
		public IVersion CreateVersion(IVersion versionPrecedente)
		{
			ICompteurVersion compteurVersion = MainManager.PlanPaieManager.CreateCompteurVersion();
			compteurVersion.IdCompteur = InstanceId;
			return compteurVersion;
		}

		/// <summary>
		/// Casts GetFactory back to CompteurModel. This holds because NewInstance always passes
		/// this Factory.
		/// </summary>
		private new CompteurModel Model
		{
			get { return (CompteurModel) this.GetFactory(); }
		}
	}
}
