/*
 * Dated history entry for an employee position, built on HistoriqueObject. SalariePosteObject
 * searches these entries by position id, property name and validity end, and uses the ones for
 * IdEtablissement to find the establishment in force at a date.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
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
	public sealed partial class SalariePosteHistoriqueObject : AlteTra.Velnefen.Outils.HistoriqueObject, ISalariePosteHistorique
	{
		[Serializable()]
		public new sealed partial class Factory : SalariePosteHistoriqueModel
		{
			/// <summary>
			/// Registers the type and interface name and attaches a FactoryContext built from the
			/// history context.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalariePosteHistoriqueObject), "ISalariePosteHistorique")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SalariePosteHistoriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.HistoriqueObject.Factory.FactoryContext
			{
				internal FactoryContext(SalariePosteHistoriqueModel model) : base(model)
				{
				}
			}
		}

		private SalariePosteHistoriqueObject(SalariePosteHistoriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// The owning position. Its instance id is the first part of the history lookup key.
		/// </summary>
		public ISalariePoste SalariePoste
		{
			get { return (ISalariePoste) this.GetPropertyValue(this.Model.SalariePosteProperty); }
			set { this.SetPropertyValue(this.Model.SalariePosteProperty, value); }
		}

		private new SalariePosteHistoriqueModel Model
		{
			get { return (SalariePosteHistoriqueModel) this.GetFactory(); }
		}
	}
}
