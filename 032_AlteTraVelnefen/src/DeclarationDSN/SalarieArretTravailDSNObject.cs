/*
 * Holds one employee's work stoppage as a persisted object. None of its values sit in C# fields:
 * each accessor reads or writes through a property descriptor of its own model. The nested Factory
 * is that model. The payroll model builds it, it installs its FactoryContext, and its NewInstance
 * is the only way to create an instance, because the constructor is private. Each accessor gets
 * its descriptor from the Model property, which casts the factory back to
 * SalarieArretTravailDSNModel. The date the base event class selects on resolves to DateValidite
 * here.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class SalarieArretTravailDSNObject : AlteTra.Velnefen.DeclarationDSN.SalarieEvenementDSNObject, ISalarieArretTravailDSN
	{
		[Serializable()]
		public new sealed partial class Factory : SalarieArretTravailDSNModel
		{
			/// <summary>
			/// The type and interface name passed to the base tie this model to
			/// SalarieArretTravailDSNObject. The context is built only after base construction
			/// because FactoryContext is handed this finished model.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalarieArretTravailDSNObject), "ISalarieArretTravailDSN")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Passes this factory as the instance's model, which is what keeps the cast in
				// Model valid for every object created here.
				return new SalarieArretTravailDSNObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDSN.SalarieEvenementDSNObject.Factory.FactoryContext
			{
				internal FactoryContext(SalarieArretTravailDSNModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so instances come only from Factory.NewInstance, which always supplies the
		/// matching model.
		/// </summary>
		private SalarieArretTravailDSNObject(SalarieArretTravailDSNModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public UbiDate DernierJourTravaille
		{
			get { return this.DatePropertyValue(this.Model.DernierJourTravailleProperty); }
			set { this.SetDatePropertyValue(this.Model.DernierJourTravailleProperty, value); }
		}

		public MotifArretTravailDSN MotifArret
		{
			get { return (MotifArretTravailDSN) this.EnumPropertyValue(this.Model.MotifArretProperty); }
			set { this.SetEnumPropertyValue(this.Model.MotifArretProperty, value); }
		}

		public String MotifReprise
		{
			get { return this.StringPropertyValue(this.Model.MotifRepriseProperty); }
			set { this.SetStringPropertyValue(this.Model.MotifRepriseProperty, value); }
		}

		public UbiDate DateFinPrevisionnelle
		{
			get { return this.DatePropertyValue(this.Model.DateFinPrevisionnelleProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinPrevisionnelleProperty, value); }
		}

		public bool Subrogation
		{
			get { return this.BooleanPropertyValue(this.Model.SubrogationProperty); }
			set { this.SetBooleanPropertyValue(this.Model.SubrogationProperty, value); }
		}

		public UbiDate DateReprise
		{
			get { return this.DatePropertyValue(this.Model.DateRepriseProperty); }
			set { this.SetDatePropertyValue(this.Model.DateRepriseProperty, value); }
		}

		public override UbiDate DatePriseEnCompte
		{
			// Returns DateValidite, so editing DateDebut, DateReprise or DateFinPrevisionnelle
			// never changes the date this stoppage is selected on.
			get { return DateValidite; }
		}

		public UbiDate DateValidite
		{
			get { return this.DatePropertyValue(this.Model.DateValiditeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateValiditeProperty, value); }
		}

		public bool Prolongation
		{
			get { return this.BooleanPropertyValue(this.Model.ProlongationProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ProlongationProperty, value); }
		}

		public bool RepriseAnticipee
		{
			get { return this.BooleanPropertyValue(this.Model.RepriseAnticipeeProperty); }
			set { this.SetBooleanPropertyValue(this.Model.RepriseAnticipeeProperty, value); }
		}

		public UbiDate DateDebutSubrogation
		{
			get { return this.DatePropertyValue(this.Model.DateDebutSubrogationProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutSubrogationProperty, value); }
		}

		public UbiDate DateFinSubrogation
		{
			get { return this.DatePropertyValue(this.Model.DateFinSubrogationProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinSubrogationProperty, value); }
		}

		public string IDArretTravail
		{
			get { return this.StringPropertyValue(this.Model.IDArretTravailProperty); }
			set { this.SetStringPropertyValue(this.Model.IDArretTravailProperty, value); }
		}

		public System.Nullable<System.Guid> IdUniqueArretTravail
		{
			// GetPropertyValue yields an object. A stored null becomes a null Guid? through the
			// cast, so a missing identifier reads as no value.
			get { return (System.Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdUniqueArretTravailProperty); }
			set { this.SetPropertyValue(this.Model.IdUniqueArretTravailProperty, value); }
		}

		public System.Nullable<System.Guid> IdSalarieArretTravailDSNPrecedent
		{
			// Read and written exactly like IdUniqueArretTravail, so it is null whenever nothing
			// is stored.
			get { return (System.Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdSalarieArretTravailDSNPrecedentProperty); }
			set { this.SetPropertyValue(this.Model.IdSalarieArretTravailDSNPrecedentProperty, value); }
		}

		public UbiDate DateDebut
		{
			get { return this.DatePropertyValue(this.Model.DateDebutProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutProperty, value); }
		}

		public bool DeclarerSurPeriodeArret
		{
			get { return this.BooleanPropertyValue(this.Model.DeclarerSurPeriodeArretProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DeclarerSurPeriodeArretProperty, value); }
		}

		public bool NePasSignalerReprise
		{
			get { return this.BooleanPropertyValue(this.Model.NePasSignalerRepriseProperty); }
			set { this.SetBooleanPropertyValue(this.Model.NePasSignalerRepriseProperty, value); }
		}

		public UbiDate DateAccident
		{
			get { return this.DatePropertyValue(this.Model.DateAccidentProperty); }
			set { this.SetDatePropertyValue(this.Model.DateAccidentProperty, value); }
		}

		private new SalarieArretTravailDSNModel Model
		{
			// Hides the base Model with the concrete model type, so that the stoppage-specific
			// descriptors used above are reachable.
			get { return (SalarieArretTravailDSNModel) this.GetFactory(); }
		}
	}
}
