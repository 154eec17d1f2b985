/*
 * Typed wrapper over a country record with code, label, nationality and two-letter code strings.
 * All values are kept by PaieObject under descriptors on the PaysModel factory. Instances come
 * only from Factory.NewInstance, because the constructor is private.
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
	public sealed partial class PaysObject : AlteTra.Velnefen.Main.PaieObject, IPays
	{
		[Serializable()]
		public new sealed partial class Factory : PaysModel
		{
			/// <summary>
			/// The base model receives the owning PaieModel, the concrete type and the interface
			/// name. The context is then created in the body, since it takes this as its argument.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(PaysObject), "IPays")
			{
				this.Context = new FactoryContext(this);
			}

			/// <summary>
			/// Builds the object against this factory, which later serves as its model for every
			/// property lookup.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new PaysObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(PaysModel model) : base(model)
				{
				}
			}
		}

		private PaysObject(PaysModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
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

		public string Nationalite
		{
			get { return this.StringPropertyValue(this.Model.NationaliteProperty); }
			set { this.SetStringPropertyValue(this.Model.NationaliteProperty, value); }
		}

		/// <summary>
		/// Stored as a plain string through the same StringPropertyValue path as the other fields,
		/// so nothing here checks its length or format.
		/// </summary>
		public string CodeISO2
		{
			get { return this.StringPropertyValue(this.Model.CodeISO2Property); }
			set { this.SetStringPropertyValue(this.Model.CodeISO2Property, value); }
		}

		private new PaysModel Model
		{
			get { return (PaysModel) this.GetFactory(); }
		}
	}
}
