using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using AlteTra.Model.Main;
using AlteTra.Model.Comptabilite;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using AlteTra.CalculsDADSU;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Binding manager for auxiliary accounts, including the filtered list used by the entry
    /// screen.
    /// </summary>
    public class CompteAuxiliaireBindingManager : PaieDataBindingManager
    {
        #region Constructeur
        /// <summary>
        /// Constructeur métier.
        /// </summary>
        public CompteAuxiliaireBindingManager() : base() {}
        #endregion

        #region Requetes de collections

        /// <summary>
        /// Lists the auxiliary accounts belonging to the general account of an entry; any other
        /// item type, or an entry without a general account, gives an empty list.
        /// </summary>
        public UbiList<ICompteAuxiliaire> SelectComptesAuxiliairesPourCollectif(UbiDataBindingObject item)
        {
            UbiList<ICompteAuxiliaire> ret = PaieUbiList.Comptabilite.NewCompteAuxiliaireCollection();

            // Si lancé pour la liste des comptes auxiliaires dans l'écriture
            if (item is EcritureBindingObject)
            {
                // Cast is safe because an EcritureBindingObject only ever wraps an IEcriture.
                IEcriture ecriture = (IEcriture)item.Transactable;
                ICompteGeneral compteGeneral = ecriture.CompteGeneral;
                if (compteGeneral != null)
                {
                    // AddIfNewFromCollection skips accounts already present, so duplicates in the
                    // source appear once.
                    ret.AddIfNewFromCollection(compteGeneral.ComptesAuxiliaires);
                }
            }

            return ret;
        }
        #endregion

        #region Methodes

        /// <summary>
        /// Création de l'instance de l'objet métier à partir d'un objet binding
        /// </summary>
        /// <param name="transactable">L'objet métier</param>
        /// <returns>L'objet binding</returns>
        public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
        {
            UbiDataBindingObject itemBinding = new CompteAuxiliaireBindingObject();
            itemBinding.SetBusinessObject( transactable );
            return itemBinding;
        }

        /// <summary>
        /// Définit le type du de l'objet binding
        /// </summary>
        public override System.Type DataBindingObjectType { get { return typeof(CompteAuxiliaireBindingObject); } }

        /// <summary>
        /// Sélectionner l'objet dont sa clé contient InstanceId
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
        {
            if (keys.Contains(UbiDataBindingObject.KeyInstanceId))
            {
                // Assumes a boxed Guid under KeyInstanceId; any other type throws here.
                System.Guid instanceId = (System.Guid)keys[UbiDataBindingObject.KeyInstanceId];
                return PaieMainManager.ComptabiliteManager.GetCompteAuxiliaireByPK(instanceId);
            }
            return null;
        }
        #endregion

        #region MethodesGestionWeb

        #region Select

        /// <summary>
        /// Selectionne l'ensemble des objets metiers.
        /// </summary>
        /// <returns>Liste d'objets metiers d'une liste binding</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public System.Collections.Generic.List<CompteAuxiliaireBindingObject> SelectObjects()
        {
            // The casts rely on NewBindingObject always producing CompteAuxiliaireBindingObject.
            return base.SelectObjects().ConvertAll<CompteAuxiliaireBindingObject>(
                delegate(UbiDataBindingObject item)
                {
                    return (CompteAuxiliaireBindingObject)item;
                });
        }

        /// <summary>
        /// Sélectionne un objet <seealso cref="CompteAuxiliaireBindingObject"/>
        /// </summary>
        /// <param name="keys">Dictionnaire des clés de l'objet à séléctionner</param>
        /// <returns>Objet métier <seealso cref="CompteAuxiliaireBindingObject"/> trouvé</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public CompteAuxiliaireBindingObject Select(IDictionary keys)
        {
            return (CompteAuxiliaireBindingObject)base.Select(keys);
        }
        #endregion

        #endregion

    }//Fin Class CompteAuxiliaireBindingManager
}//Fin namespace AlteTra.Report.BindingObjects
