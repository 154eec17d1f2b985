using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDADSU
{
	[Serializable()]
	public sealed partial class SalariePeriodeActiviteObject : FaObject, ISalariePeriodeActivite
	{
		[Serializable()]
		public new sealed partial class Factory : SalariePeriodeActiviteModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalariePeriodeActiviteObject), "ISalariePeriodeActivite")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SalariePeriodeActiviteObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : FaObject.Factory.FactoryContext
			{
				internal FactoryContext(SalariePeriodeActiviteModel model) : base(model)
				{
				}
			}
		}

		private SalariePeriodeActiviteObject(SalariePeriodeActiviteModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public UbiDate DateDebut
		{
			get { return this.DatePropertyValue(this.Model.DateDebutProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutProperty, value); }
		}

		public string MotifDebut
		{
			get { return this.StringPropertyValue(this.Model.MotifDebutProperty); }
			set { this.SetStringPropertyValue(this.Model.MotifDebutProperty, value); }
		}

		public UbiDate DateFin
		{
			get { return this.DatePropertyValue(this.Model.DateFinProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinProperty, value); }
		}

		public string MotifFin
		{
			get { return this.StringPropertyValue(this.Model.MotifFinProperty); }
			set { this.SetStringPropertyValue(this.Model.MotifFinProperty, value); }
		}

		public UbiDate DateDebutFiscal
		{
			get { return this.DatePropertyValue(this.Model.DateDebutFiscalProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutFiscalProperty, value); }
		}

		public UbiDate DateFinFiscal
		{
			get { return this.DatePropertyValue(this.Model.DateFinFiscalProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinFiscalProperty, value); }
		}

		private new SalariePeriodeActiviteModel Model
		{
			get { return (SalariePeriodeActiviteModel) this.GetFactory(); }
		}
	}
}
