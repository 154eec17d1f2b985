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
    /// Objet de binding sur la classe IParametrageDADSUDeclarant pour les IDE et l'ORM
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerTypeAttribute(typeof(ParametrageDADSUDeclarantBindingManager))]
    [UbiDataBindingFactoryNameAttribute("IParametrageDADSUDeclarant")]
    public sealed class ParametrageDADSUDeclarantBindingObject
        : ParametrageDeclarationEtablissementBindingObject
    {
        #region Constructor

        /// <summary>
        /// Constructeur
        /// </summary>
        public ParametrageDADSUDeclarantBindingObject() {}

        #endregion


        #region Business Properties

        /// <summary>
        /// Instance courante "fortement typée" du modèle de binding
        /// </summary>
        public IParametrageDADSUDeclarant ParametrageDADSUDeclarantInstance
        {
            get
            {
                // The declarant settings are a single record, so no key lookup is needed to reach
                // them.
                return Transactable as IParametrageDADSUDeclarant;
            }
        }
        #endregion


        #region BindingObject methods

        /// <summary>
        /// Récupérer un objet métier à partir de sa clé
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Keys are ignored: every lookup returns the single declarant record, which may be
            // null.
            return PaieMainManager.DeclarationDADSUManager.ParametrageDADSUDeclarant;
        }

        /// <summary>
        /// Méthode permettant de savoir si la clé primaire de l'instance courante correspond aux valeurs passées en paramètre.
        /// </summary>
        /// <param name="values">valeurs qui composent la clé primaire de l'instance courante du modèle de binding</param>
        /// <returns>true si les valeurs correspondent à la clé primaire de l'instance courante du modèle de binding</returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Still compares "InstanceId", so a key set naming another id is reported as not
            // matching even though SelectObject would return this record.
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
            // Creation goes through the DADSU manager, which holds the single declarant record.
            return PaieMainManager.DeclarationDADSUManager.CreateParametrageDADSUDeclarant();
        }
        #endregion
    }

    /// <summary>
    /// Classe manager générique des objets de binding sur la classe ParametrageDADSUDeclarant
    /// </summary>
    public class ParametrageDADSUDeclarantBindingManager
        : ParametrageDeclarationEtablissementBindingManager
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public ParametrageDADSUDeclarantBindingManager()
        {
        }

        #region Data source methods
        /// <summary>
        /// Sélectionne l'unique singleton
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public ParametrageDADSUDeclarantBindingObject SelectSingleton()
        {
            // The single declarant record is read from the manager each call, not cached here.
            IParametrageDADSUDeclarant parametrageDADSUDeclarant = PaieMainManager.DeclarationDADSUManager.ParametrageDADSUDeclarant;
            // Null when no declarant record exists yet; callers must handle an empty data source.
            if (parametrageDADSUDeclarant == null)
                return null;

            // Built directly rather than through NewBindingObject; both give the same type.
            ParametrageDADSUDeclarantBindingObject bindingObject = new ParametrageDADSUDeclarantBindingObject();
            bindingObject.SetBusinessObject(parametrageDADSUDeclarant);

            return bindingObject;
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
            UbiDataBindingObject bindingObject = new ParametrageDADSUDeclarantBindingObject();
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
                return typeof(ParametrageDADSUDeclarantBindingObject);
            }
        }

        /// <summary>
        /// Récupérer un objet métier à partir de sa clé
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Ignores the keys and returns the single record, as the binding object does.
            return PaieMainManager.DeclarationDADSUManager.ParametrageDADSUDeclarant;
        }

        #endregion


        #region Data source methods
        /// <summary>
        /// Sélectionne tous les objets
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<ParametrageDADSUDeclarantBindingObject> SelectObjects()
        {
            // Each item is cast, so the base list must hold only declarant binding objects.
            return base.SelectObjects().ConvertAll<ParametrageDADSUDeclarantBindingObject>(item => (ParametrageDADSUDeclarantBindingObject)item);
        }

        /// <summary>
        /// Sélectionne l'objet correspondant à la clé primaire
        /// </summary>
        /// <param name="keys">Les clés du composant primaire</param>
        /// <returns>l'objet sélectionné</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public ParametrageDADSUDeclarantBindingObject Select(IDictionary keys)
        {
            return (ParametrageDADSUDeclarantBindingObject)base.Select(keys);
        }

        #endregion
    }
}
