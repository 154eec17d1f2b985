/*
 * Holds one employee's unemployment without end of contract as a persisted event object, storing
 * every value through its model's property descriptors rather than in fields. The nested Factory,
 * built from the payroll model, is that model: it installs its context and creates instances
 * through NewInstance, since the constructor is private. The date the base event class selects on
 * is DateValidite here, independent of the DateDebut and DateFin span.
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
	public sealed partial class SalarieChomageSansRuptureDSNObject : AlteTra.Velnefen.DeclarationDSN.SalarieEvenementDSNObject, ISalarieChomageSansRuptureDSN
	{
		[Serializable()]
		public new sealed partial class Factory : SalarieChomageSansRuptureDSNModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalarieChomageSansRuptureDSNObject), "ISalarieChomageSansRuptureDSN")
			{
				// The context needs the constructed model, so it is assigned last.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// This factory becomes the object's model; Model relies on that to cast safely.
				return new SalarieChomageSansRuptureDSNObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDSN.SalarieEvenementDSNObject.Factory.FactoryContext
			{
				internal FactoryContext(SalarieChomageSansRuptureDSNModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Reachable only from Factory.NewInstance.
		/// </summary>
		private SalarieChomageSansRuptureDSNObject(SalarieChomageSansRuptureDSNModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public UbiDate DernierJourTravaille
		{
			get { return this.DatePropertyValue(this.Model.DernierJourTravailleProperty); }
			set { this.SetDatePropertyValue(this.Model.DernierJourTravailleProperty, value); }
		}

		public string IDChomage
		{
			get { return this.StringPropertyValue(this.Model.IDChomageProperty); }
			set { this.SetStringPropertyValue(this.Model.IDChomageProperty, value); }
		}

		public override UbiDate DatePriseEnCompte
		{
			// Selection follows DateValidite, so a change to DateDebut, DateFin or
			// DateReprisePrevue leaves the selection date untouched.
			get { return DateValidite; }
		}

		public UbiDate DateValidite
		{
			get { return this.DatePropertyValue(this.Model.DateValiditeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateValiditeProperty, value); }
		}

		public UbiDate DateDebut
		{
			get { return this.DatePropertyValue(this.Model.DateDebutProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutProperty, value); }
		}

		public UbiDate DateFin
		{
			get { return this.DatePropertyValue(this.Model.DateFinProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinProperty, value); }
		}

		public UbiDate DateReprisePrevue
		{
			get { return this.DatePropertyValue(this.Model.DateReprisePrevueProperty); }
			set { this.SetDatePropertyValue(this.Model.DateReprisePrevueProperty, value); }
		}

		private new SalarieChomageSansRuptureDSNModel Model
		{
			// The cast holds because NewInstance always passes this type's factory.
			get { return (SalarieChomageSansRuptureDSNModel) this.GetFactory(); }
		}
	}
}
