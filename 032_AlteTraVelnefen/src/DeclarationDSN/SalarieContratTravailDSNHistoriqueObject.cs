/*
 * Stores one history entry for a DSN work contract and links it back to that contract. It reuses
 * the generic history object it derives from and adds only the contract reference. The contract
 * finds its entries through a secondary key lookup by property name and end-of-validity date.
 * Instances come only from the nested Factory, whose NewInstance passes itself as the model.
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
	public sealed partial class SalarieContratTravailDSNHistoriqueObject : AlteTra.Velnefen.Outils.HistoriqueObject, ISalarieContratTravailDSNHistorique
	{
		[Serializable()]
		public new sealed partial class Factory : SalarieContratTravailDSNHistoriqueModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalarieContratTravailDSNHistoriqueObject), "ISalarieContratTravailDSNHistorique")
			{
				// Set after base construction because the context takes this model.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SalarieContratTravailDSNHistoriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.HistoriqueObject.Factory.FactoryContext
			{
				internal FactoryContext(SalarieContratTravailDSNHistoriqueModel model) : base(model)
				{
				}
			}
		}

		private SalarieContratTravailDSNHistoriqueObject(SalarieContratTravailDSNHistoriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public ISalarieContratTravailDSN SalarieContratTravailDSN
		{
			// The reference is stored as a property of the model, so assigning another contract
			// here moves the entry to that contract's history.
			get { return (ISalarieContratTravailDSN) this.GetPropertyValue(this.Model.SalarieContratTravailDSNProperty); }
			set { this.SetPropertyValue(this.Model.SalarieContratTravailDSNProperty, value); }
		}

		private new SalarieContratTravailDSNHistoriqueModel Model
		{
			get { return (SalarieContratTravailDSNHistoriqueModel) this.GetFactory(); }
		}
	}
}
