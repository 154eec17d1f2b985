/*
 * Typed wrapper over a region profile; it derives from ProfilObject rather than PaieObject. It
 * adds a region id and a region reference, stored under descriptors on the RegionProfilModel
 * factory. Its FactoryContext derives from the ProfilObject factory context to match.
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
	public sealed partial class RegionProfilObject : AlteTra.Velnefen.PlanPaie.ProfilObject, IRegionProfil
	{
		/// <summary>
		/// Both accessors cast GetFactory() to RegionProfilModel on each call instead of using the
		/// private Model property.
		/// </summary>
		public Guid IdRegion
		{
			get { return this.GuidPropertyValue(((RegionProfilModel)this.GetFactory()).IdRegionProperty); }
			set { this.SetGuidPropertyValue(((RegionProfilModel)this.GetFactory()).IdRegionProperty, value); }
		}

		/// <summary>
		/// Kept as a separate descriptor from IdRegion. This code does not keep the two in step:
		/// setting one does not change the other here.
		/// </summary>
		public IRegion Region
		{
			get { return (IRegion)this.GetPropertyValue(((RegionProfilModel)this.GetFactory()).RegionProperty); }
			set { this.SetPropertyValue(((RegionProfilModel)this.GetFactory()).RegionProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : RegionProfilModel
		{
			/// <summary>
			/// The concrete type and the interface name go to the base model. The context is set in
			/// the body because it needs this.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(RegionProfilObject), "IRegionProfil")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new RegionProfilObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.PlanPaie.ProfilObject.Factory.FactoryContext
			{
				internal FactoryContext(RegionProfilModel model) : base(model)
				{
				}
			}
		}

		private RegionProfilObject(RegionProfilModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new RegionProfilModel Model
		{
			get { return (RegionProfilModel) this.GetFactory(); }
		}
	}
}
