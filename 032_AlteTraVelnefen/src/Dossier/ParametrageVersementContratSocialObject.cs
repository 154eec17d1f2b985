/*
 * Holds one payment setting for a contract file: who and where it applies to, the periodicity, the
 * payment mode, the payment day and its rule, and an optional paying establishment. Copie takes
 * every value from another setting except the identifying ones. CheckBusinessRules checks the
 * payment day against its rule and reports through an error container instead of throwing. Values
 * go through the ParametrageVersementContratSocialModel descriptors; instances come only from the
 * nested Factory.
 */
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Dossier
{
	[Serializable()]
	public sealed partial class ParametrageVersementContratSocialObject : AlteTra.Velnefen.Main.PaieObject, IParametrageVersementContratSocial
	{
		/// <summary>
		/// JourPaiement is copied even when the source rule doesn't use it. A null
		/// IdEtablissementPayeur is copied as null, which clears the payer here. The Etablissement
		/// and EtablissementPayeur references are not assigned by this method.
		/// </summary>
		public void Copie(IParametrageVersementContratSocial source)
		{
			// The population, establishment and contract file identify the setting; the rest is copied.
			Periodicite = source.Periodicite;
			ModePaiement = source.ModePaiement;
			JourPaiement = source.JourPaiement;
			DatePaiementPeriodicite = source.DatePaiementPeriodicite;
			IdEtablissementPayeur = source.IdEtablissementPayeur;
		}

		/// <summary>
		/// Only the two fixed-day rules trigger the check, and then the bounds are inclusive.
		/// Example: JourFixe with day 0 or 32 adds the message, while day 1 or 31 passes. Any other
		/// rule skips the check, so JourPaiement may hold any int. The error is added to the
		/// container and the caller decides what to do with it.
		/// </summary>
		internal void CheckBusinessRules(UbiErrorContainer errorContainer)
		{
			// A fixed payment day must be a day of the month.
			if ((DatePaiementPeriodicite == PeriodiciteMensuelleEnum.JourFixe || DatePaiementPeriodicite == PeriodiciteMensuelleEnum.JourFixeMoisSuivant) && (JourPaiement < 1 || JourPaiement > 31))
				errorContainer.AddError("Le jour de paiement doit être compris entre 1 et 31.");
		}

		[Serializable()]
		public new sealed partial class Factory : ParametrageVersementContratSocialModel
		{
			/// <summary>
			/// Registers the concrete type and interface name, then builds Context from the
			/// finished factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ParametrageVersementContratSocialObject), "IParametrageVersementContratSocial")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ParametrageVersementContratSocialObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ParametrageVersementContratSocialModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so instances only come from Factory.NewInstance.
		/// </summary>
		private ParametrageVersementContratSocialObject(ParametrageVersementContratSocialModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public PeriodiciteDUCSEnum Periodicite
		{
			get { return (PeriodiciteDUCSEnum) this.EnumPropertyValue(this.Model.PeriodiciteProperty); }
			set { this.SetEnumPropertyValue(this.Model.PeriodiciteProperty, value); }
		}

		public string CodePopulation
		{
			get { return this.StringPropertyValue(this.Model.CodePopulationProperty); }
			set { this.SetStringPropertyValue(this.Model.CodePopulationProperty, value); }
		}

		public string TypePopulation
		{
			get { return this.StringPropertyValue(this.Model.TypePopulationProperty); }
			set { this.SetStringPropertyValue(this.Model.TypePopulationProperty, value); }
		}

		public ModePaiementDUCSEnum ModePaiement
		{
			get { return (ModePaiementDUCSEnum) this.EnumPropertyValue(this.Model.ModePaiementProperty); }
			set { this.SetEnumPropertyValue(this.Model.ModePaiementProperty, value); }
		}

		/// <summary>
		/// Any int can be stored here. The 1 to 31 bound is only checked by CheckBusinessRules, and
		/// only for the fixed-day rules.
		/// </summary>
		public int JourPaiement
		{
			get { return this.IntPropertyValue(this.Model.JourPaiementProperty); }
			set { this.SetIntPropertyValue(this.Model.JourPaiementProperty, value); }
		}

		/// <summary>
		/// Chooses the payment day rule. Its value decides whether CheckBusinessRules validates
		/// JourPaiement.
		/// </summary>
		public PeriodiciteMensuelleEnum DatePaiementPeriodicite
		{
			get { return (PeriodiciteMensuelleEnum) this.EnumPropertyValue(this.Model.DatePaiementPeriodiciteProperty); }
			set { this.SetEnumPropertyValue(this.Model.DatePaiementPeriodiciteProperty, value); }
		}

		/// <summary>
		/// Both ids are left untouched by Copie, with CodePopulation and TypePopulation.
		/// </summary>
		public Guid IdDossierContratSocial
		{
			get { return this.GuidPropertyValue(this.Model.IdDossierContratSocialProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDossierContratSocialProperty, value); }
		}

		public Guid IdEtablissement
		{
			get { return this.GuidPropertyValue(this.Model.IdEtablissementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementProperty, value); }
		}

		/// <summary>
		/// Nullable: null means no separate paying establishment. It is the only establishment
		/// value that Copie carries over.
		/// </summary>
		public Guid? IdEtablissementPayeur
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdEtablissementPayeurProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementPayeurProperty, value); }
		}

		public IEtablissement Etablissement
		{
			get { return (IEtablissement) this.GetPropertyValue(this.Model.EtablissementProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementProperty, value); }
		}

		/// <summary>
		/// Object link to the paying establishment, held apart from IdEtablissementPayeur by its
		/// own descriptor.
		/// </summary>
		public IEtablissement EtablissementPayeur
		{
			get { return (IEtablissement) this.GetPropertyValue(this.Model.EtablissementPayeurProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementPayeurProperty, value); }
		}

		public IDossierContratSocial DossierContratSocial
		{
			get { return (IDossierContratSocial) this.GetPropertyValue(this.Model.DossierContratSocialProperty); }
			set { this.SetPropertyValue(this.Model.DossierContratSocialProperty, value); }
		}

		private new ParametrageVersementContratSocialModel Model
		{
			get { return (ParametrageVersementContratSocialModel) this.GetFactory(); }
		}
	}
}
