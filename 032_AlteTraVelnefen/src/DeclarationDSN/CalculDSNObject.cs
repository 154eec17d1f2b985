using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Schema;
using static AlteTra.Model.Declarations.DeclarationsHelper;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class CalculDSNObject : AlteTra.Velnefen.Declarations.CalculDonneeObject, ICalculDSN
	{
		[Serializable()]
		public new sealed partial class Factory : CalculDSNModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CalculDSNObject), "ICalculDSN")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new CalculDSNObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Declarations.CalculDonneeObject.Factory.FactoryContext
			{
				internal FactoryContext(CalculDSNModel model) : base(model)
				{
				}
			}
		}

		private CalculDSNObject(CalculDSNModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new CalculDSNModel Model
		{
			get { return (CalculDSNModel) this.GetFactory(); }
		}
	}
}
