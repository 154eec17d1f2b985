using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.DeclarationDSN;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Classe de binding de groupe amorçage données.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(DSNGroupeAmorcageDonneesBindingManager))]
    [UbiDataBindingFactoryName("IDSNGroupeAmorcageDonnees")]
    public sealed class DSNGroupeAmorcageDonneesBindingObject : DSNGroupeDeclarationBindingObject
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public DSNGroupeAmorcageDonneesBindingObject()
            : base()
        { }

        /// <summary>
        /// Instance de DSNGroupeAmorcageDonnees
        /// </summary>
        public IDSNGroupeAmorcageDonnees DSNGroupeAmorcageDonneesInstance
        {
            // Null when no business object is set or when it is of another type. This class
            // exposes only the base group properties plus the typed instance.
            get { return this.Transactable as IDSNGroupeAmorcageDonnees; }
        }

        /// <summary>
        /// Méthode de recherche d'un objet du métier à partir d'un dictionnaire de clefs.
        /// </summary>
        /// <param name="keys">Dictionnaire de clefs.</param>
        /// <returns>Instance de l'objet métier.</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Missing "InstanceId" gives null. A non-Guid value throws on the cast.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            Guid guid = (Guid)keys["InstanceId"];

            return PaieMainManager.DeclarationDSNManager.GetDSNGroupeAmorcageDonnees(guid);
        }

        /// <summary>
        ///  Méthode de vérification de la concordance entre un dictionnaire de valeurs et les valeurs de l'objet métier sous-jacent.
        /// </summary>
        /// <param name="values">Dictionnaire de valeurs.</param>
        /// <returns>True si les valeurs du dictionnaire sont identiques à celles de l'objet métier sous-jacent, false sinon.</returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The cast is reached only when the key is present. Lookup and match use InstanceId
            // alone.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }

        /// <summary>
        /// Méthode de création d'un objet du métier.
        /// </summary>
        /// <returns>Instance de l'objet métier.</returns>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDSNManager.CreateDSNGroupeAmorcageDonnees();
        }
    }

    /// <summary>
    /// Classe "manager" de binding de groupe amorçage données.
    /// </summary>
    public class DSNGroupeAmorcageDonneesBindingManager : DSNGroupeDeclarationBindingManager
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public DSNGroupeAmorcageDonneesBindingManager()
            : base()
        { }

        /// <summary>
        /// Méthode de création d'un objet binding.
        /// </summary>
        /// <param name="transactable">Objet métier cible</param>
        /// <returns>Objet binding correspondant à l'objet métier.</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject dataBindingObject = new DSNGroupeAmorcageDonneesBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }

        /// <summary>
        /// Méthode donnant le type du binding associé à ce "manager".
        /// </summary>
        public override Type DataBindingObjectType
        {
            get { return typeof(DSNGroupeAmorcageDonneesBindingObject); }
        }

        /// <summary>
        /// Méthode de recherche d'un objet du métier à partir d'un dictionnaire de clefs.
        /// </summary>
        /// <param name="keys">Dictionnaire des clefs.</param>
        /// <returns>Instance de l'objet métier.</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // On teste la présence de la clef "InstanceId"
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            Guid guid = (Guid)keys["InstanceId"];

            // Recherche de l'objet par le manager métier
            return PaieMainManager.DeclarationDSNManager.GetDSNGroupeAmorcageDonnees(guid);
        }

        /// <summary>
        /// Méthode de sélection de l'ensemble des bindings.
        /// </summary>
        /// <returns>Liste des bindings.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<DSNGroupeAmorcageDonneesBindingObject> SelectObjects()
        {
            // Direct cast of each item. An item of another binding type throws.
            return base.SelectObjects().ConvertAll(item => (DSNGroupeAmorcageDonneesBindingObject)item);
        }

        /// <summary>
        /// Méthode de sélection du binding à partir d'un dictionnaire de clefs.
        /// </summary>
        /// <param name="keys">Dictionnaire des clefs.</param>
        /// <returns>Instance du binding.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new DSNGroupeAmorcageDonneesBindingObject Select(IDictionary keys)
        {
            return (DSNGroupeAmorcageDonneesBindingObject)base.Select(keys);
        }
    }
}
