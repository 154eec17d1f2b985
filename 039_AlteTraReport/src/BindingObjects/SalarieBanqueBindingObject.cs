using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using AlteTra.Model.Main;
using AlteTra.Model.Salaries;



using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;


namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Définition d'un binding sur Banque Salarié.
    /// </summary>
    [Serializable()]
    [UbiDataBindingManagerType(typeof(SalarieBanqueBindingManager))]
    [UbiDataBindingFactoryName("ISalarieBanque")]
    public sealed class SalarieBanqueBindingObject : BanqueBindingObject
    {
        #region Constructeur

        //========================================================================
        // VX CONSTRUCTOR : SalarieBanqueBindingObject
        //========================================================================
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <RefSpecifications>
        /// RS / CD 00091 - Restitution des Salariés, carrière et poste
        /// </RefSpecifications>
        public SalarieBanqueBindingObject()
        {
        }

        #endregion

        #region Property

        /// <summary>
        /// Retourne l'instance
        /// </summary>
        public ISalarieBanque SalarieBanqueInstance
        {
            // A safe cast: null when nothing is attached or the transactable is not an
            // ISalarieBanque, which the getters below turn into defaults.
            get { return Transactable as ISalarieBanque; }
        }

        /// <summary>
        /// Retourne ou définit l'identifiant du salarié.
        /// </summary>
        public Guid IdSalarie
        {
            get
            {
                return SalarieBanqueInstance?.IdSalarie ?? Guid.Empty;
            }
            set
            {
                // Throws when no ISalarieBanque is attached, since only the getter guards against
                // null.
                SalarieBanqueInstance.IdSalarie = value;
            }
        }

        /// <summary>
        /// Factory given to the link list so it can create a new employee; the new binding is
        /// attached to a freshly created model object.
        /// </summary>
        private SalarieBindingObject NewSalarie()
        {
            SalarieBindingObject locNew = new SalarieBindingObject();
            locNew.SetBusinessObject(locNew.CreateObject());
            return locNew;
        }

        /// <summary>
        /// Retourne ou défini le salarié.
        /// </summary>
        public UbiDataBindingLinkProperty<SalarieBindingObject> Salarie
        {
            get
            {
                // The NewSalarie factory lets the bound list create an employee even when none is
                // linked yet; the list holds at most the current employee.
                UbiDataBindingLinkProperty<SalarieBindingObject> locLinks = new UbiDataBindingLinkProperty<SalarieBindingObject>(NewSalarie);
                if (SalarieBanqueInstance?.Salarie != null)
                {
                    SalarieBindingObject locCurrentSalarie = new SalarieBindingObject();
                    locCurrentSalarie.SetBusinessObject(SalarieBanqueInstance.Salarie);
                    locLinks.Add(locCurrentSalarie);
                }
                return locLinks;
            }
        }

        #endregion
        
        #region Méthodes de sélection/création de l'objet d'accès à la Base de Données

        /// <summary>
        /// Recherche d'une banque salarié.
        /// </summary>
        /// <param name="keys">
        /// Dictionnaire des clés
        /// <list>
        ///   <item>InstanceId</item>
        /// </list>
        /// </param>
        /// <returns>
        /// Objet Model trouvé
        /// </returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Returns null when the key is absent; the cast throws if InstanceId holds something
            // other than a Guid.
            if (!keys.Contains("InstanceId")) return null;
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.SalariesManager.GetSalarieBanqueByPK(instanceId);
        }

        /// <summary>
        /// Test si notre objet appartient au groupes de paires clé/valeur.
        /// vrai si la paire clé/valeur est la clé primaire.
        /// </summary>
        /// <param name="values">Dictionnaire de clé (généralement la clé primaire).</param>
        /// <returns>Vrai si l'objet appartient aux valeurs passées en paramètre.</returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The key check runs first, so the cast only runs on a present key; a non-Guid value
            // under it still throws.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }

        /// <summary>
        /// (Re)Créer un modèle.
        /// </summary>
        /// <remarks>
        /// Les définitions des propriétés sont à effectuées dans le Create du DataManager.
        /// </remarks>
        /// <returns>
        /// Model.
        /// </returns>
        public override UbiTransactable CreateObject()
        {
            // The returned model is not initialised here; property setup happens in the data
            // manager's create method.
            return PaieMainManager.SalariesManager.CreateSalarieBanque();
        }
        #endregion
    }

    /// <summary>
    /// Manager pour le binding sur Salarié Banque.
    /// </summary>
    public class SalarieBanqueBindingManager : BanqueBindingManager
    {
        //========================================================================
        // VX CONSTRUCTOR : SalarieBanqueBindingManager
        //========================================================================
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <RefSpecifications>
        /// RS / CD 00091 - Restitution des Salariés, carrière et poste
        /// </RefSpecifications>
        public SalarieBanqueBindingManager()
        {
        }


        /// <summary>
        /// Créer un Binding à partir d'un transactable.
        /// </summary>
        /// <param name="transactable">Objet de référence</param>
        /// <returns>
        /// le binding crée
        /// </returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Every transactable is wrapped as a SalarieBanqueBindingObject whatever its type; a
            // non-ISalarieBanque makes SalarieBanqueInstance null.
            UbiDataBindingObject locNew = new SalarieBanqueBindingObject();
            locNew.SetBusinessObject(transactable);
            return locNew;
        }

        /// <summary>
        /// Retourne le type du Binding.
        /// </summary>
        public override Type DataBindingObjectType => typeof (SalarieBanqueBindingObject);

        /// <summary>
        /// Recherche d'une banque salarié.
        /// </summary>
        /// <param name="keys">
        /// Dictionnaire des clés
        /// <list>
        ///   <item>InstanceId</item>
        /// </list>
        /// </param>
        /// <returns>
        /// Objet Model trouvé
        /// </returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Same lookup as in the binding object, so both entry points resolve a key to the same
            // record.
            if (!keys.Contains("InstanceId")) return null;
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.SalariesManager.GetSalarieBanqueByPK(instanceId);
        }

        /// <summary>
        /// Recherche les objets associés à un résultat.
        /// </summary>
        /// <returns>Liste des Objets Binding sur Banque Salarié</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<SalarieBanqueBindingObject> SelectObjects()
        {
            // The cast throws if the base returns an item of another binding type; it relies on
            // this manager producing only SalarieBanqueBindingObject.
            return base.SelectObjects().ConvertAll(item => (SalarieBanqueBindingObject)item);
        }

        /// <summary>
        /// Sélection des objets en fonction des clés
        /// </summary>
        /// <param name="keys">Dictionnaire de clé</param>
        /// <returns>Banque Salarié Binding</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public SalarieBanqueBindingObject Select(IDictionary keys)
        {
            // A null from the base passes through the cast as null; any other binding type throws.
            return (SalarieBanqueBindingObject)base.Select(keys);
        }
    }
}
