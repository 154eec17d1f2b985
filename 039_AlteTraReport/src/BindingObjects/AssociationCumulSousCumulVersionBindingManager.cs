/*
 * Maps AssociationCumulSousCumulVersion business objects to
 * AssociationCumulSousCumulVersionBindingObject for report data sources. Single records are loaded
 * by "InstanceId" through PaieMainManager.PlanPaieManager. The typed select methods are marked as
 * default select methods for data source designers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	//
    // ATTENTION : TOUTE MODIFICATION CI-DESSOUS VA ETRE ECRASEE PAR L'OUTIL DE GENERATION !!!
	//
	public class AssociationCumulSousCumulVersionBindingManager : PaieDataBindingManager
    {
        #region Constructors
        /// <summary>
        /// Generated manager, so changes here are lost on regeneration.
        /// </summary>
        public AssociationCumulSousCumulVersionBindingManager()
        {
        }
        #endregion

        /// <summary>
        /// The business object is attached without checking its type. The binding object's
        /// accessors then return defaults if it is not an IAssociationCumulSousCumulVersion.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject bindingObject = new AssociationCumulSousCumulVersionBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        /// <summary>
        /// Tells the binding framework which concrete binding type this manager produces.
        /// </summary>
        public override System.Type DataBindingObjectType
        {
            get { return typeof(AlteTra.Report.BindingObjects.AssociationCumulSousCumulVersionBindingObject); }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Returns null when the "InstanceId" key is absent. An entry that is null or not a
            // Guid makes the unboxing below throw.
            if (!keys.Contains("InstanceId"))
                return null;

            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetAssociationCumulSousCumulVersionByPK(instanceId);
        }

        /// <inheritdoc/>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<AssociationCumulSousCumulVersionBindingObject> SelectObjects() => base.SelectObjects().ConvertAll(item => (AssociationCumulSousCumulVersionBindingObject)item);

        /// <inheritdoc/>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new AssociationCumulSousCumulVersionBindingObject Select(IDictionary keys) => (AssociationCumulSousCumulVersionBindingObject)base.Select(keys);
    }
}
