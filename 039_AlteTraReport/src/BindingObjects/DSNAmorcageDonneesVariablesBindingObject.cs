using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.DeclarationDSN;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using AlteTra.Model;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Classe de binding de l''amorçage de données variables'.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(DSNAmorcageDonneesVariablesBindingManager))]
    [UbiDataBindingFactoryName("IDSNAmorcageDonneesVariables")]
    public sealed class DSNAmorcageDonneesVariablesBindingObject : DSNSignalementAncetreBindingObject
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public DSNAmorcageDonneesVariablesBindingObject()
            : base()
        { }

        /// <summary>
        /// Instance du DSNAmorcageDonneesVariables
        /// </summary>
        public IDSNAmorcageDonneesVariables DSNAmorcageDonneesVariablesInstance
        {
            // Null when no business object is set or when it is of another type. This class adds
            // no properties of its own beyond the base signal bindings.
            get { return this.Transactable as IDSNAmorcageDonneesVariables; }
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

            return PaieMainManager.DeclarationDSNManager.GetDSNAmorcageDonneesVariablesByPK(guid);
        }

        /// <summary>
        /// Méthode de vérification de la concordance entre un dictionnaire de valeurs et les valeurs de l'objet métier sous-jacent.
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
            return PaieMainManager.DeclarationDSNManager.CreateDSNAmorcageDonneesVariables();
        }
    }

    /// <summary>
    /// Classe "manager" de binding DSNAmorcageDonneesVariables.
    /// </summary>
    public class DSNAmorcageDonneesVariablesBindingManager : DSNSignalementAncetreBindingManager
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public DSNAmorcageDonneesVariablesBindingManager()
            : base()
        { }

        /// <summary>
        /// Méthode de création d'un objet binding.
        /// </summary>
        /// <param name="transactable">Objet métier cible</param>
        /// <returns>Objet binding correspondant à l'objet métier.</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject dataBindingObject = new DSNAmorcageDonneesVariablesBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }

        /// <summary>
        /// Méthode donnant le type du binding associé à ce "manager".
        /// </summary>
        public override Type DataBindingObjectType
        {
            get { return typeof(DSNAmorcageDonneesVariablesBindingObject); }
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
            return PaieMainManager.DeclarationDSNManager.GetDSNAmorcageDonneesVariablesByPK(guid);
        }

        /// <summary>
        /// Méthode de sélection de l'ensemble des bindings.
        /// </summary>
        /// <returns>Liste des bindings.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<DSNAmorcageDonneesVariablesBindingObject> SelectObjects()
        {
            // Direct cast of each item. An item of another binding type throws.
            return base.SelectObjects().ConvertAll(item => (DSNAmorcageDonneesVariablesBindingObject)item);
        }

        /// <summary>
        /// Méthode de sélection du binding à partir d'un dictionnaire de clefs.
        /// </summary>
        /// <param name="keys">Dictionnaire des clefs.</param>
        /// <returns>Instance du binding.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new DSNAmorcageDonneesVariablesBindingObject Select(IDictionary keys)
        {
            return (DSNAmorcageDonneesVariablesBindingObject)base.Select(keys);
        }
    }
}
