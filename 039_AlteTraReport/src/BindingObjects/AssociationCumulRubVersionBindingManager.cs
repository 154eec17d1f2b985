/*
 * Wraps AssociationCumulRubVersion business objects from the payroll plan manager in
 * AssociationCumulRubVersionBindingObject instances for report data binding. NewBindingObject
 * attaches a given business object to a new binding object. SelectObject loads one record by its
 * "InstanceId" key through PaieMainManager.PlanPaieManager. SelectObjects and Select cast the base
 * class results to the concrete binding type, so data sources get typed results.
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
	public class AssociationCumulRubVersionBindingManager : PaieDataBindingManager
    {
        #region Constructors
        public AssociationCumulRubVersionBindingManager()
        {
        }
        #endregion

        /// <summary>
        /// The transactable is attached without a type check. The binding object's accessors use an
        /// as cast, so an object of another type reads as defaults.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject bindingObject = new AssociationCumulRubVersionBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        public override System.Type DataBindingObjectType
        {
            get { return typeof(AlteTra.Report.BindingObjects.AssociationCumulRubVersionBindingObject); }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A key set without "InstanceId" yields null instead of throwing. Any other keys in
            // the dictionary are ignored.
            if (!keys.Contains("InstanceId"))
                return null;

            // Unboxing throws if the entry is null or is not a Guid.
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetAssociationCumulRubVersionByPK(instanceId);
        }

		//
		// Added for 'AssociationCumulRubVersion' Report.BindingManager
		//
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<AssociationCumulRubVersionBindingObject> SelectObjects()
        {
            // The direct cast throws InvalidCastException for any item that is not an
            // AssociationCumulRubVersionBindingObject, rather than skipping it.
            return base.SelectObjects().ConvertAll(item => (AssociationCumulRubVersionBindingObject)item);
        }
		
        /// <summary>
        /// Get a single business object using its primary key.
        /// </summary>
        /// <param name="keys">primary key.</param>
        /// <returns>business object or null.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new AssociationCumulRubVersionBindingObject Select(IDictionary keys)
        {
            return (AssociationCumulRubVersionBindingObject)base.Select(keys);
        }
		
    }
}
