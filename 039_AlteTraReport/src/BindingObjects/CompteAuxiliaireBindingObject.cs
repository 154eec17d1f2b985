using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.Main;
using AlteTra.Model.Comptabilite;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using AlteTra.CalculsDADSU;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Binding wrapper over ICompteAuxiliaire; the factory name ties it to that interface and the
    /// manager attribute routes list and select calls.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(CompteAuxiliaireBindingManager))]
    [UbiDataBindingFactoryName("ICompteAuxiliaire")]
    public sealed class CompteAuxiliaireBindingObject : PaieDataBindingObject
    {
        #region Constructeurs
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public CompteAuxiliaireBindingObject() : base() 
        {
        }
        #endregion

        #region Properties
        
        /// <summary>
        /// Récupère l'instance métier en cours
        /// </summary>
        public ICompteAuxiliaire CompteAuxiliaireInstance
        {
            // Null when no business object is set or it is not an ICompteAuxiliaire; getters below
            // fall back to defaults in that case.
            get { return Transactable as ICompteAuxiliaire; }
        }

        public string Code
        {
            // Getters return an empty string when unbound, but setters dereference the instance
            // and throw NullReferenceException if nothing is bound.
            get { return CompteAuxiliaireInstance?.Code ?? ""; }
            set { CompteAuxiliaireInstance.Code = value; }
        }

        public string Libelle
        {
            get { return CompteAuxiliaireInstance?.Libelle ?? ""; }
            set { CompteAuxiliaireInstance.Libelle = value; }
        }

        /// <summary>
        /// Read only; the collective account code is changed through IdCompteCollectif instead.
        /// </summary>
        public string CodeCompteCollectif
        {
            get { return CompteAuxiliaireInstance?.CodeCompteCollectif ?? ""; }
        }

        public Guid? IdCompteCollectif
        {
            get { return CompteAuxiliaireInstance != null ? CompteAuxiliaireInstance.IdCompteCollectif : null; }
            set { CompteAuxiliaireInstance.IdCompteCollectif = value; }
        }

        /// <summary>
        /// Factory handed to the link property so a screen can create a new general account from
        /// this link; it is not attached to this auxiliary account here.
        /// </summary>
        private CompteGeneralBindingObject NewCompteCollectif()
        {
            CompteGeneralBindingObject compteCollectifBinding = new CompteGeneralBindingObject();
            compteCollectifBinding.SetBusinessObject(compteCollectifBinding.CreateObject());
            return compteCollectifBinding;
        }

        public UbiDataBindingLinkProperty<CompteGeneralBindingObject> CompteCollectif
        {
            get
            {
                // Built fresh on each read, holding zero or one entry; adding to it does not
                // change the business object.
                UbiDataBindingLinkProperty<CompteGeneralBindingObject> ret = new UbiDataBindingLinkProperty<CompteGeneralBindingObject>(NewCompteCollectif);
                ICompteGeneral val = CompteAuxiliaireInstance != null ? CompteAuxiliaireInstance.CompteCollectif : null;
                if (val != null)
                {
                    CompteGeneralBindingObject RefTmp = new CompteGeneralBindingObject();
                    RefTmp.SetBusinessObject(val);
                    ret.Add(RefTmp);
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
                return PaieMainManager.ComptabiliteManager.GetCompteAuxiliaireByPK(instanceId);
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
            // Matches only on InstanceId; a non Guid value under that key throws on the cast.
            return (values.Contains(UbiDataBindingObject.KeyInstanceId) && ((System.Guid)values[UbiDataBindingObject.KeyInstanceId] == this.InstanceId));
        }

        /// <summary>
        /// Créer l'instance de l'objet métier dans le contexte métier
        /// </summary>
        /// <returns>L'objet métier créé</returns>
        public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
        {
            // Creates the business object through the accounting manager rather than with new, so
            // it belongs to the current business context.
            return PaieMainManager.ComptabiliteManager.CreateCompteAuxiliaire();
        }
        #endregion
    }
}
