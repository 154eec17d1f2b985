/*
 * Dated history entry for one social contract of an employee position. HistoriqueObject supplies
 * the history behaviour. This class adds the link to its parent contract.
 * SalariePosteContratSocialObject finds these entries by parent id, property name and
 * end-of-validity date.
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
	public sealed partial class SalariePosteContratSocialHistoriqueObject : AlteTra.Velnefen.Outils.HistoriqueObject, ISalariePosteContratSocialHistorique
	{
		[Serializable()]
		public new sealed partial class Factory : SalariePosteContratSocialHistoriqueModel
		{
			/// <summary>
			/// Registers the type and interface name, then attaches a FactoryContext built from the
			/// history context.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalariePosteContratSocialHistoriqueObject), "ISalariePosteContratSocialHistorique")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SalariePosteContratSocialHistoriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.HistoriqueObject.Factory.FactoryContext
			{
				internal FactoryContext(SalariePosteContratSocialHistoriqueModel model) : base(model)
				{
				}
			}
		}

		private SalariePosteContratSocialHistoriqueObject(SalariePosteContratSocialHistoriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// The parent contract whose history this entry belongs to. Its instance id is the first
		/// part of the parent's lookup key.
		/// </summary>
		public ISalariePosteContratSocial SalariePosteContratSocial
		{
			get { return (ISalariePosteContratSocial) this.GetPropertyValue(this.Model.SalariePosteContratSocialProperty); }
			set { this.SetPropertyValue(this.Model.SalariePosteContratSocialProperty, value); }
		}

		/// <summary>
		/// Cast of GetFactory to the concrete model, so the descriptors used above resolve.
		/// </summary>
		private new SalariePosteContratSocialHistoriqueModel Model
		{
			get { return (SalariePosteContratSocialHistoriqueModel) this.GetFactory(); }
		}
	}
}
