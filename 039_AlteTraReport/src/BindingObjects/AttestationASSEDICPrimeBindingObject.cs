/*
 * Binds an attestation prime record (number, period dates, payment date, amount, nature and parent
 * attestation) for data binding. AttestationASSEDICPrimeBindingObject forwards each property to
 * the wrapped IAttestationASSEDICPrime, gives defaults when nothing is bound, and shows the parent
 * attestation as a link property. AttestationASSEDICPrimeBindingManager wraps business objects in
 * these binding objects and fetches them by "InstanceId" through the ASSEDIC declaration manager.
 * The binding object runs the same lookup itself.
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
	/// The attributes tie this wrapper to its manager type and to the "IAttestationASSEDICPrime"
	/// factory name.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(AttestationASSEDICPrimeBindingManager))]
	[UbiDataBindingFactoryName("IAttestationASSEDICPrime")]
	public sealed class AttestationASSEDICPrimeBindingObject : PaieDataBindingObject
	{
		#region constructor
			
		public AttestationASSEDICPrimeBindingObject() : base()
		{
		}
		
		#endregion
		
		#region Instance
		public IAttestationASSEDICPrime AttestationASSEDICPrimeInstance
		{
			get
			{
				// This is null when no business object is bound or the bound one is not an
				// IAttestationASSEDICPrime. Every getter below then falls back to 0, an empty
				// string, null or Guid.Empty.
				return Transactable as IAttestationASSEDICPrime;
			}
		}
		
		#endregion
		
		#region Properties
		
		public int Numero
		{
			get
			{
				return AttestationASSEDICPrimeInstance?.Numero ?? default(int);
			}
			set
			{
				// Setters dereference the instance directly, so a business object must be bound
				// before any property is assigned.
				AttestationASSEDICPrimeInstance.Numero = value;
			}
		}

		public DateTime? DateDebutPeriode
		{
			get
			{
				if (AttestationASSEDICPrimeInstance == null)
				{
					return null;
				}
				// Reads go through UbiDate.ToNullableDateTime and writes through
				// UbiDate.FromNullableDateTime. The bound control sees a nullable DateTime while
				// the model keeps its own date type.
				return UbiDate.ToNullableDateTime(AttestationASSEDICPrimeInstance.DateDebutPeriode);
			}
			set
			{
				AttestationASSEDICPrimeInstance.DateDebutPeriode = UbiDate.FromNullableDateTime(value);
			}
		}

		public DateTime? DateFinPeriode
		{
			get
			{
				if (AttestationASSEDICPrimeInstance == null)
				{
					return null;
				}
				return UbiDate.ToNullableDateTime(AttestationASSEDICPrimeInstance.DateFinPeriode);
			}
			set
			{
				AttestationASSEDICPrimeInstance.DateFinPeriode = UbiDate.FromNullableDateTime(value);
			}
		}

		public DateTime? DatePaiement
		{
			get
			{
				if (AttestationASSEDICPrimeInstance == null)
				{
					return null;
				}
				return UbiDate.ToNullableDateTime(AttestationASSEDICPrimeInstance.DatePaiement);
			}
			set
			{
				AttestationASSEDICPrimeInstance.DatePaiement = UbiDate.FromNullableDateTime(value);
			}
		}

		public decimal Montant
		{
			get
			{
				return AttestationASSEDICPrimeInstance?.Montant ?? default(decimal);
			}
			set
			{
				AttestationASSEDICPrimeInstance.Montant = value;
			}
		}

		public string NaturePrimeIndemnite
		{
			get
			{
				// This gives an empty string, not null, both when nothing is bound and when the
				// stored value is null.
				return AttestationASSEDICPrimeInstance?.NaturePrimeIndemnite ?? "";
			}
			set
			{
				AttestationASSEDICPrimeInstance.NaturePrimeIndemnite = value;
			}
		}
		#endregion

		#region attributs hors composants (foreinkeys)
		public Guid IdAttestationASSEDIC
		{
			get
			{
				// Guid.Empty stands for "no bound instance", because this property cannot return
				// null.
				return AttestationASSEDICPrimeInstance?.IdAttestationASSEDIC ?? Guid.Empty;
			}
			set
			{
				AttestationASSEDICPrimeInstance.IdAttestationASSEDIC = value;
			}
		}

		#endregion
		
		#region Liens
		/// <summary>
		/// This is the factory handed to the link property for adding a parent. It creates a fresh
		/// attestation business object through the wrapper's own CreateObject and binds it.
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
				// A new link property is built on every read. It holds the parent attestation in a
				// fresh wrapper, or it is empty when no parent is linked or no instance is bound.
				UbiDataBindingLinkProperty<AttestationASSEDICBindingObject> prop = new UbiDataBindingLinkProperty<AttestationASSEDICBindingObject>(new UbiDataBindingLinkProperty<AttestationASSEDICBindingObject>.NewDataBindingObject(NewAttestationASSEDIC));
				IAttestationASSEDIC attestat = AttestationASSEDICPrimeInstance?.AttestationASSEDIC;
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
			if (!(keys.Contains("InstanceId")))
			{
				return null;
			}
			else
			{
				Guid oId = (System.Guid)(keys["InstanceId"]);
				return PaieMainManager.DeclarationASSEDICManager.GetAttestationASSEDICPrimeByPK(oId);
			}
		}

		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// This is true only when the values carry an "InstanceId" equal to this object's
			// InstanceId. A missing key returns false before any cast is tried.
			return values.Contains("InstanceId") && ((Guid) values["InstanceId"]) == InstanceId;
		}
		
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationASSEDICManager.CreateAttestationASSEDICPrime();
		}
	}

	/// <summary>
	/// Data sources use this manager to wrap and fetch prime bindings. Its SelectObject repeats the
	/// binding object's key lookup.
	/// </summary>
	public class AttestationASSEDICPrimeBindingManager : PaieDataBindingManager
	{
		
		public AttestationASSEDICPrimeBindingManager() : base()
		{
		}
		
		public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			Valdera.Kernel.DataBinding.UbiDataBindingObject bindingObject = new AttestationASSEDICPrimeBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
		
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(AttestationASSEDICPrimeBindingObject);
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
				return PaieMainManager.DeclarationASSEDICManager.GetAttestationASSEDICPrimeByPK(oId);
			}
		}
		
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<AttestationASSEDICPrimeBindingObject> SelectObjects()
		{
			// Each item from the base list is cast, so an item of another binding type would throw
			// InvalidCastException.
			return base.SelectObjects().ConvertAll(new Converter<UbiDataBindingObject, AttestationASSEDICPrimeBindingObject>(item => (AttestationASSEDICPrimeBindingObject) item));
		}
		
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new AttestationASSEDICPrimeBindingObject Select(System.Collections.IDictionary keys)
		{
			// This hides the base Select to return the typed wrapper. A null from the base passes
			// through the cast as null.
			return (AttestationASSEDICPrimeBindingObject)base.Select(keys);
		}
	}
}
