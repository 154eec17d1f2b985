using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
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
	public sealed partial class AutreContactDeclareCRMObject : AlteTra.Velnefen.Outils.PersonneObject, IAutreContactDeclareCRM
	{
		[Serializable()]
		public new sealed partial class Factory : AutreContactDeclareCRMModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AutreContactDeclareCRMObject), "IAutreContactDeclareCRM")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AutreContactDeclareCRMObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.PersonneObject.Factory.FactoryContext
			{
				internal FactoryContext(AutreContactDeclareCRMModel model) : base(model)
				{
				}
			}
		}

		private AutreContactDeclareCRMObject(AutreContactDeclareCRMModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new AutreContactDeclareCRMModel Model
		{
			get { return (AutreContactDeclareCRMModel) this.GetFactory(); }
		}
	}
}
