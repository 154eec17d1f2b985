using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable()]
	public sealed partial class ElementProfilRubVersionObject : AlteTra.Velnefen.Main.PaieObject, IElementProfilRubVersion
	{
		[Serializable()]
		public new sealed partial class Factory : ElementProfilRubVersionModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ElementProfilRubVersionObject), "IElementProfilRubVersion")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ElementProfilRubVersionObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ElementProfilRubVersionModel model) : base(model)
				{
				}
			}
		}

		private ElementProfilRubVersionObject(ElementProfilRubVersionModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public IMiseAJourPlanPaie MiseAJourPlanPaieDebut
		{
			get { return (IMiseAJourPlanPaie) this.GetPropertyValue(this.Model.MiseAJourPlanPaieDebutProperty); }
			set { this.SetPropertyValue(this.Model.MiseAJourPlanPaieDebutProperty, value); }
		}

		public IMiseAJourPlanPaie MiseAJourPlanPaieFin
		{
			get { return (IMiseAJourPlanPaie) this.GetPropertyValue(this.Model.MiseAJourPlanPaieFinProperty); }
			set { this.SetPropertyValue(this.Model.MiseAJourPlanPaieFinProperty, value); }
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

		private new ElementProfilRubVersionModel Model
		{
			get { return (ElementProfilRubVersionModel) this.GetFactory(); }
		}
	}
}
