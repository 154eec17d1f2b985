#region Usings

//Imports -------------------------------------------------
using AlteTra.Model.PlanPaie;
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

#endregion

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Class AssociationProfilVariableVersionBindingObject
    /// </summary>
    [Serializable]
	[UbiDataBindingManagerType(typeof(AssociationProfilVariableVersionBindingManager))]
	[UbiDataBindingFactoryNameAttribute("IAssociationProfilVariableVersion")]
	public sealed class AssociationProfilVariableVersionBindingObject : PaieDataBindingObject
	{
        #region Constructors

		/// <summary>
		/// Parameterless for the binding framework; NewBindingObject in the manager attaches the
		/// business object right after construction.
		/// </summary>
		public AssociationProfilVariableVersionBindingObject()
		{
		}
		#endregion


		/// <summary>
		/// Null when the attached Transactable is missing or is not an
		/// IAssociationProfilVariableVersion, because of the `as` cast; the getters below check
		/// this first.
		/// </summary>
		public IAssociationProfilVariableVersion AssociationProfilVariableVersionInstance
		{
			get
			{
				return this.Transactable as IAssociationProfilVariableVersion;
			}
		}

		/// <summary>
		/// Reads give Guid.Empty without an instance, while the setter assigns directly to the
		/// instance without a null check.
		/// </summary>
		public Guid IdAssociationProfilVariable
		{
			get
			{
				return AssociationProfilVariableVersionInstance != null ? AssociationProfilVariableVersionInstance.IdAssociationProfilVariable : Guid.Empty;
			}
			set
			{
				AssociationProfilVariableVersionInstance.IdAssociationProfilVariable = value;
			}
		}

		/// <summary>
		/// Returns null both when no instance is attached and when the instance has no start update
		/// identifier.
		/// </summary>
		public Guid? IdMiseAJourPlanPaieDebut
		{
			get
			{
				return AssociationProfilVariableVersionInstance != null ? AssociationProfilVariableVersionInstance.IdMiseAJourPlanPaieDebut : null;
			}
			set
			{
				AssociationProfilVariableVersionInstance.IdMiseAJourPlanPaieDebut = value;
			}
		}

		/// <summary>
		/// Same null handling as IdMiseAJourPlanPaieDebut, for the end update identifier.
		/// </summary>
		public Guid? IdMiseAJourPlanPaieFin
		{
			get
			{
				return AssociationProfilVariableVersionInstance != null ? AssociationProfilVariableVersionInstance.IdMiseAJourPlanPaieFin : null;
			}
			set
			{
				AssociationProfilVariableVersionInstance.IdMiseAJourPlanPaieFin = value;
			}
		}

		/// <summary>
		/// Converts the kernel date to DateTime? with UbiDate.ToNullableDateTime; the setter
		/// converts back with FromNullableDateTime before storing.
		/// </summary>
		public DateTime? DateDebut
		{
			get
			{
				return AssociationProfilVariableVersionInstance == null ? null : UbiDate.ToNullableDateTime(AssociationProfilVariableVersionInstance.DateDebut);
			}
			set
			{
				AssociationProfilVariableVersionInstance.DateDebut = UbiDate.FromNullableDateTime(value);
			}
		}

		/// <summary>
		/// Mirror of DateDebut for the end date, using the same conversion pair.
		/// </summary>
		public DateTime? DateFin
		{
			get
			{
				return AssociationProfilVariableVersionInstance == null ? null : UbiDate.ToNullableDateTime(AssociationProfilVariableVersionInstance.DateFin);
			}
			set
			{
				AssociationProfilVariableVersionInstance.DateFin = UbiDate.FromNullableDateTime(value);
			}
		}

		/// <summary>
		/// Factory the link property calls to add a new start update: a new binding object around a
		/// business object created by its own CreateObject.
		/// </summary>
		private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaieDebut()
		{
			var o = new MiseAJourPlanPaieBindingObject();
			o.SetBusinessObject(o.CreateObject());
			return o;
		}

		/// <summary>
		/// A new list is built on every read and holds at most one item, the current start update
		/// wrapped in its own binding object.
		/// </summary>
		public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaieDebut
		{
			get
			{
				var result = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>( NewMiseAJourPlanPaieDebut );
				// Without an instance or without a linked update, the list is returned empty.
				var transactable = AssociationProfilVariableVersionInstance == null ? null : AssociationProfilVariableVersionInstance.MiseAJourPlanPaieDebut;
				if ( transactable != null )
				{
					var o = new MiseAJourPlanPaieBindingObject();
					o.SetBusinessObject(transactable);
					result.Add(o);
				}
				return result;
			}
		}

		/// <summary>
		/// Factory for new end update entries, built the same way as NewMiseAJourPlanPaieDebut.
		/// </summary>
		private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaieFin()
		{
			var o = new MiseAJourPlanPaieBindingObject();
			o.SetBusinessObject(o.CreateObject());
			return o;
		}

		/// <summary>
		/// Zero-or-one list for the end update, rebuilt on each read like MiseAJourPlanPaieDebut.
		/// </summary>
		public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaieFin
		{
			get
			{
				var result = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>( NewMiseAJourPlanPaieFin );
				var transactable = AssociationProfilVariableVersionInstance == null ? null : AssociationProfilVariableVersionInstance.MiseAJourPlanPaieFin;
				if ( transactable != null )
				{
					var o = new MiseAJourPlanPaieBindingObject();
					o.SetBusinessObject(transactable);
					result.Add(o);
				}
				return result;
			}
		}

		/// <summary>
		/// Factory for adding a parent association; CreateObject on
		/// AssociationProfilVariableBindingObject supplies the business object.
		/// </summary>
		private AssociationProfilVariableBindingObject NewAssociationProfilVariable()
		{
			var o = new AssociationProfilVariableBindingObject();
			o.SetBusinessObject(o.CreateObject());
			return o;
		}

		/// <summary>
		/// Zero-or-one list wrapping the parent association this version belongs to.
		/// </summary>
		public UbiDataBindingLinkProperty<AssociationProfilVariableBindingObject> AssociationProfilVariable
		{
			get
			{
				var result = new UbiDataBindingLinkProperty<AssociationProfilVariableBindingObject>( NewAssociationProfilVariable );
				var transactable = AssociationProfilVariableVersionInstance == null ? null : AssociationProfilVariableVersionInstance.AssociationProfilVariable;
				if ( transactable != null )
				{
					var o = new AssociationProfilVariableBindingObject();
					o.SetBusinessObject(transactable);
					result.Add(o);
				}
				return result;
			}
		}


       

        /// <summary>
        /// Returns null when "InstanceId" is absent; otherwise the value is unboxed as a Guid,
        /// which throws InvalidCastException for any other type, and then looked up by primary key.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if(!keys.Contains("InstanceId"))
                return null;
            Guid id = (Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetAssociationProfilVariableVersionByPK(id);
        }
        
        /// <summary>
        /// Compares only the "InstanceId" entry with this object's InstanceId and returns false
        /// when the key is missing.
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
		    return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }
        
        /// <summary>
        /// Asks PlanPaieManager for a new version business object; attaching it is left to the
        /// caller, as the factory methods above do with SetBusinessObject.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
			return PaieMainManager.PlanPaieManager.CreateAssociationProfilVariableVersion();
        }

	}
    /// <summary>
    /// Class AssociationProfilVariableVersionBindingManager
    /// </summary>
	public class AssociationProfilVariableVersionBindingManager : PaieDataBindingManager
	{
        #region Constructors

		public AssociationProfilVariableVersionBindingManager()
		{
       	}
		#endregion

		/// <summary>
		/// Creates the typed binding object and attaches the given transactable to it.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject o = new AssociationProfilVariableVersionBindingObject();
			o.SetBusinessObject(transactable);
			return o;
		}

		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(AssociationProfilVariableVersionBindingObject);
			}
		}

		/// <summary>
		/// Uses the same key rule and primary-key lookup as the binding object's own SelectObject.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
            if(!keys.Contains("InstanceId"))
                return null;

		    Guid id = (Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetAssociationProfilVariableVersionByPK(id);
		}

        /// <summary>
        /// Typed wrapper over base.SelectObjects that casts every item; the attribute makes it the
        /// default select method for data-source tooling.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<AssociationProfilVariableVersionBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll<AssociationProfilVariableVersionBindingObject>(item => (AssociationProfilVariableVersionBindingObject)item);
		}

		/// <summary>
		/// Typed wrapper over base.Select; a null result passes through the cast unchanged.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new AssociationProfilVariableVersionBindingObject Select(IDictionary keys)
		{
			return (AssociationProfilVariableVersionBindingObject)base.Select(keys);
		}
	}
}
