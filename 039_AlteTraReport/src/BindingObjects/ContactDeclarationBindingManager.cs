/*
 * Manager that wraps contact-declaration model objects in ContactDeclarationBindingObject
 * instances and looks them up by InstanceId through PaieMainManager.DeclarationsManager. Select
 * and SelectObjects narrow the base results to that wrapper type for data-source binding.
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
    public class ContactDeclarationBindingManager : PersonneBindingManager
    {
        public ContactDeclarationBindingManager() : base()
        { }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject bindingObject = new ContactDeclarationBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(ContactDeclarationBindingObject); }
        }

        /// <summary>
        /// Returns null when the InstanceId key is absent. When it is present, its value must be a
        /// boxed Guid, because the unboxing cast throws on any other type and on null.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationsManager.GetContactDeclaration(instanceId);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<ContactDeclarationBindingObject> SelectObjects()
        {
            // ConvertAll casts every item, so a base result holding any other binding type makes
            // it throw InvalidCastException.
            return base.SelectObjects().ConvertAll(item => (ContactDeclarationBindingObject)item);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new ContactDeclarationBindingObject Select(IDictionary keys)
        {
            // "new" hides the base Select rather than overriding it, so only callers holding this
            // type get the typed result. A null base result stays null through the cast.
            return (ContactDeclarationBindingObject)(base.Select(keys));
        }
    }
}
