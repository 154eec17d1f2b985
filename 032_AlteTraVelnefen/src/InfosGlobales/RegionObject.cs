/*
 * Typed wrapper over a region record with a code, a label and a linked region profile. Values are
 * stored by PaieObject under descriptors on the RegionModel factory. Instances are built only by
 * the nested Factory.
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
	public sealed partial class RegionObject : AlteTra.Velnefen.Main.PaieObject, IRegion
	{
		/// <summary>
		/// Read through the untyped GetPropertyValue and cast to IRegionProfil. A null stored value
		/// comes back as null, while an object not implementing the interface throws
		/// InvalidCastException.
		/// </summary>
		public AlteTra.Model.InfosGlobales.IRegionProfil RegionProfil
		{
			get { return (AlteTra.Model.InfosGlobales.IRegionProfil)this.GetPropertyValue(this.Model.RegionProfilProperty); }
			set { this.SetPropertyValue(this.Model.RegionProfilProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : RegionModel
		{
			/// <summary>
			/// The factory registers the concrete type and the interface name with the base model.
			/// It then attaches its context, which must wait until this exists.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(RegionObject), "IRegion")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new RegionObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(RegionModel model) : base(model)
				{
				}
			}
		}

		private RegionObject(RegionModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		private new RegionModel Model
		{
			get { return (RegionModel) this.GetFactory(); }
		}
	}
}
