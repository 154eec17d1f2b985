/*
 * Binds an ISalariePosteContratSocialHistorique business object for reports and exposes its parent
 * SalariePosteContratSocial as a link list of zero or one wrapper. Together with
 * SalariePosteContratSocialBindingObject.SalariePosteContratSocialHistoriques it gives navigation
 * in both directions. Each side builds new wrappers only one level deep, when it is read. Lookups
 * and creation go through PaieMainManager.SalariesManager, and the manager wraps transactables and
 * returns typed results keyed on InstanceId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AlteTra.Report.Data
{
    #region class SalariePosteContratSocialHistoriqueBindingObject
    /// <summary>
    /// Sealed wrapper over HistoriqueBindingObject, tied by its attributes to its manager and to
    /// the factory name "ISalariePosteContratSocialHistorique".
    /// </summary>
    [Serializable]
    [global::Valdera.Kernel.DataBinding.UbiDataBindingManagerType(typeof(SalariePosteContratSocialHistoriqueBindingManager))]
    [global::Valdera.Kernel.DataBinding.UbiDataBindingFactoryName("ISalariePosteContratSocialHistorique")]
    public sealed class SalariePosteContratSocialHistoriqueBindingObject : AlteTra.Report.Data.HistoriqueBindingObject
    {
        #region constructor

        public SalariePosteContratSocialHistoriqueBindingObject() : base()
        {
        }
        #endregion

        #region properties

#pragma warning disable 109
        /// <summary>
        /// Null when no object is bound or when it is not an ISalariePosteContratSocialHistorique,
        /// which leaves the link below empty.
        /// </summary>
        public new AlteTra.Model.Salaries.ISalariePosteContratSocialHistorique SalariePosteContratSocialHistoriqueInstance
        {
            get { return this.Transactable as AlteTra.Model.Salaries.ISalariePosteContratSocialHistorique; }
        }
#pragma warning restore

        /// <summary>
        /// Creates a new contract business object through
        /// SalariePosteContratSocialBindingObject.CreateObject, with no link back to this history
        /// entry.
        /// </summary>
        private SalariePosteContratSocialBindingObject NewSalariePosteContratSocial()
        {
            SalariePosteContratSocialBindingObject bindingObj = new SalariePosteContratSocialBindingObject();
            bindingObj.SetBusinessObject(bindingObj.CreateObject());
            return bindingObj;
        }

        public global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.SalariePosteContratSocialBindingObject> SalariePosteContratSocial
        {
            get
            {
                // Adds one wrapper only when the instance has a parent contract; otherwise the
                // list stays empty.
                global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.SalariePosteContratSocialBindingObject> linkList = new  global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.SalariePosteContratSocialBindingObject>(new global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.SalariePosteContratSocialBindingObject>.NewDataBindingObject(this.NewSalariePosteContratSocial));
                global::AlteTra.Model.Salaries.ISalariePosteContratSocial item = this.SalariePosteContratSocialHistoriqueInstance?.SalariePosteContratSocial ?? null;
                if (item != null)
                {
                    SalariePosteContratSocialBindingObject bindingObj = new SalariePosteContratSocialBindingObject();
                    bindingObj.SetBusinessObject(item);
                    linkList.Add(bindingObj);
                }
                return linkList;
            }
        }
        #endregion

        /// <summary>
        /// Looks the entry up by "InstanceId" via GetSalariePosteContratSocialHistoriqueByPK. A
        /// missing key gives null, and a value that is not a Guid throws on unboxing.
        /// </summary>
        public override global::Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (!keys.Contains ("InstanceId")) return null;
            System.Guid instanceIdKey = ((System.Guid) keys["InstanceId"]);
            return PaieMainManager.SalariesManager.GetSalariePosteContratSocialHistoriqueByPK(instanceIdKey);

        }
        /// <summary>
        /// True only when the key is present and equals this InstanceId.
        /// </summary>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"] == this.InstanceId);
        }

        /// <summary>
        /// Called by NewSalariePosteContratSocialHistoriques on the contract binding, which then
        /// sets IdObjetPaie on the wrapper holding the result.
        /// </summary>
        public override global::Valdera.Kernel.Meta.UbiTransactable CreateObject ()
        {
            return PaieMainManager.SalariesManager.CreateSalariePosteContratSocialHistorique();
        }
    }
    #endregion

    #region BindingManager SalariePosteContratSocialHistoriqueBindingManager
    /// <summary>
    /// Provide method to manage SalariePosteContratSocialHistoriqueBindingObject implementation<br />
    /// Description : An object historized relative to SalariePosteContratSocial
    /// </summary>
    public class SalariePosteContratSocialHistoriqueBindingManager : AlteTra.Report.Data.HistoriqueBindingManager
    {
        public SalariePosteContratSocialHistoriqueBindingManager()
            : base()
        {
        }

        /// <summary>
        /// Wraps the transactable without a type check.
        /// </summary>
        public override  global::Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(global::Valdera.Kernel.Meta.UbiTransactable transactable )
        {
            SalariePosteContratSocialHistoriqueBindingObject bindingObject = new SalariePosteContratSocialHistoriqueBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(global::AlteTra.Report.Data.SalariePosteContratSocialHistoriqueBindingObject); }
        }

        /// <summary>
        /// Richieval d'un SalariePosteContratSocialHistoriqueBindingObject par la clef
        /// </summary>
        public override global::Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {

            // Same lookup and key rule as the binding object's SelectObject.
            if (!keys.Contains ("InstanceId")) return null;

            System.Guid instanceIdKey = ((System.Guid) keys["InstanceId"]);
            return PaieMainManager.SalariesManager.GetSalariePosteContratSocialHistoriqueByPK(instanceIdKey);

        }

        /// <summary>
        /// Récuperation de tous les SalariePosteContratSocialHistorique
        /// </summary>
        [global::System.ComponentModel.DataObjectMethod(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public new List<SalariePosteContratSocialHistoriqueBindingObject> SelectObjects()
        {
            // Casts each base result; an item of another type throws InvalidCastException.
            return base.SelectObjects().ConvertAll(item => (SalariePosteContratSocialHistoriqueBindingObject)item);
        }

        /// <summary>
        /// Récupération d'un SalariePosteContratSocialHistorique par la clef
        /// </summary>
        [global::System.ComponentModel.DataObjectMethod(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public new SalariePosteContratSocialHistoriqueBindingObject Select(System.Collections.IDictionary keys)
        {
            // A null from base.Select is returned as null.
            return (SalariePosteContratSocialHistoriqueBindingObject)base.Select(keys);
        }
    }
    #endregion
}
