/*
 * Represents one value line of an event, with figures for days, hours and amount, a date range and
 * a time range. It links to its event both by id and by object. Each accessor reads or writes a
 * slot in the base object through a descriptor from the EvenementValeurModel returned by
 * GetFactory. Lines are created only through the nested Factory. An event finds its own lines by
 * the secondary key made of the event id and the line id.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Plannings;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Plannings
{
	[Serializable()]
	public sealed partial class EvenementValeurObject : AlteTra.Velnefen.Main.PaieObject, IEvenementValeur
	{
		[Serializable()]
		public new sealed partial class Factory : EvenementValeurModel
		{
			/// <summary>
			/// Registers the type under IEvenementValeur and binds a context to this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EvenementValeurObject), "IEvenementValeur")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EvenementValeurObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(EvenementValeurModel model) : base(model)
				{
				}
			}
		}

		private EvenementValeurObject(EvenementValeurModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// The event's id; Evenement below is the linked object, kept in its own slot.
		/// </summary>
		public Guid IdEvenement
		{
			get { return this.GuidPropertyValue(this.Model.IdEvenementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEvenementProperty, value); }
		}

		public decimal NbJours
		{
			get { return this.DecimalPropertyValue(this.Model.NbJoursProperty); }
			set { this.SetDecimalPropertyValue(this.Model.NbJoursProperty, value); }
		}

		public decimal NbHeures
		{
			get { return this.DecimalPropertyValue(this.Model.NbHeuresProperty); }
			set { this.SetDecimalPropertyValue(this.Model.NbHeuresProperty, value); }
		}

		public decimal Montant
		{
			get { return this.DecimalPropertyValue(this.Model.MontantProperty); }
			set { this.SetDecimalPropertyValue(this.Model.MontantProperty, value); }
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

		/// <summary>
		/// HeureDebut and HeureFin are UbiTime values kept in slots separate from DateDebut and
		/// DateFin.
		/// </summary>
		public UbiTime HeureDebut
		{
			get { return this.TimePropertyValue(this.Model.HeureDebutProperty); }
			set { this.SetTimePropertyValue(this.Model.HeureDebutProperty, value); }
		}

		public UbiTime HeureFin
		{
			get { return this.TimePropertyValue(this.Model.HeureFinProperty); }
			set { this.SetTimePropertyValue(this.Model.HeureFinProperty, value); }
		}

		public IEvenement Evenement
		{
			get { return (IEvenement) this.GetPropertyValue(this.Model.EvenementProperty); }
			set { this.SetPropertyValue(this.Model.EvenementProperty, value); }
		}

		private new EvenementValeurModel Model
		{
			get { return (EvenementValeurModel) this.GetFactory(); }
		}
	}
}
