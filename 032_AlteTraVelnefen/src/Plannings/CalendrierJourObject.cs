/*
 * Exposes one day entry of a calendar as typed properties over values kept in the base object.
 * Each accessor looks up its property descriptor on the CalendrierJourModel returned by
 * GetFactory. The nested Factory registers the type under ICalendrierJour and sets up its context.
 * Because the constructor is private, instances are built only through the factory.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Plannings;
using AlteTra.Velnefen.Main;
using Sage.Shared.Core;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Plannings
{
	[Serializable()]
	public sealed partial class CalendrierJourObject : AlteTra.Velnefen.Main.PaieObject, ICalendrierJour
	{
		public JourSemaineEnum Jour
		{
			// The stored enum value is cast back to JourSemaineEnum, and the descriptor is fetched
			// from the factory on every access.
			get { return (JourSemaineEnum)this.EnumPropertyValue(((CalendrierJourModel)this.GetFactory()).JourProperty); }
			set { this.SetEnumPropertyValue(((CalendrierJourModel)this.GetFactory()).JourProperty, value); }
		}

		public JourOuvertEnum Ouvert
		{
			get { return (JourOuvertEnum)this.EnumPropertyValue(((CalendrierJourModel)this.GetFactory()).OuvertProperty); }
			set { this.SetEnumPropertyValue(((CalendrierJourModel)this.GetFactory()).OuvertProperty, value); }
		}

		/// <summary>
		/// Holds the calendar's id; Calendrier below holds the linked object in its own separate
		/// slot.
		/// </summary>
		public Guid IdCalendrier
		{
			get { return this.GuidPropertyValue(((CalendrierJourModel)this.GetFactory()).IdCalendrierProperty); }
			set { this.SetGuidPropertyValue(((CalendrierJourModel)this.GetFactory()).IdCalendrierProperty, value); }
		}

		public ICalendrier Calendrier
		{
			get { return (ICalendrier)this.GetPropertyValue(((CalendrierJourModel)this.GetFactory()).CalendrierProperty); }
			set { this.SetPropertyValue(((CalendrierJourModel)this.GetFactory()).CalendrierProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : CalendrierJourModel
		{
			/// <summary>
			/// Internal, built with a PaieModel and paired with a FactoryContext that is bound to
			/// this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CalendrierJourObject), "ICalendrierJour")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new CalendrierJourObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(CalendrierJourModel model) : base(model)
				{
				}
			}
		}

		private CalendrierJourObject(CalendrierJourModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new CalendrierJourModel Model
		{
			get { return (CalendrierJourModel) this.GetFactory(); }
		}
	}
}
