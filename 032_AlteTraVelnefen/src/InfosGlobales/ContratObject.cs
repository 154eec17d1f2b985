/*
 * Holds a contract entry with a Code and a Libelle, kept in the property slots of ContratModel.
 * The nested Factory registers the type under the IContrat name and is the only way to build an
 * instance, because the constructor is private.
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
	public sealed partial class ContratObject : AlteTra.Velnefen.Main.PaieObject, IContrat
	{
		public string Code
		{
			// The getter and setter cast GetFactory to ContratModel on every access to reach the
			// property descriptor.
			get { return this.StringPropertyValue(((ContratModel)this.GetFactory()).CodeProperty); }
			set { this.SetStringPropertyValue(((ContratModel)this.GetFactory()).CodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(((ContratModel)this.GetFactory()).LibelleProperty); }
			set { this.SetStringPropertyValue(((ContratModel)this.GetFactory()).LibelleProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : ContratModel
		{
			/// <summary>
			/// Installs a FactoryContext that only forwards to the PaieObject context.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ContratObject), "IContrat")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ContratObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ContratModel model) : base(model)
				{
				}
			}
		}

		private ContratObject(ContratModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new ContratModel Model
		{
			get { return (ContratModel) this.GetFactory(); }
		}
	}
}
