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
