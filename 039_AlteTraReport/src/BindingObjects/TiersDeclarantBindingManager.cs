/*
 * Serves the single declaring third party held by the declarations manager. SelectObject ignores
 * its keys and returns that one object. SelectSingleton wraps it in a binding object for data
 * sources that pass no key. The other Select methods cast the base manager's results to
 * TiersDeclarantBindingObject.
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

    public class TiersDeclarantBindingManager : TiersBindingManager
    {
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<TiersDeclarantBindingObject> SelectObjects() => 
            (base.SelectObjects().ConvertAll<TiersDeclarantBindingObject>(item => ((TiersDeclarantBindingObject) item)));

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public TiersDeclarantBindingObject Select(IDictionary keys) => 
            ((TiersDeclarantBindingObject) base.Select(keys));

        /// <summary>
        /// Returns null, not an empty binding object, when the declarations manager holds no third
        /// party.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public TiersDeclarantBindingObject SelectSingleton()
        {
            ITiersDeclarant transactable = PaieMainManager.DeclarationsManager.TiersDeclarant;
            if (transactable == null)
            {
                return null;
            }
            TiersDeclarantBindingObject objA = new TiersDeclarantBindingObject();
            objA.SetBusinessObject(transactable);
            return objA;
        }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject obj = new TiersDeclarantBindingObject();
            obj.SetBusinessObject(transactable);
            return obj;
        }

        /// <summary>
        /// The keys argument is not read, so any dictionary, including one without "InstanceId",
        /// selects the same object.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys) => 
            PaieMainManager.DeclarationsManager.TiersDeclarant;

        public override Type DataBindingObjectType =>
            typeof(TiersDeclarantBindingObject);
    }
}
