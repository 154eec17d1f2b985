/*
 * Holds an APE entry with a Code and a Libelle, each kept in the property slots described by
 * ApeModel. The nested Factory registers the type under the IApe name, and its NewInstance is the
 * only way to create an instance because the constructor is private.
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
	public sealed partial class ApeObject : AlteTra.Velnefen.Main.PaieObject, IApe
	{
		public string Code
		{
			// Each access casts GetFactory to ApeModel to reach the property descriptor; the
			// private Model accessor does the same cast.
			get { return this.StringPropertyValue(((ApeModel)this.GetFactory()).CodeProperty); }
			set { this.SetStringPropertyValue(((ApeModel)this.GetFactory()).CodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(((ApeModel)this.GetFactory()).LibelleProperty); }
			set { this.SetStringPropertyValue(((ApeModel)this.GetFactory()).LibelleProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : ApeModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ApeObject), "IApe")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ApeObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ApeModel model) : base(model)
				{
				}
			}
		}

		private ApeObject(ApeModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new ApeModel Model
		{
			get { return (ApeModel) this.GetFactory(); }
		}
	}
}
