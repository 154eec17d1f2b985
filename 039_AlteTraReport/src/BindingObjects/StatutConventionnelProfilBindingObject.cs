using System;
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.InfosGlobales;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Décrit un binding d'objet de type IStatutConventionnelProfil.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(StatutConventionnelProfilBindingManager))]
    [UbiDataBindingFactoryName("IStatutConventionnelProfil")]
    public sealed class StatutConventionnelProfilBindingObject : ProfilBindingObject
    {
        #region Constructeur

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public StatutConventionnelProfilBindingObject() 
        {
        }
        #endregion

        #region Proriétés
        /// <summary>
        /// Propriété d'accès strong-typé à l'immuable.
        /// </summary>
        public IStatutConventionnelProfil StatutConventionnelProfilInstance
        {
            get
            {
                // Null when nothing is bound or when the bound record is not an
                // IStatutConventionnelProfil.
                return this.Transactable as IStatutConventionnelProfil;
            }
        }

        /// <summary>
        /// Instance du statut associé.
        /// </summary>
        public Guid IdStatutConventionnel
        {
            get
            {
                // Returns Guid.Empty when nothing is bound, so an empty Guid does not always mean
                // a stored link.
                return this.StatutConventionnelProfilInstance != null ? this.StatutConventionnelProfilInstance.IdStatutConventionnel : Guid.Empty;
            }
            set  
            {
                // No null guard; StatutConventionnelBindingObject.NewStatutConventionnelProfil
                // binds a record before setting this.
                this.StatutConventionnelProfilInstance.IdStatutConventionnel = value;
            }
        }

        /// <summary>
        /// Fabrique imbriquée permettant de renvoyer
        /// le StatutConventionnelInstance de la collection StatutConventionnels
        /// </summary>
        private StatutConventionnelBindingObject NewStatutConventionnel()
        {
            StatutConventionnelBindingObject result = new StatutConventionnelBindingObject();
            // The status created here is not linked back to this profile.
            result.SetBusinessObject(result.CreateObject());
            return result;
        }

        /// <summary>
        /// Renvoi le  StatutConventionnelInstance de la collection StatutConventionnels
        /// </summary>
        public UbiDataBindingLinkProperty<StatutConventionnelBindingObject> StatutConventionnel
        {
            get
            {
                // Holds zero or one status.
                UbiDataBindingLinkProperty<StatutConventionnelBindingObject> result = new UbiDataBindingLinkProperty<StatutConventionnelBindingObject>(NewStatutConventionnel);
                // The link stays empty when no profile is bound or the profile has no status.
                AlteTra.Model.InfosGlobales.IStatutConventionnel statutConventionnelInstance = (this.StatutConventionnelProfilInstance != null ? this.StatutConventionnelProfilInstance.StatutConventionnel : null);

                if (statutConventionnelInstance != null)
                {
                    StatutConventionnelBindingObject newStatutConventionnel = new StatutConventionnelBindingObject();
                    newStatutConventionnel.SetBusinessObject(statutConventionnelInstance);
                    result.Add(newStatutConventionnel);
                }
                
                return result;
            }
        }
        #endregion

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
            return PaieMainManager.InfosGlobalesManager.GetStatutConventionnelProfilByPK(instanceId);
        }

        /// <summary>
        /// Cette méthode est implémentée dans les classe dérrivées afin de comparer si la clé primaire du transactable contenue dans this est bien la même que values
        /// </summary>
        /// <param name="values">Collection contenant les informations de la clé primaire</param>
        /// <returns>True si la clé du transactable dans this est la même que values</returns>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // Returns false when the key is absent, without attempting the cast.
            return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
        }

        /// <summary>
        /// Créé une nouvelle instance du transactable utilisé dans this
        /// </summary>
        /// <returns>Une nouvelle instance d'objet métier</returns>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.InfosGlobalesManager.CreateStatutConventionnelProfil();
        }

        #endregion
    }
}
