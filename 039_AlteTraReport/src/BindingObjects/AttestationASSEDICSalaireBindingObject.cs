/*
 * Binds an attestation salary record for data binding: period dates, pay date, hours worked,
 * unpaid days, ASSEDIC deduction, gross salary, observations and the parent attestation.
 * AttestationASSEDICSalaireBindingObject forwards each property to the wrapped
 * IAttestationASSEDICSalaire and returns defaults when none is bound.
 * AttestationASSEDICSalaireBindingManager creates these wrappers and fetches records by
 * "InstanceId" through the ASSEDIC declaration manager. CreateObject obtains new records from that
 * same manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationASSEDIC;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// The manager-type attribute points back to AttestationASSEDICSalaireBindingManager, and the
	/// factory name ties the wrapper to IAttestationASSEDICSalaire.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(AttestationASSEDICSalaireBindingManager))]
	[UbiDataBindingFactoryName("IAttestationASSEDICSalaire")]
	public sealed class AttestationASSEDICSalaireBindingObject : PaieDataBindingObject
	{
		#region constructor
			
		public AttestationASSEDICSalaireBindingObject() : base()
		{
		}
		
		#endregion
		
		#region Instance
		public IAttestationASSEDICSalaire AttestationASSEDICSalaireInstance
		{
			get
			{
				// The "as" cast gives null for an unbound or differently typed transactable.
				// Getters then read defaults, so with nothing bound HeuresTravaillees reads 0m and
				// DatePaie reads null.
				return Transactable as IAttestationASSEDICSalaire;
			}
		}
		
		#endregion
		
		#region Properties
		
		public int Numero
		{
			get
			{
				return AttestationASSEDICSalaireInstance?.Numero ?? default(int);
			}
			set
			{
				// Unlike the getters, setters have no null guard, so a business object must be
				// bound before a value is assigned.
				AttestationASSEDICSalaireInstance.Numero = value;
			}
		}

		public DateTime? DateDebutPeriode
		{
			get
			{
				if (AttestationASSEDICSalaireInstance == null)
				{
					return null;
				}
				// The model date is converted to a nullable DateTime for the bound control, and
				// the setter converts it back through UbiDate.FromNullableDateTime.
				return UbiDate.ToNullableDateTime(AttestationASSEDICSalaireInstance.DateDebutPeriode);
			}
			set
			{
				AttestationASSEDICSalaireInstance.DateDebutPeriode = UbiDate.FromNullableDateTime(value);
			}
		}

		public DateTime? DateFinPeriode
		{
			get
			{
				if (AttestationASSEDICSalaireInstance == null)
				{
					return null;
				}
				return UbiDate.ToNullableDateTime(AttestationASSEDICSalaireInstance.DateFinPeriode);
			}
			set
			{
				AttestationASSEDICSalaireInstance.DateFinPeriode = UbiDate.FromNullableDateTime(value);
			}
		}

		public DateTime? DatePaie
		{
			get
			{
				if (AttestationASSEDICSalaireInstance == null)
				{
					return null;
				}
				return UbiDate.ToNullableDateTime(AttestationASSEDICSalaireInstance.DatePaie);
			}
			set
			{
				AttestationASSEDICSalaireInstance.DatePaie = UbiDate.FromNullableDateTime(value);
			}
		}

		public decimal HeuresTravaillees
		{
			get
			{
				// The decimal quantities (hours, unpaid days, deduction, gross salary) all read 0m
				// when nothing is bound, which looks the same as a stored zero.
				return AttestationASSEDICSalaireInstance?.HeuresTravaillees ?? default(decimal);
			}
			set
			{
				AttestationASSEDICSalaireInstance.HeuresTravaillees = value;
			}
		}

		public decimal JoursNonPayes
		{
			get
			{
				return AttestationASSEDICSalaireInstance?.JoursNonPayes ?? default(decimal);
			}
			set
			{
				AttestationASSEDICSalaireInstance.JoursNonPayes = value;
			}
		}

		public string Observations
		{
			get
			{
				// The ?? fallback turns both a missing instance and a null stored text into an
				// empty string.
				return AttestationASSEDICSalaireInstance?.Observations ?? "";
			}
			set
			{
				AttestationASSEDICSalaireInstance.Observations = value;
			}
		}

		public decimal PrecompteAssedic
		{
			get
			{
				return AttestationASSEDICSalaireInstance?.PrecompteAssedic ?? default(decimal);
			}
			set
			{
				AttestationASSEDICSalaireInstance.PrecompteAssedic = value;
			}
		}

		public decimal SalaireBrut
		{
			get
			{
				return AttestationASSEDICSalaireInstance?.SalaireBrut ?? default(decimal);
			}
			set
			{
				AttestationASSEDICSalaireInstance.SalaireBrut = value;
			}
		}
		#endregion

		#region attributs hors composants (foreinkeys)
		public Guid IdAttestationASSEDIC
		{
			get
			{
				// Guid.Empty marks an unbound wrapper, because the foreign key here is a
				// non-nullable Guid.
				return AttestationASSEDICSalaireInstance?.IdAttestationASSEDIC ?? Guid.Empty;
			}
			set
			{
				AttestationASSEDICSalaireInstance.IdAttestationASSEDIC = value;
			}
		}

		#endregion
		
		#region Liens
		/// <summary>
		/// The link property calls this when a new parent is requested. It asks a fresh
		/// AttestationASSEDICBindingObject to create its business object and binds it to that
		/// wrapper.
		/// </summary>
		private AttestationASSEDICBindingObject NewAttestationASSEDIC()
		{
			AttestationASSEDICBindingObject o = new AttestationASSEDICBindingObject();
			o.SetBusinessObject(o.CreateObject());
			return o;
		}

		public UbiDataBindingLinkProperty<AttestationASSEDICBindingObject> AttestationASSEDIC
		{
			get
			{
				// A new link property is built on each read, so changes to the returned collection
				// are not kept on this wrapper. It holds at most one item: the parent attestation,
				// if any.
				UbiDataBindingLinkProperty<AttestationASSEDICBindingObject> prop = new UbiDataBindingLinkProperty<AttestationASSEDICBindingObject>(new UbiDataBindingLinkProperty<AttestationASSEDICBindingObject>.NewDataBindingObject(NewAttestationASSEDIC));
				IAttestationASSEDIC attestat = AttestationASSEDICSalaireInstance?.AttestationASSEDIC;
				if (attestat != null)
				{
					AttestationASSEDICBindingObject attestatBind = new AttestationASSEDICBindingObject();
					attestatBind.SetBusinessObject(attestat);
					prop.Add(attestatBind);
				}
				return prop;
			}
		}

		#endregion

		

		
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// A missing "InstanceId" key yields null without a lookup, and a present key must hold
			// a boxed Guid.
			if (!(keys.Contains("InstanceId")))
			{
				return null;
			}
			else
			{
				Guid oId = (System.Guid)(keys["InstanceId"]);
				return PaieMainManager.DeclarationASSEDICManager.GetAttestationASSEDICSalaireByPK(oId);
			}
		}

		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// The "&&" checks the key before the cast, so values without "InstanceId" simply give
			// false.
			return values.Contains("InstanceId") && ((Guid) values["InstanceId"]) == InstanceId;
		}
		
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationASSEDICManager.CreateAttestationASSEDICSalaire();
		}
	}

	/// <summary>
	/// Manager counterpart of the salary binding object. It wraps transactables and lists or
	/// selects them with typed results.
	/// </summary>
	public class AttestationASSEDICSalaireBindingManager : PaieDataBindingManager
	{
		
		public AttestationASSEDICSalaireBindingManager() : base()
		{
		}
		
		public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			Valdera.Kernel.DataBinding.UbiDataBindingObject bindingObject = new AttestationASSEDICSalaireBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
		
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(AttestationASSEDICSalaireBindingObject);
			}
		}
		
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (!(keys.Contains("InstanceId")))
			{
				return null;
			}
			else
			{
				Guid oId = (System.Guid)(keys["InstanceId"]);
				return PaieMainManager.DeclarationASSEDICManager.GetAttestationASSEDICSalaireByPK(oId);
			}
		}
		
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<AttestationASSEDICSalaireBindingObject> SelectObjects()
		{
			// The base list is converted item by item with a cast, so any item that is not a
			// salary wrapper throws InvalidCastException.
			return base.SelectObjects().ConvertAll(new Converter<UbiDataBindingObject, AttestationASSEDICSalaireBindingObject>(item => (AttestationASSEDICSalaireBindingObject) item));
		}
		
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new AttestationASSEDICSalaireBindingObject Select(System.Collections.IDictionary keys)
		{
			// "new" hides the base Select. Callers that use the base type still get the untyped
			// method.
			return (AttestationASSEDICSalaireBindingObject)base.Select(keys);
		}
	}
}
