/*
 * Exposes a work-contract record from the DSN declaration model to report data binding, placed
 * between its parent DSNGroupeSalarie and its child absences. The binding object forwards scalar
 * properties to the wrapped instance, converting dates through UbiDate, and on each read builds
 * link properties for both directions of the relation. New absences created through the link are
 * stamped with this contract's InstanceId, which ties the two binding classes of this folder
 * together. Lookup and creation go through PaieMainManager.DeclarationDSNManager by the
 * "InstanceId" key. The manager class wraps transactables and narrows selection results to this
 * binding type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Report.BindingObjects
{
	#region Binding objects

    [Serializable]
    [UbiDataBindingManagerType(typeof(DSNGroupeSalarieContratTravailBindingManager))]
    [UbiDataBindingFactoryName("IDSNGroupeSalarieContratTravail")]
    public sealed class DSNGroupeSalarieContratTravailBindingObject : DSNGroupeAncetreBindingObject
    {
        #region Constructors
        #endregion
		
		/// <summary>
		/// Null when nothing is bound or when the bound object is not a contract; the getters then
		/// fall back to Guid.Empty, null or false.
		/// </summary>
		public IDSNGroupeSalarieContratTravail DSNGroupeSalarieContratTravailInstance { get { return Transactable as IDSNGroupeSalarieContratTravail; } }

        /// <summary>
        /// The setters here write straight through without a null check, so each one needs a bound
        /// contract.
        /// </summary>
        public Guid IdDSNGroupeSalarie
        {
            get { return DSNGroupeSalarieContratTravailInstance == null ? Guid.Empty : DSNGroupeSalarieContratTravailInstance.IdDSNGroupeSalarie; }
            set { DSNGroupeSalarieContratTravailInstance.IdDSNGroupeSalarie = value; }
        }

        public DateTime? DateDebut
        {
            // DateDebut and DateFinPrevisionnelle share this read/write conversion, so bound
            // controls edit both as nullable DateTime.
            get { return DSNGroupeSalarieContratTravailInstance == null ? null : UbiDate.ToNullableDateTime(DSNGroupeSalarieContratTravailInstance.DateDebut); }
            set { DSNGroupeSalarieContratTravailInstance.DateDebut = UbiDate.FromNullableDateTime(value); }
        }

        public DateTime? DateFinPrevisionnelle
        {
            get { return DSNGroupeSalarieContratTravailInstance == null ? null : UbiDate.ToNullableDateTime(DSNGroupeSalarieContratTravailInstance.DateFinPrevisionnelle); }
            set { DSNGroupeSalarieContratTravailInstance.DateFinPrevisionnelle = UbiDate.FromNullableDateTime(value); }
        }

        public bool Exclu
        {
            get { return DSNGroupeSalarieContratTravailInstance == null ? false : DSNGroupeSalarieContratTravailInstance.Exclu; }
            set { DSNGroupeSalarieContratTravailInstance.Exclu = value; }
        }

        #region Relations accessors
        #region NewDSNGroupeSalarieAbsences
        /// <summary>
        /// Crée une instance (non encore sauvegardée) de l'objet lié.
        /// </summary>
        public DSNGroupeSalarieAbsenceBindingObject NewDSNGroupeSalarieAbsences()
        {
            DSNGroupeSalarieAbsenceBindingObject result = new DSNGroupeSalarieAbsenceBindingObject();
            result.SetBusinessObject(result.CreateObject());
			// This runs after SetBusinessObject because the setter writes through the wrapped
			// absence; e.g. on a contract whose InstanceId is G, the new absence gets
			// IdDSNGroupeSalarieContratTravail = G while it is still unsaved.
			result.IdDSNGroupeSalarieContratTravail = InstanceId; 
            return result;
        }
        #endregion
        public UbiDataBindingLinkProperty<DSNGroupeSalarieAbsenceBindingObject> DSNGroupeSalarieAbsences
        {
            get
            {
                // Rebuilt on every read from the instance's current collection, so the wrappers
                // are new objects each time.
                UbiDataBindingLinkProperty<DSNGroupeSalarieAbsenceBindingObject> result = new UbiDataBindingLinkProperty<DSNGroupeSalarieAbsenceBindingObject>
                (NewDSNGroupeSalarieAbsences);

                // When no contract is bound or the collection is null, the result is an empty link
                // property rather than an error.
                var value = DSNGroupeSalarieContratTravailInstance == null ? null : DSNGroupeSalarieContratTravailInstance.DSNGroupeSalarieAbsences;
                if (value != null)
                {
                    // One wrapper per absence, in the collection's enumeration order; every
                    // absence is wrapped, and none is filtered out on Exclu.
                    foreach (var absence in value)
                    {
                        var absenceBindingObject = new DSNGroupeSalarieAbsenceBindingObject();
                        absenceBindingObject.SetBusinessObject(absence);
                        result.Add(absenceBindingObject);
                    }
                }

                return result;
            }
        }
        #region NewDSNGroupeSalarie
        /// <summary>
        /// Creates an unsaved DSNGroupeSalarie without setting any link back to this contract.
        /// </summary>
        private DSNGroupeSalarieBindingObject NewDSNGroupeSalarie()
        {
            DSNGroupeSalarieBindingObject result = new DSNGroupeSalarieBindingObject();
            result.SetBusinessObject(result.CreateObject());
            return result;
        }
        #endregion
        public UbiDataBindingLinkProperty<DSNGroupeSalarieBindingObject> DSNGroupeSalarie
        {
            get
            {
                UbiDataBindingLinkProperty<DSNGroupeSalarieBindingObject> result = new UbiDataBindingLinkProperty<DSNGroupeSalarieBindingObject>
                (NewDSNGroupeSalarie);

                // Zero or one parent is wrapped, following the same pattern as the contract link
                // on the absence binding.
                var value = DSNGroupeSalarieContratTravailInstance == null ? null : DSNGroupeSalarieContratTravailInstance.DSNGroupeSalarie;
                if (value != null)
                {
                    var item = new DSNGroupeSalarieBindingObject();
                    item.SetBusinessObject(value);
                    result.Add(item);
                }

                return result;
            }
        }
        #endregion
        #region Select methods
        /// <summary>
        /// Sélectionne une instance identifiée par la collection de valeurs clés donnée
        /// (si la collection contient la clé "InstanceId").
        /// </summary>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // A missing key gives null; a value that is present but does not unbox as a Guid
            // throws.
            if (!keys.Contains("InstanceId")) return null;
            Guid pk_InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetDSNGroupeSalarieContratTravailByPK
                (pk_InstanceId);
        }

        /// <summary>
        /// Renvoie true si la collection de valeurs contient les valeurs des clés primaires 
        /// composant cet objet (clé "InstanceId").
        /// </summary>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The short-circuit keeps the cast from running when the key is missing, so the result
            // is then simply false.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }
        #endregion

        #region Factory methods
        /// <summary>
        /// Crée une instance (non encore sauvegardée) de l'objet encapsulé par le binding.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            // The absence binding's private contract factory calls this to obtain an unsaved
            // contract.
            return PaieMainManager.DeclarationDSNManager.CreateDSNGroupeSalarieContratTravail
            (
            );
        }
        #endregion
	
    }
    #endregion

    #region Binding manager

    public class DSNGroupeSalarieContratTravailBindingManager : DSNGroupeAncetreBindingManager
	{
		#region Constructors

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
            // Creates the wrapper first and attaches the given transactable afterwards; the type
            // is always this concrete one.
            UbiDataBindingObject result = new DSNGroupeSalarieContratTravailBindingObject();
			result.SetBusinessObject(transactable);
			return result;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Type de l'objet de binding géré par ce binding manager.
		/// </summary>
		public override Type DataBindingObjectType { get { return typeof(DSNGroupeSalarieContratTravailBindingObject); } }
		#endregion

		#region Select methods

		/// <summary>
		/// Sélectionne une instance identifiée par la collection de valeurs clés donnée
		/// (si la collection contient la clé "InstanceId").
		/// </summary>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// Same key rules as the binding object's SelectObject: no key gives null, and a
			// non-Guid value throws.
			if (!keys.Contains("InstanceId")) return null;
			Guid pk_InstanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDSNManager.GetDSNGroupeSalarieContratTravailByPK
				(pk_InstanceId);
		}

		/// <summary>
		/// Retourne le résultat d'une requête qui sélectionne toutes les instances des classes concernées par ce manager
		/// de binding.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<DSNGroupeSalarieContratTravailBindingObject> SelectObjects()
		{
			// Narrows the base list to this binding type; any foreign element would make the cast
			// throw InvalidCastException.
			return base.SelectObjects().ConvertAll(item => (DSNGroupeSalarieContratTravailBindingObject)item);
		}

		/// <summary>
		/// Repère l'instance identifiée par la collection de valeurs clés donnée.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public DSNGroupeSalarieContratTravailBindingObject Select(System.Collections.IDictionary keys)
		{
			// A null returned by the base stays null through the reference cast.
			return (DSNGroupeSalarieContratTravailBindingObject)base.Select(keys);
		}

		#endregion

	}
	#endregion

}
