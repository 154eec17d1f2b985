using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Dossier
{
	[Serializable()]
	public sealed partial class EtablissementTauxATObject : AlteTra.Velnefen.Main.PaieObject, IEtablissementTauxAT
	{
		[Serializable()]
		public new sealed partial class Factory : EtablissementTauxATModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EtablissementTauxATObject), "IEtablissementTauxAT")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EtablissementTauxATObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(EtablissementTauxATModel model) : base(model)
				{
				}
			}
		}

		private EtablissementTauxATObject(EtablissementTauxATModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new EtablissementTauxATModel Model
		{
			get { return (EtablissementTauxATModel) this.GetFactory(); }
		}
	}
}
