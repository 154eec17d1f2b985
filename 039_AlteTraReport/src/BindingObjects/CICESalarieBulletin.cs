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
    [UbiDataBindingManagerType(typeof(CICESalarieBulletinBindingManager))]
    [UbiDataBindingFactoryName("ICICESalarieBulletin")]
    public sealed class CICESalarieBulletinBindingObject : PaieDataBindingObject
    {
        public CICESalarieBulletinBindingObject()
        {
        }
        public ICICESalarieBulletin CICESalarieBulletinInstance
        {
            get
            {
                ICICESalarieBulletin toReturn = this.Transactable as ICICESalarieBulletin;
                return toReturn;
            }
        }
        public Guid IdCICESalarie
        {
            get
            {
    Guid toReturn = (CICESalarieBulletinInstance == null ? System.Guid.Empty : CICESalarieBulletinInstance.IdCICESalarie);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.IdCICESalarie = value;
            }
        }

        public decimal? Brut
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.Brut);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.Brut = value;
            }
        }

        public decimal? BrutMois
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.BrutMois);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.BrutMois = value;
            }
        }

        public decimal? BrutProjection
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.BrutProjection);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.BrutProjection = value;
            }
        }

        public decimal? SMICSalarie
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.SMICSalarie);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.SMICSalarie = value;
            }
        }

        public decimal? SMICHoraire
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.SMICHoraire);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.SMICHoraire = value;
            }
        }

        public decimal? NombreHeures
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.NombreHeures);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.NombreHeures = value;
            }
        }

        public decimal? HoraireMois
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.HoraireMois);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.HoraireMois = value;
            }
        }

        public decimal? HoraireBase
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.HoraireBase);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.HoraireBase = value;
            }
        }

        public decimal? CoefficientAbsences
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.CoefficientAbsences);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.CoefficientAbsences = value;
            }
        }

        public decimal? SalairePercuAvecAbsence
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.SalairePercuAvecAbsence);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.SalairePercuAvecAbsence = value;
            }
        }

        public decimal? SalairePercuSansAbsence
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.SalairePercuSansAbsence);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.SalairePercuSansAbsence = value;
            }
        }

        public decimal? HoraireProjection
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.HoraireProjection);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.HoraireProjection = value;
            }
        }

        public decimal? MajorationHrsMois
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.MajorationHrsMois);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.MajorationHrsMois = value;
            }
        }

        public decimal? MajorationHrsProjection
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.MajorationHrsProjection);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.MajorationHrsProjection = value;
            }
        }

        public decimal? MasseSalariale
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.MasseSalariale);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.MasseSalariale = value;
            }
        }

        public decimal? Remuneration
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.Remuneration);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.Remuneration = value;
            }
        }

        public decimal? RemunerationMois
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.RemunerationMois);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.RemunerationMois = value;
            }
        }

        public decimal? RemunerationProjection
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.RemunerationProjection);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.RemunerationProjection = value;
            }
        }

        public decimal? TauxAbattement
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.TauxAbattement);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.TauxAbattement = value;
            }
        }

        public decimal? BrutAbattu
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.BrutAbattu);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.BrutAbattu = value;
            }
        }

        public decimal? BrutNonAbattu
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.BrutNonAbattu);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.BrutNonAbattu = value;
            }
        }

        public decimal? AideEtat
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.AideEtat);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.AideEtat = value;
            }
        }

        public decimal? RegulBrut
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.RegulBrut);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.RegulBrut = value;
            }
        }

        public decimal? RegulNombreHeures
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.RegulNombreHeures);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.RegulNombreHeures = value;
            }
        }

        public decimal? RegulRemuneration
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.RegulRemuneration);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.RegulRemuneration = value;
            }
        }

        public TypeValeurCICE TypeValeur
        {
            get
            {
    TypeValeurCICE toReturn = (CICESalarieBulletinInstance == null ? 0 : CICESalarieBulletinInstance.TypeValeur);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.TypeValeur = value;
            }
        }

public string TypeValeurLocalizedLabel
{
   get
   {
      return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(this.TypeValeur);
   }
}
        public DateTime? DateDebutBulletin
        {
            get
            {
    DateTime? toReturn = (CICESalarieBulletinInstance == null ? null : Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(CICESalarieBulletinInstance.DateDebutBulletin));
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.DateDebutBulletin = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }

        public DateTime? DateFinBulletin
        {
            get
            {
    DateTime? toReturn = (CICESalarieBulletinInstance == null ? null : Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(CICESalarieBulletinInstance.DateFinBulletin));
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.DateFinBulletin = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }

        public DateTime? DateValiditeBulletin
        {
            get
            {
    DateTime? toReturn = (CICESalarieBulletinInstance == null ? null : Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(CICESalarieBulletinInstance.DateValiditeBulletin));
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.DateValiditeBulletin = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }

        public int? NumeroBulletin
        {
            get
            {
    int? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.NumeroBulletin);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.NumeroBulletin = value;
            }
        }

        public decimal? Ex2012Brut
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.Ex2012Brut);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.Ex2012Brut = value;
            }
        }

        public decimal? Ex2012NombreHeures
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.Ex2012NombreHeures);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.Ex2012NombreHeures = value;
            }
        }

        public decimal? Ex2012Remuneration
        {
            get
            {
    decimal? toReturn = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.Ex2012Remuneration);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.Ex2012Remuneration = value;
            }
        }

        public bool EstMoisRegularisation
        {
            get
            {
    bool toReturn = (CICESalarieBulletinInstance == null ? false : CICESalarieBulletinInstance.EstMoisRegularisation);
    return toReturn;
            }
            set
            {
                this.CICESalarieBulletinInstance.EstMoisRegularisation = value;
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
                ICICESalarie tmpValue = (CICESalarieBulletinInstance == null ? null : CICESalarieBulletinInstance.CICESalarie);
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
            return PaieMainManager.DeclarationCICEManager.GetCICESalarieBulletinByPK(instanceId);
        }


        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"] == this.InstanceId);
        }

        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationCICEManager.CreateCICESalarieBulletin();
        }
    }
    public class CICESalarieBulletinBindingManager : PaieDataBindingManager
    {
        public CICESalarieBulletinBindingManager()
        {
        }
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            var bindingObject = new CICESalarieBulletinBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(CICESalarieBulletinBindingObject); }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            Guid instanceId = (Guid)(keys["InstanceId"]);

            return PaieMainManager.DeclarationCICEManager.GetCICESalarieBulletinByPK(instanceId);
        }

        [ System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
    public System.Collections.Generic.List<CICESalarieBulletinBindingObject> SelectObjects(
    )
    {
      return base.SelectObjects().ConvertAll<CICESalarieBulletinBindingObject>(delegate (Valdera.Kernel.DataBinding.UbiDataBindingObject item)
        {
      return (CICESalarieBulletinBindingObject)item;
        });
    }
        [ System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
    public CICESalarieBulletinBindingObject Select(
    System.Collections.IDictionary keys)
    {
      return (CICESalarieBulletinBindingObject)base.Select(keys);
    }
    }
}
