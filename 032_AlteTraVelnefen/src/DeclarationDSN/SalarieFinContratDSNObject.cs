/*
 * Holds one employee's end-of-contract event, stored through model descriptors and linked to its
 * DSN contract by identifier. Unlike the other events, it is selected on the main DSN month rather
 * than a validity date. The nested Factory is the model and the only creator of instances.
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
	public sealed partial class SalarieFinContratDSNObject : AlteTra.Velnefen.DeclarationDSN.SalarieEvenementDSNObject, ISalarieFinContratDSN
	{
		[Serializable()]
		public new sealed partial class Factory : SalarieFinContratDSNModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalarieFinContratDSNObject), "ISalarieFinContratDSN")
			{
				// The context takes this model, so it is assigned after base construction.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// This factory becomes the object's model, keeping the Model cast valid.
				return new SalarieFinContratDSNObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDSN.SalarieEvenementDSNObject.Factory.FactoryContext
			{
				internal FactoryContext(SalarieFinContratDSNModel model) : base(model)
				{
				}
			}
		}

		private SalarieFinContratDSNObject(SalarieFinContratDSNModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid IdSalarieContratTravailDSN
		{
			// A plain Guid holding the contract's identifier rather than an object reference.
			get { return this.GuidPropertyValue(this.Model.IdSalarieContratTravailDSNProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalarieContratTravailDSNProperty, value); }
		}

		public bool FinContratUnique
		{
			get { return this.BooleanPropertyValue(this.Model.FinContratUniqueProperty); }
			set { this.SetBooleanPropertyValue(this.Model.FinContratUniqueProperty, value); }
		}

		public override UbiDate DatePriseEnCompte
		{
			// The end of contract is selected on DateMoisPrincipalDSN, so changing the rupture
			// data elsewhere does not change its selection date.
			get { return DateMoisPrincipalDSN; }
		}

		public UbiDate DateMoisPrincipalDSN
		{
			get { return this.DatePropertyValue(this.Model.DateMoisPrincipalDSNProperty); }
			set { this.SetDatePropertyValue(this.Model.DateMoisPrincipalDSNProperty, value); }
		}

		public string AncienSiretEtabFCTU
		{
			get { return this.StringPropertyValue(this.Model.AncienSiretEtabFCTUProperty); }
			set { this.SetStringPropertyValue(this.Model.AncienSiretEtabFCTUProperty, value); }
		}

		public string AncienNumeroContratFCTU
		{
			get { return this.StringPropertyValue(this.Model.AncienNumeroContratFCTUProperty); }
			set { this.SetStringPropertyValue(this.Model.AncienNumeroContratFCTUProperty, value); }
		}

		private new SalarieFinContratDSNModel Model
		{
			// The cast holds because NewInstance always passes this type's factory.
			get { return (SalarieFinContratDSNModel) this.GetFactory(); }
		}
	}
}
