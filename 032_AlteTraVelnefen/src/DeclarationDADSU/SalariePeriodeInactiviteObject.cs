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
	public sealed partial class SalariePeriodeInactiviteObject : FaObject, ISalariePeriodeInactivite
	{
		[Serializable()]
		public new sealed partial class Factory : SalariePeriodeInactiviteModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalariePeriodeInactiviteObject), "ISalariePeriodeInactivite")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SalariePeriodeInactiviteObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : FaObject.Factory.FactoryContext
			{
				internal FactoryContext(SalariePeriodeInactiviteModel model) : base(model)
				{
				}
			}
		}

		private SalariePeriodeInactiviteObject(SalariePeriodeInactiviteModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public UbiDate DateDebut
		{
			get { return this.DatePropertyValue(this.Model.DateDebutProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutProperty, value); }
		}

		public UbiDate DateFin
		{
			get { return this.DatePropertyValue(this.Model.DateFinProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinProperty, value); }
		}

		public string Motif
		{
			get { return this.StringPropertyValue(this.Model.MotifProperty); }
			set { this.SetStringPropertyValue(this.Model.MotifProperty, value); }
		}

		public UbiDate DateValidite
		{
			get { return this.DatePropertyValue(this.Model.DateValiditeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateValiditeProperty, value); }
		}

		private new SalariePeriodeInactiviteModel Model
		{
			get { return (SalariePeriodeInactiviteModel) this.GetFactory(); }
		}
	}
}
