/*
 * Manages binding objects for the history of an etablissement's addresses, building on the history
 * binding manager. The typed Select methods cast the base manager's results to
 * EtablissementAdresseHistoriqueBindingObject. SelectObject looks a record up by its InstanceId
 * through the dossier manager. NewBindingObject wraps a given business object in a new binding
 * object.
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

    public class EtablissementAdresseHistoriqueBindingManager : HistoriqueBindingManager
    {
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<EtablissementAdresseHistoriqueBindingObject> SelectObjects() => 
            (base.SelectObjects().ConvertAll<EtablissementAdresseHistoriqueBindingObject>(item => ((EtablissementAdresseHistoriqueBindingObject) item)));

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public EtablissementAdresseHistoriqueBindingObject Select(IDictionary keys) => 
            ((EtablissementAdresseHistoriqueBindingObject) base.Select(keys));

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject obj = new EtablissementAdresseHistoriqueBindingObject();
            obj.SetBusinessObject(transactable);
            return obj;
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A key dictionary without "InstanceId" gives null without any lookup. The entry must
            // hold a Guid, or the cast fails.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            return PaieMainManager.DossierManager.GetEtablissementAdresseHistoriqueByPK((Guid) keys["InstanceId"]);
        }

        public override Type DataBindingObjectType =>
            typeof(EtablissementAdresseHistoriqueBindingObject);
    }
}
