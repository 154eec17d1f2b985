/*
 * Stores a contribution declared by an establishment for a given year and month. The record links
 * the establishment to an organisme and optionally to a social contract and a sent DSN. Properties
 * read and write the base property store through descriptors from the factory cast to
 * CotisationEtablissementModel. MoisPaiement combines the year, month and frequency into a display
 * string. Instances come only from the nested Factory.
 */
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Schema;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class CotisationEtablissementObject : AlteTra.Velnefen.Main.PaieObject, ICotisationEtablissement
	{
		public short AnneeDeclaration
		{
			// The year is unboxed from GetPropertyValue to short, so the stored value must be a
			// boxed short. A null value throws NullReferenceException, and any other boxed type
			// throws InvalidCastException.
			get { return (short)this.GetPropertyValue(((CotisationEtablissementModel)this.GetFactory()).AnneeDeclarationProperty); }
			set { this.SetPropertyValue(((CotisationEtablissementModel)this.GetFactory()).AnneeDeclarationProperty, value); }
		}

		public string Code
		{
			get { return this.StringPropertyValue(((CotisationEtablissementModel)this.GetFactory()).CodeProperty); }
			set { this.SetStringPropertyValue(((CotisationEtablissementModel)this.GetFactory()).CodeProperty, value); }
		}

		public IContratSocial ContratSocial
		{
			get { return (IContratSocial)this.GetPropertyValue(((CotisationEtablissementModel)this.GetFactory()).ContratSocialProperty); }
			set { this.SetPropertyValue(((CotisationEtablissementModel)this.GetFactory()).ContratSocialProperty, value); }
		}

		/// <summary>
		/// The start and end attachment dates are stored independently, and no ordering between
		/// them is enforced here.
		/// </summary>
		public UbiDate DateDebutRattachement
		{
			get { return this.DatePropertyValue(((CotisationEtablissementModel)this.GetFactory()).DateDebutRattachementProperty); }
			set { this.SetDatePropertyValue(((CotisationEtablissementModel)this.GetFactory()).DateDebutRattachementProperty, value); }
		}

		public UbiDate DateFinRattachement
		{
			get { return this.DatePropertyValue(((CotisationEtablissementModel)this.GetFactory()).DateFinRattachementProperty); }
			set { this.SetDatePropertyValue(((CotisationEtablissementModel)this.GetFactory()).DateFinRattachementProperty, value); }
		}

		public IEtablissement Etablissement
		{
			get { return (IEtablissement)this.GetPropertyValue(((CotisationEtablissementModel)this.GetFactory()).EtablissementProperty); }
			set { this.SetPropertyValue(((CotisationEtablissementModel)this.GetFactory()).EtablissementProperty, value); }
		}

		/// <summary>
		/// IdContratSocial is nullable, whereas IdEtablissement and IdOrganisme below are plain
		/// Guids.
		/// </summary>
		public Guid? IdContratSocial
		{
			get { return this.NullableGuidPropertyValue(((CotisationEtablissementModel)this.GetFactory()).IdContratSocialProperty); }
			set { this.SetGuidPropertyValue(((CotisationEtablissementModel)this.GetFactory()).IdContratSocialProperty, value); }
		}

		/// <summary>
		/// This id sits alongside the read-only IsInDsnEnvoyee flag, and the two are separate model
		/// properties.
		/// </summary>
		public Guid? IdDsnEnvoyee
		{
			get { return this.NullableGuidPropertyValue(((CotisationEtablissementModel)this.GetFactory()).IdDsnEnvoyeeProperty); }
			set { this.SetGuidPropertyValue(((CotisationEtablissementModel)this.GetFactory()).IdDsnEnvoyeeProperty, value); }
		}

		public Guid IdEtablissement
		{
			get { return this.GuidPropertyValue(((CotisationEtablissementModel)this.GetFactory()).IdEtablissementProperty); }
			set { this.SetGuidPropertyValue(((CotisationEtablissementModel)this.GetFactory()).IdEtablissementProperty, value); }
		}

		public Guid IdOrganisme
		{
			get { return this.GuidPropertyValue(((CotisationEtablissementModel)this.GetFactory()).IdOrganismeProperty); }
			set { this.SetGuidPropertyValue(((CotisationEtablissementModel)this.GetFactory()).IdOrganismeProperty, value); }
		}

		public bool IsInDsnEnvoyee
		{
			// The class exposes only a getter for this flag, so it cannot be set through this
			// type.
			get { return this.BooleanPropertyValue(((CotisationEtablissementModel)this.GetFactory()).IsInDsnEnvoyeeProperty); }
		}

		public MoisEnum MoisDeclaration
		{
			// MoisPaiement casts this enum to int and uses it as the month number, so its value
			// must be 1 to 12 there.
			get { return (MoisEnum)this.EnumPropertyValue(((CotisationEtablissementModel)this.GetFactory()).MoisDeclarationProperty); }
			set { this.SetEnumPropertyValue(((CotisationEtablissementModel)this.GetFactory()).MoisDeclarationProperty, value); }
		}

		public decimal Montant
		{
			get { return this.DecimalPropertyValue(((CotisationEtablissementModel)this.GetFactory()).MontantProperty); }
			set { this.SetDecimalPropertyValue(((CotisationEtablissementModel)this.GetFactory()).MontantProperty, value); }
		}

		public IOrganisme Organisme
		{
			get { return (IOrganisme)this.GetPropertyValue(((CotisationEtablissementModel)this.GetFactory()).OrganismeProperty); }
			set { this.SetPropertyValue(((CotisationEtablissementModel)this.GetFactory()).OrganismeProperty, value); }
		}

		public PeriodiciteEnum Periodicite
		{
			// Only the Trimestrielle, Semestrielle and Annuelle values change the month computed
			// by MoisPaiement; every other value leaves it as declared.
			get { return (PeriodiciteEnum)this.EnumPropertyValue(((CotisationEtablissementModel)this.GetFactory()).PeriodiciteProperty); }
			set { this.SetEnumPropertyValue(((CotisationEtablissementModel)this.GetFactory()).PeriodiciteProperty, value); }
		}

		public RegimeDeclarationDSN? Regime
		{
			// A null stored value reads as null through the nullable cast, while a boxed value of
			// another type throws InvalidCastException.
			get { return (RegimeDeclarationDSN?)this.GetPropertyValue(((CotisationEtablissementModel)this.GetFactory()).RegimeProperty); }
			set { this.SetPropertyValue(((CotisationEtablissementModel)this.GetFactory()).RegimeProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : CotisationEtablissementModel
		{
			/// <summary>
			/// The factory registers this type under ICotisationEtablissement and installs a
			/// context derived from the PaieObject factory context.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CotisationEtablissementObject), "ICotisationEtablissement")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new CotisationEtablissementObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(CotisationEtablissementModel model) : base(model)
				{
				}
			}
		}

		private CotisationEtablissementObject(CotisationEtablissementModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		// As the contribution screen shows it: the declaration month, moved to the end of its quarter, half-year or year for those frequencies.
		public string MoisPaiement()
		{
			// The DateTime constructor requires the year to lie in 1–9999 and the month in 1–12,
			// so a zero year or an out-of-range MoisDeclaration throws ArgumentOutOfRangeException
			// here.
			UbiDate mois = new UbiDate(new System.DateTime(AnneeDeclaration, (int)MoisDeclaration, 1));
			switch (Periodicite)
			{
				// For example, month 5 with quarterly frequency becomes the end of its quarter, so
				// the string shows month 6 of the same year.
				case PeriodiciteEnum.Trimestrielle: mois = mois.EndOfTrimester; break;
				case PeriodiciteEnum.Semestrielle: mois = mois.EndOfSemester; break;
				// The annual case builds month 12 directly from AnneeDeclaration instead of
				// deriving it from the declared month.
				case PeriodiciteEnum.Annuelle: mois = new UbiDate(new System.DateTime(AnneeDeclaration, 12, 1)); break;
			}
			// The "Y" format prints month and year in the current culture's pattern, so the day is
			// dropped and the text depends on the thread culture.
			return mois.ToDateTime().ToString("Y");
		}


		private new CotisationEtablissementModel Model
		{
			// The cast holds because the nested Factory is a CotisationEtablissementModel and
			// builds every instance.
			get { return (CotisationEtablissementModel) this.GetFactory(); }
		}
	}
}
