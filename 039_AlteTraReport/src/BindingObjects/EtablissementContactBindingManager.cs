/*
 * Manages binding objects for etablissement contacts, building on the person binding manager. The
 * Select methods cast the base manager's results to EtablissementContactBindingObject.
 * SelectObject looks a contact up by InstanceId through the dossier manager. NewBindingObject
 * attaches a given business object to a new binding object.
 */
namespace AlteTra.Report.BindingObjects
{
    using AlteTra.Model.Dossier;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Meta;

    public class EtablissementContactBindingManager : PersonneBindingManager
    {
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<EtablissementContactBindingObject> SelectObjects() => 
            (base.SelectObjects().ConvertAll<EtablissementContactBindingObject>(item => ((EtablissementContactBindingObject) item)));

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public EtablissementContactBindingObject Select(IDictionary keys) => 
            ((EtablissementContactBindingObject) base.Select(keys));

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject obj = new EtablissementContactBindingObject();
            obj.SetBusinessObject(transactable);
            return obj;
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Returns null without a lookup when "InstanceId" is missing. A non-Guid value there
            // throws on the cast.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            return PaieMainManager.DossierManager.GetEtablissementContactByPK((Guid) keys["InstanceId"]);
        }

        public override Type DataBindingObjectType =>
            typeof(EtablissementContactBindingObject);
    }
}
