/*
 * Serves ParametrageProfilVariable records from PaieMainManager.PlanPaieManager to data-bound
 * controls. AllObjects returns every record, and SelectObject looks one up by the Guid under the
 * InstanceId key, returning null when that key is absent. NewBindingObject wraps a record in
 * ParametrageProfilVariableBindingObject. The three DataObjectMethod members call the base
 * selection methods and cast each resulting UbiDataBindingObject to that concrete type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;

using AlteTra.Orchestra.Velnefen;
using AlteTra.VelnefenException;
using AlteTra.Model.Paies;
using AlteTra.Exceptions;
using AlteTra.Model.PlanPaie;

using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Query;
using Valdera.Kernel.Reports;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Filtering;
using Valdera.Kernel.Exceptions;

namespace DeclarationsSocialesAddin
{
    public class ParametrageProfilVariableBindingManager 
        : PaieDataBindingManager
    {
        public override UbiCollection AllObjects()
        {
            return PaieMainManager.PlanPaieManager.GetAllParametrageProfilVariables();
        }
        
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Attaching the record here is what makes the wrapper's field properties return its
            // values instead of their empty defaults.
            UbiDataBindingObject dataBindingObject = new ParametrageProfilVariableBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(ParametrageProfilVariableBindingObject); }
        }

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            // Unboxing throws if the value under InstanceId is null or not a Guid.
            var searchPrimaryKey = (Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetParametrageProfilVariableByPK(searchPrimaryKey);
        }
        
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<ParametrageProfilVariableBindingObject> SelectObjects()
        {
            // ConvertAll builds a new list, and any item that is not a
            // ParametrageProfilVariableBindingObject throws InvalidCastException.
            return base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item)
                {
                    return (ParametrageProfilVariableBindingObject)item;
                });
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new ParametrageProfilVariableBindingObject Select(IDictionary keys)
        {
            // A null from the base passes through the reference cast as null.
            return (ParametrageProfilVariableBindingObject)base.Select(keys);
        }
        
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<ParametrageProfilVariableBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
        {
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll(delegate(UbiDataBindingObject item)
            {
                return (ParametrageProfilVariableBindingObject)item;
            });
        }
    }

}
