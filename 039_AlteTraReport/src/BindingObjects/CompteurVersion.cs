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
    /// Class CompteurVersionBindingObject
    /// </summary>
    [Serializable]
	[UbiDataBindingManagerType(typeof(CompteurVersionBindingManager))]
	[UbiDataBindingFactoryNameAttribute("ICompteurVersion")]
	public sealed class CompteurVersionBindingObject : PaieDataBindingObject
	{
        #region Constructors

		/// <summary>
		/// Parameterless for the binding framework; the business object is attached afterwards
		/// through SetBusinessObject.
		/// </summary>
		public CompteurVersionBindingObject()
		{
		}
		#endregion


		/// <summary>
		/// An `as` cast, so this is null when no ICompteurVersion is attached; the getters guard on
		/// it and the setters do not.
		/// </summary>
		public ICompteurVersion CompteurVersionInstance
		{
			get
			{
				return this.Transactable as ICompteurVersion;
			}
		}

		/// <summary>
		/// Guid.Empty when no instance is attached; the setter stores the value directly on the
		/// instance.
		/// </summary>
		public Guid IdMiseAJourPlanPaie
		{
			get
			{
				return CompteurVersionInstance != null ? CompteurVersionInstance.IdMiseAJourPlanPaie : Guid.Empty;
			}
			set
			{
				CompteurVersionInstance.IdMiseAJourPlanPaie = value;
			}
		}

		/// <summary>
		/// The null-conditional access plus `?? ""` gives an empty string both when no instance is
		/// attached and when the stored value is null, so bound controls never receive null.
		/// </summary>
		public string ValeurAcquise
		{
			get
			{
				return CompteurVersionInstance?.ValeurAcquise ?? "";
			}
			set
			{
				CompteurVersionInstance.ValeurAcquise = value;
			}
		}

		/// <summary>
		/// Same empty-string fallback as ValeurAcquise.
		/// </summary>
		public string ValeurAcquiseSupplementaire
		{
			get
			{
				return CompteurVersionInstance?.ValeurAcquiseSupplementaire ?? "";
			}
			set
			{
				CompteurVersionInstance.ValeurAcquiseSupplementaire = value;
			}
		}

		/// <summary>
		/// Same empty-string fallback as ValeurAcquise; a set of "" is stored as "", not as null.
		/// </summary>
		public string ValeurPrise
		{
			get
			{
				return CompteurVersionInstance?.ValeurPrise ?? "";
			}
			set
			{
				CompteurVersionInstance.ValeurPrise = value;
			}
		}

		/// <summary>
		/// Same empty-string fallback as ValeurAcquise.
		/// </summary>
		public string ValeurPriseSupplementaire
		{
			get
			{
				return CompteurVersionInstance?.ValeurPriseSupplementaire ?? "";
			}
			set
			{
				CompteurVersionInstance.ValeurPriseSupplementaire = value;
			}
		}

		/// <summary>
		/// Guid.Empty without an instance; the setter writes through.
		/// </summary>
		public Guid IdCompteur
		{
			get
			{
				return CompteurVersionInstance != null ? CompteurVersionInstance.IdCompteur : Guid.Empty;
			}
			set
			{
				CompteurVersionInstance.IdCompteur = value;
			}
		}

		/// <summary>
		/// Factory used by the Compteur link property to add an entry; it wraps a business object
		/// created by CompteurBindingObject.CreateObject.
		/// </summary>
		private CompteurBindingObject NewCompteur()
		{
			var o = new CompteurBindingObject();
			o.SetBusinessObject(o.CreateObject());
			return o;
		}

		/// <summary>
		/// Rebuilt on every read, holding no item or one item that wraps the linked counter.
		/// </summary>
		public UbiDataBindingLinkProperty<CompteurBindingObject> Compteur
		{
			get
			{
				var result = new UbiDataBindingLinkProperty<CompteurBindingObject>( NewCompteur );
				// A missing instance or a missing counter leaves the list empty.
				var transactable = CompteurVersionInstance == null ? null : CompteurVersionInstance.Compteur;
				if ( transactable != null )
				{
					var o = new CompteurBindingObject();
					o.SetBusinessObject(transactable);
					result.Add(o);
				}
				return result;
			}
		}

		/// <summary>
		/// Factory for a new update entry, built like NewCompteur.
		/// </summary>
		private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaie()
		{
			var o = new MiseAJourPlanPaieBindingObject();
			o.SetBusinessObject(o.CreateObject());
			return o;
		}

		/// <summary>
		/// Zero-or-one list for the linked update, rebuilt on every read.
		/// </summary>
		public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaie
		{
			get
			{
				var result = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>( NewMiseAJourPlanPaie );
				var transactable = CompteurVersionInstance == null ? null : CompteurVersionInstance.MiseAJourPlanPaie;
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
        /// Returns null without "InstanceId"; a non-Guid value makes the unboxing cast throw
        /// InvalidCastException.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if(!keys.Contains("InstanceId"))
                return null;
            Guid id = (Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetCompteurVersionByPK(id);
        }
        
        /// <summary>
        /// True only when "InstanceId" is present and equals this object's InstanceId.
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
		    return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }
        
        /// <summary>
        /// Delegates to PlanPaieManager; the new object still has to be attached with
        /// SetBusinessObject.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
			return PaieMainManager.PlanPaieManager.CreateCompteurVersion();
        }

	}
    /// <summary>
    /// Class CompteurVersionBindingManager
    /// </summary>
	public class CompteurVersionBindingManager : PaieDataBindingManager
	{
        #region Constructors

		public CompteurVersionBindingManager()
		{
       	}
		#endregion

		/// <summary>
		/// Wraps the given transactable in a new CompteurVersionBindingObject.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject o = new CompteurVersionBindingObject();
			o.SetBusinessObject(transactable);
			return o;
		}

		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(CompteurVersionBindingObject);
			}
		}

		/// <summary>
		/// Same lookup as CompteurVersionBindingObject.SelectObject.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
            if(!keys.Contains("InstanceId"))
                return null;

		    Guid id = (Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetCompteurVersionByPK(id);
		}

        /// <summary>
        /// Casts each base result to the typed binding object; the attribute marks it as the
        /// default select method.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<CompteurVersionBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll<CompteurVersionBindingObject>(item => (CompteurVersionBindingObject)item);
		}

		/// <summary>
		/// Typed cast of base.Select; null passes through.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new CompteurVersionBindingObject Select(IDictionary keys)
		{
			return (CompteurVersionBindingObject)base.Select(keys);
		}
	}
}
