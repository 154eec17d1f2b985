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
    /// Class AssociationProfilSousProfilVersionBindingObject
    /// </summary>
    [Serializable]
	[UbiDataBindingManagerType(typeof(AssociationProfilSousProfilVersionBindingManager))]
	[UbiDataBindingFactoryNameAttribute("IAssociationProfilSousProfilVersion")]
	public sealed class AssociationProfilSousProfilVersionBindingObject : PaieDataBindingObject
	{
        #region Constructors

		/// <summary>
		/// Parameterless so the binding framework and the manager's NewBindingObject can create it;
		/// it reads nothing until SetBusinessObject has attached a business object.
		/// </summary>
		public AssociationProfilSousProfilVersionBindingObject()
		{
		}
		#endregion
        /// <summary>
        /// Renvoi le label du profil pour l'affichage en critiere
        /// </summary>
        public string LabelProfil
        {
            // Builds a fresh AssociationProfilSousProfil link list on each read, then takes its
            // SingleItem, that item's Profil link, its SingleItem and finally the Label, so one
            // read makes two link lists.
            get
            {
                return this.AssociationProfilSousProfil.SingleItem.Profil.SingleItem.Label;
            }
        }


		/// <summary>
		/// Uses an `as` cast, so this is null when no business object is attached or when the
		/// attached one is not an IAssociationProfilSousProfilVersion; every getter below except
		/// LabelProfil checks for this null.
		/// </summary>
		public IAssociationProfilSousProfilVersion AssociationProfilSousProfilVersionInstance
		{
			get
			{
				return this.Transactable as IAssociationProfilSousProfilVersion;
			}
		}

		/// <summary>
		/// The getter returns Guid.Empty when no instance is attached; the setter writes straight
		/// through to the instance and does not check for null.
		/// </summary>
		public Guid IdAssociationProfilSousProfil
		{
			get
			{
				return AssociationProfilSousProfilVersionInstance != null ? AssociationProfilSousProfilVersionInstance.IdAssociationProfilSousProfil : Guid.Empty;
			}
			set
			{
				AssociationProfilSousProfilVersionInstance.IdAssociationProfilSousProfil = value;
			}
		}

		/// <summary>
		/// Null here means either that no instance is attached or that the instance holds no start
		/// update.
		/// </summary>
		public Guid? IdMiseAJourPlanPaieDebut
		{
			get
			{
				return AssociationProfilSousProfilVersionInstance != null ? AssociationProfilSousProfilVersionInstance.IdMiseAJourPlanPaieDebut : null;
			}
			set
			{
				AssociationProfilSousProfilVersionInstance.IdMiseAJourPlanPaieDebut = value;
			}
		}

		/// <summary>
		/// Same rule as IdMiseAJourPlanPaieDebut, applied to the end update identifier.
		/// </summary>
		public Guid? IdMiseAJourPlanPaieFin
		{
			get
			{
				return AssociationProfilSousProfilVersionInstance != null ? AssociationProfilSousProfilVersionInstance.IdMiseAJourPlanPaieFin : null;
			}
			set
			{
				AssociationProfilSousProfilVersionInstance.IdMiseAJourPlanPaieFin = value;
			}
		}

		/// <summary>
		/// Converts the kernel date with UbiDate.ToNullableDateTime for binding, and the setter
		/// converts back with FromNullableDateTime, so a null DateTime? round-trips through the
		/// kernel type.
		/// </summary>
		public DateTime? DateDebut
		{
			get
			{
				return AssociationProfilSousProfilVersionInstance == null ? null : UbiDate.ToNullableDateTime(AssociationProfilSousProfilVersionInstance.DateDebut);
			}
			set
			{
				AssociationProfilSousProfilVersionInstance.DateDebut = UbiDate.FromNullableDateTime(value);
			}
		}

		/// <summary>
		/// Same conversion pair as DateDebut, applied to the end date.
		/// </summary>
		public DateTime? DateFin
		{
			get
			{
				return AssociationProfilSousProfilVersionInstance == null ? null : UbiDate.ToNullableDateTime(AssociationProfilSousProfilVersionInstance.DateFin);
			}
			set
			{
				AssociationProfilSousProfilVersionInstance.DateFin = UbiDate.FromNullableDateTime(value);
			}
		}

		/// <summary>
		/// Factory handed to the link property for adding a new entry: it wraps a business object
		/// made by the new binding object's own CreateObject.
		/// </summary>
		private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaieDebut()
		{
			var o = new MiseAJourPlanPaieBindingObject();
			o.SetBusinessObject(o.CreateObject());
			return o;
		}

		/// <summary>
		/// Rebuilt on each read, so changes to the list are not kept by this object; it holds
		/// either no item or exactly one wrapping the current start update.
		/// </summary>
		public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaieDebut
		{
			get
			{
				var result = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>( NewMiseAJourPlanPaieDebut );
				// A missing instance or a missing link both leave the list empty rather than
				// throwing.
				var transactable = AssociationProfilSousProfilVersionInstance == null ? null : AssociationProfilSousProfilVersionInstance.MiseAJourPlanPaieDebut;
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
		/// Factory for new end-update entries, built the same way as NewMiseAJourPlanPaieDebut.
		/// </summary>
		private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaieFin()
		{
			var o = new MiseAJourPlanPaieBindingObject();
			o.SetBusinessObject(o.CreateObject());
			return o;
		}

		/// <summary>
		/// Same zero-or-one list as MiseAJourPlanPaieDebut, filled from the instance's end update.
		/// </summary>
		public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaieFin
		{
			get
			{
				var result = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>( NewMiseAJourPlanPaieFin );
				var transactable = AssociationProfilSousProfilVersionInstance == null ? null : AssociationProfilSousProfilVersionInstance.MiseAJourPlanPaieFin;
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
		/// Factory for new parent association entries; the business object comes from
		/// AssociationProfilSousProfilBindingObject.CreateObject.
		/// </summary>
		private AssociationProfilSousProfilBindingObject NewAssociationProfilSousProfil()
		{
			var o = new AssociationProfilSousProfilBindingObject();
			o.SetBusinessObject(o.CreateObject());
			return o;
		}

		/// <summary>
		/// Zero-or-one list wrapping the parent association; LabelProfil reads through it.
		/// </summary>
		public UbiDataBindingLinkProperty<AssociationProfilSousProfilBindingObject> AssociationProfilSousProfil
		{
			get
			{
				var result = new UbiDataBindingLinkProperty<AssociationProfilSousProfilBindingObject>( NewAssociationProfilSousProfil );
				var transactable = AssociationProfilSousProfilVersionInstance == null ? null : AssociationProfilSousProfilVersionInstance.AssociationProfilSousProfil;
				if ( transactable != null )
				{
					var o = new AssociationProfilSousProfilBindingObject();
					o.SetBusinessObject(transactable);
					result.Add(o);
				}
				return result;
			}
		}


       

        /// <summary>
        /// Looks up by the "InstanceId" key only and returns null when that key is absent; a value
        /// that is not a boxed Guid makes the cast throw InvalidCastException.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if(!keys.Contains("InstanceId"))
                return null;
            Guid id = (Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetAssociationProfilSousProfilVersionByPK(id);
        }
        
        /// <summary>
        /// True only when the dictionary has "InstanceId" and it equals this object's InstanceId;
        /// other keys are ignored.
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
		    return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }
        
        /// <summary>
        /// Delegates creation to PlanPaieManager; the result is a new business object that is not
        /// yet attached to this binding object.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
			return PaieMainManager.PlanPaieManager.CreateAssociationProfilSousProfilVersion();
        }

	}
    /// <summary>
    /// Class AssociationProfilSousProfilVersionBindingManager
    /// </summary>
	public class AssociationProfilSousProfilVersionBindingManager : PaieDataBindingManager
	{
        #region Constructors

		public AssociationProfilSousProfilVersionBindingManager()
		{
       	}
		#endregion

		/// <summary>
		/// Wraps the given transactable in a new binding object; this is the manager-side path that
		/// matches the parameterless constructor.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject o = new AssociationProfilSousProfilVersionBindingObject();
			o.SetBusinessObject(transactable);
			return o;
		}

		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(AssociationProfilSousProfilVersionBindingObject);
			}
		}

		/// <summary>
		/// Same "InstanceId" lookup as the binding object's SelectObject, so both return the same
		/// record for the same key.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
            if(!keys.Contains("InstanceId"))
                return null;

		    Guid id = (Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetAssociationProfilSousProfilVersionByPK(id);
		}

        /// <summary>
        /// Hides the base method with `new` and casts each item, so an item of another binding type
        /// would throw InvalidCastException; the attribute marks it as the default select method
        /// for data-source designers.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<AssociationProfilSousProfilVersionBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll<AssociationProfilSousProfilVersionBindingObject>(item => (AssociationProfilSousProfilVersionBindingObject)item);
		}

		/// <summary>
		/// Hides base.Select and casts its result, so the caller gets a typed object; a null from
		/// the base stays null.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new AssociationProfilSousProfilVersionBindingObject Select(IDictionary keys)
		{
			return (AssociationProfilSousProfilVersionBindingObject)base.Select(keys);
		}
	}
}
