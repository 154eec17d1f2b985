/*
 * Serves DSIJArret records to data-bound controls. Queries go through
 * PaieMainManager.DeclarationDSIJManager, and NewBindingObject wraps each returned model object in
 * a DSIJArretBindingObject. The overrides supply the full list, a filtered and sorted list, a key
 * lookup and the wrapping. The three public methods tagged with DataObjectMethod hide the
 * inherited untyped versions with new and cast their results to DSIJArretBindingObject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model;

namespace AlteTra.Report.BindingObjects
{
    public class DSIJArretBindingManager : PaieDataBindingManager
    {
        public DSIJArretBindingManager()
        { }

        public override UbiCollection AllObjects()
        {
            return PaieMainManager.DeclarationDSIJManager.GetAllDSIJArrets();
        }

        public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
        {
            // The wrapper is built empty and the model object is attached afterwards; if the
            // transactable is not an IDSIJArret, the wrapper's getters fall back to their empty
            // defaults.
            UbiDataBindingObject dbObject = new DSIJArretBindingObject();
            dbObject.SetBusinessObject(transactable);
            return dbObject;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(DSIJArretBindingObject); }
        }

        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // The filter and sort expression are passed straight through; the middle argument is
            // always an empty string.
            return PaieMainManager.DeclarationDSIJManager.GetDSIJArrets(suchThat, string.Empty, sortExpression);
        }

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Without an InstanceId key the lookup is skipped and null is returned; a key holding
            // anything other than a Guid throws InvalidCastException at the unboxing cast.
            if (!(keys.Contains("InstanceId")))
            {
                return null;
            }
            System.Guid guidcleDSIJArret = (System.Guid)(keys["InstanceId"]);
            return PaieMainManager.DeclarationDSIJManager.GetDSIJArretByPK(guidcleDSIJArret);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<DSIJArretBindingObject> SelectObjects()
        {
            return base.SelectObjects().ConvertAll<DSIJArretBindingObject>(delegate(UbiDataBindingObject item) { return (DSIJArretBindingObject)item; });
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new DSIJArretBindingObject Select(System.Collections.IDictionary keys)
        {
            // A null result from the base passes through the cast unchanged.
            return (DSIJArretBindingObject)(base.Select(keys));
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<DSIJArretBindingObject> SelectObjectsSuchThat(System.Collections.IDictionary values, string sortExpression)
        {
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll <DSIJArretBindingObject>(delegate(UbiDataBindingObject item) { return (DSIJArretBindingObject)item; });
        }

    }
}
