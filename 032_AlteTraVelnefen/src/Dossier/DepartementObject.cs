/*
 * Represents a department record whose Code and Libelle live in the framework's property store,
 * not in fields. Each accessor casts the object's factory to DepartementModel and reads or writes
 * through that model's property descriptor. The nested Factory is the only way to build an
 * instance, because the constructor is private, and it installs its own FactoryContext when it is
 * constructed.
 */
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Dossier
{
	[Serializable()]
	public sealed partial class DepartementObject : AlteTra.Velnefen.Main.PaieObject, IDepartement
	{
		public string Code
		{
			// The cast assumes the object came from a DepartementModel factory; any other factory
			// type makes it throw InvalidCastException.
			get { return this.StringPropertyValue(((DepartementModel)this.GetFactory()).CodeProperty); }
			set { this.SetStringPropertyValue(((DepartementModel)this.GetFactory()).CodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(((DepartementModel)this.GetFactory()).LibelleProperty); }
			set { this.SetStringPropertyValue(((DepartementModel)this.GetFactory()).LibelleProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : DepartementModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DepartementObject), "IDepartement")
			{
				// The context is created after the base constructor returns, so it receives this
				// fully built model as its argument.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DepartementObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(DepartementModel model) : base(model)
				{
				}
			}
		}

		private DepartementObject(DepartementModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new DepartementModel Model
		{
			get { return (DepartementModel) this.GetFactory(); }
		}
	}
}
