using System;
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.InfosGlobales;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Décrit un binding d'objet de type IRegion.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(RegionBindingManager))]
    [UbiDataBindingFactoryName("IRegion")]
    public sealed class RegionBindingObject : PaieDataBindingObject
    {
        #region Constructeur

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public RegionBindingObject() 
        {
        }
        #endregion

        #region Proriétés

        /// <summary>
        /// Always allows the edit command, whatever state the bound record is in.
        /// </summary>
        public override bool IsEditCommandValid
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Propriété d'accès strong-typé à l'immuable.
        /// </summary>
        public IRegion RegionInstance
        {
            get
            {
                // The cast yields null when no record is bound or when the bound record is not an
                // IRegion; the other members rely on that null.
                return this.Transactable as IRegion;
            }
        }

        /// <summary>
        /// Codehérarchique de la région.
        /// </summary>
        public string Code
        {
            get
            {
                // With no bound region the getter returns an empty string rather than null, so
                // designers never receive null.
                return this.RegionInstance?.Code ?? "";
            }
            set  
            {
                // Unlike the getter, the setter has no null guard, so setting Code with no bound
                // region throws.
                this.RegionInstance.Code = value;
            }
        }

        /// <summary>
        /// Libelle de la région.
        /// </summary>
        public string Libelle
        {
            get
            {
                return this.RegionInstance?.Libelle ?? "";
            }
            // Writes straight to the bound record with no null guard, as the Code setter does.
            set  
            {
                this.RegionInstance.Libelle = value;
            }
        }

        /// <summary>
        /// Fabrique imbriquée permettant de renvoyer
        /// le RegionProfilInstance de la collection RegionProfils
        /// </summary>
        private RegionProfilBindingObject NewRegionProfil()
        {
            // The new profile is created through its own binding object so that it gets a fresh
            // business record before it is linked.
            RegionProfilBindingObject result = new RegionProfilBindingObject();
            result.SetBusinessObject(result.CreateObject());
            // Linking to this region's InstanceId has to happen after SetBusinessObject, because
            // the IdRegion setter writes into the bound profile record.
            result.IdRegion = this.InstanceId;

            return result;
        }

        /// <summary>
        /// Renvoi le  RegionProfilInstance de la collection RegionProfils
        /// </summary>
        public UbiDataBindingLinkProperty<RegionProfilBindingObject> RegionProfil
        {
            get
            {
                // Passing the factory lets the link property create a profile already tied to this
                // region when it needs a new one.
                UbiDataBindingLinkProperty<RegionProfilBindingObject> result = new UbiDataBindingLinkProperty<RegionProfilBindingObject>(NewRegionProfil);
                IRegionProfil regionProfilInstance = (this.RegionInstance != null ? this.RegionInstance.RegionProfil : null);

                // The link holds at most one entry, and it is empty when the region has no profile
                // or no region is bound.
                if (regionProfilInstance != null)
                {
                    RegionProfilBindingObject newRegionProfil = new RegionProfilBindingObject();
                    newRegionProfil.SetBusinessObject(regionProfilInstance);
                    result.Add(newRegionProfil);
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
            // A keys dictionary without "InstanceId" selects nothing and returns null.
            if (!keys.Contains("InstanceId"))
                return null;

            // The value under "InstanceId" must be a boxed Guid; a string or other type makes the
            // cast throw InvalidCastException.
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.InfosGlobalesManager.GetRegionByPK(instanceId);
        }

        /// <summary>
        /// Cette méthode est implémentée dans les classe dérrivées afin de comparer si la clé primaire du transactable contenue dans this est bien la même que values
        /// </summary>
        /// <param name="values">Collection contenant les informations de la clé primaire</param>
        /// <returns>True si la clé du transactable dans this est la même que values</returns>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The short-circuit skips the Guid cast when the key is absent, so a missing key gives
            // false rather than an exception.
            return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
        }

        /// <summary>
        /// Créé une nouvelle instance du transactable utilisé dans this
        /// </summary>
        /// <returns>Une nouvelle instance d'objet métier</returns>
        public override UbiTransactable CreateObject()
        {
            // Records are always created through the InfosGlobales manager, never constructed
            // directly here.
            return PaieMainManager.InfosGlobalesManager.CreateRegion();
        }

        #endregion
    }
}
