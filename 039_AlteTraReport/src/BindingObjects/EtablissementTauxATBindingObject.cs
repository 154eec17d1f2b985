using System;
using System.Collections.Generic;
using System.Collections;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Dossier;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Wraps one work-accident insurance rate of an establishment, along with its rate history and
    /// its owning establishment.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerTypeAttribute(typeof(EtablissementTauxATBindingManager))]
    [UbiDataBindingFactoryNameAttribute("IEtablissementTauxAT")]
    public  sealed class EtablissementTauxATBindingObject : PaieDataBindingObject
    {
        #region DeleteCommand
        /// <summary> 
        /// Indique si l'instace du Binding Object est supprimable
        /// </summary>
        public override bool IsDeleteCommandValid
        {
            get
            {
                // Reading the link builds a new wrapper each time, so this check always reflects
                // the current establishment.
                EtablissementBindingObject etablissement = Etablissement.SingleItem;
                return (etablissement != null 
                    && etablissement.TauxAT.Count > 1
                    && etablissement.IdPremierTauxAT != InstanceId);
            }
        }

        #endregion

        public EtablissementTauxATBindingObject()
        { 
        }
        #region Propriétés associées au BO

        /// <summary>
        /// EtablissementTauxAT métier associée à l'objet
        /// </summary>
        ///  <remarks>
        /// Propriété générée automatiquement
        /// </remarks>
        public IEtablissementTauxAT EtablissementTauxATInstance
        {
            get { return Transactable as IEtablissementTauxAT; }
        }
        #endregion

        #region Accès aux champs simples
       
        public System.String CodeRisque
        {
            // Text fields read as an empty string and the rate as zero when no business object is
            // attached; writes then throw instead.
            get { return EtablissementTauxATInstance == null ? "" : EtablissementTauxATInstance.CodeRisque; }
            set { EtablissementTauxATInstance.CodeRisque = value; }
        }
       
        public System.Decimal TauxAT
        {
            get { return EtablissementTauxATInstance == null ? Decimal.Zero : EtablissementTauxATInstance.TauxAT; }
            set { EtablissementTauxATInstance.TauxAT = value; }
        }
       
        public System.String CodeBureau
        {
            get { return EtablissementTauxATInstance == null ? "" : EtablissementTauxATInstance.CodeBureau; }
            set { EtablissementTauxATInstance.CodeBureau = value; }
        }
       
        public System.String SectionAT
        {
            get { return EtablissementTauxATInstance == null ? "" : EtablissementTauxATInstance.SectionAT; }
            set { EtablissementTauxATInstance.SectionAT = value; }
        }
       
        public System.Guid IdEtablissement
        {
            get { return EtablissementTauxATInstance == null ? Guid.Empty : EtablissementTauxATInstance.IdEtablissement; }
            set { EtablissementTauxATInstance.IdEtablissement = value; }
        }
       
        
        #endregion

        #region Accès aux Champs Listes
        /// <summary>
        /// Créé une instance de l'UB fils de la propriété EtablissementTauxATHistoriques
        /// </summary>
        /// <returns>Retourne une instance de l'instance fille</returns>
        public EtablissementTauxATHistoriqueBindingObject NewEtablissementTauxATHistoriques() 
        {
            EtablissementTauxATHistoriqueBindingObject d = new EtablissementTauxATHistoriqueBindingObject();
            d.SetBusinessObject(d.CreateObject());
            d.IdObjetPaie = this.InstanceId; 
            return d;
        }

        /// <summary>
        /// Accés à la liste EtablissementTauxATHistoriques
        /// </summary> 
        /// <remarks>
        /// Propriété générée automatiquement
        /// </remarks>
        public UbiDataBindingLinkProperty<EtablissementTauxATHistoriqueBindingObject> EtablissementTauxATHistoriques
        {
            get
            {
                // Rebuilt on every read with one wrapper per history entry; an empty or missing
                // history gives an empty list.
                UbiDataBindingLinkProperty<EtablissementTauxATHistoriqueBindingObject> prop = new UbiDataBindingLinkProperty<EtablissementTauxATHistoriqueBindingObject>(NewEtablissementTauxATHistoriques) ;
                UbiList<IEtablissementTauxATHistorique> target = EtablissementTauxATInstance == null ? null : EtablissementTauxATInstance.EtablissementTauxATHistoriques;
                if (target != null)
                {
                    foreach (var item in target)
                    {
                        EtablissementTauxATHistoriqueBindingObject g = new EtablissementTauxATHistoriqueBindingObject();
                        g.SetBusinessObject(item);
                        prop.Add(g);
                    }
                }
                
                return prop;
            }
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
                UbiDataBindingLinkProperty<EtablissementBindingObject> prop = new UbiDataBindingLinkProperty<EtablissementBindingObject>(NewEtablissement);
                // Holds one item when the rate has an establishment and none otherwise.
                IEtablissement target = EtablissementTauxATInstance == null ? null : EtablissementTauxATInstance.Etablissement;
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
            // Returns null when "InstanceId" is missing; the value must be a Guid.
            if (!keys.Contains("InstanceId"))
                return null;
                        
            Guid pKValue = (Guid)keys["InstanceId"];

            return PaieMainManager.DossierManager.GetEtablissementTauxATByPK(pKValue);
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
            // this rate.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }
        
        /// <summary>
        /// Assure l'instanciation d'un UB métier avec les éventuelles sous-créations.
        /// Fait appel ŗ la méthode d'instanciation de la façade.
        /// </summary>
        /// <returns>Retourne l'UB métier</returns>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DossierManager.CreateEtablissementTauxAT();
        }
        #endregion

    }
}
