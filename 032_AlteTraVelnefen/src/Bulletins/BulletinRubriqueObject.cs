/*
 * Exposes one rubric line of a pay slip as a typed object whose values live in model property
 * descriptors. Its computation is handed to a BulletinRubriqueHelperObject, created on first use:
 * Calcule and MiseAJourCumuls only forward to it. The values the helper produces are stored
 * through the properties below. Several amounts, shares and annual figures have getters only, so
 * they cannot be set through this class. The line also holds its bulletin regularisation entries
 * and can pick one by the id of the rubric line in error.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Script;

namespace AlteTra.Velnefen.Bulletins
{
	[Serializable()]
	public sealed partial class BulletinRubriqueObject : AlteTra.Velnefen.Main.PaieObject, IBulletinRubrique
	{
		/// <summary>
		/// Marked NonSerialized, so a deserialized object starts with a null helper. The Helper
		/// getter then rebuilds it from this object on first access, and any state the helper held
		/// before serialization is not carried over.
		/// </summary>
		[NonSerialized]
		private AlteTra.Model.Bulletins.BulletinRubriqueHelperObject _helper;
		public AlteTra.Model.Bulletins.BulletinRubriqueHelperObject Helper
		{
			// The null-coalescing assignment creates the helper once and hands back the same
			// instance on every later call for this object.
			get { return _helper ?? (_helper = new AlteTra.Model.Bulletins.BulletinRubriqueHelperObject(this)); }
		}

		/// <summary>
		/// modeSubrogation is passed by reference straight through to the helper. Any change the
		/// helper makes to the flag is therefore visible to the caller after the call returns.
		/// </summary>
		public void Calcule(IBulletin bulletin, IRubriqueReelleDto rubriqueReelle, ref bool modeSubrogation, bool subrogationActive)
		{
			this.Helper.Calcule(bulletin, rubriqueReelle, ref modeSubrogation, subrogationActive);
		}

		/// <summary>
		/// Uses the same cached helper as Calcule, so both calls share whatever state that helper
		/// keeps between them.
		/// </summary>
		public void MiseAJourCumuls(IBulletin bulletin, IRubrique rubrique)
		{
			this.Helper.MiseAJourCumuls(bulletin, rubrique);
		}

		[Serializable()]
		public new sealed partial class Factory : BulletinRubriqueModel
		{
			/// <summary>
			/// Registers the factory under the interface name and attaches a context built around
			/// the factory itself, once base construction is done.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(BulletinRubriqueObject), "IBulletinRubrique")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// The private constructor leaves this as the only shown way to create an instance.
				// Passing the factory as the model is what the Model cast below depends on.
				return new BulletinRubriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(BulletinRubriqueModel model) : base(model)
				{
				}
			}
		}

		private BulletinRubriqueObject(BulletinRubriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Read-only and read from its own model descriptor. By contrast,
		/// AssociationEcritureRubObject.CodeRubrique is taken from its Rubrique reference.
		/// </summary>
		public string CodeRubrique
		{
			get { return this.StringPropertyValue(this.Model.CodeRubriqueProperty); }
		}

		public decimal Base
		{
			get { return this.DecimalPropertyValue(this.Model.BaseProperty); }
			set { this.SetDecimalPropertyValue(this.Model.BaseProperty, value); }
		}

		public decimal TauxSalarial
		{
			get { return this.DecimalPropertyValue(this.Model.TauxSalarialProperty); }
			set { this.SetDecimalPropertyValue(this.Model.TauxSalarialProperty, value); }
		}

		public decimal ValeurSalariale
		{
			get { return this.DecimalPropertyValue(this.Model.ValeurSalarialeProperty); }
			set { this.SetDecimalPropertyValue(this.Model.ValeurSalarialeProperty, value); }
		}

		public decimal TauxPatronal
		{
			get { return this.DecimalPropertyValue(this.Model.TauxPatronalProperty); }
			set { this.SetDecimalPropertyValue(this.Model.TauxPatronalProperty, value); }
		}

		/// <summary>
		/// This amount has no setter here, and neither do MontantGain, MontantRetenue,
		/// PartSalariale, PartPatronale or MontantSalarial. Their values come only from the model
		/// descriptors.
		/// </summary>
		public decimal MontantPatronal
		{
			get { return this.DecimalPropertyValue(this.Model.MontantPatronalProperty); }
		}

		public decimal MontantGain
		{
			get { return this.DecimalPropertyValue(this.Model.MontantGainProperty); }
		}

		public decimal MontantRetenue
		{
			get { return this.DecimalPropertyValue(this.Model.MontantRetenueProperty); }
		}

		public decimal PartSalariale
		{
			get { return this.DecimalPropertyValue(this.Model.PartSalarialeProperty); }
		}

		public decimal PartPatronale
		{
			get { return this.DecimalPropertyValue(this.Model.PartPatronaleProperty); }
		}

		public SensEnum Sens
		{
			get { return (SensEnum) this.EnumPropertyValue(this.Model.SensProperty); }
			set { this.SetEnumPropertyValue(this.Model.SensProperty, value); }
		}

		public decimal ValeurPatronale
		{
			get { return this.DecimalPropertyValue(this.Model.ValeurPatronaleProperty); }
			set { this.SetDecimalPropertyValue(this.Model.ValeurPatronaleProperty, value); }
		}

		public long Ordre
		{
			get { return this.LongPropertyValue(this.Model.OrdreProperty); }
			set { this.SetLongPropertyValue(this.Model.OrdreProperty, value); }
		}

		/// <summary>
		/// The annual figures are read-only and each has its own descriptor. This class does not
		/// add up the monthly values to produce them.
		/// </summary>
		public decimal BaseAnnuelle
		{
			get { return this.DecimalPropertyValue(this.Model.BaseAnnuelleProperty); }
		}

		public decimal PartSalarialeAnnuelle
		{
			get { return this.DecimalPropertyValue(this.Model.PartSalarialeAnnuelleProperty); }
		}

		public decimal PartPatronaleAnnuelle
		{
			get { return this.DecimalPropertyValue(this.Model.PartPatronaleAnnuelleProperty); }
		}

		public Guid IdBulletin
		{
			get { return this.GuidPropertyValue(this.Model.IdBulletinProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdBulletinProperty, value); }
		}

		public Guid IdRubrique
		{
			get { return this.GuidPropertyValue(this.Model.IdRubriqueProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdRubriqueProperty, value); }
		}

		public decimal MontantSalarial
		{
			get { return this.DecimalPropertyValue(this.Model.MontantSalarialProperty); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		/// <summary>
		/// Nullable, so a line with no quantity can be told apart from a quantity of zero.
		/// DS_Assiette below follows the same rule.
		/// </summary>
		public decimal? Nombre
		{
			get { return this.NullableDecimalPropertyValue(this.Model.NombreProperty); }
			set { this.SetDecimalPropertyValue(this.Model.NombreProperty, value); }
		}

		public string IDContratDADSU
		{
			get { return this.StringPropertyValue(this.Model.IDContratDADSUProperty); }
			set { this.SetStringPropertyValue(this.Model.IDContratDADSUProperty, value); }
		}

		public Guid? IdCaisseDADSU
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdCaisseDADSUProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCaisseDADSUProperty, value); }
		}

		public decimal? DS_Assiette
		{
			get { return this.NullableDecimalPropertyValue(this.Model.DS_AssietteProperty); }
			set { this.SetDecimalPropertyValue(this.Model.DS_AssietteProperty, value); }
		}

		public string DS_CodeCtp
		{
			get { return this.StringPropertyValue(this.Model.DS_CodeCtpProperty); }
			set { this.SetStringPropertyValue(this.Model.DS_CodeCtpProperty, value); }
		}

		public string DS_CodeInseeCommune
		{
			get { return this.StringPropertyValue(this.Model.DS_CodeInseeCommuneProperty); }
			set { this.SetStringPropertyValue(this.Model.DS_CodeInseeCommuneProperty, value); }
		}

		public UbiDate DateDebutRattachement
		{
			get { return this.DatePropertyValue(this.Model.DateDebutRattachementProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutRattachementProperty, value); }
		}

		public UbiDate DateFinRattachement
		{
			get { return this.DatePropertyValue(this.Model.DateFinRattachementProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinRattachementProperty, value); }
		}

		public PeriodiciteEnum DS_Periodicite
		{
			get { return (PeriodiciteEnum) this.EnumPropertyValue(this.Model.DS_PeriodiciteProperty); }
			set { this.SetEnumPropertyValue(this.Model.DS_PeriodiciteProperty, value); }
		}

		public VersementEnum DS_Versement
		{
			get { return (VersementEnum) this.EnumPropertyValue(this.Model.DS_VersementProperty); }
			set { this.SetEnumPropertyValue(this.Model.DS_VersementProperty, value); }
		}

		public bool NePasDeclarer
		{
			get { return this.BooleanPropertyValue(this.Model.NePasDeclarerProperty); }
			set { this.SetBooleanPropertyValue(this.Model.NePasDeclarerProperty, value); }
		}

		public short Indice
		{
			get { return this.ShortPropertyValue(this.Model.IndiceProperty); }
			set { this.SetShortPropertyValue(this.Model.IndiceProperty, value); }
		}

		public bool AnnulationRegularisation
		{
			get { return this.BooleanPropertyValue(this.Model.AnnulationRegularisationProperty); }
			set { this.SetBooleanPropertyValue(this.Model.AnnulationRegularisationProperty, value); }
		}

		public bool RegularisationTauxCotisation
		{
			get { return this.BooleanPropertyValue(this.Model.RegularisationTauxCotisationProperty); }
			set { this.SetBooleanPropertyValue(this.Model.RegularisationTauxCotisationProperty, value); }
		}

		public bool RegularisationTauxApplicable
		{
			get { return this.BooleanPropertyValue(this.Model.RegularisationTauxApplicableProperty); }
			set { this.SetBooleanPropertyValue(this.Model.RegularisationTauxApplicableProperty, value); }
		}

		public IRubrique Rubrique
		{
			get { return (IRubrique) this.GetPropertyValue(this.Model.RubriqueProperty); }
			set { this.SetPropertyValue(this.Model.RubriqueProperty, value); }
		}

		public AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS SuffixeBulletinRubriqueDUCS
		{
			get { return (AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS) this.GetPropertyValue(this.Model.SuffixeBulletinRubriqueDUCSProperty); }
			set { this.SetPropertyValue(this.Model.SuffixeBulletinRubriqueDUCSProperty, value); }
		}

		public IBulletin Bulletin
		{
			get { return (IBulletin) this.GetPropertyValue(this.Model.BulletinProperty); }
			set { this.SetPropertyValue(this.Model.BulletinProperty, value); }
		}

		/// <summary>
		/// The collection from the model property is cast to
		/// UbiList&lt;IBulletinRegularisation&gt;. The cast throws if the model returns another
		/// collection type.
		/// </summary>
		public UbiList<IBulletinRegularisation> BulletinRegularisations
		{
			get { return (UbiList<IBulletinRegularisation>) this.CollectionPropertyValue(this.Model.BulletinRegularisationsProperty); }
		}

		/// <summary>
		/// Returns the first entry whose IdBulletinRubriqueEnErreur equals the argument, or null
		/// when none does. The comparison is on Guid?: a null argument matches only entries with a
		/// null id, and a real id never matches a null entry. If two entries share an id, the one
		/// earlier in list order is returned.
		/// </summary>
		public IBulletinRegularisation GetFromBulletinRegularisations(Guid? idBulletinRubriqueEnErreur)
		{
			return System.Linq.Enumerable.FirstOrDefault(BulletinRegularisations, r => r.IdBulletinRubriqueEnErreur == idBulletinRubriqueEnErreur);
		}

		/// <summary>
		/// Hides the base Model with the concrete model type. The cast relies on GetFactory
		/// returning the Factory passed at construction.
		/// </summary>
		private new BulletinRubriqueModel Model
		{
			get { return (BulletinRubriqueModel) this.GetFactory(); }
		}
	}
}
