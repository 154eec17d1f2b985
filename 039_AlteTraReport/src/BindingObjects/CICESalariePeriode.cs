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
    [UbiDataBindingManagerType(typeof(CICESalariePeriodeBindingManager))]
    [UbiDataBindingFactoryName("ICICESalariePeriode")]
    public sealed class CICESalariePeriodeBindingObject : PaieDataBindingObject
    {
        public CICESalariePeriodeBindingObject()
        {
        }
        public ICICESalariePeriode CICESalariePeriodeInstance
        {
            get
            {
                ICICESalariePeriode toReturn = this.Transactable as ICICESalariePeriode;
                return toReturn;
            }
        }
        public Guid IdCICESalarie
        {
            get
            {
    Guid toReturn = (CICESalariePeriodeInstance == null ? System.Guid.Empty : CICESalariePeriodeInstance.IdCICESalarie);
    return toReturn;
            }
            set
            {
                this.CICESalariePeriodeInstance.IdCICESalarie = value;
            }
        }

        public DateTime? DateDebut
        {
            get
            {
    DateTime? toReturn = (CICESalariePeriodeInstance == null ? null : Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(CICESalariePeriodeInstance.DateDebut));
    return toReturn;
            }
            set
            {
                this.CICESalariePeriodeInstance.DateDebut = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }

        public DateTime? DateFin
        {
            get
            {
    DateTime? toReturn = (CICESalariePeriodeInstance == null ? null : Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(CICESalariePeriodeInstance.DateFin));
    return toReturn;
            }
            set
            {
                this.CICESalariePeriodeInstance.DateFin = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }

        public int? PourcentagePresence
        {
            get
            {
    int? toReturn = (CICESalariePeriodeInstance == null ? null : CICESalariePeriodeInstance.PourcentagePresence);
    return toReturn;
            }
            set
            {
                this.CICESalariePeriodeInstance.PourcentagePresence = value;
            }
        }

        public int? IdentifiantMemePeriode
        {
            get
            {
    int? toReturn = (CICESalariePeriodeInstance == null ? null : CICESalariePeriodeInstance.IdentifiantMemePeriode);
    return toReturn;
            }
            set
            {
                this.CICESalariePeriodeInstance.IdentifiantMemePeriode = value;
            }
        }

        public bool Exclu
        {
            get
            {
    bool toReturn = (CICESalariePeriodeInstance == null ? false : CICESalariePeriodeInstance.Exclu);
    return toReturn;
            }
            set
            {
                this.CICESalariePeriodeInstance.Exclu = value;
            }
        }

        private CICESalarieBindingObject NewCICESalarie()
        {
            CICESalarieBindingObject newCICESalarieBindingObject = new CICESalarieBindingObject();
            newCICESalarieBindingObject.SetBusinessObject(newCICESalarieBindingObject.CreateObject());

            return newCICESalarieBindingObject;
        }

        public UbiDataBindingLinkProperty<CICESalarieBindingObject> CICESalarie
        {
            get
            {
                UbiDataBindingLinkProperty<CICESalarieBindingObject> toReturn = new UbiDataBindingLinkProperty<CICESalarieBindingObject>(this.NewCICESalarie);
                ICICESalarie tmpValue = (CICESalariePeriodeInstance == null ? null : CICESalariePeriodeInstance.CICESalarie);
                if (tmpValue != null)
                {
                    CICESalarieBindingObject extractedBindingObject = new CICESalarieBindingObject();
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
            return PaieMainManager.DeclarationCICEManager.GetCICESalariePeriodeByPK(instanceId);
        }


        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"] == this.InstanceId);
        }

        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationCICEManager.CreateCICESalariePeriode();
        }
    }
    public class CICESalariePeriodeBindingManager : PaieDataBindingManager
    {
        public CICESalariePeriodeBindingManager()
        {
        }
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            var bindingObject = new CICESalariePeriodeBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(CICESalariePeriodeBindingObject); }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            Guid instanceId = (Guid)(keys["InstanceId"]);

            return PaieMainManager.DeclarationCICEManager.GetCICESalariePeriodeByPK(instanceId);
        }

        [ System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
    public System.Collections.Generic.List<CICESalariePeriodeBindingObject> SelectObjects(
    )
    {
      return base.SelectObjects().ConvertAll<CICESalariePeriodeBindingObject>(delegate (Valdera.Kernel.DataBinding.UbiDataBindingObject item)
        {
      return (CICESalariePeriodeBindingObject)item;
        });
    }
        [ System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
    public CICESalariePeriodeBindingObject Select(
    System.Collections.IDictionary keys)
    {
      return (CICESalariePeriodeBindingObject)base.Select(keys);
    }
    }
}
