/*
 * Binds one address history record of an etablissement and exposes the address it points to as a
 * link property of EtablissementAdresseBindingObject. CreateObject and SelectObject get the
 * history business object from the dossier manager. The link property is rebuilt from the wrapped
 * business object on every read.
 */
namespace AlteTra.Report.BindingObjects
{
    using AlteTra.Model.Dossier;
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Meta;

    [UbiDataBindingFactoryName("IEtablissementAdresseHistorique"), UbiDataBindingManagerType(typeof(EtablissementAdresseHistoriqueBindingManager)), Serializable]
    public sealed class EtablissementAdresseHistoriqueBindingObject : HistoriqueBindingObject
    {
        /// <summary>
        /// Passed to the link property as its NewDataBindingObject callback. It creates a new
        /// address business object through the binding object's own CreateObject and attaches it
        /// before returning.
        /// </summary>
        private EtablissementAdresseBindingObject NewEtablissementAdresse()
        {
            EtablissementAdresseBindingObject objA = new EtablissementAdresseBindingObject();
            objA.SetBusinessObject(objA.CreateObject());
            return objA;
        }

        public override UbiTransactable CreateObject() => 
            PaieMainManager.DossierManager.CreateEtablissementAdresseHistorique();

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            return PaieMainManager.DossierManager.GetEtablissementAdresseHistoriqueByPK((Guid) keys["InstanceId"]);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values) => 
            (values.Contains("InstanceId") && (((Guid) values["InstanceId"]) == base.InstanceId));

        public UbiDataBindingLinkProperty<EtablissementAdresseBindingObject> EtablissementAdresse
        {
            get
            {
                // A new link property is built on every read. It holds no item when no history
                // object or no address is attached, and one item wrapping the current address
                // otherwise.
                UbiDataBindingLinkProperty<EtablissementAdresseBindingObject> property1 = new UbiDataBindingLinkProperty<EtablissementAdresseBindingObject>(new UbiDataBindingLinkProperty<EtablissementAdresseBindingObject>.NewDataBindingObject(this.NewEtablissementAdresse));
                if (this.EtablissementAdresseHistoriqueInstance?.EtablissementAdresse != null)
                {
                    EtablissementAdresseBindingObject item = new EtablissementAdresseBindingObject();
                    item.SetBusinessObject(this.EtablissementAdresseHistoriqueInstance.EtablissementAdresse);
                    property1.Add(item);
                }
                return property1;
            }
        }

        /// <summary>
        /// Null when no business object is attached or it is not an address history, which the link
        /// getter covers with the ?. operator.
        /// </summary>
        public IEtablissementAdresseHistorique EtablissementAdresseHistoriqueInstance =>
            (base.Transactable as IEtablissementAdresseHistorique);
    }
}
