/*
 * Defines the common, abstract base of the employee DSN events: stoppages, unemployment without
 * rupture and ends of contract derive from it. It stores the employee link, the exclusion flag and
 * the not-to-report flag through model descriptors, and it derives read-only employee labels from
 * the linked employee. Each subclass supplies its own selection date. Only the concrete factories
 * create objects; this one refuses to.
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
	public abstract partial class SalarieEvenementDSNObject : AlteTra.Velnefen.Main.PaieObject, ISalarieEvenementDSN
	{
		[Serializable()]
		public new class Factory : SalarieEvenementDSNModel
		{
			/// <summary>
			/// Registers the abstract type without an interface name and sets no context, since no
			/// instance of this type is ever built.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalarieEvenementDSNObject))
			{
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Always throws: creation must go through a concrete subclass factory.
				throw new UbiException("Can't create an instance of abstract class 'SalarieEvenementDSNObject'");
			}

			public abstract new class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				/// <summary>
				/// Protected so that only the subclass contexts can call this constructor.
				/// </summary>
				protected FactoryContext(SalarieEvenementDSNModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Protected so that each concrete subclass passes its own model up to the base.
		/// </summary>
		protected SalarieEvenementDSNObject(SalarieEvenementDSNModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid IdSalarieDadsu
		{
			get { return this.GuidPropertyValue(this.Model.IdSalarieDadsuProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalarieDadsuProperty, value); }
		}

		public bool Exclu
		{
			get { return this.BooleanPropertyValue(this.Model.ExcluProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ExcluProperty, value); }
		}

		// The employee's labels are results, read from the employee of the declaration as DSNGroupeSalarieObject reads them.
		public String LabelNomPrenomSalarie
		{
			// A missing name or first name concatenates as an empty string, so NomSalarie "A" with
			// PrenomSalarie "B" gives "A B", and an event without an employee gives a single
			// space.
			get { return this.NomSalarie + " " + this.PrenomSalarie; }
		}

		// The date each kind of event is selected on (validity for stoppages and unemployment, main DSN month for ends of contract, event date for start-ups).
		public abstract UbiDate DatePriseEnCompte { get; }

		public String LabelMatriculeSalarie
		{
			// The null-conditional chain returns null when either the DADSU employee or its
			// underlying employee is absent.
			get { return this.SalarieDADSU?.Salarie?.Code; }
		}

		public bool NePasSignaler
		{
			get { return this.BooleanPropertyValue(this.Model.NePasSignalerProperty); }
			set { this.SetBooleanPropertyValue(this.Model.NePasSignalerProperty, value); }
		}

		public String NomSalarie
		{
			get { return this.SalarieDADSU?.Salarie?.Nom; }
		}

		public String PrenomSalarie
		{
			get { return this.SalarieDADSU?.Salarie?.Prenom; }
		}

		public AlteTra.Model.DeclarationDADSU.ISalarieDADSU SalarieDADSU
		{
			get { return (AlteTra.Model.DeclarationDADSU.ISalarieDADSU) this.GetPropertyValue(this.Model.SalarieDADSUProperty); }
			set { this.SetPropertyValue(this.Model.SalarieDADSUProperty, value); }
		}

		private new SalarieEvenementDSNModel Model
		{
			// Casting to the base model type works for every subclass, since each concrete model
			// derives from SalarieEvenementDSNModel.
			get { return (SalarieEvenementDSNModel) this.GetFactory(); }
		}
	}
}
