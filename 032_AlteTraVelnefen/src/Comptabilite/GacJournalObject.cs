/*
 * Holds a journal record made of a start and end date, a timestamp, a status, an error message and
 * a GacId. Each value is kept in a property slot of GacJournalModel, reached through GetFactory().
 * The nested Factory registers the type under IGacJournal and is the only creator of instances,
 * since the constructor is private. No logic runs here: every accessor reads or writes its model
 * slot directly.
 */
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Comptabilite
{
	[Serializable()]
	public sealed partial class GacJournalObject : AlteTra.Velnefen.Main.PaieObject, IGacJournal
	{
		[Serializable()]
		public new sealed partial class Factory : GacJournalModel
		{
			/// <summary>
			/// Registers GacJournalObject and the IGacJournal name with the base model, then
			/// attaches a context built on this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(GacJournalObject), "IGacJournal")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new GacJournalObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(GacJournalModel model) : base(model)
				{
				}
			}
		}

		private GacJournalObject(GacJournalModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public UbiDate StartDate
		{
			get { return this.DatePropertyValue(this.Model.StartDateProperty); }
			set { this.SetDatePropertyValue(this.Model.StartDateProperty, value); }
		}

		public UbiDate EndDate
		{
			get { return this.DatePropertyValue(this.Model.EndDateProperty); }
			set { this.SetDatePropertyValue(this.Model.EndDateProperty, value); }
		}

		/// <summary>
		/// Unlike StartDate and EndDate, this is a UbiTimestamp, so it goes through the timestamp
		/// accessors rather than the date ones.
		/// </summary>
		public UbiTimestamp Date
		{
			get { return this.TimestampPropertyValue(this.Model.DateProperty); }
			set { this.SetTimestampPropertyValue(this.Model.DateProperty, value); }
		}

		public String ErrorMessage
		{
			get { return this.StringPropertyValue(this.Model.ErrorMessageProperty); }
			set { this.SetStringPropertyValue(this.Model.ErrorMessageProperty, value); }
		}

		public String GacId
		{
			get { return this.StringPropertyValue(this.Model.GacIdProperty); }
			set { this.SetStringPropertyValue(this.Model.GacIdProperty, value); }
		}

		/// <summary>
		/// Stored through the generic enum accessors and cast back to GacJournalStatus on every
		/// read.
		/// </summary>
		public GacJournalStatus Status
		{
			get { return (GacJournalStatus) this.EnumPropertyValue(this.Model.StatusProperty); }
			set { this.SetEnumPropertyValue(this.Model.StatusProperty, value); }
		}

		/// <summary>
		/// Typed view of the creating factory, giving the accessors the GacJournalModel property
		/// descriptors.
		/// </summary>
		private new GacJournalModel Model
		{
			get { return (GacJournalModel) this.GetFactory(); }
		}
	}
}
