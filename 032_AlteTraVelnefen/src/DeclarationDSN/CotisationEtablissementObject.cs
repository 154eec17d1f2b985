using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Schema;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class CotisationEtablissementObject : AlteTra.Velnefen.Main.PaieObject, ICotisationEtablissement
	{
		[Serializable()]
		public new sealed partial class Factory : CotisationEtablissementModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CotisationEtablissementObject), "ICotisationEtablissement")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new CotisationEtablissementObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(CotisationEtablissementModel model) : base(model)
				{
				}
			}
		}

		private CotisationEtablissementObject(CotisationEtablissementModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new CotisationEtablissementModel Model
		{
			get { return (CotisationEtablissementModel) this.GetFactory(); }
		}
	}
}
