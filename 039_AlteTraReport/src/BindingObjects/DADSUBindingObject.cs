/*
 * Exposes a DADSU declaration business object to the data-binding layer: each scalar property
 * reads from or writes to the IDADSU held by the inherited Transactable, and each linked record or
 * collection is wrapped again in its own binding object on every read. Getters tolerate an unbound
 * object by returning fixed defaults (null, 0, false, an empty string, an enum default, or a
 * chosen value for two properties), while setters write straight through and so need a bound
 * instance. Kernel date and time values are converted to and from nullable DateTime at this
 * boundary. The New... factories passed to link properties create a fresh business object through
 * CreateObject and, for child records, put this declaration's InstanceId into the child's link
 * key. SelectObject, IsPrimaryKeyInValues and CreateObject implement lookup, key matching and
 * creation through PaieMainManager.DeclarationDADSUManager, keyed on "InstanceId".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using UbiDate = Valdera.Kernel.DateTime.UbiDate;
using UbiTime = Valdera.Kernel.DateTime.UbiTime;
using UbiCSharpEnum = Valdera.Kernel.Domains.UbiCSharpEnum;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// The attributes tie this binding type to DADSUBindingManager and give it the factory name
    /// "IDADSU", the same name as the business interface it exposes through DADSUInstance.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerTypeAttribute(typeof(DADSUBindingManager))]
    [UbiDataBindingFactoryName("IDADSU")]
    public sealed class DADSUBindingObject : PaieDataBindingObject
    {
        #region Constructeur
        /// <summary>
        /// The constructor binds nothing; a business object is attached afterwards with
        /// SetBusinessObject, as the New... factories and link getters in this class do, and until
        /// then every getter falls back to its default.
        /// </summary>
        public DADSUBindingObject()
        {
        }
        #endregion

        #region Boï¿½te mï¿½tier

        /// <summary>
        /// Typed view of the inherited Transactable that every property below goes through, so each
        /// access re-reads the current binding instead of caching it.
        /// </summary>
        public IDADSU DADSUInstance
        {
            get
            {
                // The as-cast yields null both when nothing is bound and when the bound
                // transactable is not an IDADSU, so either case looks unbound to the getters.
                return Transactable as IDADSU;
            }
        }

        #endregion

        #region "DateDebut"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ DateDebut de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public DateTime? DateDebut
        {
            get 
            {
                // Same guard as every getter in this class: with no bound declaration the binding
                // layer gets a neutral value instead of an exception, here a null date.
                if (DADSUInstance is null)
                    return null;

                // The business object stores a kernel date type; ToNullableDateTime turns it into
                // the DateTime? that bindings and reports expect.
                return Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(DADSUInstance.DateDebut);
            }

            set
            {

                // Setters have no null guard, so they may only be used once a business object is
                // bound; the value goes back through FromNullableDateTime so the business object
                // keeps its own date type.
                DADSUInstance.DateDebut = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }
        #endregion

        #region "DateFin"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ DateFin de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public DateTime? DateFin
        {
            get 
            {
                if (DADSUInstance is null)
                    return null;

                // End of the declared period, read with the same null guard and UbiDate conversion
                // as DateDebut.
                return Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(DADSUInstance.DateFin);
            }

            set
            {

                // Writing goes through the same UbiDate conversion as DateDebut, so a bound
                // instance is required here as well.
                DADSUInstance.DateFin = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }
        #endregion

        #region "Version"

        /// <summary>
        /// Enum property passed through unchanged; when unbound it returns the enum's default
        /// value, the member whose numeric value is zero.
        /// </summary>
        public VersionDADSU Version
        {
            get 
            {
                if (DADSUInstance is null)
                    return default;

                return DADSUInstance.Version;
            }

            set
            {

                DADSUInstance.Version = value;
            }
        }

        /// <summary>
        /// Display text for Version, computed on every read and never stored.
        /// </summary>
        public string VersionLocalizedLabel
        {
            get
            {
                // The label comes from the enum domain for whatever Version returns, so an unbound
                // object gets the label of the default Version value rather than an empty string.
                return UbiCSharpEnum.Domain.GetEnumLabel(Version);
            }
        }
        #endregion

        #region "Statut"

        /// <summary>
        /// Status enum of the declaration, passed through as is, with the enum default when nothing
        /// is bound.
        /// </summary>
        public StatutDADSU Statut
        {
            get 
            {
                if (DADSUInstance is null)
                    return default;

                return DADSUInstance.Statut;
            }

            set
            {

                DADSUInstance.Statut = value;
            }
        }

        /// <summary>
        /// Display text for Statut, resolved through the same enum domain as the other
        /// LocalizedLabel properties.
        /// </summary>
        public string StatutLocalizedLabel
        {
            get
            {
                // Reads through the Statut getter, so its null guard covers this label as well.
                return UbiCSharpEnum.Domain.GetEnumLabel(Statut);
            }
        }
        #endregion

        #region "Libelle"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ Libelle de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public string Libelle
        {
            // Read-only: no setter exists, so the binding layer can show this text but cannot
            // write it back.
            get 
            {
                if (DADSUInstance is null)
                    return "";

                // Null is coalesced to an empty string, so bound text controls see "" both for an
                // unbound object and for a bound declaration whose Libelle is null.
                return DADSUInstance.Libelle ?? "";
            }
        }
        #endregion

        #region "Message"

        /// <summary>
        /// Message enum passed through; the default enum value stands in when nothing is bound.
        /// </summary>
        public MessageDADSU Message
        {
            get 
            {
                if (DADSUInstance is null)
                    return default;

                return DADSUInstance.Message;
            }

            set
            {

                DADSUInstance.Message = value;
            }
        }

        public string MessageLocalizedLabel
        {
            get
            {
                // Label of the current Message value, taken from the enum domain like the other
                // labels.
                return UbiCSharpEnum.Domain.GetEnumLabel(Message);
            }
        }
        #endregion

        #region "TypeDeclaration"

        /// <summary>
        /// Unlike the other enum properties, the unbound fallback here is the named member
        /// TypeDeclarationDADSU.Normale rather than the enum default.
        /// </summary>
        public TypeDeclarationDADSU TypeDeclaration
        {
            get 
            {
                // An unbound object therefore reports a Normale declaration, and
                // TypeDeclarationLocalizedLabel shows the Normale label.
                if (DADSUInstance is null)
                    return TypeDeclarationDADSU.Normale;

                return DADSUInstance.TypeDeclaration;
            }

            set
            {

                DADSUInstance.TypeDeclaration = value;
            }
        }

        public string TypeDeclarationLocalizedLabel
        {
            get
            {
                // Goes through TypeDeclaration, so with no bound declaration this is the label of
                // Normale.
                return UbiCSharpEnum.Domain.GetEnumLabel(TypeDeclaration);
            }
        }
        #endregion

        #region "IdSalarie"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ IdSalarie de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public Guid? IdSalarie
        {
            // Nullable Guid passed through without conversion; null means either no bound
            // declaration or no employee id on the bound one.
            get 
            {
                if (DADSUInstance is null)
                    return null;

                return DADSUInstance.IdSalarie;
            }

            set
            {

                // The Guid? is assigned as is, so writing null clears the employee id on the
                // business object.
                DADSUInstance.IdSalarie = value;
            }
        }
        #endregion

        #region "NumeroFraction"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ NumeroFraction de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public int NumeroFraction
        {
            // Integer pass-through; 0 when unbound, a value that cannot be told apart from a
            // stored 0.
            get 
            {
                if (DADSUInstance is null)
                    return 0;

                return DADSUInstance.NumeroFraction;
            }

            set
            {

                // Written straight to the business object with no range check in this class.
                DADSUInstance.NumeroFraction = value;
            }
        }
        #endregion

        #region "Initialisee"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ Initialisee de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public bool Initialisee
        {
            // Boolean pass-through; an unbound object reports false.
            get 
            {
                if (DADSUInstance is null)
                    return false;

                return DADSUInstance.Initialisee;
            }

            set
            {

                DADSUInstance.Initialisee = value;
            }
        }
        #endregion

        #region "Periodicite"

        /// <summary>
        /// Periodicity enum, with the enum default as fallback when no declaration is bound.
        /// </summary>
        public PeriodiciteDADSU Periodicite
        {
            get 
            {
                if (DADSUInstance is null)
                    return default;

                return DADSUInstance.Periodicite;
            }

            set
            {

                DADSUInstance.Periodicite = value;
            }
        }

        public string PeriodiciteLocalizedLabel
        {
            get
            {
                // Reads Periodicite and looks up its label in the enum domain, so the fallback
                // label is that of the default member.
                return UbiCSharpEnum.Domain.GetEnumLabel(Periodicite);
            }
        }
        #endregion

        #region "NombreFractions"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ NombreFractions de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public int NombreFractions
        {
            // Count held on the business object; 0 when unbound, and nothing here checks it
            // against NumeroFraction.
            get 
            {
                if (DADSUInstance is null)
                    return 0;

                return DADSUInstance.NombreFractions;
            }

            set
            {

                DADSUInstance.NombreFractions = value;
            }
        }
        #endregion

        #region "DateDebutCorrective"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ DateDebutCorrective de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public DateTime? DateDebutCorrective
        {
            // Corrective period start, handled exactly like DateDebut: null guard on read, UbiDate
            // conversion both ways.
            get 
            {
                if (DADSUInstance is null)
                    return null;

                return Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(DADSUInstance.DateDebutCorrective);
            }

            set
            {

                // Needs a bound instance; the conversion result is stored as is.
                DADSUInstance.DateDebutCorrective = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }
        #endregion

        #region "DateFinCorrective"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ DateFinCorrective de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public DateTime? DateFinCorrective
        {
            // Corrective period end, with the same null guard and conversion as DateFin.
            get 
            {
                if (DADSUInstance is null)
                    return null;

                return Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(DADSUInstance.DateFinCorrective);
            }

            set
            {

                DADSUInstance.DateFinCorrective = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }
        #endregion

        #region "NumeroOrdre"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ NumeroOrdre de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public int NumeroOrdre
        {
            // Integer pass-through with a 0 fallback, like the other counters in this class.
            get 
            {
                if (DADSUInstance is null)
                    return 0;

                return DADSUInstance.NumeroOrdre;
            }

            set
            {

                DADSUInstance.NumeroOrdre = value;
            }
        }
        #endregion

        #region "IdDADSUPrecedente"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ IdDADSUPrecedente de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public Guid? IdDADSUPrecedente
        {
            // Id of the preceding declaration; NewDADSUSuivante fills this key on a newly created
            // declaration to chain it after this one.
            get 
            {
                if (DADSUInstance is null)
                    return null;

                return DADSUInstance.IdDADSUPrecedente;
            }

            set
            {

                // Assigning here changes only the stored id; DADSUPrecedente reads the linked
                // record from the business object each time it is called.
                DADSUInstance.IdDADSUPrecedente = value;
            }
        }
        #endregion

        #region "UI_Nouvelle"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ UI_Nouvelle de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public bool UI_Nouvelle
        {
            // Boolean pass-through with a false fallback when unbound.
            get 
            {
                if (DADSUInstance is null)
                    return false;

                return DADSUInstance.UI_Nouvelle;
            }

            set
            {

                DADSUInstance.UI_Nouvelle = value;
            }
        }
        #endregion

        #region "UI_Terminee"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ UI_Terminee de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public bool UI_Terminee
        {
            // Same pattern as UI_Nouvelle: false when unbound, written straight through otherwise.
            get 
            {
                if (DADSUInstance is null)
                    return false;

                return DADSUInstance.UI_Terminee;
            }

            set
            {

                DADSUInstance.UI_Terminee = value;
            }
        }
        #endregion

        #region "IdEtablissement"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ IdEtablissement de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public Guid? IdEtablissement
        {
            // Nullable establishment id passed through; null when unbound.
            get 
            {
                if (DADSUInstance is null)
                    return null;

                return DADSUInstance.IdEtablissement;
            }

            set
            {

                DADSUInstance.IdEtablissement = value;
            }
        }
        #endregion

        #region "IdDADSUPremiereFraction"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ IdDADSUPremiereFraction de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public Guid? IdDADSUPremiereFraction
        {
            // Id of the first fraction; NewDADSUAutresFractions sets it on a new declaration to
            // attach that declaration to this one as a further fraction.
            get 
            {
                if (DADSUInstance is null)
                    return null;

                return DADSUInstance.IdDADSUPremiereFraction;
            }

            set
            {

                DADSUInstance.IdDADSUPremiereFraction = value;
            }
        }
        #endregion

        #region "Description"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ Description de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public string Description
        {
            // Read-only text, null coalesced to "" like Libelle.
            get 
            {
                if (DADSUInstance is null)
                    return "";

                return DADSUInstance.Description ?? "";
            }
        }
        #endregion

        #region "AvecHonoraires"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ AvecHonoraires de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public bool AvecHonoraires
        {
            // The unbound fallback is true, unlike every other boolean in this class, so an
            // unbound object reads as including fees.
            get 
            {
                // A report showing this flag with no bound declaration therefore shows it as set.
                if (DADSUInstance is null)
                    return true;

                return DADSUInstance.AvecHonoraires;
            }

            set
            {

                DADSUInstance.AvecHonoraires = value;
            }
        }
        #endregion

        #region "VersionInterne"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ VersionInterne de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public int VersionInterne
        {
            // Integer pass-through, 0 when unbound.
            get 
            {
                if (DADSUInstance is null)
                    return 0;

                return DADSUInstance.VersionInterne;
            }

            set
            {

                DADSUInstance.VersionInterne = value;
            }
        }
        #endregion

        #region "ImportV08R10"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ ImportV08R10 de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public bool ImportV08R10
        {
            // Boolean pass-through with false as fallback.
            get 
            {
                if (DADSUInstance is null)
                    return false;

                return DADSUInstance.ImportV08R10;
            }

            set
            {

                DADSUInstance.ImportV08R10 = value;
            }
        }
        #endregion

        #region "EnvoiNonStocke"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ EnvoiNonStocke de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public bool EnvoiNonStocke
        {
            // Boolean pass-through with false as fallback; the setter writes through without a
            // guard.
            get 
            {
                if (DADSUInstance is null)
                    return false;

                return DADSUInstance.EnvoiNonStocke;
            }

            set
            {

                DADSUInstance.EnvoiNonStocke = value;
            }
        }
        #endregion

        #region "AEDDateFinContrat"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ AEDDateFinContrat de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public DateTime? AEDDateFinContrat
        {
            // Contract end date converted through UbiDate in both directions, null when unbound.
            get 
            {
                if (DADSUInstance is null)
                    return null;

                return Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(DADSUInstance.AEDDateFinContrat);
            }

            set
            {

                DADSUInstance.AEDDateFinContrat = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }
        #endregion

        #region "MatriculeSalarie"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ MatriculeSalarie de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public string MatriculeSalarie
        {
            // Read-only; this text comes from the business object, and null becomes "".
            get 
            {
                if (DADSUInstance is null)
                    return "";

                return DADSUInstance.MatriculeSalarie ?? "";
            }
        }
        #endregion

        #region "NomSalarie"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ NomSalarie de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public string NomSalarie
        {
            // Read-only employee text with the same "" fallback as MatriculeSalarie.
            get 
            {
                if (DADSUInstance is null)
                    return "";

                return DADSUInstance.NomSalarie ?? "";
            }
        }
        #endregion

        #region "PrenomSalarie"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ PrenomSalarie de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public string PrenomSalarie
        {
            // Read-only, coalesced to "" like the two properties above it.
            get 
            {
                if (DADSUInstance is null)
                    return "";

                return DADSUInstance.PrenomSalarie ?? "";
            }
        }
        #endregion

        #region "HeureCreation"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ HeureCreation de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public DateTime? HeureCreation
        {
            // Time values use UbiTime rather than UbiDate, so this DateTime? comes from the kernel
            // time type.
            get 
            {
                if (DADSUInstance is null)
                    return null;

                return Valdera.Kernel.DateTime.UbiTime.ToNullableDateTime(DADSUInstance.HeureCreation);
            }

            set
            {

                // A DateTime assigned here is converted with UbiTime.FromNullableDateTime, not the
                // date converter, matching the time type stored on the business object.
                DADSUInstance.HeureCreation = Valdera.Kernel.DateTime.UbiTime.FromNullableDateTime(value);
            }
        }
        #endregion

        #region "HeureModification"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ HeureModification de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public DateTime? HeureModification
        {
            get 
            {
                if (DADSUInstance is null)
                    return null;

                // Modification time, read through UbiTime like HeureCreation.
                return Valdera.Kernel.DateTime.UbiTime.ToNullableDateTime(DADSUInstance.HeureModification);
            }

            set
            {

                // Written back through the time converter, so the bound instance must exist.
                DADSUInstance.HeureModification = Valdera.Kernel.DateTime.UbiTime.FromNullableDateTime(value);
            }
        }
        #endregion

        #region "DateEnvoi"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ DateEnvoi de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public DateTime? DateEnvoi
        {
            // Send date uses the date converter; its time part is kept separately in HeureEnvoi
            // through the time converter.
            get 
            {
                if (DADSUInstance is null)
                    return null;

                return Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(DADSUInstance.DateEnvoi);
            }

            set
            {

                DADSUInstance.DateEnvoi = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }
        #endregion

        #region "HeureEnvoi"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ HeureEnvoi de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public DateTime? HeureEnvoi
        {
            get 
            {
                if (DADSUInstance is null)
                    return null;

                // Send time, read through UbiTime and null when unbound.
                return Valdera.Kernel.DateTime.UbiTime.ToNullableDateTime(DADSUInstance.HeureEnvoi);
            }

            set
            {

                // Stored through UbiTime.FromNullableDateTime, separate from DateEnvoi.
                DADSUInstance.HeureEnvoi = Valdera.Kernel.DateTime.UbiTime.FromNullableDateTime(value);
            }
        }
        #endregion

        #region "NormeAnnee"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ NormeAnnee de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public int NormeAnnee
        {
            // Read-only integer; 0 when unbound.
            get 
            {
                if (DADSUInstance is null)
                    return 0;

                return DADSUInstance.NormeAnnee;
            }
        }
        #endregion

        #region "NormeLibelle"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ NormeLibelle de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public string NormeLibelle
        {
            // Read-only text; null becomes "".
            get 
            {
                if (DADSUInstance is null)
                    return "";

                return DADSUInstance.NormeLibelle ?? "";
            }
        }
        #endregion

        #region "AEDMotifRupture"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ AEDMotifRupture de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public string AEDMotifRupture
        {
            // Read and write text: the getter returns "" for null but the setter stores whatever
            // it is given.
            get 
            {
                if (DADSUInstance is null)
                    return "";

                // Worked case: after setting AEDMotifRupture to null, the business object holds
                // null while this getter reads back "", so a null written by a binding shows up as
                // an empty field.
                return DADSUInstance.AEDMotifRupture ?? "";
            }

            set
            {

                // The value is stored unchanged, including null or an empty string.
                DADSUInstance.AEDMotifRupture = value;
            }
        }
        #endregion

        #region "AEDDateNotificationRupture"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ AEDDateNotificationRupture de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public DateTime? AEDDateNotificationRupture
        {
            get 
            {
                if (DADSUInstance is null)
                    return null;

                // Notification date of the break, with the UbiDate conversion and null fallback
                // used by the other dates.
                return Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(DADSUInstance.AEDDateNotificationRupture);
            }

            set
            {

                DADSUInstance.AEDDateNotificationRupture = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }
        #endregion

        #region "AEDPreavis1_Type"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ AEDPreavis1_Type de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public string AEDPreavis1_Type
        {
            // Text with the same asymmetry as AEDMotifRupture: null stored, "" read back.
            get 
            {
                if (DADSUInstance is null)
                    return "";

                return DADSUInstance.AEDPreavis1_Type ?? "";
            }

            set
            {

                DADSUInstance.AEDPreavis1_Type = value;
            }
        }
        #endregion

        #region "AEDPreavis1_Debut"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ AEDPreavis1_Debut de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public DateTime? AEDPreavis1_Debut
        {
            get 
            {
                if (DADSUInstance is null)
                    return null;

                // Start of the first notice period, UbiDate conversion both ways.
                return Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(DADSUInstance.AEDPreavis1_Debut);
            }

            set
            {

                DADSUInstance.AEDPreavis1_Debut = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }
        #endregion

        #region "AEDPreavis1_Fin"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ AEDPreavis1_Fin de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public DateTime? AEDPreavis1_Fin
        {
            get 
            {
                if (DADSUInstance is null)
                    return null;

                // End of the first notice period; nothing here checks it against
                // AEDPreavis1_Debut.
                return Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(DADSUInstance.AEDPreavis1_Fin);
            }

            set
            {

                DADSUInstance.AEDPreavis1_Fin = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }
        #endregion

        #region "AEDDateEngagementLicenciement"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ AEDDateEngagementLicenciement de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public DateTime? AEDDateEngagementLicenciement
        {
            get 
            {
                if (DADSUInstance is null)
                    return null;

                // Date pass-through with the usual UbiDate conversion and null fallback.
                return Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(DADSUInstance.AEDDateEngagementLicenciement);
            }

            set
            {

                DADSUInstance.AEDDateEngagementLicenciement = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }
        #endregion

        #region "AEDVersementIndemniteTransactionnelle"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ AEDVersementIndemniteTransactionnelle de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public bool? AEDVersementIndemniteTransactionnelle
        {
            // Tri-state: null when unbound or when the business object holds null, otherwise true
            // or false.
            get 
            {
                if (DADSUInstance is null)
                    return null;

                return DADSUInstance.AEDVersementIndemniteTransactionnelle;
            }

            set
            {

                // A null from the binding layer is stored as null, keeping the third state.
                DADSUInstance.AEDVersementIndemniteTransactionnelle = value;
            }
        }
        #endregion

        #region "MotifDepot"

        /// <summary>
        /// Accï¿½de ï¿½ la propriï¿½tï¿½ MotifDepot de la boï¿½te mï¿½tier associï¿½e.
        /// </summary>
        public string MotifDepot
        {
            // Text with "" on read for null and the value stored unchanged on write.
            get 
            {
                if (DADSUInstance is null)
                    return "";

                return DADSUInstance.MotifDepot ?? "";
            }

            set
            {

                DADSUInstance.MotifDepot = value;
            }
        }
        #endregion

        #region "PO_DADSURubriques"

        /// <summary>
        /// Factory for the DADSURubriques link: builds a new rubrique wrapper around a freshly
        /// created business object and points it at this declaration.
        /// </summary>
        public DADSURubriqueBindingObject NewDADSURubriques()
        {
            DADSURubriqueBindingObject dataBindingObject = new DADSURubriqueBindingObject();
            // The wrapper's own CreateObject supplies the new business record, which is bound
            // before any property is set on it.
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            // Links the child to this declaration through its IdDADSU key, taken from this
            // object's InstanceId.
            dataBindingObject.IdDADSU = InstanceId;
            return dataBindingObject;
        }

        /// <summary>
        /// Accï¿½de aux boï¿½tes mï¿½tier liï¿½es par la propriï¿½tï¿½ DADSURubriques  de la boï¿½te active.
        /// </summary>
        public UbiDataBindingLinkProperty<DADSURubriqueBindingObject> DADSURubriques
        {
            // Each read builds a new link property and new wrappers, so two reads return distinct
            // wrapper objects over the same business items.
            get
            {
                // The factory is handed to the link property so that new rows it creates come out
                // already linked to this declaration.
                UbiDataBindingLinkProperty<DADSURubriqueBindingObject> LinkProperty = new UbiDataBindingLinkProperty<DADSURubriqueBindingObject>(NewDADSURubriques);

                // The null-conditional covers an unbound object: items is then null and an empty
                // link property with only the factory is returned.
                UbiList<IDADSURubrique> items = DADSUInstance?.DADSURubriques;
                if (items != null)
                {
                    // One wrapper per business item, in list order; three rubriques give three
                    // DADSURubriqueBindingObject entries.
                    foreach (var item in items)
                    {
                        DADSURubriqueBindingObject dataBindingObject = new DADSURubriqueBindingObject();
                        dataBindingObject.SetBusinessObject(item);
                        LinkProperty.Add(dataBindingObject);
                    }
                }

                return LinkProperty;
            }
        }
        #endregion

        #region "PO_Salarie"

        /// <summary>
        /// Factory for the Salarie link; unlike the child factories it sets no link key, so the new
        /// employee is not tied to this declaration here.
        /// </summary>
        private SalarieBindingObject NewSalarie()
        {
            SalarieBindingObject dataBindingObject = new SalarieBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            return dataBindingObject;
        }

        /// <summary>
        /// Accï¿½de aux boï¿½tes mï¿½tier liï¿½es par la propriï¿½tï¿½ Salarie  de la boï¿½te active.
        /// </summary>
        public UbiDataBindingLinkProperty<SalarieBindingObject> Salarie
        {
            get
            {
                // A single reference is exposed as a link property so it binds like a collection.
                UbiDataBindingLinkProperty<SalarieBindingObject> LinkProperty = new UbiDataBindingLinkProperty<SalarieBindingObject>(NewSalarie);

                // The result holds zero entries when unbound or when no employee is linked, and
                // exactly one otherwise.
                ISalarie item = DADSUInstance?.Salarie;
                if (item != null)
                {
                    SalarieBindingObject dataBindingObject = new SalarieBindingObject();
                    dataBindingObject.SetBusinessObject(item);
                    LinkProperty.Add(dataBindingObject);
                }
                return LinkProperty;
            }
        }
        #endregion

        #region "PO_SalariesDADSU"

        /// <summary>
        /// Accï¿½de aux boï¿½tes mï¿½tier liï¿½es par la propriï¿½tï¿½ SalariesDADSU  de la boï¿½te active.
        /// </summary>
        public UbiDataBindingLinkProperty<SalarieDADSUBindingObject> SalariesDADSU
        {
            // Read-only style link: no factory is passed, unlike the links that have a New...
            // method.
            get
            {
                // Built with the parameterless constructor, one of three link properties in this
                // class without a factory, the others being EtablissementsDADSU and
                // HonoraireDADSUs.
                UbiDataBindingLinkProperty<SalarieDADSUBindingObject> LinkProperty = new UbiDataBindingLinkProperty<SalarieDADSUBindingObject>();

                // Null when unbound or when the business object has no list, in which case the
                // returned link property is empty.
                UbiList<ISalarieDADSU> items = DADSUInstance?.SalariesDADSU;
                if (items != null)
                {
                    foreach (var item in items)
                    {
                        SalarieDADSUBindingObject dataBindingObject = new SalarieDADSUBindingObject();
                        dataBindingObject.SetBusinessObject(item);
                        LinkProperty.Add(dataBindingObject);
                    }
                }

                return LinkProperty;
            }
        }
        #endregion

        #region "PO_DADSUSalaries"

        /// <summary>
        /// Factory for DADSUSalaries; same steps as NewDADSURubriques: create, bind, then set
        /// IdDADSU to this InstanceId.
        /// </summary>
        public DADSUSalarieBindingObject NewDADSUSalaries()
        {
            DADSUSalarieBindingObject dataBindingObject = new DADSUSalarieBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            dataBindingObject.IdDADSU = InstanceId;
            return dataBindingObject;
        }

        /// <summary>
        /// Accï¿½de aux boï¿½tes mï¿½tier liï¿½es par la propriï¿½tï¿½ DADSUSalaries  de la boï¿½te active.
        /// </summary>
        public UbiDataBindingLinkProperty<DADSUSalarieBindingObject> DADSUSalaries
        {
            get
            {
                // The factory lets rows added through this link get their IdDADSU filled in.
                UbiDataBindingLinkProperty<DADSUSalarieBindingObject> LinkProperty = new UbiDataBindingLinkProperty<DADSUSalarieBindingObject>(NewDADSUSalaries);

                // Each IDADSUSalarie in the list is wrapped in turn; an unbound object yields an
                // empty link.
                UbiList<IDADSUSalarie> items = DADSUInstance?.DADSUSalaries;
                if (items != null)
                {
                    foreach (var item in items)
                    {
                        DADSUSalarieBindingObject dataBindingObject = new DADSUSalarieBindingObject();
                        dataBindingObject.SetBusinessObject(item);
                        LinkProperty.Add(dataBindingObject);
                    }
                }

                return LinkProperty;
            }
        }
        #endregion

        #region "PO_EtablissementsDADSU"

        /// <summary>
        /// Accï¿½de aux boï¿½tes mï¿½tier liï¿½es par la propriï¿½tï¿½ EtablissementsDADSU  de la boï¿½te active.
        /// </summary>
        public UbiDataBindingLinkProperty<EtablissementDADSUBindingObject> EtablissementsDADSU
        {
            // Collection link without a factory, built like SalariesDADSU.
            get
            {
                UbiDataBindingLinkProperty<EtablissementDADSUBindingObject> LinkProperty = new UbiDataBindingLinkProperty<EtablissementDADSUBindingObject>();

                // Items come straight from the business object's list; nothing here filters or
                // sorts them.
                UbiList<IEtablissementDADSU> items = DADSUInstance?.EtablissementsDADSU;
                if (items != null)
                {
                    foreach (var item in items)
                    {
                        EtablissementDADSUBindingObject dataBindingObject = new EtablissementDADSUBindingObject();
                        dataBindingObject.SetBusinessObject(item);
                        LinkProperty.Add(dataBindingObject);
                    }
                }

                return LinkProperty;
            }
        }
        #endregion

        #region "PO_DADSUEtablissements"

        /// <summary>
        /// Factory for DADSUEtablissements: new record, bound, then linked through IdDADSU.
        /// </summary>
        public DADSUEtablissementBindingObject NewDADSUEtablissements()
        {
            DADSUEtablissementBindingObject dataBindingObject = new DADSUEtablissementBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            dataBindingObject.IdDADSU = InstanceId;
            return dataBindingObject;
        }

        /// <summary>
        /// Accï¿½de aux boï¿½tes mï¿½tier liï¿½es par la propriï¿½tï¿½ DADSUEtablissements  de la boï¿½te active.
        /// </summary>
        public UbiDataBindingLinkProperty<DADSUEtablissementBindingObject> DADSUEtablissements
        {
            get
            {
                // The factory is passed so that new entries start out attached to this
                // declaration.
                UbiDataBindingLinkProperty<DADSUEtablissementBindingObject> LinkProperty = new UbiDataBindingLinkProperty<DADSUEtablissementBindingObject>(NewDADSUEtablissements);

                // With no bound declaration or no list the loop is skipped and an empty link
                // property is returned.
                UbiList<IDADSUEtablissement> items = DADSUInstance?.DADSUEtablissements;
                if (items != null)
                {
                    foreach (var item in items)
                    {
                        DADSUEtablissementBindingObject dataBindingObject = new DADSUEtablissementBindingObject();
                        dataBindingObject.SetBusinessObject(item);
                        LinkProperty.Add(dataBindingObject);
                    }
                }

                return LinkProperty;
            }
        }
        #endregion

        #region "PO_DADSUSuivante"

        /// <summary>
        /// Factory for the following declaration: creates a new DADSU and chains it after this one.
        /// </summary>
        private DADSUBindingObject NewDADSUSuivante()
        {
            DADSUBindingObject dataBindingObject = new DADSUBindingObject();
            // The new record is bound first; the IdDADSUPrecedente setter below writes through
            // DADSUInstance without a null guard, so it needs that binding.
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            // The backward key goes on the new record, so the new declaration's IdDADSUPrecedente
            // equals this declaration's InstanceId.
            dataBindingObject.IdDADSUPrecedente = InstanceId;
            return dataBindingObject;
        }

        /// <summary>
        /// Accï¿½de aux boï¿½tes mï¿½tier liï¿½es par la propriï¿½tï¿½ DADSUSuivante  de la boï¿½te active.
        /// </summary>
        public UbiDataBindingLinkProperty<DADSUBindingObject> DADSUSuivante
        {
            get
            {
                UbiDataBindingLinkProperty<DADSUBindingObject> LinkProperty = new UbiDataBindingLinkProperty<DADSUBindingObject>(NewDADSUSuivante);

                // Zero or one entry: the following declaration is wrapped only if the business
                // object has one.
                IDADSU item = DADSUInstance?.DADSUSuivante;
                if (item != null)
                {
                    DADSUBindingObject dataBindingObject = new DADSUBindingObject();
                    dataBindingObject.SetBusinessObject(item);
                    LinkProperty.Add(dataBindingObject);
                }
                return LinkProperty;
            }
        }
        #endregion

        #region "PO_DADSUAutresFractions"

        /// <summary>
        /// Factory for further fractions: a new DADSU whose IdDADSUPremiereFraction points at this
        /// declaration.
        /// </summary>
        public DADSUBindingObject NewDADSUAutresFractions()
        {
            DADSUBindingObject dataBindingObject = new DADSUBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            // This makes the current declaration the first fraction of the new one.
            dataBindingObject.IdDADSUPremiereFraction = InstanceId;
            return dataBindingObject;
        }

        /// <summary>
        /// Accï¿½de aux boï¿½tes mï¿½tier liï¿½es par la propriï¿½tï¿½ DADSUAutresFractions  de la boï¿½te active.
        /// </summary>
        public UbiDataBindingLinkProperty<DADSUBindingObject> DADSUAutresFractions
        {
            get
            {
                UbiDataBindingLinkProperty<DADSUBindingObject> LinkProperty = new UbiDataBindingLinkProperty<DADSUBindingObject>(NewDADSUAutresFractions);

                // Other fractions come as a list; each becomes its own DADSUBindingObject, with
                // the same properties as this class.
                UbiList<IDADSU> items = DADSUInstance?.DADSUAutresFractions;
                if (items != null)
                {
                    foreach (var item in items)
                    {
                        DADSUBindingObject dataBindingObject = new DADSUBindingObject();
                        dataBindingObject.SetBusinessObject(item);
                        LinkProperty.Add(dataBindingObject);
                    }
                }

                return LinkProperty;
            }
        }
        #endregion

        #region "PO_DADSUGroupes"

        /// <summary>
        /// Factory for DADSUGroupes, following the create, bind, set IdDADSU pattern.
        /// </summary>
        public DADSUGroupeBindingObject NewDADSUGroupes()
        {
            DADSUGroupeBindingObject dataBindingObject = new DADSUGroupeBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            dataBindingObject.IdDADSU = InstanceId;
            return dataBindingObject;
        }

        /// <summary>
        /// Accï¿½de aux boï¿½tes mï¿½tier liï¿½es par la propriï¿½tï¿½ DADSUGroupes  de la boï¿½te active.
        /// </summary>
        public UbiDataBindingLinkProperty<DADSUGroupeBindingObject> DADSUGroupes
        {
            get
            {
                UbiDataBindingLinkProperty<DADSUGroupeBindingObject> LinkProperty = new UbiDataBindingLinkProperty<DADSUGroupeBindingObject>(NewDADSUGroupes);

                // An unbound object gives an empty link; otherwise one wrapper per group in list
                // order.
                UbiList<IDADSUGroupe> items = DADSUInstance?.DADSUGroupes;
                if (items != null)
                {
                    foreach (var item in items)
                    {
                        DADSUGroupeBindingObject dataBindingObject = new DADSUGroupeBindingObject();
                        dataBindingObject.SetBusinessObject(item);
                        LinkProperty.Add(dataBindingObject);
                    }
                }

                return LinkProperty;
            }
        }
        #endregion

        #region "PO_HonoraireDADSUs"

        /// <summary>
        /// Accï¿½de aux boï¿½tes mï¿½tier liï¿½es par la propriï¿½tï¿½ HonoraireDADSUs  de la boï¿½te active.
        /// </summary>
        public UbiDataBindingLinkProperty<HonoraireDADSUBindingObject> HonoraireDADSUs
        {
            // Fee records are exposed without a factory, so this link property has no creation
            // method of its own.
            get
            {
                UbiDataBindingLinkProperty<HonoraireDADSUBindingObject> LinkProperty = new UbiDataBindingLinkProperty<HonoraireDADSUBindingObject>();

                // Null list or unbound object leaves the returned link empty.
                UbiList<IHonoraireDADSU> items = DADSUInstance?.HonoraireDADSUs;
                if (items != null)
                {
                    foreach (var item in items)
                    {
                        HonoraireDADSUBindingObject dataBindingObject = new HonoraireDADSUBindingObject();
                        dataBindingObject.SetBusinessObject(item);
                        LinkProperty.Add(dataBindingObject);
                    }
                }

                return LinkProperty;
            }
        }
        #endregion

        #region "PO_DADSUHonorairesDeclares"

        /// <summary>
        /// Factory for declared fees, linked back to this declaration through IdDADSU after
        /// binding.
        /// </summary>
        public DADSUHonoraireDeclareBindingObject NewDADSUHonorairesDeclares()
        {
            DADSUHonoraireDeclareBindingObject dataBindingObject = new DADSUHonoraireDeclareBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            dataBindingObject.IdDADSU = InstanceId;
            return dataBindingObject;
        }

        /// <summary>
        /// Accï¿½de aux boï¿½tes mï¿½tier liï¿½es par la propriï¿½tï¿½ DADSUHonorairesDeclares  de la boï¿½te active.
        /// </summary>
        public UbiDataBindingLinkProperty<DADSUHonoraireDeclareBindingObject> DADSUHonorairesDeclares
        {
            get
            {
                UbiDataBindingLinkProperty<DADSUHonoraireDeclareBindingObject> LinkProperty = new UbiDataBindingLinkProperty<DADSUHonoraireDeclareBindingObject>(NewDADSUHonorairesDeclares);

                // Each declared fee is wrapped in turn; the wrappers share the underlying business
                // items with DADSUInstance.
                UbiList<IDADSUHonoraireDeclare> items = DADSUInstance?.DADSUHonorairesDeclares;
                if (items != null)
                {
                    foreach (var item in items)
                    {
                        DADSUHonoraireDeclareBindingObject dataBindingObject = new DADSUHonoraireDeclareBindingObject();
                        dataBindingObject.SetBusinessObject(item);
                        LinkProperty.Add(dataBindingObject);
                    }
                }

                return LinkProperty;
            }
        }
        #endregion

        #region "PO_DADSUPrecedente"

        /// <summary>
        /// Factory for the preceding declaration; it only creates and binds, setting no link key,
        /// unlike NewDADSUSuivante.
        /// </summary>
        private DADSUBindingObject NewDADSUPrecedente()
        {
            DADSUBindingObject dataBindingObject = new DADSUBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            return dataBindingObject;
        }

        /// <summary>
        /// Accï¿½de aux boï¿½tes mï¿½tier liï¿½es par la propriï¿½tï¿½ DADSUPrecedente  de la boï¿½te active.
        /// </summary>
        public UbiDataBindingLinkProperty<DADSUBindingObject> DADSUPrecedente
        {
            get
            {
                UbiDataBindingLinkProperty<DADSUBindingObject> LinkProperty = new UbiDataBindingLinkProperty<DADSUBindingObject>(NewDADSUPrecedente);

                // Zero or one entry depending on whether the business object has a preceding
                // declaration.
                IDADSU item = DADSUInstance?.DADSUPrecedente;
                if (item != null)
                {
                    DADSUBindingObject dataBindingObject = new DADSUBindingObject();
                    dataBindingObject.SetBusinessObject(item);
                    LinkProperty.Add(dataBindingObject);
                }
                return LinkProperty;
            }
        }
        #endregion

        #region "PO_DADSUPremiereFraction"

        /// <summary>
        /// Factory for the first fraction; creates and binds a new declaration without linking it
        /// to this one.
        /// </summary>
        private DADSUBindingObject NewDADSUPremiereFraction()
        {
            DADSUBindingObject dataBindingObject = new DADSUBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            return dataBindingObject;
        }

        /// <summary>
        /// Accï¿½de aux boï¿½tes mï¿½tier liï¿½es par la propriï¿½tï¿½ DADSUPremiereFraction  de la boï¿½te active.
        /// </summary>
        public UbiDataBindingLinkProperty<DADSUBindingObject> DADSUPremiereFraction
        {
            get
            {
                UbiDataBindingLinkProperty<DADSUBindingObject> LinkProperty = new UbiDataBindingLinkProperty<DADSUBindingObject>(NewDADSUPremiereFraction);

                // Wrapped only when the business object returns a first fraction; otherwise the
                // link property is empty.
                IDADSU item = DADSUInstance?.DADSUPremiereFraction;
                if (item != null)
                {
                    DADSUBindingObject dataBindingObject = new DADSUBindingObject();
                    dataBindingObject.SetBusinessObject(item);
                    LinkProperty.Add(dataBindingObject);
                }
                return LinkProperty;
            }
        }
        #endregion

        #region Implï¿½mentation de l'interface IUbiDataBindingObject

        /// <summary>
        /// Lookup entry point for the binding layer: the key dictionary must carry the primary key
        /// under "InstanceId".
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Without that key no lookup is attempted and null is returned.
            if (!keys.Contains("InstanceId"))
                return null;

            // Unboxing requires a boxed Guid: a different type throws InvalidCastException and a
            // null value throws NullReferenceException.
            Guid pk = (Guid)keys["InstanceId"];
            // The declaration manager resolves the record by primary key; what it returns for an
            // unknown id is decided there.
            return PaieMainManager.DeclarationDADSUManager.GetDADSUByPK(pk);
        }

        /// <summary>
        /// Tells the binding layer whether a set of values designates this very record.
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The && stops before the cast when the key is missing; with values holding
            // "InstanceId" equal to this InstanceId the result is true, with a different Guid
            // false.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }

        /// <summary>
        /// Creation goes through the declaration manager; the New... factories above reach it
        /// through their wrapper's CreateObject.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDADSUManager.CreateDADSU();
        }

        #endregion

    }
}
