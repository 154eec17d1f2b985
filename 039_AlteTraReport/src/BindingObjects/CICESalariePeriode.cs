using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;

using Valdera.Kernel;
using Valdera.Kernel.SystemEnvironment;
using Valdera.Kernel.Gui;
using Valdera.Kernel.Gui.Skin.AsItemPatternAlternation;
using Valdera.Kernel.Meta;
using Valdera.Kernel.BusinessRule;
using Valdera.Kernel.BizTrans;
using Valdera.Kernel.BizTrans.Command;
using Valdera.Kernel.Query;
using Valdera.Kernel.Extensibility.Serialization.Xml;
using Valdera.Kernel.InstanceModel;
using Valdera.Kernel.Runtime;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataAccess.LogicalDataAccess;
using Valdera.Kernel.DataAccess.ObjectDataAccess.Cache;
using Valdera.Kernel.Extensibility.Serialization;
using Valdera.Kernel.DataBinding;

using System.ComponentModel;
using System.Reflection.Emit;
using Valdera.Kernel.Retrofit;
using Ubiquis.CSharpReflectionEmit;
using Valdera.Kernel.DataAccess.ObjectDataAccess;
using Valdera.Kernel.DataAccess.LogicalDataAccess.Creators;
using Valdera.Kernel.Domains.UbiCSharpEnum;
using Valdera.Kernel.Domains.UbiCSharpEnum.Core;
using Valdera.Kernel.Domains.UbiCSharpEnum.Attributes;

using AlteTra.BusinessRule;
using AlteTra.Model;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.Absences;
using AlteTra.Model.CalculDernierJourTravaille;
using AlteTra.Model.CalculSurMinima;
using AlteTra.Model.Constantes;
using AlteTra.Model.Contrats;
using AlteTra.Model.DADSU;
using AlteTra.Model.DeclarationSocialeFiscale;
using AlteTra.Model.Entreprises;
using AlteTra.Model.Gestion;
using AlteTra.Model.InformationMensuelle;
using AlteTra.Model.InformationsLegales;
using AlteTra.Model.Institutions;
using AlteTra.Model.Metier;
using AlteTra.Model.OrganismeAssocie;
using AlteTra.Model.Parametres;
using AlteTra.Model.PeriodeProposition;
using AlteTra.Model.ReductionGenerale;
using AlteTra.Model.Referential;
using AlteTra.Model.ReferentialLibrary;
using AlteTra.Model.Releve;
using AlteTra.Model.Salaries;
using AlteTra.Model.Salaries.Bulletins;
using AlteTra.Model.Salaries.Messages;
using AlteTra.Model.SalaryManagement.ClotureBulletin;
using AlteTra.Model.SantePrevoyance;
using AlteTra.Model.ServiceRendu;
using AlteTra.Model.TPE;
using AlteTra.Model.Tablature.Operations;
using AlteTra.Model.TiersPayeurs;
using AlteTra.Model.TransfertSalarie;
using AlteTra.Model.UnitePhysiqueService;
using AlteTra.Model.Utils;
using AlteTra.Model.VariablesCalculees;
using AlteTra.Model.Virements;

using AlteTra.Report.Atoms;
using AlteTra.Report.Caches;
using AlteTra.Report.DataObject;
using AlteTra.Report.Report;
using AlteTra.Report.Utils;
#if !TOTO
using Sage.Provisions.Model;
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
