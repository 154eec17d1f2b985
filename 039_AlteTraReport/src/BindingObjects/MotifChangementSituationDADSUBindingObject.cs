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
    /// Objet de binding sur la classe IMotifChangementSituationDADSU pour les IDE et l'ORM
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerTypeAttribute(typeof(MotifChangementSituationDADSUBindingManager))]
    [UbiDataBindingFactoryNameAttribute("IMotifChangementSituationDADSU")]
    public sealed class MotifChangementSituationDADSUBindingObject
        : PaieDataBindingObject
    {
        #region Constructor

        /// <summary>
        /// Constructeur
        /// </summary>
        public MotifChangementSituationDADSUBindingObject() {}

        #endregion


        #region Business Properties

        /// <summary>
        /// Instance courante "fortement typée" du modèle de binding
        /// </summary>
        public IMotifChangementSituationDADSU MotifChangementSituationDADSUInstance
        {
            get
            {
                // Null when unbound; the string getters then give "" and the flag getter gives
                // null.
                return Transactable as IMotifChangementSituationDADSU;
            }
        }

        public string Code
        {
            get
            {
                // Empty string instead of null keeps report fields and bindings free of null
                // handling.
                return (string)MotifChangementSituationDADSUInstance?.Code ?? "";
            }
            set
            {
                MotifChangementSituationDADSUInstance.Code = value;
            }
        }

        public string Libelle
        {
            get
            {
                return (string)MotifChangementSituationDADSUInstance?.Libelle ?? "";
            }
            set
            {
                MotifChangementSituationDADSUInstance.Libelle = value;
            }
        }

        /// <summary>
        /// Nullable flag: null means no instance is bound, distinct from false.
        /// </summary>
        public bool? AvecInterruptionDefaut
        {
            get
            {
                return MotifChangementSituationDADSUInstance?.AvecInterruptionDefaut;
            }
            set
            {
                // Assigning while unbound throws NullReferenceException.
                MotifChangementSituationDADSUInstance.AvecInterruptionDefaut = value;
            }
        }

        #endregion


        #region BindingObject methods

        /// <summary>
        /// Récupérer un objet métier à partir de sa clé
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Without "InstanceId" the lookup returns null; a non-Guid value throws
            // InvalidCastException.
            if (!keys.Contains("InstanceId"))
                return null;
            Guid InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDADSUManager.GetMotifChangementSituationDADSUByPK(InstanceId);
        }

        /// <summary>
        /// Méthode permettant de savoir si la clé primaire de l'instance courante correspond aux valeurs passées en paramètre.
        /// </summary>
        /// <param name="values">valeurs qui composent la clé primaire de l'instance courante du modèle de binding</param>
        /// <returns>true si les valeurs correspondent à la clé primaire de l'instance courante du modèle de binding</returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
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
            // The new business object comes from the DADSU manager, which owns its creation.
            return PaieMainManager.DeclarationDADSUManager.CreateMotifChangementSituationDADSU();
        }
        #endregion
    }

    /// <summary>
    /// Classe manager générique des objets de binding sur la classe MotifChangementSituationDADSU
    /// </summary>
    public class MotifChangementSituationDADSUBindingManager
        : PaieDataBindingManager
    {
        #region Constructor

        /// <summary>
        /// Constructeur
        /// </summary>
        public MotifChangementSituationDADSUBindingManager()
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
            UbiDataBindingObject bindingObject = new MotifChangementSituationDADSUBindingObject();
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
                return typeof(MotifChangementSituationDADSUBindingObject);
            }
        }

        /// <summary>
        /// Récupérer un objet métier à partir de sa clé
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Mirrors the binding object's SelectObject; keep the two key rules identical.
            if (!keys.Contains("InstanceId"))
                return null;
            Guid InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDADSUManager.GetMotifChangementSituationDADSUByPK(InstanceId);
        }

        #endregion


        #region Data source methods
        /// <summary>
        /// Sélectionne tous les objets
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<MotifChangementSituationDADSUBindingObject> SelectObjects()
        {
            return base.SelectObjects().ConvertAll<MotifChangementSituationDADSUBindingObject>(item => (MotifChangementSituationDADSUBindingObject)item);
        }

        /// <summary>
        /// Sélectionne l'objet correspondant à la clé primaire
        /// </summary>
        /// <param name="keys">Les clés du composant primaire</param>
        /// <returns>l'objet sélectionné</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public MotifChangementSituationDADSUBindingObject Select(IDictionary keys)
        {
            return (MotifChangementSituationDADSUBindingObject)base.Select(keys);
        }
        #endregion
    }
}
