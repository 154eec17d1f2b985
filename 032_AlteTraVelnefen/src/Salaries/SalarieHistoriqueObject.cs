/*
 * Dated history entry tied to an employee. The history behaviour comes from HistoriqueObject. This
 * class adds the Salarie link, kept in the property store of the model that GetFactory returns.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Salaries
{
	[Serializable()]
	public sealed partial class SalarieHistoriqueObject : AlteTra.Velnefen.Outils.HistoriqueObject, ISalarieHistorique
	{
		[Serializable()]
		public new sealed partial class Factory : SalarieHistoriqueModel
		{
			/// <summary>
			/// Registers the type and interface name, then attaches a FactoryContext built from the
			/// history context.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalarieHistoriqueObject), "ISalarieHistorique")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SalarieHistoriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.HistoriqueObject.Factory.FactoryContext
			{
				internal FactoryContext(SalarieHistoriqueModel model) : base(model)
				{
				}
			}
		}

		private SalarieHistoriqueObject(SalarieHistoriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Stored as a model property. No employee id is kept alongside it in this class.
		/// </summary>
		public ISalarie Salarie
		{
			get { return (ISalarie) this.GetPropertyValue(this.Model.SalarieProperty); }
			set { this.SetPropertyValue(this.Model.SalarieProperty, value); }
		}

		private new SalarieHistoriqueModel Model
		{
			get { return (SalarieHistoriqueModel) this.GetFactory(); }
		}
	}
}
