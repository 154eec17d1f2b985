/*
 * Typed wrapper over a family-status record with a code and a label. Values are stored by
 * PaieObject under descriptors on the SituationFamilialeModel factory. Instances are created only
 * through the nested Factory.
 */
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.InfosGlobales
{
	[Serializable()]
	public sealed partial class SituationFamilialeObject : AlteTra.Velnefen.Main.PaieObject, ISituationFamiliale
	{
		[Serializable()]
		public new sealed partial class Factory : SituationFamilialeModel
		{
			/// <summary>
			/// Passes the owning model, the concrete type and the interface name to the base, then
			/// binds a new FactoryContext to this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SituationFamilialeObject), "ISituationFamiliale")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SituationFamilialeObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(SituationFamilialeModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so only the nested Factory shown here constructs instances.
		/// </summary>
		private SituationFamilialeObject(SituationFamilialeModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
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

		/// <summary>
		/// Typed view of the factory that the accessors above use. A factory of another type throws
		/// InvalidCastException here.
		/// </summary>
		private new SituationFamilialeModel Model
		{
			get { return (SituationFamilialeModel) this.GetFactory(); }
		}
	}
}
