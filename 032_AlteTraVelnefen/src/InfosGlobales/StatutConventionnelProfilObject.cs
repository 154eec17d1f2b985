/*
 * Typed wrapper over a status profile derived from ProfilObject. It adds a status id and a status
 * reference stored under descriptors on the StatutConventionnelProfilModel factory. The factory
 * context derives from the ProfilObject factory context. Instances are built only by the nested
 * Factory.
 */
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.InfosGlobales
{
	[Serializable()]
	public sealed partial class StatutConventionnelProfilObject : AlteTra.Velnefen.PlanPaie.ProfilObject, IStatutConventionnelProfil
	{
		/// <summary>
		/// Each access casts GetFactory() to StatutConventionnelProfilModel. A factory of another
		/// type throws InvalidCastException.
		/// </summary>
		public Guid IdStatutConventionnel
		{
			get { return this.GuidPropertyValue(((StatutConventionnelProfilModel)this.GetFactory()).IdStatutConventionnelProperty); }
			set { this.SetGuidPropertyValue(((StatutConventionnelProfilModel)this.GetFactory()).IdStatutConventionnelProperty, value); }
		}

		/// <summary>
		/// Stored under its own descriptor, apart from IdStatutConventionnel. Nothing here derives
		/// one from the other, so setting one leaves the other unchanged.
		/// </summary>
		public IStatutConventionnel StatutConventionnel
		{
			get { return (IStatutConventionnel)this.GetPropertyValue(((StatutConventionnelProfilModel)this.GetFactory()).StatutConventionnelProperty); }
			set { this.SetPropertyValue(((StatutConventionnelProfilModel)this.GetFactory()).StatutConventionnelProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : StatutConventionnelProfilModel
		{
			/// <summary>
			/// Passes the concrete type and the interface name to the base model. The context is
			/// set in the body since it needs this.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(StatutConventionnelProfilObject), "IStatutConventionnelProfil")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new StatutConventionnelProfilObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.PlanPaie.ProfilObject.Factory.FactoryContext
			{
				/// <summary>
				/// Just forwards the model to the ProfilObject factory context, so context
				/// behaviour comes from that base.
				/// </summary>
				internal FactoryContext(StatutConventionnelProfilModel model) : base(model)
				{
				}
			}
		}

		private StatutConventionnelProfilObject(StatutConventionnelProfilModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new StatutConventionnelProfilModel Model
		{
			get { return (StatutConventionnelProfilModel) this.GetFactory(); }
		}
	}
}
