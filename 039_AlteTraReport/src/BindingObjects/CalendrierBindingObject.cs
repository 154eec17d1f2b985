/*
 * Exposes one calendar to data binding. Scalar properties read through to the ICalendrier held in
 * Transactable. Enfants, Jours and Parent wrap related calendars and calendar days in fresh
 * binding objects on every read. The New* methods create blank business objects through
 * CreateObject, and for the child collections they pre-fill the foreign key with this calendar's
 * InstanceId. SelectObject and IsPrimaryKeyInValues both rely on the single "InstanceId" Guid key.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Plannings;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Report.BindingObjects
{
	[Serializable()]
	[UbiDataBindingManagerType(typeof(CalendrierBindingManager))]
	[UbiDataBindingFactoryName("ICalendrier")]
	public sealed class CalendrierBindingObject : AlteTra.Report.BindingObjects.PaieDataBindingObject
	{
		#region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public CalendrierBindingObject()
        {
        }
        #endregion
		/// <summary>
		/// Null when no business object is bound, or when the bound one is not an ICalendrier.
		/// Every getter below checks this and falls back to an empty string, zero or null.
		/// </summary>
		public ICalendrier CalendrierInstance { get { return this.Transactable as ICalendrier; } }

		#region 'Primitive' Binding Members
		public string Code
		{
			get { return CalendrierInstance != null ? CalendrierInstance.Code : ""; }
			// Setters dereference the instance without a check, so they need a bound calendar; on
			// an unbound object they throw NullReferenceException.
			set { CalendrierInstance.Code = value; }
		}
		public string Libelle
		{
			get { return CalendrierInstance != null ? CalendrierInstance.Libelle : ""; }
			set { CalendrierInstance.Libelle = value; }
		}
		public string CodeParent
		{
			get { return CalendrierInstance != null ? CalendrierInstance.CodeParent : ""; }
		}
		public decimal NbHeuresTravail
		{
			get { return CalendrierInstance != null ? CalendrierInstance.NbHeuresTravail : 0; }
			set { CalendrierInstance.NbHeuresTravail = value; }
		}

		public Guid? IdParent
		{
			get { return CalendrierInstance != null ? CalendrierInstance.IdParent : null; }
			set { CalendrierInstance.IdParent = value; }
		}

		public CalendrierBindingObject NewEnfants()
		{
			CalendrierBindingObject objEnfants = new CalendrierBindingObject();
			objEnfants.SetBusinessObject(objEnfants.CreateObject());
			// Setting IdParent to this calendar's InstanceId makes the new calendar a child of the
			// current one.
			objEnfants.IdParent = InstanceId;
			return objEnfants;
		}
		public UbiDataBindingLinkProperty<CalendrierBindingObject> Enfants
		{
			get
			{
				// A new link is built on each read, so two reads give distinct binding objects
				// over the same calendars. NewEnfants is handed to the link as its
				// NewDataBindingObject delegate.
				UbiDataBindingLinkProperty<CalendrierBindingObject> link = new UbiDataBindingLinkProperty<CalendrierBindingObject>(new UbiDataBindingLinkProperty<CalendrierBindingObject>.NewDataBindingObject(NewEnfants));
				UbiList<AlteTra.Model.Plannings.ICalendrier> innerList = CalendrierInstance != null ? CalendrierInstance.Enfants : null;
				if (innerList != null)
				{
					foreach (AlteTra.Model.Plannings.ICalendrier inst in innerList)
					{
						CalendrierBindingObject objEnfants = new CalendrierBindingObject();
						objEnfants.SetBusinessObject(inst);
						link.Add(objEnfants);
					}
				}
				return link;
			}
		}
		public CalendrierJourBindingObject NewJours()
		{
			CalendrierJourBindingObject objJours = new CalendrierJourBindingObject();
			objJours.SetBusinessObject(objJours.CreateObject());
			// Pre-fills the foreign key so that the new day refers to this calendar.
			objJours.IdCalendrier = InstanceId;
			return objJours;
		}
		public UbiDataBindingLinkProperty<CalendrierJourBindingObject> Jours
		{
			get
			{
				UbiDataBindingLinkProperty<CalendrierJourBindingObject> link = new UbiDataBindingLinkProperty<CalendrierJourBindingObject>(new UbiDataBindingLinkProperty<CalendrierJourBindingObject>.NewDataBindingObject(NewJours));
				UbiList<AlteTra.Model.Plannings.ICalendrierJour> innerList = CalendrierInstance != null ? CalendrierInstance.Jours : null;
				if (innerList != null)
				{
					foreach (AlteTra.Model.Plannings.ICalendrierJour inst in innerList)
					{
						CalendrierJourBindingObject objJours = new CalendrierJourBindingObject();
						objJours.SetBusinessObject(inst);
						link.Add(objJours);
					}
				}
				return link;
			}
		}
		/// <summary>
		/// Unlike NewEnfants, this sets no key on the blank parent, so nothing ties it to this
		/// calendar until IdParent is assigned.
		/// </summary>
		private CalendrierBindingObject NewParent()
		{
			CalendrierBindingObject objParent = new CalendrierBindingObject();
			objParent.SetBusinessObject(objParent.CreateObject());
			return objParent;
		}
		public UbiDataBindingLinkProperty<CalendrierBindingObject> Parent
		{
			get
			{
				UbiDataBindingLinkProperty<CalendrierBindingObject> link = new UbiDataBindingLinkProperty<CalendrierBindingObject>(new UbiDataBindingLinkProperty<CalendrierBindingObject>.NewDataBindingObject(NewParent));
				AlteTra.Model.Plannings.ICalendrier innerInst = CalendrierInstance != null ? CalendrierInstance.Parent : null;
				// A calendar without a parent, or an unbound object, gives an empty link.
				if (innerInst != null)
				{
					CalendrierBindingObject objParent = new CalendrierBindingObject();
					objParent.SetBusinessObject(innerInst);
					link.Add(objParent);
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
			// A non-Guid value under the key throws InvalidCastException here.
			Guid pk = (Guid)keys["InstanceId"];
			return PaieMainManager.PlanningsManager.GetCalendrierByPK(pk);
		}
		
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// The && short-circuits, so the unboxing cast runs only when the key exists. Any other
			// keys in values are ignored.
			return values.Contains("InstanceId") &&
					(Guid)values["InstanceId"] == this.InstanceId;
		}

		public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
		{
			return PaieMainManager.PlanningsManager.CreateCalendrier();
		}
		#endregion
	}
}
