using System;
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.InfosGlobales;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Décrit un binding d'objet de type ISituationFamiliale.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(SituationFamilialeBindingManager))]
    [UbiDataBindingFactoryName("ISituationFamiliale")]
    public sealed class SituationFamilialeBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Propriété d'accès strong-typé à l'immuable.
        /// </summary>
        public ISituationFamiliale SituationFamilialeInstance
        {
            get
            {
                // Null when nothing is bound or when the bound record is not an
                // ISituationFamiliale.
                return this.Transactable as ISituationFamiliale;
            }
        }

        /// <summary>
        /// Le code de la situation familiale.
        /// </summary>
        public string Code
        {
            get
            {
                // Falls back to an empty string when nothing is bound.
                return this.SituationFamilialeInstance?.Code ?? "";
            }
            set  
            {
                // No null guard; throws when nothing is bound.
                this.SituationFamilialeInstance.Code = value;
            }
        }

        /// <summary>
        /// Le libellé de la situation familiale.
        /// </summary>
        public string Libelle
        {
            get
            {
                return this.SituationFamilialeInstance?.Libelle ?? "";
            }
            set  
            {
                // No null guard; throws when nothing is bound.
                this.SituationFamilialeInstance.Libelle = value;
            }
        }

        #region Méthodes de la classe UbiDataBindingObject

        /// <summary>
        /// Renvoie le transactable correspondant à la clé primaire en paramètre
        /// </summary>
        /// <param name="keys">Collection contenant la clé du transactable à charger</param>
        /// <returns>Le transactable chargé</returns>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Returns null when the keys hold no "InstanceId".
            if (!keys.Contains("InstanceId"))
                return null;

            // The key value must be a Guid, or the cast throws.
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.InfosGlobalesManager.GetSituationFamilialeByPK(instanceId);
        }

        /// <summary>
        /// Cette méthode est implémentée dans les classe dérrivées afin de comparer si la clé primaire du transactable contenue dans this est bien la même que values
        /// </summary>
        /// <param name="values">Collection contenant les informations de la clé primaire</param>
        /// <returns>True si la clé du transactable dans this est la même que values</returns>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The key check runs first, so an absent key gives false instead of an exception.
            return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
        }

        /// <summary>
        /// Créé une nouvelle instance du transactable utilisé dans this
        /// </summary>
        /// <returns>Une nouvelle instance d'objet métier</returns>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.InfosGlobalesManager.CreateSituationFamiliale();
        }

        #endregion
    }
}
