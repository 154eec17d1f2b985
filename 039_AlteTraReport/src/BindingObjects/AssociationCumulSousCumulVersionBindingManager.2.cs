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
    /// <summary>Proxy de binding pour la class AssociationCumulSousCumulVersion.</summary>
    public class AssociationCumulSousCumulVersionBindingManager : PaieDataBindingManager
    {
        /// <summary>Default constructor.</summary>
        public AssociationCumulSousCumulVersionBindingManager()
        {
        }

        /// <inheritdoc/>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The binding object is created empty and only then given the business object, so
            // every property reads through Transactable from that point on.
            UbiDataBindingObject bindingObject = new AssociationCumulSousCumulVersionBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        /// <inheritdoc/>
        public override Type DataBindingObjectType => typeof(AssociationCumulSousCumulVersionBindingObject);

      	/// <inheritdoc/>
		public override UbiTransactable SelectObject(IDictionary keys)
        {
            //Check if keys contains PrimaryKey(s).
            if (!keys.Contains("InstanceId"))
                return null;

            // The key is present here, so a value that is not a boxed Guid throws
            // InvalidCastException rather than returning null.
            var argument = (System.Guid)keys["InstanceId"];
            // A record that does not exist comes back however
            // GetAssociationCumulSousCumulVersionByPK reports it; no check is made here.
            return PaieMainManager.PlanPaieManager.GetAssociationCumulSousCumulVersionByPK(argument);
        }
		/// <inheritdoc/>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<AssociationCumulSousCumulVersionBindingObject> SelectObjects() => base.SelectObjects().ConvertAll(item => (AssociationCumulSousCumulVersionBindingObject)item);

      	/// <inheritdoc/>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
        public new AssociationCumulSousCumulVersionBindingObject Select(IDictionary keys) => (AssociationCumulSousCumulVersionBindingObject)base.Select(keys);
    }
}
