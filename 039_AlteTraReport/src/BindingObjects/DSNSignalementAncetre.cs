/*
 * Provides the abstract binding layer shared by DSN signalement records and chooses which concrete
 * binding subclass represents a given model class. The base binding object forwards IdSalarie and
 * IdSalarieEvenementDSN to the wrapped instance and resolves keys through the DSNAncetre-level
 * lookup. Its static factory tests the model type against four interfaces in a fixed order and
 * throws for any other type. The manager relies on that factory both for empty objects built from
 * a UbiClass and for wrappers around existing transactables, so a new signalement kind needs a new
 * branch there.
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
    [UbiDataBindingManagerType(typeof(DSNSignalementAncetreBindingManager))]
    [UbiDataBindingFactoryName("IDSNSignalementAncetre")]
    abstract public class DSNSignalementAncetreBindingObject : DSNAncetreBindingObject
    {
        #region Constructors

        /// <summary>
        /// The class is abstract, so instances come from subclasses, such as those that the factory
        /// below returns.
        /// </summary>
        protected DSNSignalementAncetreBindingObject() : base()
        {
        }
        #endregion

        /// <summary>
        /// Null when nothing is bound or when the transactable is not a signalement; the getters
        /// then return Guid.Empty, while the setters need a bound instance.
        /// </summary>
        public IDSNSignalementAncetre DSNSignalementAncetreInstance { get { return Transactable as IDSNSignalementAncetre; } }

        public Guid IdSalarie
        {
            get { return DSNSignalementAncetreInstance == null ? Guid.Empty : DSNSignalementAncetreInstance.IdSalarie; }
            set { DSNSignalementAncetreInstance.IdSalarie = value; }
        }

        public Guid IdSalarieEvenementDSN
        {
            get { return DSNSignalementAncetreInstance == null ? Guid.Empty : DSNSignalementAncetreInstance.IdSalarieEvenementDSN; }
            set { DSNSignalementAncetreInstance.IdSalarieEvenementDSN = value; }
        }			
        #region Select methods
        /// <summary>
        /// Sélectionne une instance identifiée par la collection de valeurs clés donnée
        /// (si la collection contient la clé "InstanceId").
        /// </summary>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Resolves the key through the ancestor-level GetDSNAncetreByPK, and the result is
            // typed only as UbiTransactable.
            if (!keys.Contains("InstanceId")) return null;
            Guid pk_InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetDSNAncetreByPK
                (pk_InstanceId);
        }

        /// <summary>
        /// Renvoie true si la collection de valeurs contient les valeurs des clés primaires 
        /// composant cet objet (clé "InstanceId").
        /// </summary>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The && prevents the cast when "InstanceId" is absent; otherwise the result is true
            // only when the Guid equals this InstanceId.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }
        #endregion


        #region Pont entre IDSNSignalementAncetre et sa sous classe concrête

        /// <summary>
        /// The branches are tested in order and the first interface that cls.Type implements wins,
        /// so a type implementing both IDSNArretTravail and IDSNFinContrat gets an arrêt binding;
        /// the returned object has no business object attached yet.
        /// </summary>
        public static DSNSignalementAncetreBindingObject NewConcreteDSNSignalementAncetreBindingObject(UbiClass cls)
        {
            if (typeof(IDSNArretTravail).IsAssignableFrom(cls.Type))
            {
                return new DSNArretTravailBindingObject();
            }
            else if (typeof(IDSNFinContrat).IsAssignableFrom(cls.Type))
            {
                return new DSNFinContratBindingObject();
            }
            else if (typeof(IDSNChomageSansRupture).IsAssignableFrom(cls.Type))
            {
                return new DSNChomageSansRuptureBindingObject();
            }
            else if (typeof(IDSNAmorcageDonneesVariables).IsAssignableFrom(cls.Type))
            {
                return new DSNAmorcageDonneesVariablesBindingObject();
            }
            else
            {
                // A type that matches none of the four interfaces stops binding with an
                // UbiException naming the class.
                throw new UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
            }
        }

        public static DSNSignalementAncetreBindingObject NewConcreteBindingObject(IDSNSignalementAncetre dSNSignalementAncetre)
        {
            // Dispatches on the UbiClass that the instance reports through GetFactory, not on the
            // static type of the argument.
            return NewConcreteDSNSignalementAncetreBindingObject(dSNSignalementAncetre.GetFactory());
        }

        #endregion
    }
    #endregion

    #region Binding managers

    public class DSNSignalementAncetreBindingManager : DSNAncetreBindingManager
	{
		#region Constructors

        /// <summary>
        /// Used when a binding object is wanted for a class rather than for an existing instance,
        /// so the concrete subclass is chosen from cls.
        /// </summary>
        public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls)
        {
            return DSNSignalementAncetreBindingObject.NewConcreteDSNSignalementAncetreBindingObject(cls);
        }

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
            // The concrete subclass is chosen from the transactable's own class, and then that
            // same transactable is attached to it.
            UbiDataBindingObject result = DSNSignalementAncetreBindingObject.NewConcreteBindingObject(transactable as IDSNSignalementAncetre);
			result.SetBusinessObject(transactable);
			return result;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Type de l'objet de binding géré par ce binding manager.
		/// </summary>
		public override Type DataBindingObjectType { get { return typeof(DSNSignalementAncetreBindingObject); } }
		#endregion

		#region Select methods

		/// <summary>
		/// Sélectionne une instance identifiée par la collection de valeurs clés donnée
		/// (si la collection contient la clé "InstanceId").
		/// </summary>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) return null;
			Guid pk_InstanceId = (Guid)keys["InstanceId"];
			// Same ancestor-level lookup as the binding object, with the same rules: no key gives
			// null, and a non-Guid value throws.
			return PaieMainManager.DeclarationDSNManager.GetDSNAncetreByPK
				(pk_InstanceId);
		}

		/// <summary>
		/// Retourne le résultat d'une requête qui sélectionne toutes les instances des classes concernées par ce manager
		/// de binding.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
        public List<DSNSignalementAncetreBindingObject> SelectObjects()
		{
			// Unlike the group managers, neither this method nor Select is flagged as a default
			// DataObjectMethod; elements may be any of the four subclasses, and all of them pass
			// this cast.
			return base.SelectObjects().ConvertAll(item => (DSNSignalementAncetreBindingObject)item);
		}

		/// <summary>
		/// Repère l'instance identifiée par la collection de valeurs clés donnée.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
        public DSNSignalementAncetreBindingObject Select(System.Collections.IDictionary keys)
		{
			// A null returned by the base stays null through the cast.
			return (DSNSignalementAncetreBindingObject)base.Select(keys);
		}
		#endregion

	}
	#endregion

}
