/*
 * Stores a start date and an end date for a DSN setting, both through the PaieObject date
 * accessors keyed by descriptors from ParametrageDSNCVAEModel. The nested Factory is that model
 * and sets up its FactoryContext when constructed. NewInstance calls the private constructor to
 * create objects.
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
	public sealed partial class ParametrageDSNCVAEObject : AlteTra.Velnefen.Main.PaieObject, IParametrageDSNCVAE
	{
		[Serializable()]
		public new sealed partial class Factory : ParametrageDSNCVAEModel
		{
			/// <summary>
			/// The interface name passed here matches IParametrageDSNCVAE, which the class
			/// implements.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ParametrageDSNCVAEObject), "IParametrageDSNCVAE")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ParametrageDSNCVAEObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ParametrageDSNCVAEModel model) : base(model)
				{
				}
			}
		}

		private ParametrageDSNCVAEObject(ParametrageDSNCVAEModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// No check here ties DateDebut to DateFin. Their order or any gap between them is left to
		/// callers and to the model.
		/// </summary>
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

		/// <summary>
		/// Shadows the inherited Model so the descriptors of this class are reachable. It casts
		/// whatever GetFactory returns.
		/// </summary>
		private new ParametrageDSNCVAEModel Model
		{
			get { return (ParametrageDSNCVAEModel) this.GetFactory(); }
		}
	}
}
