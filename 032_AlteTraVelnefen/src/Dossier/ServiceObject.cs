/*
 * Gives a service a code and a label, read and written through ServiceModel descriptors fetched
 * with GetFactory. Instances come only from the nested Factory.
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
	public sealed partial class ServiceObject : AlteTra.Velnefen.Main.PaieObject, IService
	{
		/// <summary>
		/// Each access casts GetFactory to ServiceModel again, the same cast the private Model
		/// property makes.
		/// </summary>
		public string Code
		{
			get { return this.StringPropertyValue(((ServiceModel)this.GetFactory()).CodeProperty); }
			set { this.SetStringPropertyValue(((ServiceModel)this.GetFactory()).CodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(((ServiceModel)this.GetFactory()).LibelleProperty); }
			set { this.SetStringPropertyValue(((ServiceModel)this.GetFactory()).LibelleProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : ServiceModel
		{
			/// <summary>
			/// Registers the concrete type and interface name, then builds Context from the
			/// finished factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ServiceObject), "IService")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ServiceObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ServiceModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so instances only come from Factory.NewInstance.
		/// </summary>
		private ServiceObject(ServiceModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new ServiceModel Model
		{
			get { return (ServiceModel) this.GetFactory(); }
		}
	}
}
