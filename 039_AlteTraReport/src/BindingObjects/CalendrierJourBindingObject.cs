/*
 * Exposes one calendar day to data binding. The weekday, its open/closed value and the owning
 * calendar's id read through to the ICalendrierJour in Transactable. Localized labels are provided
 * for both enums, and a Calendrier link leads back to the owning calendar.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Plannings;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Report.BindingObjects
{
	[Serializable()]
	[UbiDataBindingManagerType(typeof(CalendrierJourBindingManager))]
	[UbiDataBindingFactoryName("ICalendrierJour")]
	public sealed class CalendrierJourBindingObject : AlteTra.Report.BindingObjects.PaieDataBindingObject
	{
		#region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public CalendrierJourBindingObject()
        {
        }
        #endregion
		/// <summary>
		/// Null when nothing is bound. Getters then return default enum values and Guid.Empty,
		/// while setters throw NullReferenceException.
		/// </summary>
		public ICalendrierJour CalendrierJourInstance { get { return this.Transactable as ICalendrierJour; } }

		#region 'Primitive' Binding Members
		public AlteTra.Model.Outils.JourSemaineEnum Jour
		{
			get { return CalendrierJourInstance != null ? CalendrierJourInstance.Jour : default(AlteTra.Model.Outils.JourSemaineEnum); }
			set { CalendrierJourInstance.Jour = value; }
		}
		public string JourLocalizedLabel
		{
			// Goes through the Jour property, so an unbound day yields the label of the enum's
			// default value rather than an empty string.
			get { return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(Jour); }
		}
		public AlteTra.Model.Outils.JourOuvertEnum Ouvert
		{
			get { return CalendrierJourInstance != null ? CalendrierJourInstance.Ouvert : default(AlteTra.Model.Outils.JourOuvertEnum); }
			set { CalendrierJourInstance.Ouvert = value; }
		}
		public string OuvertLocalizedLabel
		{
			get { return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(Ouvert); }
		}

		public Guid IdCalendrier
		{
			get { return CalendrierJourInstance != null ? CalendrierJourInstance.IdCalendrier : Guid.Empty; }
			// CalendrierBindingObject.NewJours pre-fills this with the owning calendar's
			// InstanceId.
			set { CalendrierJourInstance.IdCalendrier = value; }
		}
		private CalendrierBindingObject NewCalendrier()
		{
			CalendrierBindingObject objCalendrier = new CalendrierBindingObject();
			// The blank calendar created here has no key tying it to this day.
			objCalendrier.SetBusinessObject(objCalendrier.CreateObject());
			return objCalendrier;
		}
		public UbiDataBindingLinkProperty<CalendrierBindingObject> Calendrier
		{
			get
			{
				// Built anew on each read, this holds at most one item: the owning calendar, or
				// nothing when the day has none or is unbound.
				UbiDataBindingLinkProperty<CalendrierBindingObject> link = new UbiDataBindingLinkProperty<CalendrierBindingObject>(new UbiDataBindingLinkProperty<CalendrierBindingObject>.NewDataBindingObject(NewCalendrier));
				AlteTra.Model.Plannings.ICalendrier innerInst = CalendrierJourInstance != null ? CalendrierJourInstance.Calendrier : null;
				if (innerInst != null)
				{
					CalendrierBindingObject objCalendrier = new CalendrierBindingObject();
					objCalendrier.SetBusinessObject(innerInst);
					link.Add(objCalendrier);
				}
				return link;
			}
		}
		#endregion

		#region Methods

		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;
			Guid pk = (Guid)keys["InstanceId"];
			return PaieMainManager.PlanningsManager.GetCalendrierJourByPK(pk);
		}
		
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// Matches only when values holds "InstanceId" equal to this object's id. The cast is
			// skipped when the key is absent.
			return values.Contains("InstanceId") &&
					(Guid)values["InstanceId"] == this.InstanceId;
		}

		public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
		{
			return PaieMainManager.PlanningsManager.CreateCalendrierJour();
		}
		#endregion
	}
}
