/*
 * Exposes one value row of an event (an IEvenementValeur) to data binding. Counts, amount, a date
 * range and an hour range read through to the model, and a link leads back to the owning event.
 * Date properties are converted with UbiDate and hour properties with UbiTime, and both are
 * surfaced as nullable DateTime. EvenementBindingObject.NewValeurs creates rows with IdEvenement
 * already set.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Plannings;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Report.BindingObjects
{
	[Serializable()]
	[UbiDataBindingManagerType(typeof(EvenementValeurBindingManager))]
	[UbiDataBindingFactoryName("IEvenementValeur")]
	public sealed class EvenementValeurBindingObject : AlteTra.Report.BindingObjects.PaieDataBindingObject
	{
		#region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public EvenementValeurBindingObject()
        {
        }
        #endregion
		/// <summary>
		/// Null when nothing is bound. Getters then fall back to Guid.Empty, zero or null, while
		/// setters throw NullReferenceException.
		/// </summary>
		public IEvenementValeur EvenementValeurInstance { get { return this.Transactable as IEvenementValeur; } }

		#region 'Primitive' Binding Members
		public Guid IdEvenement
		{
			get { return EvenementValeurInstance != null ? EvenementValeurInstance.IdEvenement : Guid.Empty; }
			set { EvenementValeurInstance.IdEvenement = value; }
		}

		public decimal NbJours
		{
			get { return EvenementValeurInstance != null ? EvenementValeurInstance.NbJours : 0; }
			set { EvenementValeurInstance.NbJours = value; }
		}

		public decimal NbHeures
		{
			get { return EvenementValeurInstance != null ? EvenementValeurInstance.NbHeures : 0; }
			set { EvenementValeurInstance.NbHeures = value; }
		}

		public decimal Montant
		{
			get { return EvenementValeurInstance != null ? EvenementValeurInstance.Montant : 0; }
			set { EvenementValeurInstance.Montant = value; }
		}

		public DateTime? DateDebut
		{
			get { return EvenementValeurInstance != null ? Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(EvenementValeurInstance.DateDebut) : null; }
			set { EvenementValeurInstance.DateDebut = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value); }
		}

		public DateTime? DateFin
		{
			get { return EvenementValeurInstance != null ? Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(EvenementValeurInstance.DateFin) : null; }
			set { EvenementValeurInstance.DateFin = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value); }
		}

		public DateTime? HeureDebut
		{
			// Converted with UbiTime rather than UbiDate, the converter used by DateDebut and
			// DateFin.
			get { return EvenementValeurInstance != null ? Valdera.Kernel.DateTime.UbiTime.ToNullableDateTime(EvenementValeurInstance.HeureDebut) : null; }
			set { EvenementValeurInstance.HeureDebut = Valdera.Kernel.DateTime.UbiTime.FromNullableDateTime(value); }
		}

		public DateTime? HeureFin
		{
			get { return EvenementValeurInstance != null ? Valdera.Kernel.DateTime.UbiTime.ToNullableDateTime(EvenementValeurInstance.HeureFin) : null; }
			set { EvenementValeurInstance.HeureFin = Valdera.Kernel.DateTime.UbiTime.FromNullableDateTime(value); }
		}
		private EvenementBindingObject NewEvenement()
		{
			EvenementBindingObject objEvenement = new EvenementBindingObject();
			// The blank event created here is not linked to this row; IdEvenement must be set
			// separately.
			objEvenement.SetBusinessObject(objEvenement.CreateObject());
			return objEvenement;
		}
		public UbiDataBindingLinkProperty<EvenementBindingObject> Evenement
		{
			get
			{
				// Rebuilt on each read, this holds at most one item: the owning event, or none
				// when the row is unbound or has no event.
				UbiDataBindingLinkProperty<EvenementBindingObject> link = new UbiDataBindingLinkProperty<EvenementBindingObject>(new UbiDataBindingLinkProperty<EvenementBindingObject>.NewDataBindingObject(NewEvenement));
				AlteTra.Model.Plannings.IEvenement innerInst = EvenementValeurInstance != null ? EvenementValeurInstance.Evenement : null;
				if (innerInst != null)
				{
					EvenementBindingObject objEvenement = new EvenementBindingObject();
					objEvenement.SetBusinessObject(innerInst);
					link.Add(objEvenement);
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
			// A missing key returned null just above. A non-Guid value throws InvalidCastException
			// at this cast.
			Guid pk = (Guid)keys["InstanceId"];
			return PaieMainManager.PlanningsManager.GetEvenementValeurByPK(pk);
		}
		
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// The key check runs first, so the cast is skipped when "InstanceId" is absent.
			return values.Contains("InstanceId") &&
					(Guid)values["InstanceId"] == this.InstanceId;
		}

		public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
		{
			// Also called by EvenementBindingObject.NewValeurs, which then sets IdEvenement on the
			// result.
			return PaieMainManager.PlanningsManager.CreateEvenementValeur();
		}
		#endregion
	}
}
