using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.Main;
using AlteTra.Model.Comptabilite;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using AlteTra.CalculsDADSU;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Binding wrapper over ICompteGeneral, exposing its fields and its links to auxiliary
    /// accounts.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(CompteGeneralBindingManager))]
    [UbiDataBindingFactoryName("ICompteGeneral")]
    public sealed class CompteGeneralBindingObject : PaieDataBindingObject
    {
        #region Constructeurs
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public CompteGeneralBindingObject() : base() 
        {
        }
        #endregion

        #region Properties
        
        /// <summary>
        /// Récupère l'instance métier en cours
        /// </summary>
        public ICompteGeneral CompteGeneralInstance
        {
            // Null when unbound; getters then return defaults while setters throw
            // NullReferenceException.
            get { return Transactable as ICompteGeneral; }
        }

        public string Code
        {
            get { return CompteGeneralInstance?.Code ?? ""; }
            set { CompteGeneralInstance.Code = value; }
        }

        public string Libelle
        {
            get { return CompteGeneralInstance?.Libelle ?? ""; }
            set { CompteGeneralInstance.Libelle = value; }
        }

        public bool Collectif
        {
            get { return CompteGeneralInstance != null ? CompteGeneralInstance.Collectif : false; }
            set { CompteGeneralInstance.Collectif = value; }
        }

        public SensComptableEnum Sens
        {
            // With no instance, Sens falls back to the enum value 0, whatever member that maps to.
            get { return CompteGeneralInstance != null ? CompteGeneralInstance.Sens : 0; }
            set { CompteGeneralInstance.Sens = value; }
        }

        /// <summary>
        /// Label computed from Sens, so an unbound object still gets the label of value 0.
        /// </summary>
        public string SensLocalizedLabel { get { return UbiCSharpEnum.Domain.GetEnumLabel(Sens); } }

        public bool Analytique
        {
            get { return CompteGeneralInstance != null ? CompteGeneralInstance.Analytique : false; }
            set { CompteGeneralInstance.Analytique = value; }
        }

        public string CompteRattachement
        {
            get { return CompteGeneralInstance?.CompteRattachement ?? ""; }
            set { CompteGeneralInstance.CompteRattachement = value; }
        }

        public string LibelleRattachement
        {
            get { return CompteGeneralInstance?.LibelleRattachement ?? ""; }
            set { CompteGeneralInstance.LibelleRattachement = value; }
        }

        /// <summary>
        /// Read only and derived by the business object; there is no setter to keep in sync.
        /// </summary>
        public string LibelleFinal { get { return CompteGeneralInstance?.LibelleFinal ?? ""; } }

        /// <summary>
        /// Creates a new auxiliary account already pointing at this general account through
        /// IdCompteCollectif, so the new child is linked before it is saved.
        /// </summary>
        public CompteAuxiliaireBindingObject NewComptesAuxiliaires()
        {
            CompteAuxiliaireBindingObject comptesAuxiliairesBinding = new CompteAuxiliaireBindingObject();
            comptesAuxiliairesBinding.SetBusinessObject(comptesAuxiliairesBinding.CreateObject());
            // Uses this binding's InstanceId; on an unbound object this is whatever the base class
            // returns.
            comptesAuxiliairesBinding.IdCompteCollectif = this.InstanceId;

            return comptesAuxiliairesBinding;
        }

        public UbiDataBindingLinkProperty<CompteAuxiliaireBindingObject> ComptesAuxiliaires
        {
            get
            {
                // Snapshot list rebuilt on each read; it is empty when unbound or when the account
                // has no auxiliary accounts.
                UbiDataBindingLinkProperty<CompteAuxiliaireBindingObject> ret = new UbiDataBindingLinkProperty<CompteAuxiliaireBindingObject>(NewComptesAuxiliaires);
                UbiList<ICompteAuxiliaire> enumTmp = CompteGeneralInstance != null ? CompteGeneralInstance.ComptesAuxiliaires : null;
                if (enumTmp != null)
                {
                    foreach (ICompteAuxiliaire val in enumTmp)
                    {
                        CompteAuxiliaireBindingObject RefTmp = new CompteAuxiliaireBindingObject();
                        RefTmp.SetBusinessObject(val);
                        ret.Add(RefTmp);
                    }
                }

                return ret;
            }
        }

        #endregion

        #region Methodes
        
        /// <summary>
        /// Recupere l'objet métier correspondant en fonction des clés reçues
        /// </summary>
        /// <remarks>
        /// Toutes les propriétés servant de clé à l'objet métier doivent être prise
        /// en compte dans la recupération de l'objet dans la source de données
        /// (utilisées uniquement lors de l'insertion ou la mise à jour)</remarks>
        /// <returns>L'objet métier</returns>
        /// <param name="keys">Liste associative des valeurs des clés de l'objet</param>
        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
        {
            if (keys.Contains(UbiDataBindingObject.KeyInstanceId))
            {
                System.Guid instanceId = (System.Guid)keys[UbiDataBindingObject.KeyInstanceId];
                return PaieMainManager.ComptabiliteManager.GetCompteGeneralByPK(instanceId);
            }
            return null;
        }

        /// <summary>
        /// Vérifie si la la liste en paramètre contient la clé de l'objet métier 
        /// </summary>
        /// <param name="values">collection de clés</param>
        /// <returns>Vrai si le critère est dans la liste </returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Equality on InstanceId only; a non Guid value under the key throws on the cast.
            return (values.Contains(UbiDataBindingObject.KeyInstanceId) && ((System.Guid)values[UbiDataBindingObject.KeyInstanceId] == this.InstanceId));
        }

        /// <summary>
        /// Créer l'instance de l'objet métier dans le contexte métier
        /// </summary>
        /// <returns>L'objet métier créé</returns>
        public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
        {
            return PaieMainManager.ComptabiliteManager.CreateCompteGeneral();
        }
        #endregion
    }
}
