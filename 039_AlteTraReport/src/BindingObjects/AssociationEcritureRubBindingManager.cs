using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using AlteTra.CalculsDADSU;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Binding manager for accounting entry to pay item links; it wraps each business object in an
    /// AssociationEcritureRubBindingObject and looks records up by InstanceId only.
    /// </summary>
    public class AssociationEcritureRubBindingManager : PaieDataBindingManager
    {
        #region Constructeur
        public AssociationEcritureRubBindingManager() : base() {}
        #endregion

        #region Methodes

        /// <summary>
        /// Création de l'instance de l'objet métier à partir d'un objet binding
        /// </summary>
        /// <param name="transactable">L'objet métier</param>
        /// <returns>L'objet binding</returns>
        public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
        {
            UbiDataBindingObject itemBinding = new AssociationEcritureRubBindingObject();
            itemBinding.SetBusinessObject( transactable );
            return itemBinding;
        }

        /// <summary>
        /// Définit le type du de l'objet binding
        /// </summary>
        public override System.Type DataBindingObjectType { get { return typeof(AssociationEcritureRubBindingObject); } }

        /// <summary>
        /// Sélectionner l'objet dont sa clé contient InstanceId
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
        {
            if (keys.Contains(UbiDataBindingObject.KeyInstanceId))
            {
                // The cast assumes the value stored under KeyInstanceId is a boxed Guid; a string
                // or other type throws InvalidCastException here.
                System.Guid instanceId = (System.Guid)keys[UbiDataBindingObject.KeyInstanceId];
                return PaieMainManager.ComptabiliteManager.GetAssociationEcritureRubByPK(instanceId);
            }
            // Keys without InstanceId give null rather than an error, so callers must handle a
            // missing record.
            return null;
        }
        #endregion

        #region MethodesGestionWeb

        /// <summary>
        /// Selectionne l'ensemble des objets metiers.
        /// </summary>
        /// <returns>Liste d'objets metiers d'une liste binding</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<AssociationEcritureRubBindingObject> SelectObjects()
        {
            // The cast in the converter holds because NewBindingObject always builds an
            // AssociationEcritureRubBindingObject; changing that factory would make this throw.
            return base.SelectObjects().ConvertAll<AssociationEcritureRubBindingObject>(
                delegate(UbiDataBindingObject item)
                {
                    return (AssociationEcritureRubBindingObject)item;
                });
        }

        /// <summary>
        /// Sélectionne un objet <seealso cref="AssociationEcritureRubBindingObject"/>
        /// </summary>
        /// <param name="keys">Dictionnaire des clés de l'objet à séléctionner</param>
        /// <returns>Objet métier <seealso cref="AssociationEcritureRubBindingObject"/> trouvé</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public AssociationEcritureRubBindingObject Select(IDictionary keys)
        {
            // Returns null when base.Select finds nothing, and throws if it yields a different
            // binding type.
            return (AssociationEcritureRubBindingObject)base.Select(keys);
        }
        #endregion

    }//Fin Class AssociationEcritureRubBindingManager
}//Fin namespace AlteTra.Report.BindingObjects
