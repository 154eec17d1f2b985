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
    /// Objet de binding sur la classe IObjetPaieDADSURubrique pour les IDE et l'ORM
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerTypeAttribute(typeof(ObjetPaieDADSURubriqueBindingManager))]
    [UbiDataBindingFactoryNameAttribute("IObjetPaieDADSURubrique")]
    public abstract class ObjetPaieDADSURubriqueBindingObject
        : PaieDataBindingObject
    {
        #region Constructor

        /// <summary>
        /// Constructeur
        /// </summary>
        protected ObjetPaieDADSURubriqueBindingObject() {}

        #endregion


        #region Business Properties

        /// <summary>
        /// Instance courante "fortement typée" du modèle de binding
        /// </summary>
        public IObjetPaieDADSURubrique ObjetPaieDADSURubriqueInstance
        {
            get
            {
                // Null when unbound; Numero and Valeur then read as "" and DateFinValidite as
                // null.
                return Transactable as IObjetPaieDADSURubrique;
            }
        }

        public string Numero
        {
            get
            {
                return (string)ObjetPaieDADSURubriqueInstance?.Numero ?? "";
            }
            set
            {
                ObjetPaieDADSURubriqueInstance.Numero = value;
            }
        }

        public DateTime? DateFinValidite
        {
            get
            {
                // Explicit check because the date conversion is applied to the instance's value,
                // not to a null-propagated result.
                if (ObjetPaieDADSURubriqueInstance == null)
                    return null;
                // Converts the framework date type to DateTime? for binding; the setter converts
                // back.
                return UbiDate.ToNullableDateTime(ObjetPaieDADSURubriqueInstance.DateFinValidite);
            }
            set
            {
                // Throws NullReferenceException when unbound, unlike the getter.
                ObjetPaieDADSURubriqueInstance.DateFinValidite = UbiDate.FromNullableDateTime(value);
            }
        }

        public string Valeur
        {
            get
            {
                return (string)ObjetPaieDADSURubriqueInstance?.Valeur ?? "";
            }
            set
            {
                ObjetPaieDADSURubriqueInstance.Valeur = value;
            }
        }

        #endregion


        #region BindingObject methods

        /// <summary>
        /// Récupérer un objet métier à partir de sa clé
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;
            Guid InstanceId = (Guid)keys["InstanceId"];
            // Uses GetObjetPaieDADSURubrique, without the ByPK suffix used by the other lookups.
            return PaieMainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(InstanceId);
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
        #endregion

        #region DataBindingObject factory

        /// <summary>
        /// Créer de façon statique un objet de binding en fonction de son type concret
        /// </summary>
        /// <param name="cls">classe concrète</param>
        /// <returns>Le nouvel objet de binding</returns>
        public static ObjetPaieDADSURubriqueBindingObject NewConcreteObjetPaieDADSURubriqueBindingObject(UbiClass cls)
        {
            // Employee and site items are the only concrete kinds; the first matching interface
            // decides.
            if (typeof(ISalarieDADSURubrique).IsAssignableFrom(cls.Type))
            {
                return new SalarieDADSURubriqueBindingObject();
            }

            if (typeof(IEtablissementDADSURubrique).IsAssignableFrom(cls.Type))
            {
                return new EtablissementDADSURubriqueBindingObject();
            }

            // Any other class throws, so a new item kind needs a branch here.
            throw new Valdera.Kernel.Core.UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
        }

        /// <summary>
        /// Créer de façon statique un objet de binding en fonction de son instance concrète
        /// </summary>
        /// <param name="objetPaieDADSURubrique">instance concrète</param>
        /// <returns>Le nouvel objet de binding</returns>
        public static ObjetPaieDADSURubriqueBindingObject NewConcreteBindingObject(IObjetPaieDADSURubrique objetPaieDADSURubrique)
        {
            return NewConcreteObjetPaieDADSURubriqueBindingObject(objetPaieDADSURubrique.GetFactory());
        }
        #endregion
    }

    /// <summary>
    /// Classe manager générique des objets de binding sur la classe ObjetPaieDADSURubrique
    /// </summary>
    public class ObjetPaieDADSURubriqueBindingManager
        : PaieDataBindingManager
    {
        #region Constructor

        /// <summary>
        /// Constructeur
        /// </summary>
        public ObjetPaieDADSURubriqueBindingManager()
        {
        }

        #endregion

        #region DataBindingObject methods

        /// <summary>
        /// Créer un nouvel objet de binding à vide à partir de sa classe concrète
        /// </summary>
        /// <param name="cls">classe concrète du nouvel objet de binding</param>
        /// <returns>le nouvel objet de binding</returns>
        public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls)
        {
            return ObjetPaieDADSURubriqueBindingObject.NewConcreteObjetPaieDADSURubriqueBindingObject(cls);
        }

        /// <summary>
        /// Créer un nouvel objet de binding en fonction d'une instance de l'objet métier
        /// </summary>
        /// <param name="transactable">l'objet métier à partir duquel créer l'objet de binding</param>
        /// <returns>le nouvel objet de binding</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {

            // Direct cast throws on a transactable of another type.
            IObjetPaieDADSURubrique objetPaieDADSURubrique = ((IObjetPaieDADSURubrique)transactable);
            // The concrete binding is picked from the instance's factory class before the object
            // is attached.
            UbiDataBindingObject bindingObject = ObjetPaieDADSURubriqueBindingObject.NewConcreteBindingObject(objetPaieDADSURubrique);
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
                return typeof(ObjetPaieDADSURubriqueBindingObject);
            }
        }

        /// <summary>
        /// Récupérer un objet métier à partir de sa clé
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;
            Guid InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(InstanceId);
        }

        #endregion


        #region Data source methods
        /// <summary>
        /// Sélectionne tous les objets
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public List<ObjetPaieDADSURubriqueBindingObject> SelectObjects()
        {
            // Each element is cast, so the base list must contain only these binding objects.
            return base.SelectObjects().ConvertAll<ObjetPaieDADSURubriqueBindingObject>(item => (ObjetPaieDADSURubriqueBindingObject)item);
        }

        /// <summary>
        /// Sélectionne l'objet correspondant à la clé primaire
        /// </summary>
        /// <param name="keys">Les clés du composant primaire</param>
        /// <returns>l'objet sélectionné</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public ObjetPaieDADSURubriqueBindingObject Select(IDictionary keys)
        {
            return (ObjetPaieDADSURubriqueBindingObject)base.Select(keys);
        }

        #endregion
    }
}
