using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;

using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;

using System.ComponentModel;
using System.Reflection.Emit;
using static Valdera.Kernel.Domains.UbiCSharpEnum;

using AlteTra.Model;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.Parametres;
using AlteTra.Model.Salaries;

#if !TOTO
#endif
using BO = AlteTra.Report.BindingObjects;
namespace AlteTra.Report.BindingObjects
{
    [Serializable]
    [UbiDataBindingManagerType(typeof(SalariePosteCICEBindingManager))]
    [UbiDataBindingFactoryName("ISalariePosteCICE")]
    public sealed class SalariePosteCICEBindingObject : PaieDataBindingObject
    {
        public SalariePosteCICEBindingObject()
        {
        }
        public ISalariePosteCICE SalariePosteCICEInstance
        {
            get
            {
                ISalariePosteCICE toReturn = this.Transactable as ISalariePosteCICE;
                return toReturn;
            }
        }
        public Guid IdSalariePoste
        {
            get
            {
    Guid toReturn = (SalariePosteCICEInstance == null ? System.Guid.Empty : SalariePosteCICEInstance.IdSalariePoste);
    return toReturn;
            }
            set
            {
                this.SalariePosteCICEInstance.IdSalariePoste = value;
            }
        }

        public ExcluCICE Exclu
        {
            get
            {
    ExcluCICE toReturn = (SalariePosteCICEInstance == null ? 0 : SalariePosteCICEInstance.Exclu);
    return toReturn;
            }
            set
            {
                this.SalariePosteCICEInstance.Exclu = value;
            }
        }

public string ExcluLocalizedLabel
{
   get
   {
      return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(this.Exclu);
   }
}
        public string NatureContratTravail
        {
            get
            {
    string toReturn = (SalariePosteCICEInstance == null ? "" : SalariePosteCICEInstance.NatureContratTravail ?? "");
    return toReturn;
            }
            set
            {
                this.SalariePosteCICEInstance.NatureContratTravail = value;
            }
        }

        public string IntituleContratTravail
        {
            get
            {
    string toReturn = (SalariePosteCICEInstance == null ? "" : SalariePosteCICEInstance.IntituleContratTravail ?? "");
    return toReturn;
            }
            set
            {
                this.SalariePosteCICEInstance.IntituleContratTravail = value;
            }
        }

        public SalariePosteCICEHistoriqueBindingObject NewSalariePosteCICEHistoriques()
        {
            var dataBindingObject = new SalariePosteCICEHistoriqueBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());

            dataBindingObject.IdObjetPaie = this.InstanceId;
    return dataBindingObject;
        }

        public UbiDataBindingLinkProperty<SalariePosteCICEHistoriqueBindingObject> SalariePosteCICEHistoriques
        {
            get
            {
                UbiDataBindingLinkProperty<SalariePosteCICEHistoriqueBindingObject> toReturn = new UbiDataBindingLinkProperty<SalariePosteCICEHistoriqueBindingObject>(this.NewSalariePosteCICEHistoriques);
                UbiList<ISalariePosteCICEHistorique> tmpValues =SalariePosteCICEInstance == null ? null : SalariePosteCICEInstance.SalariePosteCICEHistoriques;
                if (tmpValues != null)
                {
                    foreach (ISalariePosteCICEHistorique tmpValue in tmpValues)
                    {
                        SalariePosteCICEHistoriqueBindingObject extractedBindingObject = new SalariePosteCICEHistoriqueBindingObject();
                        extractedBindingObject.SetBusinessObject(tmpValue);
                        toReturn.Add(extractedBindingObject);
                    }
                }
                return toReturn;
            }
        }

        private SalariePosteBindingObject NewSalariePoste()
        {
            SalariePosteBindingObject newSalariePosteBindingObject = new SalariePosteBindingObject();
            newSalariePosteBindingObject.SetBusinessObject(newSalariePosteBindingObject.CreateObject());

            return newSalariePosteBindingObject;
        }

        public UbiDataBindingLinkProperty<SalariePosteBindingObject> SalariePoste
        {
            get
            {
                UbiDataBindingLinkProperty<SalariePosteBindingObject> toReturn = new UbiDataBindingLinkProperty<SalariePosteBindingObject>(this.NewSalariePoste);
                ISalariePoste tmpValue = (SalariePosteCICEInstance == null ? null : SalariePosteCICEInstance.SalariePoste);
                if (tmpValue != null)
                {
                    SalariePosteBindingObject extractedBindingObject = new SalariePosteBindingObject();
                    extractedBindingObject.SetBusinessObject(tmpValue);
                    toReturn.Add(extractedBindingObject);
                }
                return toReturn;
            }
        }



        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            Guid instanceId = (Guid)(keys["InstanceId"]);
            return PaieMainManager.DeclarationCICEManager.GetSalariePosteCICEbyPK(instanceId);
        }


        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"] == this.InstanceId);
        }

        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationCICEManager.CreateSalariePosteCICE();
        }
    }
    public class SalariePosteCICEBindingManager : PaieDataBindingManager
    {
        public SalariePosteCICEBindingManager()
        {
        }
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            var bindingObject = new SalariePosteCICEBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(SalariePosteCICEBindingObject); }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            Guid instanceId = (Guid)(keys["InstanceId"]);

            return PaieMainManager.DeclarationCICEManager.GetSalariePosteCICEbyPK(instanceId);
        }

        [ System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
    public System.Collections.Generic.List<SalariePosteCICEBindingObject> SelectObjects(
    )
    {
      return base.SelectObjects().ConvertAll<SalariePosteCICEBindingObject>(delegate (Valdera.Kernel.DataBinding.UbiDataBindingObject item)
        {
      return (SalariePosteCICEBindingObject)item;
        });
    }
        [ System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
    public SalariePosteCICEBindingObject Select(
    System.Collections.IDictionary keys)
    {
      return (SalariePosteCICEBindingObject)base.Select(keys);
    }
    }
}
