/*
 * Represents one dated history entry of a position's settings: a HistoriqueObject whose only
 * property of its own is the SalariePosteParametres it belongs to. Instances are not built
 * directly; the nested Factory, which the salaries manager registers, creates them in NewInstance
 * with the main manager and installs its FactoryContext when it is built. Reads and writes go
 * through the base GetPropertyValue and SetPropertyValue, using property descriptors that the
 * private Model accessor takes from the factory.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Parametres;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using Sage.Shared.Core;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Salaries
{
	[Serializable()]
	public sealed partial class SalariePosteParametresHistoriqueObject : AlteTra.Velnefen.Outils.HistoriqueObject, ISalariePosteParametresHistorique
	{
		[Serializable()]
		public new sealed partial class Factory : SalariePosteParametresHistoriqueModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalariePosteParametresHistoriqueObject), "ISalariePosteParametresHistorique")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SalariePosteParametresHistoriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.HistoriqueObject.Factory.FactoryContext
			{
				internal FactoryContext(SalariePosteParametresHistoriqueModel model) : base(model)
				{
				}
			}
		}

		private SalariePosteParametresHistoriqueObject(SalariePosteParametresHistoriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public ISalariePosteParametres SalariePosteParametres
		{
			get { return (ISalariePosteParametres) this.GetPropertyValue(this.Model.SalariePosteParametresProperty); }
			set { this.SetPropertyValue(this.Model.SalariePosteParametresProperty, value); }
		}

		/// <summary>
		/// Hides the base Model so that descriptors come from this type's own factory; the cast
		/// holds because Factory derives from SalariePosteParametresHistoriqueModel.
		/// </summary>
		private new SalariePosteParametresHistoriqueModel Model
		{
			get { return (SalariePosteParametresHistoriqueModel) this.GetFactory(); }
		}
	}
}
