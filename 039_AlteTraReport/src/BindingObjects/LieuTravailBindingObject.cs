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
    /// Wraps a work location so reports can read and edit it, including its activity (APE) code.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerTypeAttribute(typeof(LieuTravailBindingManager))]
    [UbiDataBindingFactoryNameAttribute("ILieuTravail")]
    public  sealed class LieuTravailBindingObject : TiersBindingObject
    {

        public LieuTravailBindingObject()
        { 
        }
        #region Propriétés associées au BO

        /// <summary>
        /// LieuTravail métier associée à l'objet
        /// </summary>
        ///  <remarks>
        /// Propriété générée automatiquement
        /// </remarks>
        public ILieuTravail LieuTravailInstance
        {
            get { return Transactable as ILieuTravail; }
        }
        #endregion

        #region Accès aux champs simples
       
        /// <summary>
        /// Nullable because a location may have no activity code; it reads as null when no business
        /// object is attached.
        /// </summary>
        public System.Nullable<System.Guid> IdAPE
        {
            get { return LieuTravailInstance == null ? null : LieuTravailInstance.IdAPE; }
            set { LieuTravailInstance.IdAPE = value; }
        }
        /// <summary>
        /// Read-only and empty when no location is attached; to change it, set IdAPE instead.
        /// </summary>
        public System.String CodeAPE
        {
            get { return LieuTravailInstance == null ? "" : LieuTravailInstance.CodeAPE; }
        }       

        #endregion

        #region Accčs aux Champs Liens

        /// <summary>
        /// Assure l'initialisation du lien porté par la propriété Ape
        /// </summary>
        /// <returns>Retourne une instance de l'instance fille</returns>
        private ApeBindingObject NewApe() 
        {
            ApeBindingObject d = new ApeBindingObject();
            d.SetBusinessObject(d.CreateObject()); 
            return d;
        }
       
        /// <summary>
        /// Accčs au lien Ape
        /// </summary>
        /// <remarks>
        /// Propriété générée automatiquement
        /// </remarks>
        public UbiDataBindingLinkProperty<ApeBindingObject> Ape
        {
            // Rebuilt on every read, holding one item when the location has an Ape and none
            // otherwise.
            get
            {
                UbiDataBindingLinkProperty<ApeBindingObject> prop = new UbiDataBindingLinkProperty<ApeBindingObject>(NewApe);
                IApe target = LieuTravailInstance == null ? null : LieuTravailInstance.Ape;
                if (target != null)
                {
                    ApeBindingObject g = new ApeBindingObject();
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
            // Returns null when "InstanceId" is missing; the value must be a Guid.
            if (!keys.Contains("InstanceId"))
                return null;
                        
            Guid pKValue = (Guid)keys["InstanceId"];

            return PaieMainManager.DossierManager.GetLieuTravailByPK(pKValue);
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
            // this location.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }
        
        /// <summary>
        /// Assure l'instanciation d'un UB métier avec les éventuelles sous-créations.
        /// Fait appel ŗ la méthode d'instanciation de la façade.
        /// </summary>
        /// <returns>Retourne l'UB métier</returns>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DossierManager.CreateLieuTravail();
        }
        #endregion

    }
}
