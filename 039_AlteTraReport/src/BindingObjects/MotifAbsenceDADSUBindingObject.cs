#region Imports

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.DeclarationDADSU;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;

#endregion

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Objet de binding sur la classe IMotifAbsenceDADSU pour les IDE et l'ORM
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerTypeAttribute(typeof(MotifAbsenceDADSUBindingManager))]
    [UbiDataBindingFactoryNameAttribute("IMotifAbsenceDADSU")]
    public sealed class MotifAbsenceDADSUBindingObject
        : PaieDataBindingObject
    {
        #region Constructor

        /// <summary>
        /// Constructeur
        /// </summary>
        public MotifAbsenceDADSUBindingObject() {}

        #endregion


        #region Business Properties

        /// <summary>
        /// Instance courante "fortement typée" du modèle de binding
        /// </summary>
        public IMotifAbsenceDADSU MotifAbsenceDADSUInstance
        {
            get
            {
                // Null when nothing is bound; the getters fall back on an empty string, but the
                // setters need an instance.
                return Transactable as IMotifAbsenceDADSU;
            }
        }

        public string Code
        {
            get
            {
                // Returns an empty string, never null, so report expressions can concatenate or
                // compare without null checks.
                return (string)MotifAbsenceDADSUInstance?.Code ?? "";
            }
            set
            {
                // Throws NullReferenceException if no business object has been set.
                MotifAbsenceDADSUInstance.Code = value;
            }
        }

        public string Libelle
        {
            get
            {
                return (string)MotifAbsenceDADSUInstance?.Libelle ?? "";
            }
            set
            {
                MotifAbsenceDADSUInstance.Libelle = value;
            }
        }

        #endregion


        #region BindingObject methods

        /// <summary>
        /// Récupérer un objet métier à partir de sa clé
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A key set without "InstanceId" gives null instead of an exception; a present but
            // non-Guid value still throws on the cast.
            if (!keys.Contains("InstanceId"))
                return null;
            Guid InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDADSUManager.GetMotifAbsenceDADSUByPK(InstanceId);
        }

        /// <summary>
        /// Méthode permettant de savoir si la clé primaire de l'instance courante correspond aux valeurs passées en paramètre.
        /// </summary>
        /// <param name="values">valeurs qui composent la clé primaire de l'instance courante du modèle de binding</param>
        /// <returns>true si les valeurs correspondent à la clé primaire de l'instance courante du modèle de binding</returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The comparison uses only "InstanceId"; other entries in the dictionary are ignored.
            return
                values.Contains("InstanceId") &&
                (Guid)values["InstanceId"] == InstanceId;
        }
        /// <summary>
        /// Créer un nouvel objet métier à partir de l'objet de binding
        /// </summary>
        /// <returns>le nouvel objet métier</returns>
        public override UbiTransactable CreateObject()
        {
            // Creates through the DADSU manager rather than with new, so the object is registered
            // by that manager.
            return PaieMainManager.DeclarationDADSUManager.CreateMotifAbsenceDADSU();
        }
        #endregion
    }

    /// <summary>
    /// Classe manager générique des objets de binding sur la classe MotifAbsenceDADSU
    /// </summary>
    public class MotifAbsenceDADSUBindingManager
        : PaieDataBindingManager
    {
        #region Constructor

        /// <summary>
        /// Constructeur
        /// </summary>
        public MotifAbsenceDADSUBindingManager()
        {
        }

        #endregion

        #region DataBindingObject methods

        /// <summary>
        /// Créer un nouvel objet de binding en fonction d'une instance de l'objet métier
        /// </summary>
        /// <param name="transactable">l'objet métier à partir duquel créer l'objet de binding</param>
        /// <returns>le nouvel objet de binding</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Always this one sealed class, so no factory dispatch is needed unlike the abstract
            // bindings.
            UbiDataBindingObject bindingObject = new MotifAbsenceDADSUBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        /// <summary>
        /// Type des objets de binding gérés
        /// </summary>
        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(MotifAbsenceDADSUBindingObject);
            }
        }

        /// <summary>
        /// Récupérer un objet métier à partir de sa clé
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Same lookup as the binding object's SelectObject; both must stay in step if the key
            // changes.
            if (!keys.Contains("InstanceId"))
                return null;
            Guid InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDADSUManager.GetMotifAbsenceDADSUByPK(InstanceId);
        }

        #endregion


        #region Data source methods
        /// <summary>
        /// Sélectionne tous les objets
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<MotifAbsenceDADSUBindingObject> SelectObjects()
        {
            // The "true" flag marks this as the default select method for data source designers.
            return base.SelectObjects().ConvertAll<MotifAbsenceDADSUBindingObject>(item => (MotifAbsenceDADSUBindingObject)item);
        }

        /// <summary>
        /// Sélectionne l'objet correspondant à la clé primaire
        /// </summary>
        /// <param name="keys">Les clés du composant primaire</param>
        /// <returns>l'objet sélectionné</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public MotifAbsenceDADSUBindingObject Select(IDictionary keys)
        {
            return (MotifAbsenceDADSUBindingObject)base.Select(keys);
        }
        #endregion
    }
}
