/*
 * A profile, derived from ProfilObject in PlanPaie rather than from PaieObject, tied to a
 * collective agreement. It adds the agreement's id and reference, and both can be set. Values go
 * through ConventionCollectiveProfilModel, cast from GetFactory on every access. The nested
 * Factory is the only way to create an instance, and its context forwards to ProfilObject's.
 */
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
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
	public sealed partial class ConventionCollectiveProfilObject : AlteTra.Velnefen.PlanPaie.ProfilObject, IConventionCollectiveProfil
	{
		/// <summary>
		/// Both the id and the ConventionCollective reference are writable, each through its own
		/// model property.
		/// </summary>
		public Guid IdConventionCollective
		{
			get { return this.GuidPropertyValue(((ConventionCollectiveProfilModel)this.GetFactory()).IdConventionCollectiveProperty); }
			set { this.SetGuidPropertyValue(((ConventionCollectiveProfilModel)this.GetFactory()).IdConventionCollectiveProperty, value); }
		}

		public IConventionCollective ConventionCollective
		{
			get { return (IConventionCollective)this.GetPropertyValue(((ConventionCollectiveProfilModel)this.GetFactory()).ConventionCollectiveProperty); }
			set { this.SetPropertyValue(((ConventionCollectiveProfilModel)this.GetFactory()).ConventionCollectiveProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : ConventionCollectiveProfilModel
		{
			/// <summary>
			/// Registers the type under IConventionCollectiveProfil; its FactoryContext derives
			/// from ProfilObject's factory context, matching the base class.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ConventionCollectiveProfilObject), "IConventionCollectiveProfil")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ConventionCollectiveProfilObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.PlanPaie.ProfilObject.Factory.FactoryContext
			{
				internal FactoryContext(ConventionCollectiveProfilModel model) : base(model)
				{
				}
			}
		}

		private ConventionCollectiveProfilObject(ConventionCollectiveProfilModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new ConventionCollectiveProfilModel Model
		{
			get { return (ConventionCollectiveProfilModel) this.GetFactory(); }
		}
	}
}
