/*
 * Manages binding objects for an etablissement's declaration parameter sets, which come in several
 * concrete kinds. The binding object type is abstract, so NewBindingObject and
 * NewEmptyBindingObject hand off to its static factories, which pick the concrete subclass from
 * the business object's class. SelectObject looks records up by InstanceId through the
 * declarations manager.
 */
namespace AlteTra.Report.BindingObjects
{
    using AlteTra.Model.Declarations;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Meta;

    public class ParametrageDeclarationEtablissementBindingManager : PaieDataBindingManager
    {
        /// <summary>
        /// These attributes omit the isDefault argument, so unlike the other managers' Select
        /// methods they are not marked as the default select method.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public List<ParametrageDeclarationEtablissementBindingObject> SelectObjects() => 
            (base.SelectObjects().ConvertAll<ParametrageDeclarationEtablissementBindingObject>(item => ((ParametrageDeclarationEtablissementBindingObject) item)));

        [DataObjectMethod(DataObjectMethodType.Select)]
        public ParametrageDeclarationEtablissementBindingObject Select(IDictionary keys) => 
            ((ParametrageDeclarationEtablissementBindingObject) base.Select(keys));

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The cast to IParametrageDeclarationEtablissement throws InvalidCastException for any
            // other transactable. The factory throws UbiException when the class matches no known
            // kind, and only after that is the business object attached.
            UbiDataBindingObject bindingObject = ParametrageDeclarationEtablissementBindingObject.NewConcreteBindingObject((IParametrageDeclarationEtablissement) transactable);
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        /// <summary>
        /// Builds a binding object of the concrete kind matching cls, with no business object
        /// attached and the same type mapping as NewBindingObject.
        /// </summary>
        public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls) => 
            ParametrageDeclarationEtablissementBindingObject.NewConcreteParametrageDeclarationEtablissementBindingObject(cls);

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            // A missing "InstanceId" gives null. Otherwise the Guid is passed to the declarations
            // manager's GetParametrageDeclarationEtablissementBySK.
            return PaieMainManager.DeclarationsManager.GetParametrageDeclarationEtablissementBySK((Guid) keys["InstanceId"]);
        }

        public override Type DataBindingObjectType =>
            typeof(ParametrageDeclarationEtablissementBindingObject);
    }
}
