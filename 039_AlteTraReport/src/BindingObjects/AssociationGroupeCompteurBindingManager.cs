/*
 * Binding manager for group–counter associations. SelectObject returns null unless "InstanceId" is
 * present, then fetches the row through PaieMainManager.PlanPaieManager. SelectObjects and Select
 * cast base results to AssociationGroupeCompteurBindingObject for DataObjectMethod-based data
 * sources.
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
    /// <summary>Proxy de binding pour la class AssociationGroupeCompteur.</summary>
    public class AssociationGroupeCompteurBindingManager : PaieDataBindingManager
    {
        /// <summary>Default constructor.</summary>
        public AssociationGroupeCompteurBindingManager()
        {
        }

        /// <inheritdoc/>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Each call yields a new wrapper around the given transactable.
            UbiDataBindingObject bindingObject = new AssociationGroupeCompteurBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        /// <inheritdoc/>
        public override Type DataBindingObjectType => typeof(AssociationGroupeCompteurBindingObject);

      	/// <inheritdoc/>
		public override UbiTransactable SelectObject(IDictionary keys)
        {
            //Check if keys contains PrimaryKey(s).
            if (!keys.Contains("InstanceId"))
                return null;

            // A non-Guid or null value under "InstanceId" throws during unboxing instead of
            // returning null.
            var argument = (System.Guid)keys["InstanceId"];
            // The lookup result is returned as is, including when no row matches.
            return PaieMainManager.PlanPaieManager.GetAssociationGroupeCompteurByPK(argument);
        }
		/// <inheritdoc/>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<AssociationGroupeCompteurBindingObject> SelectObjects() => base.SelectObjects().ConvertAll(item => (AssociationGroupeCompteurBindingObject)item);

      	/// <inheritdoc/>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
        public new AssociationGroupeCompteurBindingObject Select(IDictionary keys) => (AssociationGroupeCompteurBindingObject)base.Select(keys);
    }
}
