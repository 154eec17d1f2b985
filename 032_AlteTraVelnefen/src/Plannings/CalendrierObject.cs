/*
 * Represents a calendar with a code, a label, a number of working hours, an optional parent
 * calendar, child calendars and day entries. Scalar values and references are read and written
 * through the base object, using descriptors from the CalendrierModel returned by GetFactory.
 * GetFromEnfants and GetFromJours each find one child or day of this calendar. They search an
 * index keyed first on this instance's id and then on the wanted id. Instances are built only
 * through the nested Factory.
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
	public sealed partial class CalendrierObject : AlteTra.Velnefen.Main.PaieObject, ICalendrier
	{
		public string Code
		{
			get { return this.StringPropertyValue(((CalendrierModel)this.GetFactory()).CodeProperty); }
			set { this.SetStringPropertyValue(((CalendrierModel)this.GetFactory()).CodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(((CalendrierModel)this.GetFactory()).LibelleProperty); }
			set { this.SetStringPropertyValue(((CalendrierModel)this.GetFactory()).LibelleProperty, value); }
		}

		public decimal NbHeuresTravail
		{
			get { return this.DecimalPropertyValue(((CalendrierModel)this.GetFactory()).NbHeuresTravailProperty); }
			set { this.SetDecimalPropertyValue(((CalendrierModel)this.GetFactory()).NbHeuresTravailProperty, value); }
		}

		public string CodeParent
		{
			// Null for a calendar without a parent; otherwise the parent's own Code.
			get { return Parent == null ? null : Parent.Code; }
		}

		/// <summary>
		/// Nullable, so a calendar without a parent reads back as null rather than as an empty id.
		/// </summary>
		public Guid? IdParent
		{
			get { return this.NullableGuidPropertyValue(((CalendrierModel)this.GetFactory()).IdParentProperty); }
			set { this.SetGuidPropertyValue(((CalendrierModel)this.GetFactory()).IdParentProperty, value); }
		}

		public ICalendrier Parent
		{
			get { return (ICalendrier)this.GetPropertyValue(((CalendrierModel)this.GetFactory()).ParentProperty); }
			set { this.SetPropertyValue(((CalendrierModel)this.GetFactory()).ParentProperty, value); }
		}

		/// <summary>
		/// Enfants and Jours have getters only, so members are added or removed through the
		/// returned list.
		/// </summary>
		public UbiList<ICalendrier> Enfants
		{
			get { return (UbiList<ICalendrier>)this.CollectionPropertyValue(((CalendrierModel)this.GetFactory()).EnfantsProperty); }
		}

		public UbiList<ICalendrierJour> Jours
		{
			get { return (UbiList<ICalendrierJour>)this.CollectionPropertyValue(((CalendrierModel)this.GetFactory()).JoursProperty); }
		}

		public ICalendrier GetFromEnfants(Guid instanceId)
		{
			// The key is this calendar's InstanceId followed by the child's id, so a calendar that
			// belongs to another parent does not match.
			return (ICalendrier) ((CalendrierModel)this.GetFactory()).IdxParentIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		public ICalendrierJour GetFromJours(Guid instanceId)
		{
			// Unlike GetFromEnfants, this reaches the day model's index through World and keys it
			// on this calendar's id and then the day's id.
			return (ICalendrierJour) World.PlanningsModel.CalendrierJourModel.IdxCalendrierIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		[Serializable()]
		public new sealed partial class Factory : CalendrierModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CalendrierObject), "ICalendrier")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new CalendrierObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(CalendrierModel model) : base(model)
				{
				}
			}
		}

		private CalendrierObject(CalendrierModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new CalendrierModel Model
		{
			get { return (CalendrierModel) this.GetFactory(); }
		}
	}
}
