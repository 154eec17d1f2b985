/*
 * Exposes an absence record from the DSN declaration model to report data binding. The binding
 * object wraps a business instance and forwards each scalar property to it, converting dates
 * through UbiDate. On demand it builds a link property to the parent work contract. Lookup and
 * creation are delegated to PaieMainManager.DeclarationDSNManager, keyed by the "InstanceId" entry
 * of a dictionary. The manager class, named by the attribute on the binding object, wraps
 * transactables in new binding objects and narrows the base selection results to this binding
 * type.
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
    [UbiDataBindingManagerType(typeof(DSNGroupeSalarieAbsenceBindingManager))]
    [UbiDataBindingFactoryName("IDSNGroupeSalarieAbsence")]
    public sealed class DSNGroupeSalarieAbsenceBindingObject : DSNGroupeAncetreBindingObject
    {
        #region Constructors
        #endregion
		
		/// <summary>
		/// Reads the wrapped transactable as an absence; the result is null when nothing is bound
		/// or when the bound object is of another type, and every getter below checks for that.
		/// </summary>
		public IDSNGroupeSalarieAbsence DSNGroupeSalarieAbsenceInstance { get { return Transactable as IDSNGroupeSalarieAbsence; } }

        /// <summary>
        /// With no absence bound, each getter returns a neutral value (Guid.Empty, null, empty
        /// string, false or 0), but each setter writes straight through, so setters need a bound
        /// absence or they dereference null.
        /// </summary>
        public Guid IdDSNGroupeSalarieContratTravail
        {
            get { return DSNGroupeSalarieAbsenceInstance == null ? Guid.Empty : DSNGroupeSalarieAbsenceInstance.IdDSNGroupeSalarieContratTravail; }
            set { DSNGroupeSalarieAbsenceInstance.IdDSNGroupeSalarieContratTravail = value; }
        }

        public DateTime? DateDebut
        {
            // The model date goes through UbiDate.ToNullableDateTime on read and
            // UbiDate.FromNullableDateTime on write, so bound controls work with a nullable
            // DateTime; DateFin and DateValidite follow the same pattern.
            get { return DSNGroupeSalarieAbsenceInstance == null ? null : UbiDate.ToNullableDateTime(DSNGroupeSalarieAbsenceInstance.DateDebut); }
            set { DSNGroupeSalarieAbsenceInstance.DateDebut = UbiDate.FromNullableDateTime(value); }
        }

        public DateTime? DateFin
        {
            get { return DSNGroupeSalarieAbsenceInstance == null ? null : UbiDate.ToNullableDateTime(DSNGroupeSalarieAbsenceInstance.DateFin); }
            set { DSNGroupeSalarieAbsenceInstance.DateFin = UbiDate.FromNullableDateTime(value); }
        }

        public String Motif
        {
            get { return DSNGroupeSalarieAbsenceInstance == null ? "" : DSNGroupeSalarieAbsenceInstance.Motif; }
            set { DSNGroupeSalarieAbsenceInstance.Motif = value; }
        }

        public bool Exclu
        {
            get { return DSNGroupeSalarieAbsenceInstance == null ? false : DSNGroupeSalarieAbsenceInstance.Exclu; }
            set { DSNGroupeSalarieAbsenceInstance.Exclu = value; }
        }

        public DateTime? DateValidite
        {
            get { return DSNGroupeSalarieAbsenceInstance == null ? null : UbiDate.ToNullableDateTime(DSNGroupeSalarieAbsenceInstance.DateValidite); }
            set { DSNGroupeSalarieAbsenceInstance.DateValidite = UbiDate.FromNullableDateTime(value); }
        }

        public Decimal Duree
        {
            get { return DSNGroupeSalarieAbsenceInstance == null ? 0 : DSNGroupeSalarieAbsenceInstance.Duree; }
            set { DSNGroupeSalarieAbsenceInstance.Duree = value; }
        }

        #region Relations accessors
        #region NewDSNGroupeSalarieContratTravail
        /// <summary>
        /// Factory handed to the link property: it creates an unsaved contract through the contract
        /// binding's own CreateObject and wraps it, without setting any link back to this absence.
        /// </summary>
        private DSNGroupeSalarieContratTravailBindingObject NewDSNGroupeSalarieContratTravail()
        {
            DSNGroupeSalarieContratTravailBindingObject result = new DSNGroupeSalarieContratTravailBindingObject();
            result.SetBusinessObject(result.CreateObject());
            return result;
        }
        #endregion
        public UbiDataBindingLinkProperty<DSNGroupeSalarieContratTravailBindingObject> DSNGroupeSalarieContratTravail
        {
            get
            {
                // A new link property is built on every read, so the wrappers it returns are new
                // objects each time and their identity is not kept between reads.
                UbiDataBindingLinkProperty<DSNGroupeSalarieContratTravailBindingObject> result = new UbiDataBindingLinkProperty<DSNGroupeSalarieContratTravailBindingObject>
                (NewDSNGroupeSalarieContratTravail);

                // Holds zero or one item: the contract is wrapped and added only when an absence
                // is bound and its contract reference is not null.
                var value = DSNGroupeSalarieAbsenceInstance == null ? null : DSNGroupeSalarieAbsenceInstance.DSNGroupeSalarieContratTravail;
                if (value != null)
                {
                    var item = new DSNGroupeSalarieContratTravailBindingObject();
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
            // A dictionary without "InstanceId" yields null rather than an error; when the key is
            // present, its value must unbox as a Guid, so a null or differently typed value
            // throws.
            if (!keys.Contains("InstanceId")) return null;
            Guid pk_InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetDSNGroupeSalarieAbsenceByPK
                (pk_InstanceId);
        }

        /// <summary>
        /// Renvoie true si la collection de valeurs contient les valeurs des clés primaires 
        /// composant cet objet (clé "InstanceId").
        /// </summary>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The && stops before the cast when the key is absent; otherwise the result is true
            // only if the Guid equals this object's InstanceId, e.g. a dictionary holding another
            // absence's id gives false.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }
        #endregion

        #region Factory methods
        /// <summary>
        /// Crée une instance (non encore sauvegardée) de l'objet encapsulé par le binding.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            // The contract binding's NewDSNGroupeSalarieAbsences calls this to get the unsaved
            // absence that it then stamps with its own id.
            return PaieMainManager.DeclarationDSNManager.CreateDSNGroupeSalarieAbsence
            (
            );
        }
        #endregion
	
    }
    #endregion

    #region Binding manager

    public class DSNGroupeSalarieAbsenceBindingManager : DSNGroupeAncetreBindingManager
	{
		#region Constructors

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
            // Always builds this one concrete type, unlike the signalement manager, which picks a
            // subclass for each transactable.
            UbiDataBindingObject result = new DSNGroupeSalarieAbsenceBindingObject();
			result.SetBusinessObject(transactable);
			return result;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Type de l'objet de binding géré par ce binding manager.
		/// </summary>
		public override Type DataBindingObjectType { get { return typeof(DSNGroupeSalarieAbsenceBindingObject); } }
		#endregion

		#region Select methods

		/// <summary>
		/// Sélectionne une instance identifiée par la collection de valeurs clés donnée
		/// (si la collection contient la clé "InstanceId").
		/// </summary>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// Same lookup as the binding object's SelectObject, so keys can be resolved through
			// the manager without an existing binding instance.
			if (!keys.Contains("InstanceId")) return null;
			Guid pk_InstanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDSNManager.GetDSNGroupeSalarieAbsenceByPK
				(pk_InstanceId);
		}

		/// <summary>
		/// Retourne le résultat d'une requête qui sélectionne toutes les instances des classes concernées par ce manager
		/// de binding.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<DSNGroupeSalarieAbsenceBindingObject> SelectObjects()
		{
			// Narrows the base list to this binding type; any element of another type would make
			// the cast throw InvalidCastException.
			return base.SelectObjects().ConvertAll(item => (DSNGroupeSalarieAbsenceBindingObject)item);
		}

		/// <summary>
		/// Repère l'instance identifiée par la collection de valeurs clés donnée.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public DSNGroupeSalarieAbsenceBindingObject Select(System.Collections.IDictionary keys)
		{
			// Flagged, like SelectObjects, as a default Select method for designers that read
			// DataObjectMethodAttribute; a null from the base stays null through the cast.
			return (DSNGroupeSalarieAbsenceBindingObject)base.Select(keys);
		}

		#endregion

	}
	#endregion

}
