/*
 * Adapts a DSN establishment contribution model object to the Valdera data-binding layer. The
 * binding object reads and writes the wrapped ICotisationEtablissementDSN through Transactable.
 * Its scalar properties fall back to fixed defaults when nothing is wrapped. Its linked entities
 * come back as link collections holding at most one wrapper, and the name columns read from those.
 * The manager builds binding objects around transactables and retypes the base class's select
 * results. Lookup by the "InstanceId" key goes through PaieMainManager.DeclarationDSNManager in
 * both classes.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// The attributes register CotisationEtablissementDSNBindingManager as this object's manager
    /// and "ICotisationEtablissementDSN" as its factory name.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(CotisationEtablissementDSNBindingManager))]
    [UbiDataBindingFactoryName("ICotisationEtablissementDSN")]
    public sealed class CotisationEtablissementDSNBindingObject : PaieDataBindingObject
    {

        #region public CotisationEtablissementDSNBindingObject()
        public CotisationEtablissementDSNBindingObject ()
        {
        }
        #endregion


        #region calc cols

        /// <summary>
        /// Returns the linked establishment's RaisonSociale only when the Etablissement collection
        /// holds exactly one item. That collection is empty when no instance is wrapped or no
        /// establishment is linked, and the property then returns "". Each read rebuilds the
        /// collection through the Etablissement getter.
        /// </summary>
        public string NomEtablissement
        {
            get
            {
                if (Etablissement.Count != 1)
                    return "";
                return Etablissement.SingleItem.RaisonSociale;
            }
        }

        /// <summary>
        /// Same single-item rule as NomEtablissement, applied to the linked CaisseExterne and its
        /// RaisonSociale.
        /// </summary>
        public string NomCaisseCotisation
        {
            get
            {
                if (CaisseExterne.Count != 1)
                    return "";
                return CaisseExterne.SingleItem.RaisonSociale;
            }
        }
		
        /// <summary>
        /// Same single-item rule, but it reads the contract's Name rather than a RaisonSociale.
        /// </summary>
        public string NomContratCotisation
        {
            get
            {
                if (EtablissementContratExterne.Count != 1)
                    return "";
                return EtablissementContratExterne.SingleItem.Name;
            }
        }

        /// <summary>
        /// Plain auto-property held on the binding object itself. Unlike the properties below, it
        /// is never read from or written to the wrapped instance.
        /// </summary>
        public string Reference
        {
            get; set;
        }

        #endregion


        #region properties
	
        /// <summary>
        /// The `as` cast yields null when Transactable is unset or has another type. Every getter
        /// below checks for that null before reading the instance.
        /// </summary>
        public AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN CotisationEtablissementDSNInstance
        {
            get { return Transactable as AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN; }
        }
	
        /// <summary>
        /// Getters return a default when no instance is wrapped, here Guid.Empty. Setters
        /// dereference the instance directly, so a write requires a wrapped instance. The same
        /// pattern repeats for every scalar property below.
        /// </summary>
        public System.Guid IdEtablissement
        {
            get
            {
                return CotisationEtablissementDSNInstance == null ? System.Guid.Empty : CotisationEtablissementDSNInstance.IdEtablissement;
            }
            set
            {
                CotisationEtablissementDSNInstance.IdEtablissement = value;
            }
        }
	
        /// <summary>
        /// The fallback here is 1, not 0, so an unwrapped object reports fraction number 1.
        /// </summary>
        public int NumeroFraction
        {
            get
            {
                return CotisationEtablissementDSNInstance == null ? 1 : CotisationEtablissementDSNInstance.NumeroFraction;
            }
            set
            {
                CotisationEtablissementDSNInstance.NumeroFraction = value;
            }
        }
	
        /// <summary>
        /// Nullable, so the fallback is null rather than an enum value.
        /// </summary>
        public System.Nullable<RegimeDeclarationDSN> Regime
        {
            get
            {
                return CotisationEtablissementDSNInstance == null ? null : CotisationEtablissementDSNInstance.Regime;
            }
            set
            {
                CotisationEtablissementDSNInstance.Regime = value;
            }
        }
        /// <summary>
        /// The label is looked up from the current Regime value through the enum domain, so it
        /// follows Regime, including its fallback.
        /// </summary>
        public string RegimeLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(Regime); }
        }
	
        public System.Guid IdContratExterne
        {
            get
            {
                return CotisationEtablissementDSNInstance == null ? System.Guid.Empty : CotisationEtablissementDSNInstance.IdContratExterne;
            }
            set
            {
                CotisationEtablissementDSNInstance.IdContratExterne = value;
            }
        }
	
        /// <summary>
        /// Dates pass through the ToNullableDateTime and FromNullableDateTime extensions from
        /// Valdera.Kernel.DateTime on both read and write. The binding side therefore always sees
        /// System.DateTime?.
        /// </summary>
        public System.Nullable<System.DateTime> DateDebutPeriode
        {
            get
            {
                return CotisationEtablissementDSNInstance == null ? null : CotisationEtablissementDSNInstance.DateDebutPeriode.ToNullableDateTime();
            }
            set
            {
                CotisationEtablissementDSNInstance.DateDebutPeriode = value.FromNullableDateTime();
            }
        }
	
        public System.Nullable<System.DateTime> DateFinPeriode
        {
            get
            {
                return CotisationEtablissementDSNInstance == null ? null : CotisationEtablissementDSNInstance.DateFinPeriode.ToNullableDateTime();
            }
            set
            {
                CotisationEtablissementDSNInstance.DateFinPeriode = value.FromNullableDateTime();
            }
        }
	
        /// <summary>
        /// The fallback is decimal.Zero, whereas MontantAssiette and MontantCTP fall back to null.
        /// </summary>
        public decimal MontantCotisation
        {
            get
            {
                return CotisationEtablissementDSNInstance == null ? decimal.Zero : CotisationEtablissementDSNInstance.MontantCotisation;
            }
            set
            {
                CotisationEtablissementDSNInstance.MontantCotisation = value;
            }
        }
	
        /// <summary>
        /// An unwrapped object reports an empty string rather than null.
        /// </summary>
        public string CodeCotisation
        {
            get
            {
                return CotisationEtablissementDSNInstance == null ? "" : CotisationEtablissementDSNInstance.CodeCotisation;
            }
            set
            {
                CotisationEtablissementDSNInstance.CodeCotisation = value;
            }
        }
	
        public System.Nullable<System.DateTime> DateDeDeclaration
        {
            get
            {
                return CotisationEtablissementDSNInstance == null ? null : CotisationEtablissementDSNInstance.DateDeDeclaration.ToNullableDateTime();
            }
            set
            {
                CotisationEtablissementDSNInstance.DateDeDeclaration = value.FromNullableDateTime();
            }
        }
	
        public System.Guid IdCaisse
        {
            get
            {
                return CotisationEtablissementDSNInstance == null ? System.Guid.Empty : CotisationEtablissementDSNInstance.IdCaisse;
            }
            set
            {
                CotisationEtablissementDSNInstance.IdCaisse = value;
            }
        }
	
        /// <summary>
        /// The fallback default(PeriodiciteDSN) is the enum's zero value.
        /// </summary>
        public PeriodiciteDSN PeriodicitePaiement
        {
            get
            {
                return CotisationEtablissementDSNInstance == null ? default(PeriodiciteDSN) : CotisationEtablissementDSNInstance.PeriodicitePaiement;
            }
            set
            {
                CotisationEtablissementDSNInstance.PeriodicitePaiement = value;
            }
        }
        /// <summary>
        /// Label derived from PeriodicitePaiement, so an unwrapped object shows the label of the
        /// zero value.
        /// </summary>
        public string PeriodicitePaiementLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(PeriodicitePaiement); }
        }
	
        public string CodeCTP
        {
            get
            {
                return CotisationEtablissementDSNInstance == null ? "" : CotisationEtablissementDSNInstance.CodeCTP;
            }
            set
            {
                CotisationEtablissementDSNInstance.CodeCTP = value;
            }
        }
	
        public string Qualifiant
        {
            get
            {
                return CotisationEtablissementDSNInstance == null ? "" : CotisationEtablissementDSNInstance.Qualifiant;
            }
            set
            {
                CotisationEtablissementDSNInstance.Qualifiant = value;
            }
        }
	
        /// <summary>
        /// Nullable amount; null both when unset on the model and when no instance is wrapped.
        /// </summary>
        public System.Nullable<decimal> MontantAssiette
        {
            get
            {
                return CotisationEtablissementDSNInstance == null ? null : CotisationEtablissementDSNInstance.MontantAssiette;
            }
            set
            {
                CotisationEtablissementDSNInstance.MontantAssiette = value;
            }
        }
	
        public System.Nullable<decimal> MontantCTP
        {
            get
            {
                return CotisationEtablissementDSNInstance == null ? null : CotisationEtablissementDSNInstance.MontantCTP;
            }
            set
            {
                CotisationEtablissementDSNInstance.MontantCTP = value;
            }
        }

        /// <summary>
        /// Factory passed to the CaisseExterne link property. It builds a wrapper around a new
        /// model object from CreateObject instead of leaving the wrapper empty.
        /// </summary>
        private CaisseExterneBindingObject NewCaisseExterne ()
        {
            CaisseExterneBindingObject bindingObject = new CaisseExterneBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            return bindingObject;
        }

        /// <summary>
        /// Each read builds a new collection. It holds one wrapper when the instance has a linked
        /// CaisseExterne and none otherwise. Changes to the returned collection are not kept
        /// between reads.
        /// </summary>
        public UbiDataBindingLinkProperty<CaisseExterneBindingObject> CaisseExterne
        {
            get
            {
                UbiDataBindingLinkProperty<CaisseExterneBindingObject> bindings = new UbiDataBindingLinkProperty<CaisseExterneBindingObject>(NewCaisseExterne);
                // An unwrapped instance is treated like an absent link, giving an empty
                // collection.
                AlteTra.Model.LienPaieExterne.ICaisseExterne value = CotisationEtablissementDSNInstance == null ? null : CotisationEtablissementDSNInstance.CaisseExterne;
                if (value != null)
                {
                    CaisseExterneBindingObject bindingValue = new CaisseExterneBindingObject();
                    bindingValue.SetBusinessObject(value);
                    bindings.Add(bindingValue);
                }
                return bindings;
            }
        }

        /// <summary>
        /// Factory for the Etablissement link, built the same way as NewCaisseExterne.
        /// </summary>
        private EtablissementBindingObject NewEtablissement ()
        {
            EtablissementBindingObject bindingObject = new EtablissementBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            return bindingObject;
        }

        /// <summary>
        /// Same one-or-zero construction as CaisseExterne, over the model's IEtablissement link.
        /// NomEtablissement depends on it.
        /// </summary>
        public UbiDataBindingLinkProperty<EtablissementBindingObject> Etablissement
        {
            get
            {
                UbiDataBindingLinkProperty<EtablissementBindingObject> bindings = new UbiDataBindingLinkProperty<EtablissementBindingObject>(NewEtablissement);
                AlteTra.Model.Dossier.IEtablissement value = CotisationEtablissementDSNInstance == null ? null : CotisationEtablissementDSNInstance.Etablissement;
                if (value != null)
                {
                    EtablissementBindingObject bindingValue = new EtablissementBindingObject();
                    bindingValue.SetBusinessObject(value);
                    bindings.Add(bindingValue);
                }
                return bindings;
            }
        }

        /// <summary>
        /// Factory for the EtablissementContratExterne link, built the same way as the other New
        /// methods.
        /// </summary>
        private EtablissementContratExterneBindingObject NewEtablissementContratExterne ()
        {
            EtablissementContratExterneBindingObject bindingObject = new EtablissementContratExterneBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            return bindingObject;
        }

        /// <summary>
        /// One-or-zero collection over the instance's external contract link. NomContratCotisation
        /// reads it.
        /// </summary>
        public UbiDataBindingLinkProperty<EtablissementContratExterneBindingObject> EtablissementContratExterne
        {
            get
            {
                UbiDataBindingLinkProperty<EtablissementContratExterneBindingObject> bindings = new UbiDataBindingLinkProperty<EtablissementContratExterneBindingObject>(NewEtablissementContratExterne);
                AlteTra.Model.LienPaieExterne.IEtablissementContratExterne value = CotisationEtablissementDSNInstance == null ? null : CotisationEtablissementDSNInstance.EtablissementContratExterne;
                if (value != null)
                {
                    EtablissementContratExterneBindingObject bindingValue = new EtablissementContratExterneBindingObject();
                    bindingValue.SetBusinessObject(value);
                    bindings.Add(bindingValue);
                }
                return bindings;
            }
        }

        #endregion
		

		#region methods

        /// <summary>
        /// Returns null when the keys lack "InstanceId". Otherwise it casts the value to Guid, so a
        /// value of another type throws InvalidCastException. It then fetches the contribution from
        /// the DSN declaration manager.
        /// </summary>
        public override UbiTransactable SelectObject (IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;
            System.Guid instanceId = (System.Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetCotisationEtablissementDSN(instanceId);
        }

        /// <summary>
        /// True only when "InstanceId" is present and equals this object's InstanceId. The unboxing
        /// cast throws if the value is not a Guid.
        /// </summary>
        public override bool IsPrimaryKeyInValues (IDictionary values)
        {
            return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"] == InstanceId);
        }

        /// <summary>
        /// Creates a new contribution through the DSN declaration manager rather than constructing
        /// it here.
        /// </summary>
        public override UbiTransactable CreateObject ()
        {
            return PaieMainManager.DeclarationDSNManager.CreateCotisationEtablissementDSN();
        }

        #endregion


    }


    /// <summary>
    /// Manager tied to the binding object by its UbiDataBindingManagerType attribute. It supplies
    /// new binding objects and typed select methods.
    /// </summary>
    public class CotisationEtablissementDSNBindingManager : PaieDataBindingManager
	{
		#region Constructors

        public CotisationEtablissementDSNBindingManager ()
		{
		}

		#endregion


		#region methods

        /// <summary>
        /// Wraps the given transactable in a fresh binding object. No type check is made here; a
        /// transactable of another type leaves CotisationEtablissementDSNInstance null, so the
        /// getters return their defaults.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject (UbiTransactable transactable)
        {
            UbiDataBindingObject bindingObject = new CotisationEtablissementDSNBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        /// <summary>
        /// Reports the concrete binding type this manager produces.
        /// </summary>
        public override Type DataBindingObjectType
        {
            get { return typeof(CotisationEtablissementDSNBindingObject); }
        }
		
        /// <summary>
        /// Same key rule as the binding object's SelectObject. A missing "InstanceId" gives null
        /// and a non-Guid value throws.
        /// </summary>
        public override UbiTransactable SelectObject (IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;
			System.Guid instanceId = (System.Guid) keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetCotisationEtablissementDSN(instanceId);
		}

		#endregion
		
		#region DataObjectMethodType.Select
		
        /// <summary>
        /// `new` hides the base method so data-source controls get a typed list. ConvertAll casts
        /// each item, and an item of another binding type would throw InvalidCastException.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<CotisationEtablissementDSNBindingObject> SelectObjects()
        {
            return base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item)
            {
                return (CotisationEtablissementDSNBindingObject)item;
            });
        }
		
        /// <summary>
        /// Hides the base Select with a typed result. A null from the base passes through the cast
        /// as null.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new CotisationEtablissementDSNBindingObject Select(IDictionary keys)
		{
            return (CotisationEtablissementDSNBindingObject)base.Select(keys);
		}
		
		#endregion
	}
}
