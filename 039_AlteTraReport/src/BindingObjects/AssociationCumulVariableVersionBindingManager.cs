/*
 * Binding manager for versions of the cumul variable association. It returns null from
 * SelectObject when "InstanceId" is missing, otherwise looks the row up through
 * PaieMainManager.PlanPaieManager. The typed SelectObjects and Select cast the base results to
 * AssociationCumulVariableVersionBindingObject, and NewBindingObject attaches a given business
 * object to a new wrapper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>Proxy de binding pour la class AssociationCumulVariableVersion.</summary>
    public class AssociationCumulVariableVersionBindingManager : PaieDataBindingManager
    {
        /// <summary>Default constructor.</summary>
        public AssociationCumulVariableVersionBindingManager()
        {
        }

        /// <inheritdoc/>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // A new wrapper is created per call. Nothing is reused between calls.
            UbiDataBindingObject bindingObject = new AssociationCumulVariableVersionBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        /// <inheritdoc/>
        public override Type DataBindingObjectType => typeof(AssociationCumulVariableVersionBindingObject);

      	/// <inheritdoc/>
		public override UbiTransactable SelectObject(IDictionary keys)
        {
            //Check if keys contains PrimaryKey(s).
            if (!keys.Contains("InstanceId"))
                return null;

            // The key's value must be a boxed Guid. A null value or a value of another type throws
            // during unboxing.
            var argument = (System.Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetAssociationCumulVariableVersionByPK(argument);
        }
		/// <inheritdoc/>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<AssociationCumulVariableVersionBindingObject> SelectObjects() => base.SelectObjects().ConvertAll(item => (AssociationCumulVariableVersionBindingObject)item);

      	/// <inheritdoc/>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
        public new AssociationCumulVariableVersionBindingObject Select(IDictionary keys) => (AssociationCumulVariableVersionBindingObject)base.Select(keys);
    }
}
