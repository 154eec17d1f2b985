using System;
using System.Collections.Generic;
using System.Collections;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Dossier;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Meta;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Wraps an establishment profile so reports can read and edit it, including its link to the
    /// owning establishment.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerTypeAttribute(typeof(EtablissementProfilBindingManager))]
    [UbiDataBindingFactoryNameAttribute("IEtablissementProfil")]
    public  sealed class EtablissementProfilBindingObject : ProfilBindingObject
    {

        public EtablissementProfilBindingObject()
        { 
        }
        #region Propriétés associées au BO

        /// <summary>
        /// EtablissementProfil métier associée à l'objet
        /// </summary>
        ///  <remarks>
        /// Propriété générée automatiquement
        /// </remarks>
        public IEtablissementProfil EtablissementProfilInstance
        {
            // Null when no business object is set or it is not an IEtablissementProfil; the
            // getters below then fall back to defaults.
            get { return Transactable as IEtablissementProfil; }
        }
        #endregion

        #region Accès aux champs simples
       
        public System.Guid IdEtablissement
        {
            // Reads give Guid.Empty with no profile attached, but writes have no such guard and
            // need a profile set first.
            get { return EtablissementProfilInstance == null ? Guid.Empty : EtablissementProfilInstance.IdEtablissement; }
            set { EtablissementProfilInstance.IdEtablissement = value; }
        }
       
        
        #endregion

        #region Accčs aux Champs Liens

        /// <summary>
        /// Assure l'initialisation du lien porté par la propriété Etablissement
        /// </summary>
        /// <returns>Retourne une instance de l'instance fille</returns>
        private EtablissementBindingObject NewEtablissement() 
        {
            EtablissementBindingObject d = new EtablissementBindingObject();
            d.SetBusinessObject(d.CreateObject()); 
            return d;
        }
       
        /// <summary>
        /// Accčs au lien Etablissement
        /// </summary>
        /// <remarks>
        /// Propriété générée automatiquement
        /// </remarks>
        public UbiDataBindingLinkProperty<EtablissementBindingObject> Etablissement
        {
            get
            {
                // The property is rebuilt on every read, so changes to the returned collection are
                // not kept between reads.
                UbiDataBindingLinkProperty<EtablissementBindingObject> prop = new UbiDataBindingLinkProperty<EtablissementBindingObject>(NewEtablissement);
                IEtablissement target = EtablissementProfilInstance == null ? null : EtablissementProfilInstance.Etablissement;
                // Holds one item when the profile has an establishment and none otherwise, so
                // callers must handle an empty link.
                if (target != null)
                {
                    EtablissementBindingObject g = new EtablissementBindingObject();
                    g.SetBusinessObject(target);
                    prop.Add(g);
                }
                return prop;
            }
        }
        #endregion

        #region Méthodes abstraites à surcharger
        /// <summary>
        /// Assure l'initialisation de l'UB métier représenté par l'UBButineur
        /// </summary>   
        /// <returns>Retourne l'UB métier</returns>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Returns null when "InstanceId" is missing; the value, when present, must be a Guid.
            if (!keys.Contains("InstanceId"))
                return null;
                        
            Guid pKValue = (Guid)keys["InstanceId"];

            return PaieMainManager.DossierManager.GetEtablissementProfilByPK(pKValue);
        }
                /// <summary>
        /// Méthode permettant de savoir si la clé primaire de l'instance est contenue 
        /// à l'intérieur d'un dictionnaire de valeurs 
        /// </summary>
        /// <param name="values">Dictionnaire de contrôle</param>
        /// <returns>L'instance possŤde-t-elle sa clé primaire dans le dictionnaire </returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // False when the key is absent, so a dictionary without "InstanceId" never matches
            // this instance.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }
        
        /// <summary>
        /// Assure l'instanciation d'un UB métier avec les éventuelles sous-créations.
        /// Fait appel ŗ la méthode d'instanciation de la façade.
        /// </summary>
        /// <returns>Retourne l'UB métier</returns>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DossierManager.CreateEtablissementProfil();
        }
        #endregion

    }
}
