/*
 * Binding manager for Parametres objects, where the concrete binding type depends on the business
 * object. Both empty and wrapping binding objects come from ParametresBindingObject factory
 * methods. Lookup by key is not supported, because SelectObject always throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;

using AlteTra.Model.Outils;

namespace AlteTra.Report.BindingObjects
{
    public class ParametresBindingManager : PaieDataBindingManager
    {
        public ParametresBindingManager()
        {
        }
        public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls)
        {
            // Passes the class metadata to ParametresBindingObject, which chooses the binding
            // object to create.
            return ParametresBindingObject.NewConcreteParametresBindingObject(cls);
        }
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The cast throws InvalidCastException for a transactable that is not IParametres,
            // before SetBusinessObject runs.
            UbiDataBindingObject bindingObject = ParametresBindingObject.NewConcreteBindingObject((IParametres)transactable);
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }
        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(ParametresBindingObject);
            }
        }
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Always throws UbiException, whatever keys are passed.
            throw new UbiException("Invalid call to ParametresBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing."); 
        }
        
        /// <summary>
        /// Unlike the other managers' select methods, these lack the isDefault flag, so they are
        /// not marked as the default select method.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public List<ParametresBindingObject> SelectObjects()
        {
            return base.SelectObjects().ConvertAll(item => (ParametresBindingObject)item);
        }
        [DataObjectMethod(DataObjectMethodType.Select)]
        public new ParametresBindingObject Select(IDictionary keys)
        {
            return (ParametresBindingObject)base.Select(keys);
        }
    }
}
