/*
 * Typed wrapper over an employment record: the Code and Libelle values are stored by the base
 * PaieObject under property descriptors that the EmploiModel factory holds. New instances come
 * only through the nested Factory, because the constructor is private. Each accessor fetches the
 * factory through GetFactory on every call.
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
	public sealed partial class EmploiObject : AlteTra.Velnefen.Main.PaieObject, IEmploi
	{
		/// <summary>
		/// Both accessors cast GetFactory() to EmploiModel on each call. An instance whose factory
		/// is not an EmploiModel throws InvalidCastException on first access.
		/// </summary>
		public string Code
		{
			get { return this.StringPropertyValue(((EmploiModel)this.GetFactory()).CodeProperty); }
			set { this.SetStringPropertyValue(((EmploiModel)this.GetFactory()).CodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(((EmploiModel)this.GetFactory()).LibelleProperty); }
			set { this.SetStringPropertyValue(((EmploiModel)this.GetFactory()).LibelleProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : EmploiModel
		{
			/// <summary>
			/// The context is set in the body rather than passed to base, because C# forbids
			/// referencing this in a constructor initializer.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EmploiObject), "IEmploi")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EmploiObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(EmploiModel model) : base(model)
				{
				}
			}
		}

		private EmploiObject(EmploiModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new EmploiModel Model
		{
			get { return (EmploiModel) this.GetFactory(); }
		}
	}
}
