/*
 * Binds an ISalarieFinContratDSN model object on top of the base event binding and adds its
 * contract id, flag, date and former SIRET and contract-number fields. Properties read through
 * SalarieFinContratDSNInstance with the same null-to-fallback rule as the base class, and dates
 * are converted between UbiDate and DateTime? in both directions. New model objects come from
 * DeclarationDSNManager.CreateSalarieFinContratDSN, and lookups come from
 * GetSalarieFinContratDSNByPK. SalarieFinContratDSNBindingManager builds this type directly
 * instead of going through the base factory dispatch.
 */
using System;
using System.Collections;

using System.ComponentModel;
using System.Data;

using System.Collections.Generic;


using AlteTra.Model.DeclarationDSN;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;









namespace AlteTra.Report.BindingObjects
{
#pragma warning disable

    [System.SerializableAttribute()]
    [Valdera.Kernel.DataBinding.UbiDataBindingManagerTypeAttribute(typeof(SalarieFinContratDSNBindingManager))]
    [Valdera.Kernel.DataBinding.UbiDataBindingFactoryNameAttribute("ISalarieFinContratDSN")]
    public sealed class SalarieFinContratDSNBindingObject : SalarieEvenementDSNBindingObject
    {

        public SalarieFinContratDSNBindingObject()
        {
        }



        /// <summary>
        /// Null when nothing is bound or the bound object does not implement ISalarieFinContratDSN;
        /// the inherited properties still read through their own base cast.
        /// </summary>
        public AlteTra.Model.DeclarationDSN.ISalarieFinContratDSN SalarieFinContratDSNInstance
        {
            get
            { return this.Transactable as AlteTra.Model.DeclarationDSN.ISalarieFinContratDSN; }
        }



        public System.Guid IdSalarieContratTravailDSN
        {
            get { return this.SalarieFinContratDSNInstance?.IdSalarieContratTravailDSN ?? System.Guid.Empty; }
            set { this.SalarieFinContratDSNInstance.IdSalarieContratTravailDSN = value; }
        }

        public bool FinContratUnique
        {
            get { return this.SalarieFinContratDSNInstance?.FinContratUnique ?? bool.Parse("False"); }
            set { this.SalarieFinContratDSNInstance.FinContratUnique = value; }
        }

        public DateTime? DateMoisPrincipalDSN
        {
            // When nothing is bound, the ?. chain makes the whole expression null, so the getter
            // returns null rather than a fallback date; the setter passes a null DateTime? to
            // UbiDate.FromNullableDateTime.
            get { return this.SalarieFinContratDSNInstance?.DateMoisPrincipalDSN.ToNullableDateTime(); }
            set { this.SalarieFinContratDSNInstance.DateMoisPrincipalDSN = UbiDate.FromNullableDateTime(value); }
        }

        public string AncienSiretEtabFCTU
        {
            get { return this.SalarieFinContratDSNInstance?.AncienSiretEtabFCTU ?? ""; }
            set { this.SalarieFinContratDSNInstance.AncienSiretEtabFCTU = value; }
        }



        public string AncienNumeroContratFCTU
        {
            get { return this.SalarieFinContratDSNInstance?.AncienNumeroContratFCTU ?? ""; }
            set { this.SalarieFinContratDSNInstance.AncienNumeroContratFCTU = value; }
        }




        /// <summary>
        /// Resolves the key with GetSalarieFinContratDSNByPK instead of the base event lookup. A
        /// missing key returns null, and a non-Guid value makes the cast throw.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            System.Guid id = (System.Guid)keys["InstanceId"];

            return PaieMainManager.DeclarationDSNManager.GetSalarieFinContratDSNByPK(id);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == this.InstanceId;
        }

        /// <summary>
        /// Supplies a new model object of this kind from DeclarationDSNManager when a blank binding
        /// object needs one.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDSNManager.CreateSalarieFinContratDSN();
        }
    }

    public class SalarieFinContratDSNBindingManager : SalarieEvenementDSNBindingManager
    {

        public SalarieFinContratDSNBindingManager()
        {
        }

        /// <summary>
        /// Skips the base interface dispatch and does no type check: the transactable is attached
        /// to a SalarieFinContratDSNBindingObject whatever its type.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject item = new SalarieFinContratDSNBindingObject();
            item.SetBusinessObject(transactable);
            return item;
        }

        public override System.Type DataBindingObjectType
        {
            get { return typeof(SalarieFinContratDSNBindingObject); }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            System.Guid id = (System.Guid)keys["InstanceId"];

            return PaieMainManager.DeclarationDSNManager.GetSalarieFinContratDSNByPK(id);
        }

        /// <summary>
        /// base.SelectObjects() here is the parent manager's typed list, hence the
        /// SalarieEvenementDSNBindingObject parameter. The true flag marks this as the default
        /// select method for design-time data source tools.
        /// </summary>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<SalarieFinContratDSNBindingObject> SelectObjects()
        {
            return base.SelectObjects().ConvertAll(
                delegate (SalarieEvenementDSNBindingObject item)
                {
                    return (SalarieFinContratDSNBindingObject)item;
                }
            );
        }

        /// <summary>
        /// The base Select returns an event binding object, and this cast throws if that object is
        /// of another event subclass.
        /// </summary>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public SalarieFinContratDSNBindingObject Select(IDictionary keys)
        {
            return (SalarieFinContratDSNBindingObject)base.Select(keys);
        }

    }
#pragma warning restore
}
