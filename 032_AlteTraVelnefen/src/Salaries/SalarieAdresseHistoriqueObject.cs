/*
 * Dated history entry for an employee's address. The history behaviour comes from
 * HistoriqueObject. This class adds only the PersonneAdresse link, read and written through the
 * model that GetFactory returns, and a factory that builds instances through the private
 * constructor.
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
	public sealed partial class SalarieAdresseHistoriqueObject : AlteTra.Velnefen.Outils.HistoriqueObject, ISalarieAdresseHistorique
	{
		[Serializable()]
		public new sealed partial class Factory : SalarieAdresseHistoriqueModel
		{
			/// <summary>
			/// Registers the type and interface name and attaches a FactoryContext derived from the
			/// history one.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalarieAdresseHistoriqueObject), "ISalarieAdresseHistorique")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SalarieAdresseHistoriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.HistoriqueObject.Factory.FactoryContext
			{
				internal FactoryContext(SalarieAdresseHistoriqueModel model) : base(model)
				{
				}
			}
		}

		private SalarieAdresseHistoriqueObject(SalarieAdresseHistoriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Stored as a model property, so whatever the base store does on set applies here.
		/// </summary>
		public IPersonneAdresse PersonneAdresse
		{
			get { return (IPersonneAdresse) this.GetPropertyValue(this.Model.PersonneAdresseProperty); }
			set { this.SetPropertyValue(this.Model.PersonneAdresseProperty, value); }
		}

		/// <summary>
		/// Cast of GetFactory to the concrete model, so the descriptors used above resolve.
		/// </summary>
		private new SalarieAdresseHistoriqueModel Model
		{
			get { return (SalarieAdresseHistoriqueModel) this.GetFactory(); }
		}
	}
}
