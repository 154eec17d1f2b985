/*
 * Exposes a payroll company (ISociete) to the data-binding and reporting layer as flat,
 * null-tolerant properties. The wrapped object comes from the inherited Transactable, cast on
 * every access by SocieteInstance. Scalar getters return a fixed default when nothing is wrapped,
 * while setters write straight through and so need a wrapped company. Link properties wrap related
 * business objects (main establishment, profile, parameters, subrogation item, net-pay cumul) in
 * single-item link lists and supply a factory that creates a fresh related object. SelectObject
 * and CreateObject route loading and creation through PaieMainManager.DossierManager, so the bound
 * company is always the dossier's company.
 */
using System;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DataBinding;
using System.Collections.Generic;
using AlteTra.Model;
using AlteTra.Model.Dossier;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Report.BindingObjects
{
    #region 'DataBindingObject' class

    /// <summary>
    /// Liaison de la classe Societe
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(SocieteBindingManager))]
    [UbiDataBindingFactoryName("ISociete")]
    public sealed class SocieteBindingObject : PaieDataBindingObject
    {
        #region Constructors

        /// <summary>
        /// Constructeur
        /// </summary>
        public SocieteBindingObject( )
            : base( )
        {
        }
        #endregion
        #region Property ComptesGeneraux

        /// <summary>
        /// Lists every general ledger account returned by
        /// PaieMainManager.ComptabiliteManager.GetAllCompteGenerals(), each wrapped in its own
        /// CompteGeneralBindingObject. The list does not depend on SocieteInstance, so it is filled
        /// even when no company is wrapped.
        /// </summary>
        public UbiDataBindingLinkProperty<CompteGeneralBindingObject> ComptesGeneraux
        {
            get
            {
                // A new list is built on every read, so each access queries the accounting manager
                // again and returns new binding objects. Cache the result locally if a report
                // reads it in a loop. No factory is passed here, unlike the link properties
                // further down.
                UbiDataBindingLinkProperty<CompteGeneralBindingObject> vNewListProperty = new UbiDataBindingLinkProperty<CompteGeneralBindingObject>();
              
                // An empty account collection gives an empty link property, not null. For example,
                // three accounts yield three binding objects in the order the manager enumerates
                // them.
                foreach (ICompteGeneral item in PaieMainManager.ComptabiliteManager.GetAllCompteGenerals())
                {
                    CompteGeneralBindingObject vBindingObj = new CompteGeneralBindingObject();
                    // The business object is attached before the wrapper is added, so consumers
                    // never see an empty CompteGeneralBindingObject in the list.
                    vBindingObj.SetBusinessObject(item);
                    vNewListProperty.Add(vBindingObj);
                }

                return vNewListProperty;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the ISociete instance encapsulated by this UbiDataBindingObject
        /// </summary>
        public ISociete SocieteInstance
        {
            // The company is not cached. Every call casts the inherited Transactable again, so a
            // later change to the bound business object shows up at once in every property below.
            get
            {
                ISociete vReturnValue = null;
                // The 'as' cast yields null both when nothing is bound and when the bound object
                // is not an ISociete. Every getter in this class tests that null and falls back to
                // its own default.
                vReturnValue = Transactable as ISociete;
                return vReturnValue;
            }
        }

        /// <summary>
        /// Read-only. With no company wrapped it returns 0, so a report computing a daily rate must
        /// guard against dividing by it.
        /// </summary>
        public decimal NbHeuresTravailleesJour
        {
            get { return SocieteInstance != null ? SocieteInstance.NbHeuresTravailleesJour : 0; }
        }

        /// <summary>
        /// Holds the key of the main establishment; the EtablissementPrincipal link property below
        /// reads the matching object from the company. Null when no company is wrapped or when none
        /// is set.
        /// </summary>
        public Nullable<System.Guid> IdEtablissementPrincipal
        {
            get
            {
                Nullable<System.Guid> vReturnValue = null;
                vReturnValue = SocieteInstance != null ? SocieteInstance.IdEtablissementPrincipal : default(Nullable<System.Guid>);
                return vReturnValue;
            }
            set
            {
                // The setter has no null guard, unlike the getter. Assign only once a business
                // object is attached, otherwise the write goes to a null SocieteInstance and
                // throws.
                SocieteInstance.IdEtablissementPrincipal = value;
            }
         }

        /// <summary>
        /// Number of decimals for bases. The fallback is 2, not 0, when no company is wrapped, so
        /// rounding in reports stays at two places by default.
        /// </summary>
        public int DecimalesBase
        {
            get
            {
                int iReturnValue = 2;
                // iReturnValue's initial 2 is always overwritten here. The value that counts is
                // the fallback in this ternary.
                int i32Temp = SocieteInstance != null ? SocieteInstance.DecimalesBase : 2;
                iReturnValue = i32Temp;
                return iReturnValue;
            }
            set
            {
                // Writes directly to the company without any range check. Validation of the
                // decimal count, if any, is up to ISociete.
                SocieteInstance.DecimalesBase = value;
            }
         }

        /// <summary>
        /// Decimal count for rates. Same rule as DecimalesBase: 2 when no company is wrapped,
        /// otherwise the stored value.
        /// </summary>
        public int DecimalesTaux
        {
            get
            {
                int iReturnValue = 2;
                int i32Temp = SocieteInstance != null ? SocieteInstance.DecimalesTaux : 2;
                iReturnValue = i32Temp;
                return iReturnValue;
            }
            set
            {
                SocieteInstance.DecimalesTaux = value;
            }
         }

        /// <summary>
        /// Decimal count for amounts, falling back to 2 with no wrapped company, like the other
        /// Decimales properties.
        /// </summary>
        public int DecimalesMontant
        {
            get
            {
                int iReturnValue = 2;
                int i32Temp = SocieteInstance != null ? SocieteInstance.DecimalesMontant : 2;
                iReturnValue = i32Temp;
                return iReturnValue;
            }
            set
            {
                SocieteInstance.DecimalesMontant = value;
            }
         }

        /// <summary>
        /// Decimal count for variables, again 2 when SocieteInstance is null.
        /// </summary>
        public int DecimalesVariable
        {
            get
            {
                int iReturnValue = 2;
                int i32Temp = SocieteInstance != null ? SocieteInstance.DecimalesVariable : 2;
                iReturnValue = i32Temp;
                return iReturnValue;
            }
            set
            {
                SocieteInstance.DecimalesVariable = value;
            }
         }

        /// <summary>
        /// Current payroll year as a short. It reads 0 without a company, so code comparing years
        /// must treat 0 as no year rather than a real year.
        /// </summary>
        public short AnneePaie
        {
            get
            {
                short iReturnValue = 0;
                short i16Temp = SocieteInstance != null ? SocieteInstance.AnneePaie : (short)0;
                iReturnValue = i16Temp;
                return iReturnValue;
            }
            set
            {
                SocieteInstance.AnneePaie = value;
            }
         }

        /// <summary>
        /// Current payroll month. Without a company it reads MoisEnum.Janvier, which cannot be told
        /// apart from a company really set to January. Check SocieteInstance if the difference
        /// matters.
        /// </summary>
        public MoisEnum MoisPaie
        {
            get
            {
                MoisEnum eReturnValue = MoisEnum.Janvier;
                MoisEnum eTemp = SocieteInstance != null ? SocieteInstance.MoisPaie : MoisEnum.Janvier;
                eReturnValue = eTemp;
                return eReturnValue;
            }
            set
            {
                SocieteInstance.MoisPaie = value;
            }
         }

        /// <summary>
        /// Returns the localized mnemonic designating the enum mapped by this BindingProperty
        /// </summary>
        public string MoisPaieLocalizedLabel
        {
            get
            {
                // Built from the MoisPaie getter, not from the company directly. With no company
                // wrapped it therefore gives the localized label of Janvier, not an empty string.
                return UbiCSharpEnum.Domain.GetEnumLabel(MoisPaie);
            }
        }

        /// <summary>
        /// Key of the subrogation item. The RubriqueSubrogation link property below exposes the
        /// object itself, read from the company rather than looked up by this id here.
        /// </summary>
        public Nullable<System.Guid> IdRubriqueSubrogation
        {
            get
            {
                Nullable<System.Guid> vReturnValue = null;
                vReturnValue = SocieteInstance != null ? SocieteInstance.IdRubriqueSubrogation : default(Nullable<System.Guid>);
                return vReturnValue;
            }
            set
            {
                SocieteInstance.IdRubriqueSubrogation = value;
            }
         }
        /// <summary>
        /// Company code. It gives an empty string rather than null when no company is wrapped, so
        /// string concatenation in report expressions does not need a null check.
        /// </summary>
        public string Code
        {
            get
            {
                string strReturnValue = "";
                string strTemp = SocieteInstance != null ? SocieteInstance.Code : "";
                strReturnValue = strTemp;
                return strReturnValue;
            }
            set
            {
                SocieteInstance.Code = value;
            }
         }

        /// <summary>
        /// Reads false with no company. Like the other flags, the setter writes straight to
        /// SocieteInstance.
        /// </summary>
        public bool GestionVersionsActive
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.GestionVersionsActive : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.GestionVersionsActive = value;
            }
         }

        public bool DefautSalarieValide
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.DefautSalarieValide : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.DefautSalarieValide = value;
            }
         }

        /// <summary>
        /// Year value kept as a short, with 0 as the fallback, exactly like AnneePaie.
        /// </summary>
        public short AnneeHistoriques
        {
            get
            {
                short iReturnValue = 0;
                short i16Temp = SocieteInstance != null ? SocieteInstance.AnneeHistoriques : (short)0;
                iReturnValue = i16Temp;
                return iReturnValue;
            }
            set
            {
                SocieteInstance.AnneeHistoriques = value;
            }
         }

        /// <summary>
        /// Free-text notes, returned as "" when no company is wrapped. A stored null from the
        /// company is passed through as is, because only the missing-company case is replaced.
        /// </summary>
        public string Notes
        {
            get
            {
                string strReturnValue = "";
                string strTemp = SocieteInstance != null ? SocieteInstance.Notes : "";
                strReturnValue = strTemp;
                return strReturnValue;
            }
            set
            {
                SocieteInstance.Notes = value;
            }
         }

        /// <summary>
        /// Same pattern as Notes: "" only when SocieteInstance is null, otherwise whatever the
        /// company holds.
        /// </summary>
        public string AFaire
        {
            get
            {
                string strReturnValue = "";
                string strTemp = SocieteInstance != null ? SocieteInstance.AFaire : "";
                strReturnValue = strTemp;
                return strReturnValue;
            }
            set
            {
                SocieteInstance.AFaire = value;
            }
         }

        /// <summary>
        /// Key of the cumul subtracted from net pay. The MontantSoustraitNetAPayer link property
        /// below wraps the matching ICumulVariable taken from the company.
        /// </summary>
        public Nullable<System.Guid> IdMontantSoustraitNetAPayer
        {
            get
            {
                Nullable<System.Guid> vReturnValue = null;
                vReturnValue = SocieteInstance != null ? SocieteInstance.IdMontantSoustraitNetAPayer : default(Nullable<System.Guid>);
                return vReturnValue;
            }
            set
            {
                SocieteInstance.IdMontantSoustraitNetAPayer = value;
            }
         }

        /// <summary>
        /// Version string of the company, "" with no company wrapped.
        /// </summary>
        public string Version
        {
            get
            {
                string strReturnValue = "";
                string strTemp = SocieteInstance != null ? SocieteInstance.Version : "";
                strReturnValue = strTemp;
                return strReturnValue;
            }
            set
            {
                SocieteInstance.Version = value;
            }
         }

        /// <summary>
        /// The company stores an UbiDate. This getter converts it to a nullable DateTime so binding
        /// consumers see a standard .NET type.
        /// </summary>
        public Nullable<System.DateTime> DatePremierePaieReelle
        {
            get
            {
                Nullable<System.DateTime> sdtReturnValue = null;
                UbiDate udtTemp = SocieteInstance != null ? SocieteInstance.DatePremierePaieReelle : null;
                // SocieteInstance is tested a second time so that, with no company, the result is
                // plain null and ToNullableDateTime is never called.
                sdtReturnValue = SocieteInstance != null ? UbiDate.ToNullableDateTime(udtTemp) : null;
                return sdtReturnValue;
            }
            set
            {
                // Converts the incoming nullable DateTime back to UbiDate before storing. Reads
                // and writes therefore go through the paired UbiDate conversions.
                SocieteInstance.DatePremierePaieReelle = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Same UbiDate to DateTime conversion as DatePremierePaieReelle, null when no company is
        /// wrapped.
        /// </summary>
        public Nullable<System.DateTime> DateCreationDossier
        {
            get
            {
                Nullable<System.DateTime> sdtReturnValue = null;
                UbiDate udtTemp = SocieteInstance != null ? SocieteInstance.DateCreationDossier : null;
                sdtReturnValue = SocieteInstance != null ? UbiDate.ToNullableDateTime(udtTemp) : null;
                return sdtReturnValue;
            }
            set
            {
                SocieteInstance.DateCreationDossier = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Falls back to default(StatutAssistanceEnum), the member whose value is 0, when no
        /// company is wrapped.
        /// </summary>
        public StatutAssistanceEnum StatutAssistance
        {
            get
            {
                StatutAssistanceEnum eReturnValue = default(StatutAssistanceEnum);
                StatutAssistanceEnum eTemp = SocieteInstance != null ? SocieteInstance.StatutAssistance : default(StatutAssistanceEnum);
                eReturnValue = eTemp;
                return eReturnValue;
            }
            set
            {
                SocieteInstance.StatutAssistance = value;
            }
         }

        /// <summary>
        /// Returns the localized mnemonic designating the enum mapped by this BindingProperty
        /// </summary>
        public string StatutAssistanceLocalizedLabel
        {
            get
            {
                // Labels whatever the StatutAssistance getter returns, so with no company it
                // labels the enum's default value.
                return UbiCSharpEnum.Domain.GetEnumLabel(StatutAssistance);
            }
        }

        /// <summary>
        /// Free-text field returned as "" when no company is wrapped.
        /// </summary>
        public string RaisonAbandon
        {
            get
            {
                string strReturnValue = "";
                string strTemp = SocieteInstance != null ? SocieteInstance.RaisonAbandon : "";
                strReturnValue = strTemp;
                return strReturnValue;
            }
            set
            {
                SocieteInstance.RaisonAbandon = value;
            }
         }

        public bool AccesClientDesactive
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.AccesClientDesactive : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.AccesClientDesactive = value;
            }
         }

        public bool MigreCiel
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.MigreCiel : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.MigreCiel = value;
            }
         }

        /// <summary>
        /// String report; "" when no company is wrapped.
        /// </summary>
        public string RapportMigrationInterne
        {
            get
            {
                string strReturnValue = "";
                string strTemp = SocieteInstance != null ? SocieteInstance.RapportMigrationInterne : "";
                strReturnValue = strTemp;
                return strReturnValue;
            }
            set
            {
                SocieteInstance.RapportMigrationInterne = value;
            }
         }

        /// <summary>
        /// Binary content. Null both when no company is wrapped and when the company holds none, so
        /// callers must null-check before reading its length.
        /// </summary>
        public byte[] RapportMigrationExterne
        {
            get
            {
                byte[] abytReturnValue = null;
                byte[] abytTemp = SocieteInstance != null ? SocieteInstance.RapportMigrationExterne : null;
                abytReturnValue = abytTemp;
                return abytReturnValue;
            }
            set
            {
                SocieteInstance.RapportMigrationExterne = value;
            }
         }

        /// <summary>
        /// Reads false with no company, like most flags here.
        /// </summary>
        public bool ActivationModelesSaisieCiel
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.ActivationModelesSaisieCiel : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.ActivationModelesSaisieCiel = value;
            }
         }

        /// <summary>
        /// Nullable key with null fallback. Unlike IdEtablissementPrincipal, no link property in
        /// this class resolves it to an object.
        /// </summary>
        public Nullable<System.Guid> IdEtablissementPayeurVirement
        {
            get
            {
                Nullable<System.Guid> vReturnValue = null;
                vReturnValue = SocieteInstance != null ? SocieteInstance.IdEtablissementPayeurVirement : default(Nullable<System.Guid>);
                return vReturnValue;
            }
            set
            {
                SocieteInstance.IdEtablissementPayeurVirement = value;
            }
         }

        /// <summary>
        /// UbiDate-backed date converted to DateTime?, null when no company is wrapped.
        /// </summary>
        public Nullable<System.DateTime> DateDebutReprise
        {
            get
            {
                Nullable<System.DateTime> sdtReturnValue = null;
                UbiDate udtTemp = SocieteInstance != null ? SocieteInstance.DateDebutReprise : null;
                sdtReturnValue = SocieteInstance != null ? UbiDate.ToNullableDateTime(udtTemp) : null;
                return sdtReturnValue;
            }
            set
            {
                SocieteInstance.DateDebutReprise = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Pairs with DateDebutReprise. Both go through the same conversion, and nothing here
        /// checks that the end follows the start.
        /// </summary>
        public Nullable<System.DateTime> DateFinReprise
        {
            get
            {
                Nullable<System.DateTime> sdtReturnValue = null;
                UbiDate udtTemp = SocieteInstance != null ? SocieteInstance.DateFinReprise : null;
                sdtReturnValue = SocieteInstance != null ? UbiDate.ToNullableDateTime(udtTemp) : null;
                return sdtReturnValue;
            }
            set
            {
                SocieteInstance.DateFinReprise = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// One of the few flags whose fallback is true. With no company wrapped the report sees it
        /// as enabled.
        /// </summary>
        public bool DUCSSalairesDeclaresEDI
        {
            get
            {
                bool bReturnValue = false;
                // The fallback that matters is the true in this ternary; the false assigned just
                // above is always overwritten.
                bool bTemp = SocieteInstance != null ? SocieteInstance.DUCSSalairesDeclaresEDI : true;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.DUCSSalairesDeclaresEDI = value;
            }
         }

        /// <summary>
        /// Ordinary flag with a false fallback.
        /// </summary>
        public bool DADSUDecoupageActive
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.DADSUDecoupageActive : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.DADSUDecoupageActive = value;
            }
         }

        /// <summary>
        /// Nullable order number, null when no company is wrapped or none is stored, so 0 and no
        /// value stay distinct.
        /// </summary>
        public Nullable<int> DADSUNumeroOrdreAED
        {
            get
            {
                Nullable<int> vReturnValue = null;
                vReturnValue = SocieteInstance != null ? SocieteInstance.DADSUNumeroOrdreAED : default(Nullable<int>);
                return vReturnValue;
            }
            set
            {
                SocieteInstance.DADSUNumeroOrdreAED = value;
            }
         }

        /// <summary>
        /// Accounting selection with default(ComptabiliteUtiliseeEnum) as the fallback, the member
        /// whose value is 0.
        /// </summary>
        public ComptabiliteUtiliseeEnum ComptabiliteUtilisee
        {
            get
            {
                ComptabiliteUtiliseeEnum eReturnValue = default(ComptabiliteUtiliseeEnum);
                ComptabiliteUtiliseeEnum eTemp = SocieteInstance != null ? SocieteInstance.ComptabiliteUtilisee : default(ComptabiliteUtiliseeEnum);
                eReturnValue = eTemp;
                return eReturnValue;
            }
            set
            {
                SocieteInstance.ComptabiliteUtilisee = value;
            }
         }

        /// <summary>
        /// Returns the localized mnemonic designating the enum mapped by this BindingProperty
        /// </summary>
        public string ComptabiliteUtiliseeLocalizedLabel
        {
            get
            {
                // Labels the ComptabiliteUtilisee getter's result, so it also works when no
                // company is wrapped.
                return UbiCSharpEnum.Domain.GetEnumLabel(ComptabiliteUtilisee);
            }
        }

        /// <summary>
        /// Flag with a false fallback.
        /// </summary>
        public bool DADSUEnvoiNonStocke
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.DADSUEnvoiNonStocke : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.DADSUEnvoiNonStocke = value;
            }
         }

        /// <summary>
        /// Flag with a false fallback.
        /// </summary>
        public bool DADSUControleGenerationEnvoiDesactive
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.DADSUControleGenerationEnvoiDesactive : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.DADSUControleGenerationEnvoiDesactive = value;
            }
         }

        /// <summary>
        /// Flag with a false fallback.
        /// </summary>
        public bool AEDControleEnvoiDesactive
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.AEDControleEnvoiDesactive : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.AEDControleEnvoiDesactive = value;
            }
         }

        /// <summary>
        /// Fallback is true, so with no company the check reads as enabled, the opposite of most
        /// flags in this class.
        /// </summary>
        public bool DADSUControleSiret
        {
            get
            {
                bool bReturnValue = false;
                // This true, not the earlier false, is what the getter returns when
                // SocieteInstance is null.
                bool bTemp = SocieteInstance != null ? SocieteInstance.DADSUControleSiret : true;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.DADSUControleSiret = value;
            }
         }

        /// <summary>
        /// Also falls back to true when no company is wrapped, like DADSUControleSiret.
        /// </summary>
        public bool DADSUForceAEDNormePrecedente
        {
            get
            {
                bool bReturnValue = false;
                // True fallback. Keep this value if the getter is reshaped, since reports may rely
                // on it.
                bool bTemp = SocieteInstance != null ? SocieteInstance.DADSUForceAEDNormePrecedente : true;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.DADSUForceAEDNormePrecedente = value;
            }
         }

        /// <summary>
        /// Exposed as a string, not a decimal, so any numeric use in reports needs parsing. "" when
        /// no company is wrapped.
        /// </summary>
        public string CICETauxCredit
        {
            get
            {
                string strReturnValue = "";
                string strTemp = SocieteInstance != null ? SocieteInstance.CICETauxCredit : "";
                strReturnValue = strTemp;
                return strReturnValue;
            }
            set
            {
                SocieteInstance.CICETauxCredit = value;
            }
         }

        /// <summary>
        /// String rate, like CICETauxCredit, with "" fallback.
        /// </summary>
        public string CICETauxSupplementaireBTP
        {
            get
            {
                string strReturnValue = "";
                string strTemp = SocieteInstance != null ? SocieteInstance.CICETauxSupplementaireBTP : "";
                strReturnValue = strTemp;
                return strReturnValue;
            }
            set
            {
                SocieteInstance.CICETauxSupplementaireBTP = value;
            }
         }

        /// <summary>
        /// String-typed, "" with no company. Nothing here converts it to a number.
        /// </summary>
        public string DADSUSMICHoraires
        {
            get
            {
                string strReturnValue = "";
                string strTemp = SocieteInstance != null ? SocieteInstance.DADSUSMICHoraires : "";
                strReturnValue = strTemp;
                return strReturnValue;
            }
            set
            {
                SocieteInstance.DADSUSMICHoraires = value;
            }
         }

        /// <summary>
        /// Flag with a false fallback.
        /// </summary>
        public bool CICEDesactiveBTP
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.CICEDesactiveBTP : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.CICEDesactiveBTP = value;
            }
         }

        /// <summary>
        /// Flag with a false fallback, separate from DSNActiveLecturePrecedente further down.
        /// </summary>
        public bool DADSUActiveLecturePrecedente
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.DADSUActiveLecturePrecedente : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.DADSUActiveLecturePrecedente = value;
            }
         }

        /// <summary>
        /// Flag with a false fallback.
        /// </summary>
        public bool DSNEntrepriseMixte
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.DSNEntrepriseMixte : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.DSNEntrepriseMixte = value;
            }
         }

        /// <summary>
        /// Nullable order number with null fallback, in the same form as DADSUNumeroOrdreAED.
        /// </summary>
        public Nullable<int> DSNNumeroOrdre
        {
            get
            {
                Nullable<int> vReturnValue = null;
                vReturnValue = SocieteInstance != null ? SocieteInstance.DSNNumeroOrdre : default(Nullable<int>);
                return vReturnValue;
            }
            set
            {
                SocieteInstance.DSNNumeroOrdre = value;
            }
         }

        /// <summary>
        /// Flag with a false fallback.
        /// </summary>
        public bool MSAModeLUCEA
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.MSAModeLUCEA : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.MSAModeLUCEA = value;
            }
         }

        public bool MSASiretPE41
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.MSASiretPE41 : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.MSASiretPE41 = value;
            }
         }

        /// <summary>
        /// Flag with a false fallback.
        /// </summary>
        public bool DSNForceNormeCourante
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.DSNForceNormeCourante : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.DSNForceNormeCourante = value;
            }
         }

        public bool MSAAvecPE32
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.MSAAvecPE32 : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.MSAAvecPE32 = value;
            }
         }

        /// <summary>
        /// Main DSN switch as seen by reports. It is false both when disabled and when no company
        /// is wrapped.
        /// </summary>
        public bool DSNActive
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.DSNActive : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.DSNActive = value;
            }
         }

        /// <summary>
        /// String code, "" when no company is wrapped.
        /// </summary>
        public string MSACodeMSAEmission
        {
            get
            {
                string strReturnValue = "";
                string strTemp = SocieteInstance != null ? SocieteInstance.MSACodeMSAEmission : "";
                strReturnValue = strTemp;
                return strReturnValue;
            }
            set
            {
                SocieteInstance.MSACodeMSAEmission = value;
            }
         }

        public bool CICEDecalageSMIC
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.CICEDecalageSMIC : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.CICEDecalageSMIC = value;
            }
         }

        public bool ActivationBulletin48
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.ActivationBulletin48 : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.ActivationBulletin48 = value;
            }
         }

        /// <summary>
        /// Requested DSN version. It is stored apart from VersionDSNActive below, and nothing here
        /// keeps the two in step.
        /// </summary>
        public VersionDSN VersionDSNSouhaitee
        {
            get
            {
                VersionDSN eReturnValue = default(VersionDSN);
                VersionDSN eTemp = SocieteInstance != null ? SocieteInstance.VersionDSNSouhaitee : default(VersionDSN);
                eReturnValue = eTemp;
                return eReturnValue;
            }
            set
            {
                SocieteInstance.VersionDSNSouhaitee = value;
            }
         }

        /// <summary>
        /// Returns the localized mnemonic designating the enum mapped by this BindingProperty
        /// </summary>
        public string VersionDSNSouhaiteeLocalizedLabel
        {
            get
            {
                // Labels the VersionDSNSouhaitee getter's result, the default VersionDSN when no
                // company is wrapped.
                return UbiCSharpEnum.Domain.GetEnumLabel(VersionDSNSouhaitee);
            }
        }

        /// <summary>
        /// Flag with a false fallback.
        /// </summary>
        public bool DemandeActivation
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.DemandeActivation : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.DemandeActivation = value;
            }
         }

        public bool DSNForcePhase3
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.DSNForcePhase3 : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.DSNForcePhase3 = value;
            }
         }

        /// <summary>
        /// Text field, "" with no company.
        /// </summary>
        public string DSNNetEntrepriseNom
        {
            get
            {
                string strReturnValue = "";
                string strTemp = SocieteInstance != null ? SocieteInstance.DSNNetEntrepriseNom : "";
                strReturnValue = strTemp;
                return strReturnValue;
            }
            set
            {
                SocieteInstance.DSNNetEntrepriseNom = value;
            }
         }

        public string DSNNetEntreprisePrenom
        {
            get
            {
                string strReturnValue = "";
                string strTemp = SocieteInstance != null ? SocieteInstance.DSNNetEntreprisePrenom : "";
                strReturnValue = strTemp;
                return strReturnValue;
            }
            set
            {
                SocieteInstance.DSNNetEntreprisePrenom = value;
            }
         }

        /// <summary>
        /// String field with "" fallback. No format check is made here.
        /// </summary>
        public string DSNNetEntrepriseSiret
        {
            get
            {
                string strReturnValue = "";
                string strTemp = SocieteInstance != null ? SocieteInstance.DSNNetEntrepriseSiret : "";
                strReturnValue = strTemp;
                return strReturnValue;
            }
            set
            {
                SocieteInstance.DSNNetEntrepriseSiret = value;
            }
         }

        /// <summary>
        /// Flag with a false fallback.
        /// </summary>
        public bool DSNNetEntrepriseParDossier
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.DSNNetEntrepriseParDossier : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.DSNNetEntrepriseParDossier = value;
            }
         }

        public bool DSNNetEntrepriseOriginePaie
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.DSNNetEntrepriseOriginePaie : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.DSNNetEntrepriseOriginePaie = value;
            }
         }

        /// <summary>
        /// Passed straight through from ISociete like any other flag, false with no company.
        /// </summary>
        public bool UI_DSNNetEntrepriseParUtilisateur
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.UI_DSNNetEntrepriseParUtilisateur : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.UI_DSNNetEntrepriseParUtilisateur = value;
            }
         }

        /// <summary>
        /// Version in effect, separate from VersionDSNSouhaitee. Both fall back to
        /// default(VersionDSN).
        /// </summary>
        public VersionDSN VersionDSNActive
        {
            get
            {
                VersionDSN eReturnValue = default(VersionDSN);
                VersionDSN eTemp = SocieteInstance != null ? SocieteInstance.VersionDSNActive : default(VersionDSN);
                eReturnValue = eTemp;
                return eReturnValue;
            }
            set
            {
                SocieteInstance.VersionDSNActive = value;
            }
         }

        /// <summary>
        /// Returns the localized mnemonic designating the enum mapped by this BindingProperty
        /// </summary>
        public string VersionDSNActiveLocalizedLabel
        {
            get
            {
                return UbiCSharpEnum.Domain.GetEnumLabel(VersionDSNActive);
            }
        }

        /// <summary>
        /// Flag with a false fallback.
        /// </summary>
        public bool SaisieEvpOuverte
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.SaisieEvpOuverte : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.SaisieEvpOuverte = value;
            }
         }

        /// <summary>
        /// Three-state value. Null means either no company is wrapped or the company holds no
        /// answer, so a false check should use == false rather than treat null as false.
        /// </summary>
        public Nullable<bool> DsnEnvoyee
        {
            get
            {
                Nullable<bool> vReturnValue = null;
                vReturnValue = SocieteInstance != null ? SocieteInstance.DsnEnvoyee : default(Nullable<bool>);
                return vReturnValue;
            }
            set
            {
                SocieteInstance.DsnEnvoyee = value;
            }
         }

        /// <summary>
        /// Flag with a false fallback.
        /// </summary>
        public bool DSNForceCT2018
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.DSNForceCT2018 : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.DSNForceCT2018 = value;
            }
         }

        /// <summary>
        /// Flag with a false fallback.
        /// </summary>
        public bool ImpressionBulletinClarifie
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.ImpressionBulletinClarifie : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.ImpressionBulletinClarifie = value;
            }
         }

        /// <summary>
        /// Fallback is true, so with no company it reads as enabled, like DUCSSalairesDeclaresEDI.
        /// </summary>
        public bool SuiviEDIActive
        {
            get
            {
                bool bReturnValue = false;
                // The true in this ternary is the value for a missing company; the false above
                // never reaches the caller.
                bool bTemp = SocieteInstance != null ? SocieteInstance.SuiviEDIActive : true;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.SuiviEDIActive = value;
            }
         }

        /// <summary>
        /// Stored status, read-write. The read-only StatutPAS below is a separate member of
        /// ISociete, and nothing here ties the two together.
        /// </summary>
        public StatutPAS StatutPASStocke
        {
            get
            {
                StatutPAS eReturnValue = default(StatutPAS);
                StatutPAS eTemp = SocieteInstance != null ? SocieteInstance.StatutPASStocke : default(StatutPAS);
                eReturnValue = eTemp;
                return eReturnValue;
            }
            set
            {
                SocieteInstance.StatutPASStocke = value;
            }
         }

        /// <summary>
        /// Returns the localized mnemonic designating the enum mapped by this BindingProperty
        /// </summary>
        public string StatutPASStockeLocalizedLabel
        {
            get
            {
                return UbiCSharpEnum.Domain.GetEnumLabel(StatutPASStocke);
            }
        }

        /// <summary>
        /// Statut du PAS de l'employeur
        /// </summary>
        public StatutPAS StatutPAS
        {
            // Read-only: there is no setter, so binding cannot write this status.
            get
            {
                StatutPAS eReturnValue = default(StatutPAS);
                StatutPAS eTemp = SocieteInstance != null ? SocieteInstance.StatutPAS : default(StatutPAS);
                eReturnValue = eTemp;
                return eReturnValue;
            }
        }

        /// <summary>
        /// Returns the localized mnemonic designating the enum mapped by this BindingProperty
        /// </summary>
        public string StatutPASLocalizedLabel
        {
            get
            {
                // Labels the StatutPAS getter's result, the default StatutPAS when no company is
                // wrapped.
                return UbiCSharpEnum.Domain.GetEnumLabel(StatutPAS);
            }
        }

        /// <summary>
        /// Nullable enum. Null means either no company or no norm stored, unlike VersionDSNActive,
        /// which always has a value.
        /// </summary>
        public Nullable<VersionDSN> DSNNormeCT
        {
            get
            {
                Nullable<VersionDSN> vReturnValue = null;
                vReturnValue = SocieteInstance != null ? SocieteInstance.DSNNormeCT : default(Nullable<VersionDSN>);
                return vReturnValue;
            }
            set
            {
                SocieteInstance.DSNNormeCT = value;
            }
         }

        /// <summary>
        /// Returns the localized mnemonic designating the enum mapped by this BindingProperty
        /// </summary>
        public string DSNNormeCTLocalizedLabel
        {
            get
            {
                // Passes a Nullable<VersionDSN> to GetEnumLabel, which may hold no value. Callers
                // of this label must allow for that case.
                return UbiCSharpEnum.Domain.GetEnumLabel(DSNNormeCT);
            }
        }

        /// <summary>
        /// Third status of type StatutPAS, read-write, with the same default fallback as
        /// StatutPASStocke.
        /// </summary>
        public StatutPAS DSNStatutPAS
        {
            get
            {
                StatutPAS eReturnValue = default(StatutPAS);
                StatutPAS eTemp = SocieteInstance != null ? SocieteInstance.DSNStatutPAS : default(StatutPAS);
                eReturnValue = eTemp;
                return eReturnValue;
            }
            set
            {
                SocieteInstance.DSNStatutPAS = value;
            }
         }

        /// <summary>
        /// Returns the localized mnemonic designating the enum mapped by this BindingProperty
        /// </summary>
        public string DSNStatutPASLocalizedLabel
        {
            get
            {
                return UbiCSharpEnum.Domain.GetEnumLabel(DSNStatutPAS);
            }
        }

        /// <summary>
        /// Flag with a false fallback.
        /// </summary>
        public bool DSNStatutPASTest
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.DSNStatutPASTest : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.DSNStatutPASTest = value;
            }
         }

        /// <summary>
        /// Flag with a false fallback.
        /// </summary>
        public bool PayslipModelService
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.PayslipModelService : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.PayslipModelService = value;
            }
         }

        /// <summary>
        /// Raw logo bytes, null when no company is wrapped or none is stored. The setter replaces
        /// the array on the company.
        /// </summary>
        public byte[] Logo
        {
            get
            {
                byte[] abytReturnValue = null;
                byte[] abytTemp = SocieteInstance != null ? SocieteInstance.Logo : null;
                abytReturnValue = abytTemp;
                return abytReturnValue;
            }
            set
            {
                SocieteInstance.Logo = value;
            }
        }

        /// <summary>
        /// Read-only text form of the logo taken from the company, "" when no company is wrapped.
        /// Changing Logo is the only way through this class to alter it.
        /// </summary>
        public string LogoBase64
        {
            get
            {
                string sReturnValue = "";
                string sTemp = SocieteInstance != null ? SocieteInstance.LogoBase64 : "";
                sReturnValue = sTemp;
                return sReturnValue;
            }
        }

        public bool ImpressionBulletinTriParEtablissement
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.ImpressionBulletinTriParEtablissement : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.ImpressionBulletinTriParEtablissement = value;
            }
         }

        public bool ImpressionBulletinTriParNomNaissance
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.ImpressionBulletinTriParNomNaissance : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.ImpressionBulletinTriParNomNaissance = value;
            }
         }

        /// <summary>
        /// Backed by UbiTimestamp instead of UbiDate, so it goes through UbiTimestamp's own
        /// conversions in both directions.
        /// </summary>
        public Nullable<System.DateTime> DateDernierAppelCrm
        {
            get
            {
                Nullable<System.DateTime> sdtReturnValue = null;
                UbiTimestamp utsTemp = SocieteInstance != null ? SocieteInstance.DateDernierAppelCrm : null;
                // As with the date properties, a missing company gives null without calling the
                // conversion.
                sdtReturnValue = SocieteInstance != null ? UbiTimestamp.ToNullableDateTime(utsTemp) : null;
                return sdtReturnValue;
            }
            set
            {
                // Converts the nullable DateTime to UbiTimestamp before storing it.
                SocieteInstance.DateDernierAppelCrm = UbiTimestamp.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Timestamp-backed like DateDernierAppelCrm, null with no company.
        /// </summary>
        public Nullable<System.DateTime> DateDerniereConnexion
        {
            get
            {
                Nullable<System.DateTime> sdtReturnValue = null;
                UbiTimestamp utsTemp = SocieteInstance != null ? SocieteInstance.DateDerniereConnexion : null;
                sdtReturnValue = SocieteInstance != null ? UbiTimestamp.ToNullableDateTime(utsTemp) : null;
                return sdtReturnValue;
            }
            set
            {
                SocieteInstance.DateDerniereConnexion = UbiTimestamp.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Timestamp-backed, null with no company. The setter goes through
        /// UbiTimestamp.FromNullableDateTime.
        /// </summary>
        public Nullable<System.DateTime> DateConsentementEnvoiBulletinParMail
        {
            get
            {
                Nullable<System.DateTime> sdtReturnValue = null;
                UbiTimestamp utsTemp = SocieteInstance != null ? SocieteInstance.DateConsentementEnvoiBulletinParMail : null;
                sdtReturnValue = SocieteInstance != null ? UbiTimestamp.ToNullableDateTime(utsTemp) : null;
                return sdtReturnValue;
            }
            set
            {
                SocieteInstance.DateConsentementEnvoiBulletinParMail = UbiTimestamp.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// A separate flag from DADSUActiveLecturePrecedente, with a false fallback.
        /// </summary>
        public bool DSNActiveLecturePrecedente
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.DSNActiveLecturePrecedente : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.DSNActiveLecturePrecedente = value;
            }
         }

        /// <summary>
        /// String field, "" with no company. Nothing here parses its content.
        /// </summary>
        public string DSNEtablissementsRepriseDonnees
        {
            get
            {
                string strReturnValue = "";
                string strTemp = SocieteInstance != null ? SocieteInstance.DSNEtablissementsRepriseDonnees : "";
                strReturnValue = strTemp;
                return strReturnValue;
            }
            set
            {
                SocieteInstance.DSNEtablissementsRepriseDonnees = value;
            }
         }

        /// <summary>
        /// Nullable enum of type VersionPASRAU, null when no company is wrapped or none is stored.
        /// </summary>
        public Nullable<VersionPASRAU> DSNPASRAUNormeCT
        {
            get
            {
                Nullable<VersionPASRAU> vReturnValue = null;
                vReturnValue = SocieteInstance != null ? SocieteInstance.DSNPASRAUNormeCT : default(Nullable<VersionPASRAU>);
                return vReturnValue;
            }
            set
            {
                SocieteInstance.DSNPASRAUNormeCT = value;
            }
         }

        /// <summary>
        /// Returns the localized mnemonic designating the enum mapped by this BindingProperty
        /// </summary>
        public string DSNPASRAUNormeCTLocalizedLabel
        {
            get
            {
                // Like DSNNormeCTLocalizedLabel, this may pass a nullable with no value to
                // GetEnumLabel.
                return UbiCSharpEnum.Domain.GetEnumLabel(DSNPASRAUNormeCT);
            }
        }

        /// <summary>
        /// Flag with a false fallback.
        /// </summary>
        public bool EnvoiFCTUActive
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.EnvoiFCTUActive : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.EnvoiFCTUActive = value;
            }
         }

        public bool EnvoiAmorcageActive
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.EnvoiAmorcageActive : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.EnvoiAmorcageActive = value;
            }
         }

        /// <summary>
        /// Flag with a false fallback.
        /// </summary>
        public bool DADSUForcerEnvoiAED
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.DADSUForcerEnvoiAED : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.DADSUForcerEnvoiAED = value;
            }
         }

        public bool DSNDeclareMontantTPT
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.DSNDeclareMontantTPT : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.DSNDeclareMontantTPT = value;
            }
         }

        /// <summary>
        /// Last plain flag, with the same false fallback and unguarded setter as the others.
        /// </summary>
        public bool DSNFermerGroupes
        {
            get
            {
                bool bReturnValue = false;
                bool bTemp = SocieteInstance != null ? SocieteInstance.DSNFermerGroupes : false;
                bReturnValue = bTemp;
                return bReturnValue;
            }
            set
            {
                SocieteInstance.DSNFermerGroupes = value;
            }
         }

        #endregion

        #region Properties Links

        /// <summary>
        /// Establissement Principal
        /// </summary>
        private EtablissementBindingObject NewEtablissementPrincipal()
        {
            // Factory handed to the EtablissementPrincipal link property. It builds a wrapper and
            // then a new business object to put in it.
            EtablissementBindingObject vNew = new EtablissementBindingObject();
            // CreateObject is called on the new wrapper, so the establishment is made by
            // EtablissementBindingObject's own creation logic. No back-reference is set; the
            // company side carries IdEtablissementPrincipal.
            vNew.SetBusinessObject(vNew.CreateObject());
            return vNew;
        }
        /// <summary>
        /// Exposes the company's main establishment as a link list holding zero or one item.
        /// </summary>
        public UbiDataBindingLinkProperty<EtablissementBindingObject> EtablissementPrincipal
        {
            get
            {
                // NewEtablissementPrincipal is passed as the factory the link property is built
                // with. The list is rebuilt on every read.
                UbiDataBindingLinkProperty<EtablissementBindingObject> vNewListProperty = new UbiDataBindingLinkProperty<EtablissementBindingObject>(NewEtablissementPrincipal);
                // With no company wrapped, vLink is null and the list stays empty, never null.
                IEtablissement vLink = (SocieteInstance != null) ? SocieteInstance.EtablissementPrincipal : null;
                // Only a non-null establishment is wrapped, so the list count is 0 or 1.
                if (vLink != null)
                {
                    EtablissementBindingObject vBindingObj = new EtablissementBindingObject();
                    vBindingObj.SetBusinessObject(vLink);
                    vNewListProperty.Add(vBindingObj);
                }

                return vNewListProperty;
            }
        }
        /// <summary>
        /// Profil de la societe
        /// </summary>
        /// <remarks>le profil ne peut être supprimé que grâce au dossier</remarks>
        private SocieteProfilBindingObject NewSocieteProfil()
        {
            // Factory for the SocieteProfil link property.
            SocieteProfilBindingObject vNew = new SocieteProfilBindingObject();
            vNew.SetBusinessObject(vNew.CreateObject());
            // Unlike the establishment factory, the new profile is tied to this company by copying
            // InstanceId into IdSociete. Without this line a profile created through the link
            // would not point to its company.
            vNew.IdSociete = InstanceId;

            return vNew;
        }
        /// <summary>
        /// Single-item link list for the company's profile, empty when the company has none or no
        /// company is wrapped.
        /// </summary>
        public UbiDataBindingLinkProperty<SocieteProfilBindingObject> SocieteProfil
        {
            get
            {
                // NewSocieteProfil is the factory for this link list; a new list is built on each
                // read.
                UbiDataBindingLinkProperty<SocieteProfilBindingObject> vNewListProperty = new UbiDataBindingLinkProperty<SocieteProfilBindingObject>(NewSocieteProfil);
                ISocieteProfil vLink = (SocieteInstance != null) ? SocieteInstance.SocieteProfil : null;
                if (vLink != null)
                {
                    SocieteProfilBindingObject vBindingObj = new SocieteProfilBindingObject();
                    vBindingObj.SetBusinessObject(vLink);
                    vNewListProperty.Add(vBindingObj);
                }

                return vNewListProperty;
            }
        }
        /// <summary>
        /// Parametres de la societe de paye
        /// </summary>
        private SocieteParametresBindingObject NewSocieteParametres()
        {
            // Factory for the parameters link, built like NewSocieteProfil.
            SocieteParametresBindingObject vNew = new SocieteParametresBindingObject();
            vNew.SetBusinessObject(vNew.CreateObject());
            // Links the new parameters object to this company through IdSociete, copied from
            // InstanceId.
            vNew.IdSociete = InstanceId;

            return vNew;
        }
        /// <summary>
        /// Exposes the company's parameters object as a list of 0 or 1 item.
        /// </summary>
        public UbiDataBindingLinkProperty<SocieteParametresBindingObject> SocieteParametres
        {
            get
            {
                UbiDataBindingLinkProperty<SocieteParametresBindingObject> vNewListProperty = new UbiDataBindingLinkProperty<SocieteParametresBindingObject>(NewSocieteParametres);
                ISocieteParametres vLink = (SocieteInstance != null) ? SocieteInstance.SocieteParametres : null;
                if (vLink != null)
                {
                    SocieteParametresBindingObject vBindingObj = new SocieteParametresBindingObject();
                    vBindingObj.SetBusinessObject(vLink);
                    vNewListProperty.Add(vBindingObj);
                }

                return vNewListProperty;
            }
        }
        /// <summary>
        /// Rubrique utilisée pour la subrogation
        /// </summary>
        private RubriqueBindingObject NewRubriqueSubrogation()
        {
            // Factory for the subrogation item link. It creates the item without setting any key
            // back to the company, whose IdRubriqueSubrogation holds the relation.
            RubriqueBindingObject vNew = new RubriqueBindingObject();
            vNew.SetBusinessObject(vNew.CreateObject());
            return vNew;
        }
        /// <summary>
        /// Wraps the company's subrogation item if there is one. The list is empty when the company
        /// has none or no company is wrapped.
        /// </summary>
        public UbiDataBindingLinkProperty<RubriqueBindingObject> RubriqueSubrogation
        {
            get
            {
                UbiDataBindingLinkProperty<RubriqueBindingObject> vNewListProperty = new UbiDataBindingLinkProperty<RubriqueBindingObject>(NewRubriqueSubrogation);
                IRubrique vLink = (SocieteInstance != null) ? SocieteInstance.RubriqueSubrogation : null;
                if (vLink != null)
                {
                    RubriqueBindingObject vBindingObj = new RubriqueBindingObject();
                    vBindingObj.SetBusinessObject(vLink);
                    vNewListProperty.Add(vBindingObj);
                }

                return vNewListProperty;
            }
        }
        /// <summary>
        /// Cumul à soustraire de la rubrique Net à payer pour remplir le champ NET DE FACTURE
        /// </summary>
        private CumulVariableBindingObject NewMontantSoustraitNetAPayer()
        {
            // Factory for the net-pay cumul link. Nothing is set on the new cumul; the relation
            // sits in the company's IdMontantSoustraitNetAPayer.
            CumulVariableBindingObject vNew = new CumulVariableBindingObject();
            vNew.SetBusinessObject(vNew.CreateObject());
            return vNew;
        }
        /// <summary>
        /// Wraps the cumul the company exposes as MontantSoustraitNetAPayer, giving 0 or 1 item.
        /// </summary>
        public UbiDataBindingLinkProperty<CumulVariableBindingObject> MontantSoustraitNetAPayer
        {
            get
            {
                UbiDataBindingLinkProperty<CumulVariableBindingObject> vNewListProperty = new UbiDataBindingLinkProperty<CumulVariableBindingObject>(NewMontantSoustraitNetAPayer);
                // A missing company and a missing cumul both leave the list empty.
                ICumulVariable vLink = (SocieteInstance != null) ? SocieteInstance.MontantSoustraitNetAPayer : null;
                if (vLink != null)
                {
                    CumulVariableBindingObject vBindingObj = new CumulVariableBindingObject();
                    vBindingObj.SetBusinessObject(vLink);
                    vNewListProperty.Add(vBindingObj);
                }

                return vNewListProperty;
            }
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// <see cref="UbiDataBindingObject.SelectObject"/>
        /// </summary>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // The keys are ignored. Whatever is asked for, the dossier manager's current Societe
            // is returned, so this binding object always loads the dossier's company.
            return PaieMainManager.DossierManager.Societe;
        }

        /// <summary>
        /// <see cref="UbiDataBindingObject.IsPrimaryKeyInValues"/>
        /// </summary>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            bool bReturnValue = false;
		    // Contains checks for the key "InstanceId". When it is absent the method returns false
		    // without reading any value.
		    bool bInstanceId0 = values.Contains("InstanceId");
            // The stored value is unboxed as a Guid and compared with this object's InstanceId. A
            // value that is not a Guid makes the cast throw. For example, with no "InstanceId" key
            // the result is false, and with a matching Guid it is true.
            bool bInstanceId1 = (bInstanceId0) ? (System.Guid)values["InstanceId"] == this.InstanceId : false;
            bReturnValue = bInstanceId1 ;
            return bReturnValue;
        }

        public override UbiTransactable CreateObject( )
        {
            UbiTransactable vReturnValue;
            // Creation goes through the dossier manager's CreateSociete rather than a direct
            // constructor, so the new company is made the way the dossier manager makes it.
            vReturnValue = PaieMainManager.DossierManager.CreateSociete();
            return vReturnValue;
        }

        #endregion
    }

    #endregion
}
