/*
 * Binds a single employee DADSU rubrique line. On top of the shared ObjetPaieDADSURubrique
 * binding, it adds the owner id and a link back to the owning SalarieDADSU record. Reads fall back
 * to Guid.Empty when no business object is attached, and the owner link list is rebuilt on every
 * read. Lookup and creation use PaieMainManager.DeclarationDADSUManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;

namespace AlteTra.Report.BindingObjects
{
    [Serializable]
    [UbiDataBindingManagerType(typeof(SalarieDADSURubriqueBindingManager))]
    [UbiDataBindingFactoryName("ISalarieDADSURubrique")]
    public sealed class SalarieDADSURubriqueBindingObject : ObjetPaieDADSURubriqueBindingObject
    {
        #region Constructors

        public SalarieDADSURubriqueBindingObject()
            : base()
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Null when nothing is attached or the object is not an ISalarieDADSURubrique.
        /// </summary>
        public ISalarieDADSURubrique SalarieDADSURubriqueInstance
        {
            get { return Transactable as ISalarieDADSURubrique; }
        }

        public Guid IdSalarieDADSU
        {
            get { return SalarieDADSURubriqueInstance?.IdSalarieDADSU ?? Guid.Empty; }
            // The setter writes through the instance, so a business object must be attached first.
            // SalarieDADSUBindingObject.NewSalarieDADSURubriques follows that order before
            // stamping the owner id.
            set { SalarieDADSURubriqueInstance.IdSalarieDADSU = value; }
        }

        /// <summary>
        /// Creation callback for the owner link: it makes a new SalarieDADSU through its binding
        /// object's CreateObject and wraps it. IdSalarieDADSU on this line is left unchanged.
        /// </summary>
        private SalarieDADSUBindingObject NewSalarieDADSU()
        {
            SalarieDADSUBindingObject bindingObectNewLink = new SalarieDADSUBindingObject();
            bindingObectNewLink.SetBusinessObject(bindingObectNewLink.CreateObject());
            return bindingObectNewLink;
        }

        /// <summary>
        /// Holds zero or one item: the owning record when the instance has one, and none when the
        /// instance is missing.
        /// </summary>
        public UbiDataBindingLinkProperty<SalarieDADSUBindingObject> SalarieDADSU
        {
            get
            {
                UbiDataBindingLinkProperty<SalarieDADSUBindingObject> dataBindingList =
                new UbiDataBindingLinkProperty<SalarieDADSUBindingObject>(NewSalarieDADSU);
                ISalarieDADSU linkedBusObj = SalarieDADSURubriqueInstance?.SalarieDADSU;
                if (linkedBusObj != null)
                {
                    SalarieDADSUBindingObject bindingObj = new SalarieDADSUBindingObject();
                    bindingObj.SetBusinessObject(linkedBusObj);
                    dataBindingList.Add(bindingObj);
                }
                return dataBindingList;
            }
        }
        #endregion Properties

        #region UbiDataBindingObject implementation
        /// <summary>
        /// Returns null without an InstanceId entry; the entry must be a boxed Guid.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId")) return null;
            Guid InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueByPK(InstanceId);
        }

        /// <summary>
        /// A missing key gives false; otherwise the result is true only when the Guid equals this
        /// object's InstanceId.
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }

        /// <summary>
        /// SalarieDADSUBindingObject.NewSalarieDADSURubriques calls this to get the child it wraps
        /// and stamps.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDADSUManager.CreateSalarieDADSURubrique();
        }
        #endregion UbiDataBindingObject implementation
    }
}
