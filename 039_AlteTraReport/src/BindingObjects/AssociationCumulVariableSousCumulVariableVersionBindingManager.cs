/*
 * Binding manager that wraps versions of the association between a cumul variable and a sous cumul
 * variable, fetched from PaieMainManager.PlanPaieManager, in
 * AssociationCumulVariableSousCumulVariableVersionBindingObject instances. SelectObject finds a
 * row by its "InstanceId" key and returns null when the key is absent. SelectObjects and Select
 * cast what the base manager returns to the concrete type, so data sources that discover methods
 * through DataObjectMethod get typed results.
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
    /// <summary>Proxy de binding pour la class AssociationCumulVariableSousCumulVariableVersion.</summary>
    public class AssociationCumulVariableSousCumulVariableVersionBindingManager : PaieDataBindingManager
    {
        /// <summary>Default constructor.</summary>
        public AssociationCumulVariableSousCumulVariableVersionBindingManager()
        {
        }

        /// <inheritdoc/>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Each call creates a new wrapper, so two calls with the same transactable give two
            // distinct binding objects.
            UbiDataBindingObject bindingObject = new AssociationCumulVariableSousCumulVariableVersionBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        /// <inheritdoc/>
        public override Type DataBindingObjectType => typeof(AssociationCumulVariableSousCumulVariableVersionBindingObject);

      	/// <inheritdoc/>
		public override UbiTransactable SelectObject(IDictionary keys)
        {
            //Check if keys contains PrimaryKey(s).
            if (!keys.Contains("InstanceId"))
                return null;

            // The value must be a boxed Guid. A null value or a value of another type makes this
            // unboxing throw instead of returning null.
            var argument = (System.Guid)keys["InstanceId"];
            // If the plan manager finds no row for this Guid, its result is passed back unchanged.
            return PaieMainManager.PlanPaieManager.GetAssociationCumulVariableSousCumulVariableVersionByPK(argument);
        }
		/// <inheritdoc/>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<AssociationCumulVariableSousCumulVariableVersionBindingObject> SelectObjects() => base.SelectObjects().ConvertAll(item => (AssociationCumulVariableSousCumulVariableVersionBindingObject)item);

      	/// <inheritdoc/>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
        public new AssociationCumulVariableSousCumulVariableVersionBindingObject Select(IDictionary keys) => (AssociationCumulVariableSousCumulVariableVersionBindingObject)base.Select(keys);
    }
}
