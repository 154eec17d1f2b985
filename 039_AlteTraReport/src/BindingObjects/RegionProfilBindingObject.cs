using System;
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.InfosGlobales;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Décrit un binding d'objet de type IRegionProfil.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(RegionProfilBindingManager))]
    [UbiDataBindingFactoryName("IRegionProfil")]
    public sealed class RegionProfilBindingObject : ProfilBindingObject
    {
        #region Constructeur

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public RegionProfilBindingObject() 
        {
        }
        #endregion

        #region Proriétés
        /// <summary>
        /// Propriété d'accès strong-typé à l'immuable.
        /// </summary>
        public IRegionProfil RegionProfilInstance
        {
            get
            {
                // Null when nothing is bound or when the bound record is not an IRegionProfil.
                return this.Transactable as IRegionProfil;
            }
        }

        /// <summary>
        /// Instance de région correspondante.
        /// </summary>
        public Guid IdRegion
        {
            get
            {
                // Returns Guid.Empty when no profile is bound, so an empty Guid does not always
                // mean a stored link.
                return this.RegionProfilInstance != null ? this.RegionProfilInstance.IdRegion : Guid.Empty;
            }
            set  
            {
                // Has no null guard, so callers such as RegionBindingObject.NewRegionProfil must
                // bind a record first.
                this.RegionProfilInstance.IdRegion = value;
            }
        }

        /// <summary>
        /// Fabrique imbriquée permettant de renvoyer
        /// le RegionInstance de la collection Regions
        /// </summary>
        private RegionBindingObject NewRegion()
        {
            // The region created here is not linked back to this profile; only the
            // region-to-profile factory sets a link id.
            RegionBindingObject result = new RegionBindingObject();
            result.SetBusinessObject(result.CreateObject());
            return result;
        }

        /// <summary>
        /// Renvoi le  RegionInstance de la collection Regions
        /// </summary>
        public UbiDataBindingLinkProperty<RegionBindingObject> Region
        {
            get
            {
                // The link holds zero or one region, never more.
                UbiDataBindingLinkProperty<RegionBindingObject> result = new UbiDataBindingLinkProperty<RegionBindingObject>(NewRegion);
                // With no bound profile, or a profile without a region, the link stays empty.
                IRegion regionInstance = (this.RegionProfilInstance != null ? this.RegionProfilInstance.Region : null);

                if (regionInstance != null)
                {
                    RegionBindingObject newRegion = new RegionBindingObject();
                    newRegion.SetBusinessObject(regionInstance);
                    result.Add(newRegion);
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
            // A missing "InstanceId" returns null rather than throwing.
            if (!keys.Contains("InstanceId"))
                return null;

            // The value must be a boxed Guid, or the cast throws.
            Guid instanceId = (Guid)keys["InstanceId"];            
            return PaieMainManager.InfosGlobalesManager.GetRegionProfilByPK(instanceId);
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
            // New profile records come from the InfosGlobales manager, like the other records in
            // this set.
            return PaieMainManager.InfosGlobalesManager.CreateRegionProfil();
        }

        #endregion
    }
}
