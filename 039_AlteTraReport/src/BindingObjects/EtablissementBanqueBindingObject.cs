using System;
using System.Collections.Generic;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using System.Collections;

namespace AlteTra.Report.BindingObjects
{
	/// <summary> 
	/// Class implémentant un Binding Object permettant d'accéder à des instances du type <see cref="EtablissementBanque"/> 
    /// Objet générique : réutilisable multi-contextes
	/// </summary> 
    [Serializable]
    [UbiDataBindingManagerType(typeof(EtablissementBanqueBindingManager))]
    [UbiDataBindingFactoryName("IEtablissementBanque")]
    public sealed class EtablissementBanqueBindingObject : BanqueBindingObject
    {

        /// <summary>
        /// Parameterless constructor, needed before SetBusinessObject attaches a record.
        /// </summary>
        public EtablissementBanqueBindingObject()
            : base()
        { }



        /// <summary>
        /// Instance du transactable sur lequel on travaille
        /// </summary>
        public IEtablissementBanque EtablissementBanqueInstance
        {
            // Null when nothing is attached or when the record is not an IEtablissementBanque.
            get { return this.Transactable as IEtablissementBanque; }
        }

        /// <summary>
        /// Identifiant technique de l'Etablissement associé(ex : remontées centre paie pour les ventilations banques)
        /// </summary>
        public Guid IdEtablissement
        {
            // With no record attached, reads give Guid.Empty; the setter throws in that case.
            get { return (EtablissementBanqueInstance != null) ? EtablissementBanqueInstance.IdEtablissement : Guid.Empty; }
            set { EtablissementBanqueInstance.IdEtablissement = value; }
        }

        ////<summary>
        ////Méthode permettant de factoriser la création d'un objet parent approprié
        ////</summary>
        private EtablissementBindingObject NewEtablissement()
        {
            // Factory for the Etablissement link; it builds a new site record.
            EtablissementBindingObject result = new EtablissementBindingObject();
            result.SetBusinessObject(result.CreateObject());
            return result;
        }


        /// <summary>
        /// Accès au parent de l'objet actuel (chargé)
        /// </summary>
        public UbiDataBindingLinkProperty<EtablissementBindingObject> Etablissement
        {
            get
            {
                // At most one element: the site that owns the bank account, if one is loaded.
                UbiDataBindingLinkProperty<EtablissementBindingObject> result = new UbiDataBindingLinkProperty<EtablissementBindingObject>(NewEtablissement);

                if (EtablissementBanqueInstance != null && EtablissementBanqueInstance.Etablissement != null)
                {
                    EtablissementBindingObject parent = new EtablissementBindingObject();
                    parent.SetBusinessObject(EtablissementBanqueInstance.Etablissement);
                    result.Add(parent);
                }

                return result;
            }
        }


        #region Surcharges


        /// <summary>
        /// Accès en lecture au transactable correspondant
        /// </summary>
        /// <param name="keys">clés identifiant le transactable</param>
        /// <returns>instance dans le binding object du transactable correspondant</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Without an "InstanceId" key, null is returned.
            if (!keys.Contains("InstanceId")) { return null; }

            Guid instanceId = (Guid)keys["InstanceId"];

            // Lookup by primary key through the dossier manager.
            return PaieMainManager.DossierManager.GetEtablissementBanqueByPK(instanceId);
        }

        /// <summary>
        /// Méthode permettant d'indiquer si le transactable actuel est le même que celui identifié par l'ensemble de valeurs passé en argument
        /// (En pratique, il faut comparer la partie "CLef primaire" de l'objet passé en argument avec l'InstanceId)
        /// </summary>
        /// <param name="values">Collection de valeurs de propriétés à tester (généralement : les clefs primaires)</param>
        /// <returns>True si l'instance du transactable possède les mêmes valeurs pour les propriétés</returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Only InstanceId is compared; a value that is not a Guid throws.
            return ((values.Contains("InstanceId")) && (((Guid)(values["InstanceId"])) == this.InstanceId));
        }

        /// <summary> 
        /// Instanciation d'un objet métier 
        /// </summary> 
        /// <returns> L'objet métier instancié </returns> 
        public override UbiTransactable CreateObject()
        {
            // New bank records come from the same manager that SelectObject searches.
            return PaieMainManager.DossierManager.CreateEtablissementBanque(); 
        }
        
        #endregion

   }
}
