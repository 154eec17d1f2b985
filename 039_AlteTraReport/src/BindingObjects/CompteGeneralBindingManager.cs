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
    /// Binding manager for general accounts, including the list of collective accounts offered as
    /// parents of auxiliary accounts.
    /// </summary>
    public class CompteGeneralBindingManager : PaieDataBindingManager
    {
        #region Constructeur
        /// <summary>
        /// Constructeur métier.
        /// </summary>
        public CompteGeneralBindingManager() : base() {}
        #endregion

        #region Requetes de collections
        /// <summary>
        /// Loads every general account and keeps only those flagged Collectif; the order follows
        /// GetAllCompteGenerals, and if none are collective the list is empty.
        /// </summary>
        public UbiList<ICompteGeneral> SelectComptesCollectifs()
        {
            UbiList<ICompteGeneral> ret = PaieUbiList.Comptabilite.NewCompteGeneralCollection();

            var allComptes = PaieMainManager.ComptabiliteManager.GetAllCompteGenerals();
            foreach (ICompteGeneral item in allComptes)
            {
                if (item.Collectif)
                {
                    ret.Add(item);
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
            UbiDataBindingObject itemBinding = new CompteGeneralBindingObject();
            itemBinding.SetBusinessObject( transactable );
            return itemBinding;
        }

        /// <summary>
        /// Définit le type du de l'objet binding
        /// </summary>
        public override System.Type DataBindingObjectType { get { return typeof(CompteGeneralBindingObject); } }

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
                return PaieMainManager.ComptabiliteManager.GetCompteGeneralByPK(instanceId);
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
        public System.Collections.Generic.List<CompteGeneralBindingObject> SelectObjects()
        {
            // The casts rely on NewBindingObject always producing CompteGeneralBindingObject.
            return base.SelectObjects().ConvertAll<CompteGeneralBindingObject>(
                delegate(UbiDataBindingObject item)
                {
                    return (CompteGeneralBindingObject)item;
                });
        }

        /// <summary>
        /// Sélectionne un objet <seealso cref="CompteGeneralBindingObject"/>
        /// </summary>
        /// <param name="keys">Dictionnaire des clés de l'objet à séléctionner</param>
        /// <returns>Objet métier <seealso cref="CompteGeneralBindingObject"/> trouvé</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public CompteGeneralBindingObject Select(IDictionary keys)
        {
            return (CompteGeneralBindingObject)base.Select(keys);
        }
        #endregion

        #endregion

    }//Fin Class CompteGeneralBindingManager
}//Fin namespace AlteTra.Report.BindingObjects
