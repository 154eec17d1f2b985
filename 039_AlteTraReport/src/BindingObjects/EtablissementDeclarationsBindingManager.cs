/*
 * Manager that wraps establishment-declarations model objects in
 * EtablissementDeclarationsBindingObject instances and loads them by InstanceId through
 * PaieMainManager.DeclarationsManager. Select and SelectObjects return results already narrowed to
 * that wrapper type for data-source binding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ComponentModel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
    public class EtablissementDeclarationsBindingManager : PaieDataBindingManager
    {
        public EtablissementDeclarationsBindingManager() : base()
        { }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject bindingObject = new EtablissementDeclarationsBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(EtablissementDeclarationsBindingObject); }
        }

        /// <summary>
        /// Returns null without the InstanceId key. The key's value must be a boxed Guid, otherwise
        /// the unboxing throws. The binding object repeats this same lookup in its own
        /// SelectObject.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationsManager.GetEtablissementDeclarations(instanceId);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<EtablissementDeclarationsBindingObject> SelectObjects()
        {
            // Every base item must be an EtablissementDeclarationsBindingObject, otherwise
            // ConvertAll throws InvalidCastException.
            return base.SelectObjects().ConvertAll(item => (EtablissementDeclarationsBindingObject)item);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new EtablissementDeclarationsBindingObject Select(IDictionary keys)
        {
            // Hides the base Select with "new"; a null base result passes through the cast as
            // null.
            return (EtablissementDeclarationsBindingObject)(base.Select(keys));
        }
    }
}
