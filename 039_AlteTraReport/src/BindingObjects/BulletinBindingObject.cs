/*
 * Exposes a bulletin business object to data binding and reports by wrapping it in a binding
 * object whose properties read and write through to it. Most scalar properties go through
 * BulletinInstance, the bound transactable cast to IBulletin, and fall back to null, a type
 * default or an empty string when nothing is bound. Dates are converted between the kernel's
 * UbiDate and DateTime? in both directions. Related records come back as link-property collections
 * that are rebuilt on every read, each item being a new child binding object bound to the matching
 * business object. SelectObject, IsPrimaryKeyInValues and CreateObject tie the wrapper to the
 * bulletins manager for lookup by primary key and creation.
 */
namespace AlteTra.Report.BindingObjects
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using AlteTra.Model.Bulletins;
    using AlteTra.Model.LienPaieExterne;
    using AlteTra.Model.Main;
    using AlteTra.Model.Outils;
    using AlteTra.Model.Salaries;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Domains;
    using Valdera.Kernel.Meta;

    /// <summary>
    /// Binding wrapper over an IBulletin: each property is computed from the bound business object
    /// at the moment it is read, and no state is kept here beyond what the base class holds. The
    /// attributes register BulletinBindingManager as its manager and "IBulletin" as its factory
    /// name.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(BulletinBindingManager))]
    [UbiDataBindingFactoryName("IBulletin")]
    public sealed class BulletinBindingObject : PaieDataBindingObject
    {
        #region Constructors

        [SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily")]
        public BulletinBindingObject()
            : base()
        {
            // This constructor is not mandatory because Object references are initialized to null by the common language runtime before the constructor runs.
        }

        #endregion Constructors

        /// <summary>
        /// Walks bulletin → salarie poste → salarie and returns the salarie's Label. The `?.` steps
        /// make it return null when the bulletin has no poste or the poste has no salarie, instead
        /// of throwing.
        /// </summary>
        public string LabelSalarie
        {
            get
            {
                // SalariePoste rebuilds its link collection on every read, so SingleItem here
                // comes from a fresh wrapper over the current business object.
                var salariePoste = SalariePoste.SingleItem;
                var salarie = salariePoste?.Salarie.SingleItem;
                return salarie?.Label;
            }
        }

        /// <summary>
        /// Chooses the header text for the leave-taken column from the bulletin parameters'
        /// FormatCongesBulletin. The four "...PrisAnnee" formats give the yearly wording and every
        /// other format gives the period wording.
        /// </summary>
        public string LabelPrisCP
        {
            get
            {
                // Reads the parameters straight from the business object rather than through the
                // BulletinParametres link property, so no wrapper is built here. BulletinInstance
                // itself must be bound before this is read.
                var bp = BulletinInstance.BulletinParametres;
                if (bp != null)
                {
                    // The embedded "\r\n" splits the header over two lines, for example "Pris"
                    // above "année" for CPRTTPrisAnnee and "Pris" above "période" for any format
                    // outside these four.
                    return bp.FormatCongesBulletin == FormatCongesBulletinEnum.CPPrisAnnee ||
                           bp.FormatCongesBulletin == FormatCongesBulletinEnum.CPRTTPrisAnnee ||
                           bp.FormatCongesBulletin == FormatCongesBulletinEnum.CPRTTRCPrisAnnee ||
                           bp.FormatCongesBulletin == FormatCongesBulletinEnum.CPRCPrisAnnee
                        ? "Pris\r\nannée"
                        : "Pris\r\npériode";
                }
                else
                {
                    // Null when the bulletin has no parameters, so the caller can tell "no format
                    // known" apart from either label.
                    return null;
                }
            }
        }

        /// <summary>
        /// Builds the month-and-year label from DateFin, so an unbound bulletin passes null to
        /// PaieOutils.LibelleMoisAnnee.
        /// </summary>
        public string MoisAnnee => PaieOutils.LibelleMoisAnnee(DateFin);

        /// <summary>
        /// Comparison used to sort rubriques by the Ordre of their rubrique definition, ascending.
        /// For example, Ordre 10 against Ordre 20 yields a negative value, so the first item goes
        /// ahead.
        /// </summary>
        private static int _compareOrdreRubrique(BulletinRubriqueBindingObject x, BulletinRubriqueBindingObject y)
        {
            // When either item has no rubrique definition there is no Ordre to compare, so the
            // pair is reported as equal and neither item is moved relative to the other by this
            // comparison.
            if (x.Rubrique.SingleItem == null || y.Rubrique.SingleItem == null)
            {
                return 0;
            }
            return x.Rubrique.SingleItem.Ordre.CompareTo(y.Rubrique.SingleItem.Ordre);
        }

        /// <summary>
        /// Returns the rubriques sorted by rubrique Ordre for display in a report.
        /// </summary>
        public UbiDataBindingLinkProperty<BulletinRubriqueBindingObject> BulletinRubriquesByOrdre
        {
            get
            {
                // BulletinRubriques builds a new collection on each read, so sorting it in place
                // changes only this returned copy and leaves the bulletin's own collection order
                // untouched.
                var rubriques = BulletinRubriques;
                // Skips sorting when there is nothing to order; an empty collection is returned as
                // is.
                if (rubriques != null && rubriques.Count > 0)
                {
                    rubriques.Sort(_compareOrdreRubrique);
                }
                return rubriques;
            }
        }

        /// <summary>
        /// Bound business object, or null when the transactable is unset or isn't an IBulletin.
        /// Nearly every getter below checks it first so that an unbound wrapper reads as defaults.
        /// </summary>
        public IBulletin BulletinInstance => Transactable as IBulletin;

        /// <summary>
        /// Getter converts the stored UbiDate to DateTime? and gives null when nothing is bound.
        /// The setter converts back with FromNullableDateTime and writes straight to the bound
        /// bulletin, so a bulletin must be bound before assigning. Every other date property below
        /// follows the same pattern.
        /// </summary>
        public DateTime? DateDebut
        {
            get
            {
                if (BulletinInstance == null)
                {
                    return null;
                }
                else
                {
                    return UbiDate.ToNullableDateTime(BulletinInstance.DateDebut);
                }
            }
            set
            {
                BulletinInstance.DateDebut = UbiDate.FromNullableDateTime(value);
            }
        }

        public DateTime? DateFin
        {
            get
            {
                if (BulletinInstance == null)
                {
                    return null;
                }
                else
                {
                    return UbiDate.ToNullableDateTime(BulletinInstance.DateFin);
                }
            }
            set
            {
                BulletinInstance.DateFin = UbiDate.FromNullableDateTime(value);
            }
        }

        public int Numero
        {
            get
            {
                // Gives 0 when unbound, so an unbound wrapper is indistinguishable from a bulletin
                // numbered 0 through this property.
                return BulletinInstance == null ? default(int) : BulletinInstance.Numero;
            }
            set
            {
                BulletinInstance.Numero = value;
            }
        }

        public StatutBulletinEnum StatutInterne
        {
            get
            {
                return BulletinInstance == null ? default(StatutBulletinEnum) : BulletinInstance.StatutInterne;
            }
            set
            {
                BulletinInstance.StatutInterne = value;
            }
        }

        /// <summary>
        /// Reads through StatutInterne, so an unbound wrapper gets the label of the enum's default
        /// value rather than null.
        /// </summary>
        public string StatutInterneLocalizedLabel
        {
            get
            {
                // GetEnumLabel from the kernel's C# enum domain turns the enum value into its
                // display label.
                return UbiCSharpEnum.Domain.GetEnumLabel(StatutInterne);
            }
        }

        public bool PassationComptableFaite
        {
            get
            {
                return BulletinInstance == null ? default(bool) : BulletinInstance.PassationComptableFaite;
            }
            set
            {
                BulletinInstance.PassationComptableFaite = value;
            }
        }

        /// <summary>
        /// Read-only amount: binding can display it but has no setter to change it. Unbound gives
        /// 0.
        /// </summary>
        public decimal Brut
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.Brut;
            }
        }

        public decimal NetAPayer
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.NetAPayer;
            }
        }

        /// <summary>
        /// Stored PDF rendering of the bulletin, passed through as a byte array; null when unbound
        /// or when the bulletin holds none.
        /// </summary>
        public byte[] EditionPdf
        {
            get
            {
                return BulletinInstance == null ? null : BulletinInstance.EditionPdf;
            }
            set
            {
                BulletinInstance.EditionPdf = value;
            }
        }

        public decimal HeuresTravaillees
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.HeuresTravaillees;
            }
        }

        public decimal HeuresSupplementaires
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.HeuresSupplementaires;
            }
        }

        public bool ValideSage
        {
            get
            {
                return BulletinInstance == null ? default(bool) : BulletinInstance.ValideSage;
            }
            set
            {
                BulletinInstance.ValideSage = value;
            }
        }

        public bool ValideExpert
        {
            get
            {
                return BulletinInstance == null ? default(bool) : BulletinInstance.ValideExpert;
            }
            set
            {
                BulletinInstance.ValideExpert = value;
            }
        }

        /// <summary>
        /// Falls back to an empty string, not null, both when unbound and when the bulletin's own
        /// value is null, so report text never receives null.
        /// </summary>
        public string StatutValidation
        {
            get
            {
                return BulletinInstance?.StatutValidation ?? "";
            }
        }

        public DateTime? DatePaiement
        {
            get
            {
                if (BulletinInstance == null)
                {
                    return null;
                }
                else
                {
                    return UbiDate.ToNullableDateTime(BulletinInstance.DatePaiement);
                }
            }
            set
            {
                BulletinInstance.DatePaiement = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Foreign key to the salarie poste. The SalariePoste link property reads the bulletin's
        /// SalariePoste object rather than looking it up by this id.
        /// </summary>
        public Guid IdSalariePoste
        {
            get
            {
                return BulletinInstance == null ? default(Guid) : BulletinInstance.IdSalariePoste;
            }
            set
            {
                BulletinInstance.IdSalariePoste = value;
            }
        }

        public string Code
        {
            get
            {
                // Like StatutValidation, null is turned into an empty string on read. The setter
                // passes the value through unchanged, null included.
                return BulletinInstance?.Code ?? "";
            }
            set
            {
                BulletinInstance.Code = value;
            }
        }

        /// <summary>
        /// Read-only date: the getter converts it but there is no setter, unlike the other bulletin
        /// dates.
        /// </summary>
        public DateTime? DateLegaleCalcul
        {
            get
            {
                if (BulletinInstance == null)
                {
                    return null;
                }
                else
                {
                    return UbiDate.ToNullableDateTime(BulletinInstance.DateLegaleCalcul);
                }
            }
        }

        /// <summary>
        /// Wraps the following bulletin in a new link collection holding zero or one item. No
        /// factory is passed to the collection, unlike the child collections further down.
        /// </summary>
        public UbiDataBindingLinkProperty<BulletinBindingObject> BulletinSuivant
        {
            get
            {
                // A new collection and, when present, a new wrapper are created on each read, so
                // navigating the chain (for example BulletinSuivant.SingleItem.BulletinSuivant)
                // builds one wrapper per step.
                var result = new UbiDataBindingLinkProperty<BulletinBindingObject>();
                var instance = BulletinInstance == null ? null : BulletinInstance.BulletinSuivant;
                if (instance != null)
                {
                    var dataBindingObject = new BulletinBindingObject();
                    dataBindingObject.SetBusinessObject(instance);
                    result.Add(dataBindingObject);
                }
                return result;
            }
        }

        /// <summary>
        /// Same as BulletinSuivant, for the preceding bulletin: an empty collection when unbound or
        /// when there is none.
        /// </summary>
        public UbiDataBindingLinkProperty<BulletinBindingObject> BulletinPrecedent
        {
            get
            {
                var result = new UbiDataBindingLinkProperty<BulletinBindingObject>();
                var instance = BulletinInstance == null ? null : BulletinInstance.BulletinPrecedent;
                if (instance != null)
                {
                    var dataBindingObject = new BulletinBindingObject();
                    dataBindingObject.SetBusinessObject(instance);
                    result.Add(dataBindingObject);
                }
                return result;
            }
        }

        public TypeBulletinEnum Type
        {
            get
            {
                return BulletinInstance == null ? default(TypeBulletinEnum) : BulletinInstance.Type;
            }
            set
            {
                BulletinInstance.Type = value;
            }
        }

        /// <summary>
        /// Label of Type through the enum domain; with nothing bound it is the label of
        /// TypeBulletinEnum's default value.
        /// </summary>
        public string TypeLocalizedLabel
        {
            get
            {
                return UbiCSharpEnum.Domain.GetEnumLabel(Type);
            }
        }

        public bool CalculDecalageDesactivePourFiltre
        {
            get { return BulletinInstance == null ? default(bool) : BulletinInstance.CalculDecalageDesactivePourFiltre; }
        }

        /// <summary>
        /// The leave counters from here on are read-only pass-throughs of values held on the
        /// bulletin, each giving 0 when unbound; this wrapper does not compute them.
        /// </summary>
        public decimal CPAcquisAnneePrecedente
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.CPAcquisAnneePrecedente;
            }
        }

        public decimal CPPrisAnneePrecedente
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.CPPrisAnneePrecedente;
            }
        }

        public decimal CPResteAnneePrecedente
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.CPResteAnneePrecedente;
            }
        }

        public decimal CPAcquisAnneeEnCours
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.CPAcquisAnneeEnCours;
            }
        }

        public decimal CPPrisAnneeEnCours
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.CPPrisAnneeEnCours;
            }
        }

        public decimal CPResteAnneeEnCours
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.CPResteAnneeEnCours;
            }
        }

        public decimal ChargesSalariales
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.ChargesSalariales;
            }
        }

        public decimal ChargesPatronales
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.ChargesPatronales;
            }
        }

        public decimal NetImposable
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.NetImposable;
            }
        }

        /// <summary>
        /// The yearly totals that follow are read straight from the bulletin and are not derived
        /// here from the period amounts above.
        /// </summary>
        public decimal BrutAnnuel
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.BrutAnnuel;
            }
        }

        public decimal NetAPayerAnnuel
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.NetAPayerAnnuel;
            }
        }

        public decimal ChargesPatronalesAnnuelles
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.ChargesPatronalesAnnuelles;
            }
        }

        public decimal ChargesSalarialesAnnuelles
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.ChargesSalarialesAnnuelles;
            }
        }

        public decimal NetImposableAnnuel
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.NetImposableAnnuel;
            }
        }

        public decimal PlafondSecu
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.PlafondSecu;
            }
        }

        /// <summary>
        /// Separate from DatePaiementImprimee below: each property reads and writes its own field
        /// on the bulletin, and nothing here links the two.
        /// </summary>
        public DateTime? DatePaiementImprimeeStockee
        {
            get
            {
                if (BulletinInstance == null)
                {
                    return null;
                }
                else
                {
                    return UbiDate.ToNullableDateTime(BulletinInstance.DatePaiementImprimeeStockee);
                }
            }
            set
            {
                BulletinInstance.DatePaiementImprimeeStockee = UbiDate.FromNullableDateTime(value);
            }
        }

        public DateTime? DatePaiementImprimee
        {
            get
            {
                if (BulletinInstance == null)
                {
                    return null;
                }
                else
                {
                    return UbiDate.ToNullableDateTime(BulletinInstance.DatePaiementImprimee);
                }
            }
            set
            {
                BulletinInstance.DatePaiementImprimee = UbiDate.FromNullableDateTime(value);
            }
        }

        public DateTime? DateImpression
        {
            get
            {
                if (BulletinInstance == null)
                {
                    return null;
                }
                else
                {
                    return UbiDate.ToNullableDateTime(BulletinInstance.DateImpression);
                }
            }
            set
            {
                BulletinInstance.DateImpression = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Incomplete flag and its messages: the flag gives false and the two messages give an
        /// empty string when unbound or when the bulletin's value is null.
        /// </summary>
        public bool Incomplet
        {
            get { return BulletinInstance == null ? default(bool) : BulletinInstance.Incomplet; }
        }

        public string MessageIncomplet
        {
            get { return BulletinInstance?.MessageIncomplet ?? ""; }
        }

        /// <summary>
        /// HTML variant of MessageIncomplet, read from its own field on the bulletin.
        /// </summary>
        public string MessageIncompletHtml
        {
            get { return BulletinInstance?.MessageIncompletHtml ?? ""; }
        }

        /// <summary>
        /// The first-calculation and first-print dates are stored separately from the latest ones
        /// (DateCalcul, DateImpression), and each pair is read and written independently here.
        /// </summary>
        public DateTime? DatePremierCalcul
        {
            get
            {
                if (BulletinInstance == null)
                {
                    return null;
                }
                else
                {
                    return UbiDate.ToNullableDateTime(BulletinInstance.DatePremierCalcul);
                }
            }
            set
            {
                BulletinInstance.DatePremierCalcul = UbiDate.FromNullableDateTime(value);
            }
        }

        public DateTime? DateCalcul
        {
            get
            {
                if (BulletinInstance == null)
                {
                    return null;
                }
                else
                {
                    return UbiDate.ToNullableDateTime(BulletinInstance.DateCalcul);
                }
            }
            set
            {
                BulletinInstance.DateCalcul = UbiDate.FromNullableDateTime(value);
            }
        }

        public DateTime? DatePremiereImpression
        {
            get
            {
                if (BulletinInstance == null)
                {
                    return null;
                }
                else
                {
                    return UbiDate.ToNullableDateTime(BulletinInstance.DatePremiereImpression);
                }
            }
            set
            {
                BulletinInstance.DatePremiereImpression = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// First validation date, kept apart from DateValidation just below; the wrapper converts
        /// both the same way and enforces no order between them.
        /// </summary>
        public DateTime? DatePremiereValidation
        {
            get
            {
                if (BulletinInstance == null)
                {
                    return null;
                }
                else
                {
                    return UbiDate.ToNullableDateTime(BulletinInstance.DatePremiereValidation);
                }
            }
            set
            {
                BulletinInstance.DatePremiereValidation = UbiDate.FromNullableDateTime(value);
            }
        }

        public DateTime? DateValidation
        {
            get
            {
                if (BulletinInstance == null)
                {
                    return null;
                }
                else
                {
                    return UbiDate.ToNullableDateTime(BulletinInstance.DateValidation);
                }
            }
            set
            {
                BulletinInstance.DateValidation = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Counters for the current year, read-only pass-throughs that give 0 when unbound, as with
        /// the leave counters above.
        /// </summary>
        public decimal RTTAcquisAnneeEnCours
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.RTTAcquisAnneeEnCours;
            }
        }

        public decimal RTTPrisAnneeEnCours
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.RTTPrisAnneeEnCours;
            }
        }

        public decimal RTTResteAnneeEnCours
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.RTTResteAnneeEnCours;
            }
        }

        /// <summary>
        /// Converted like the other bulletin dates; null when unbound or when the bulletin holds no
        /// value.
        /// </summary>
        public DateTime? DS_DateValidite
        {
            get
            {
                if (BulletinInstance == null)
                {
                    return null;
                }
                else
                {
                    return UbiDate.ToNullableDateTime(BulletinInstance.DS_DateValidite);
                }
            }
            set
            {
                BulletinInstance.DS_DateValidite = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Calculation statistics are writable through binding, so whatever updates them can go
        /// through this wrapper as well as through the business object.
        /// </summary>
        public decimal StatsTempsDernierCalcul
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.StatsTempsDernierCalcul;
            }
            set
            {
                BulletinInstance.StatsTempsDernierCalcul = value;
            }
        }

        /// <summary>
        /// Unbound gives 0; the setter needs a bound bulletin like the other setters.
        /// </summary>
        public int StatsNombreDeCalculs
        {
            get
            {
                return BulletinInstance == null ? default(int) : BulletinInstance.StatsNombreDeCalculs;
            }
            set
            {
                BulletinInstance.StatsNombreDeCalculs = value;
            }
        }

        public decimal StatsTempsTotalCalculs
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.StatsTempsTotalCalculs;
            }
            set
            {
                BulletinInstance.StatsTempsTotalCalculs = value;
            }
        }
        /// <summary>
        /// Nullable flag passed through as is: null when unbound and null when the bulletin leaves
        /// it unset, so callers must handle three states.
        /// </summary>
        public bool? DecalageDePaie
        {
            get
            {
                var retVal = BulletinInstance == null ? default(bool?) : BulletinInstance.DecalageDePaie;
                // Both branches of this conditional yield retVal, so the getter returns the
                // bulletin's value unchanged.
                return (retVal == null) ? default(bool?) : retVal;
            }
            set
            {
                BulletinInstance.DecalageDePaie = value;
            }
        }

        /// <summary>
        /// Start and end of the attachment period are two independent dates; the wrapper does not
        /// check that the start precedes the end.
        /// </summary>
        public DateTime? DateDebutRattachement
        {
            get
            {
                if (BulletinInstance == null)
                {
                    return null;
                }
                else
                {
                    return UbiDate.ToNullableDateTime(BulletinInstance.DateDebutRattachement);
                }
            }
            set
            {
                BulletinInstance.DateDebutRattachement = UbiDate.FromNullableDateTime(value);
            }
        }

        public DateTime? DateFinRattachement
        {
            get
            {
                if (BulletinInstance == null)
                {
                    return null;
                }
                else
                {
                    return UbiDate.ToNullableDateTime(BulletinInstance.DateFinRattachement);
                }
            }
            set
            {
                BulletinInstance.DateFinRattachement = UbiDate.FromNullableDateTime(value);
            }
        }
        /// <summary>
        /// The declaration date and the payroll declaration date below are separate fields, each
        /// converted the same way.
        /// </summary>
        public DateTime? DateDeclaration
        {
            get
            {
                if (BulletinInstance == null)
                {
                    return null;
                }
                else
                {
                    return UbiDate.ToNullableDateTime(BulletinInstance.DateDeclaration);
                }
            }
            set
            {
                BulletinInstance.DateDeclaration = UbiDate.FromNullableDateTime(value);
            }
        }
        public DateTime? DateDeclarationPaie
        {
            get
            {
                if (BulletinInstance == null)
                {
                    return null;
                }
                else
                {
                    return UbiDate.ToNullableDateTime(BulletinInstance.DateDeclarationPaie);
                }
            }
            set
            {
                BulletinInstance.DateDeclarationPaie = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Counters for the current year, read-only and 0 when unbound, like the leave and RTT
        /// counters above.
        /// </summary>
        public decimal RCAcquisAnneeEnCours
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.RCAcquisAnneeEnCours;
            }
        }

        public decimal RCPrisAnneeEnCours
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.RCPrisAnneeEnCours;
            }
        }

        public decimal RCResteAnneeEnCours
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.RCResteAnneeEnCours;
            }
        }

        /// <summary>
        /// Read-only like DateLegaleCalcul: there is no setter, so binding can show it but not
        /// change it.
        /// </summary>
        public DateTime? DateReferenceCalcul
        {
            get
            {
                if (BulletinInstance == null)
                {
                    return null;
                }
                else
                {
                    return UbiDate.ToNullableDateTime(BulletinInstance.DateReferenceCalcul);
                }
            }
        }

        /// <summary>
        /// Earlier leave counters, read-only and defaulting to 0 when unbound.
        /// </summary>
        public decimal CongesAnterieursAcquis
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.CongesAnterieursAcquis;
            }
        }

        public decimal CongesAnterieursPris
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.CongesAnterieursPris;
            }
        }

        public decimal CongesAnterieursReste
        {
            get
            {
                return BulletinInstance == null ? default(decimal) : BulletinInstance.CongesAnterieursReste;
            }
        }

        /// <summary>
        /// Writable flag; reading gives false when unbound and writing needs a bound bulletin.
        /// </summary>
        public bool CotisationPeriodeEnCours
        {
            get
            {
                return BulletinInstance == null ? default(bool) : BulletinInstance.CotisationPeriodeEnCours;
            }
            set
            {
                BulletinInstance.CotisationPeriodeEnCours = value;
            }
        }
        /// <summary>
        /// The three values below are read-only: false or 0 when unbound, otherwise whatever the
        /// bulletin holds.
        /// </summary>
        public bool EstExcluPAS
        {
            get { return BulletinInstance == null ? default(bool) : BulletinInstance.EstExcluPAS; }
        }

        public decimal NetAPayerAvantImpot
        {
            get { return BulletinInstance == null ? default(decimal) : BulletinInstance.NetAPayerAvantImpot; }
        }

        public bool NetAPayerAvantImpotSouhaite
        {
            get { return BulletinInstance == null ? default(bool) : BulletinInstance.NetAPayerAvantImpotSouhaite; }
        }
        /// <summary>
        /// Factory for a new rubrique row: makes the child wrapper, has that child create its own
        /// business object through its CreateObject, binds it, and then sets IdBulletin to this
        /// bulletin's InstanceId so the row belongs to this bulletin. BulletinRubriques hands it to
        /// its link collection as the item factory.
        /// </summary>
        public BulletinRubriqueBindingObject NewBulletinRubriques()
        {
            var result = new BulletinRubriqueBindingObject();
            // The business object has to be bound before IdBulletin is assigned, because that
            // setter writes through to the bound object.
            result.SetBusinessObject(result.CreateObject());
            result.IdBulletin = InstanceId;
            return result;
        }

        /// <summary>
        /// Rebuilt on each read: a new collection with NewBulletinRubriques as its factory, plus
        /// one new wrapper per rubrique in the bulletin's own order. It stays empty when unbound or
        /// when the bulletin holds no rubriques.
        /// </summary>
        public UbiDataBindingLinkProperty<BulletinRubriqueBindingObject> BulletinRubriques
        {
            get
            {
                // Passing the factory method as a delegate lets the collection create rows already
                // tied to this bulletin.
                var result = new UbiDataBindingLinkProperty<BulletinRubriqueBindingObject>(NewBulletinRubriques);
                var instances = BulletinInstance == null ? null : BulletinInstance.BulletinRubriques;
                if (instances != null)
                {
                    foreach (var instance in instances)
                    {
                        var dataBindingObject = new BulletinRubriqueBindingObject();
                        dataBindingObject.SetBusinessObject(instance);
                        result.Add(dataBindingObject);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Same factory pattern as NewBulletinRubriques, for cumul rows; the new row's IdBulletin
        /// is set to this bulletin's InstanceId.
        /// </summary>
        public BulletinCumulBindingObject NewBulletinCumuls()
        {
            var result = new BulletinCumulBindingObject();
            result.SetBusinessObject(result.CreateObject());
            result.IdBulletin = InstanceId;
            return result;
        }

        /// <summary>
        /// Fresh collection per read that wraps each cumul of the bulletin; empty when unbound.
        /// </summary>
        public UbiDataBindingLinkProperty<BulletinCumulBindingObject> BulletinCumuls
        {
            get
            {
                var result = new UbiDataBindingLinkProperty<BulletinCumulBindingObject>(NewBulletinCumuls);
                var instances = BulletinInstance == null ? null : BulletinInstance.BulletinCumuls;
                if (instances != null)
                {
                    foreach (var instance in instances)
                    {
                        var dataBindingObject = new BulletinCumulBindingObject();
                        dataBindingObject.SetBusinessObject(instance);
                        result.Add(dataBindingObject);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Factory for variable rows, tying each new row to this bulletin through IdBulletin.
        /// </summary>
        public BulletinVariableBindingObject NewBulletinVariables()
        {
            var result = new BulletinVariableBindingObject();
            result.SetBusinessObject(result.CreateObject());
            result.IdBulletin = InstanceId;
            return result;
        }

        /// <summary>
        /// Wraps every variable of the bulletin in a new child wrapper on each read.
        /// </summary>
        public UbiDataBindingLinkProperty<BulletinVariableBindingObject> BulletinVariables
        {
            get
            {
                var result = new UbiDataBindingLinkProperty<BulletinVariableBindingObject>(NewBulletinVariables);
                var instances = BulletinInstance == null ? null : BulletinInstance.BulletinVariables;
                if (instances != null)
                {
                    foreach (var instance in instances)
                    {
                        var dataBindingObject = new BulletinVariableBindingObject();
                        dataBindingObject.SetBusinessObject(instance);
                        result.Add(dataBindingObject);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Factory for counter rows, created already linked to this bulletin.
        /// </summary>
        public BulletinCompteurBindingObject NewBulletinCompteurs()
        {
            var result = new BulletinCompteurBindingObject();
            result.SetBusinessObject(result.CreateObject());
            result.IdBulletin = InstanceId;
            return result;
        }

        /// <summary>
        /// Rebuilt on each read; an empty collection when unbound or when the bulletin holds no
        /// counters.
        /// </summary>
        public UbiDataBindingLinkProperty<BulletinCompteurBindingObject> BulletinCompteurs
        {
            get
            {
                var result = new UbiDataBindingLinkProperty<BulletinCompteurBindingObject>(NewBulletinCompteurs);
                var instances = BulletinInstance == null ? null : BulletinInstance.BulletinCompteurs;
                if (instances != null)
                {
                    foreach (var instance in instances)
                    {
                        var dataBindingObject = new BulletinCompteurBindingObject();
                        dataBindingObject.SetBusinessObject(instance);
                        result.Add(dataBindingObject);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Private factory for the single profile row, handed only to the BulletinProfil collection
        /// below.
        /// </summary>
        private BulletinProfilBindingObject NewBulletinProfil()
        {
            var result = new BulletinProfilBindingObject();
            result.SetBusinessObject(result.CreateObject());
            result.IdBulletin = InstanceId;
            return result;
        }

        /// <summary>
        /// One-to-one link exposed as a collection of at most one item, so binding can treat it
        /// like the list links; the factory still lets a profile be created for this bulletin.
        /// </summary>
        public UbiDataBindingLinkProperty<BulletinProfilBindingObject> BulletinProfil
        {
            get
            {
                var result = new UbiDataBindingLinkProperty<BulletinProfilBindingObject>(NewBulletinProfil);
                var instance = BulletinInstance == null ? null : BulletinInstance.BulletinProfil;
                if (instance != null)
                {
                    var dataBindingObject = new BulletinProfilBindingObject();
                    dataBindingObject.SetBusinessObject(instance);
                    result.Add(dataBindingObject);
                }
                return result;
            }
        }

        /// <summary>
        /// Factory for tranche rows, linked through IdBulletin.
        /// </summary>
        public BulletinTrancheBindingObject NewBulletinTranches()
        {
            var result = new BulletinTrancheBindingObject();
            result.SetBusinessObject(result.CreateObject());
            result.IdBulletin = InstanceId;
            return result;
        }

        /// <summary>
        /// One new wrapper per tranche on every read; empty when unbound.
        /// </summary>
        public UbiDataBindingLinkProperty<BulletinTrancheBindingObject> BulletinTranches
        {
            get
            {
                var result = new UbiDataBindingLinkProperty<BulletinTrancheBindingObject>(NewBulletinTranches);
                var instances = BulletinInstance == null ? null : BulletinInstance.BulletinTranches;
                if (instances != null)
                {
                    foreach (var instance in instances)
                    {
                        var dataBindingObject = new BulletinTrancheBindingObject();
                        dataBindingObject.SetBusinessObject(instance);
                        result.Add(dataBindingObject);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Factory for cumul-variable rows, tied to this bulletin through IdBulletin.
        /// </summary>
        public BulletinCumulVariableBindingObject NewBulletinCumulVariables()
        {
            var result = new BulletinCumulVariableBindingObject();
            result.SetBusinessObject(result.CreateObject());
            result.IdBulletin = InstanceId;
            return result;
        }

        /// <summary>
        /// Same rebuild-on-read pattern as the other child collections.
        /// </summary>
        public UbiDataBindingLinkProperty<BulletinCumulVariableBindingObject> BulletinCumulVariables
        {
            get
            {
                var result = new UbiDataBindingLinkProperty<BulletinCumulVariableBindingObject>(NewBulletinCumulVariables);
                var instances = BulletinInstance == null ? null : BulletinInstance.BulletinCumulVariables;
                if (instances != null)
                {
                    foreach (var instance in instances)
                    {
                        var dataBindingObject = new BulletinCumulVariableBindingObject();
                        dataBindingObject.SetBusinessObject(instance);
                        result.Add(dataBindingObject);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Private factory for the parameters row, used only by the BulletinParametres collection.
        /// </summary>
        private BulletinParametresBindingObject NewBulletinParametres()
        {
            var result = new BulletinParametresBindingObject();
            result.SetBusinessObject(result.CreateObject());
            result.IdBulletin = InstanceId;
            return result;
        }

        /// <summary>
        /// Zero or one parameters wrapper. LabelPrisCP reads the same parameters directly from the
        /// business object instead of through this link.
        /// </summary>
        public UbiDataBindingLinkProperty<BulletinParametresBindingObject> BulletinParametres
        {
            get
            {
                var result = new UbiDataBindingLinkProperty<BulletinParametresBindingObject>(NewBulletinParametres);
                var instance = BulletinInstance == null ? null : BulletinInstance.BulletinParametres;
                if (instance != null)
                {
                    var dataBindingObject = new BulletinParametresBindingObject();
                    dataBindingObject.SetBusinessObject(instance);
                    result.Add(dataBindingObject);
                }
                return result;
            }
        }

        /// <summary>
        /// Factory for the external DSIJ cumul rows, tied to this bulletin through IdBulletin.
        /// </summary>
        public BulletinCumulDSIJExterneBindingObject NewBulletinCumulsDSIJExternes()
        {
            var result = new BulletinCumulDSIJExterneBindingObject();
            result.SetBusinessObject(result.CreateObject());
            result.IdBulletin = InstanceId;
            return result;
        }

        /// <summary>
        /// Rebuilt on each read from the bulletin's BulletinCumulsDSIJExternes; empty when unbound.
        /// </summary>
        public UbiDataBindingLinkProperty<BulletinCumulDSIJExterneBindingObject> BulletinCumulsDSIJExternes
        {
            get
            {
                var result = new UbiDataBindingLinkProperty<BulletinCumulDSIJExterneBindingObject>(NewBulletinCumulsDSIJExternes);
                var instances = BulletinInstance == null ? null : BulletinInstance.BulletinCumulsDSIJExternes;
                if (instances != null)
                {
                    foreach (var instance in instances)
                    {
                        var dataBindingObject = new BulletinCumulDSIJExterneBindingObject();
                        dataBindingObject.SetBusinessObject(instance);
                        result.Add(dataBindingObject);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Factory for the external DADSU cumul rows, created already linked to this bulletin.
        /// </summary>
        public BulletinCumulDADSUExterneBindingObject NewBulletinCumulsDADSUExternes()
        {
            var result = new BulletinCumulDADSUExterneBindingObject();
            result.SetBusinessObject(result.CreateObject());
            result.IdBulletin = InstanceId;
            return result;
        }

        /// <summary>
        /// Same pattern: a fresh collection wrapping each external DADSU cumul.
        /// </summary>
        public UbiDataBindingLinkProperty<BulletinCumulDADSUExterneBindingObject> BulletinCumulsDADSUExternes
        {
            get
            {
                var result = new UbiDataBindingLinkProperty<BulletinCumulDADSUExterneBindingObject>(NewBulletinCumulsDADSUExternes);
                var instances = BulletinInstance == null ? null : BulletinInstance.BulletinCumulsDADSUExternes;
                if (instances != null)
                {
                    foreach (var instance in instances)
                    {
                        var dataBindingObject = new BulletinCumulDADSUExterneBindingObject();
                        dataBindingObject.SetBusinessObject(instance);
                        result.Add(dataBindingObject);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Unlike the other factories, it sets no id on the new poste; the link runs the other way,
        /// through this bulletin's IdSalariePoste, which this factory leaves unchanged.
        /// </summary>
        private SalariePosteBindingObject NewSalariePoste()
        {
            var result = new SalariePosteBindingObject();
            result.SetBusinessObject(result.CreateObject());
            return result;
        }

        /// <summary>
        /// Zero or one poste wrapper, rebuilt on each read. LabelSalarie reads through it, so each
        /// label lookup builds a new wrapper.
        /// </summary>
        public UbiDataBindingLinkProperty<SalariePosteBindingObject> SalariePoste
        {
            get
            {
                var result = new UbiDataBindingLinkProperty<SalariePosteBindingObject>(NewSalariePoste);
                var instance = BulletinInstance == null ? null : BulletinInstance.SalariePoste;
                if (instance != null)
                {
                    var dataBindingObject = new SalariePosteBindingObject();
                    dataBindingObject.SetBusinessObject(instance);
                    result.Add(dataBindingObject);
                }
                return result;
            }
        }

        /// <summary>
        /// Both regularisation factories create the same binding type and differ only in which id
        /// receives this bulletin's InstanceId: IdBulletinEnErreur here, marking this bulletin as
        /// the one in error.
        /// </summary>
        public BulletinRegularisationBindingObject NewBulletinEnErreurRegularisations()
        {
            var result = new BulletinRegularisationBindingObject();
            result.SetBusinessObject(result.CreateObject());
            result.IdBulletinEnErreur = InstanceId;
            return result;
        }

        /// <summary>
        /// Regularisations where this bulletin is the one in error; the factory fills
        /// IdBulletinEnErreur for rows added through this collection.
        /// </summary>
        public UbiDataBindingLinkProperty<BulletinRegularisationBindingObject> BulletinEnErreurRegularisations
        {
            get
            {
                var result = new UbiDataBindingLinkProperty<BulletinRegularisationBindingObject>(NewBulletinEnErreurRegularisations);
                var instances = BulletinInstance == null ? null : BulletinInstance.BulletinEnErreurRegularisations;
                if (instances != null)
                {
                    foreach (var instance in instances)
                    {
                        var dataBindingObject = new BulletinRegularisationBindingObject();
                        dataBindingObject.SetBusinessObject(instance);
                        result.Add(dataBindingObject);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Sets IdBulletinCorrectif instead, so a row added here records this bulletin as the
        /// correcting one.
        /// </summary>
        public BulletinRegularisationBindingObject NewBulletinCorrectifRegularisations()
        {
            var result = new BulletinRegularisationBindingObject();
            result.SetBusinessObject(result.CreateObject());
            result.IdBulletinCorrectif = InstanceId;
            return result;
        }

        /// <summary>
        /// Regularisations where this bulletin is the correcting one, wrapped afresh on each read.
        /// </summary>
        public UbiDataBindingLinkProperty<BulletinRegularisationBindingObject> BulletinCorrectifRegularisations
        {
            get
            {
                var result = new UbiDataBindingLinkProperty<BulletinRegularisationBindingObject>(NewBulletinCorrectifRegularisations);
                var instances = BulletinInstance == null ? null : BulletinInstance.BulletinCorrectifRegularisations;
                if (instances != null)
                {
                    foreach (var instance in instances)
                    {
                        var dataBindingObject = new BulletinRegularisationBindingObject();
                        dataBindingObject.SetBusinessObject(instance);
                        result.Add(dataBindingObject);
                    }
                }
                return result;
            }
        }

        #region Public methods

        /// <summary>
        /// Looks a bulletin up by primary key through the bulletins manager. The key must be stored
        /// under "InstanceId" as a boxed Guid: any other type makes the cast throw, and a missing
        /// key returns null without any lookup.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (keys.Contains("InstanceId"))
            {
                var id = (Guid)keys["InstanceId"];
                var result = PaieMainManager.BulletinsManager.GetBulletinByPK(id);
                return result;
            }
            return null;
        }

        /// <summary>
        /// True only when the values hold an "InstanceId" equal to this wrapper's own InstanceId.
        /// The `&amp;&amp;` stops before the cast when the key is absent, but a value that isn't a
        /// Guid still throws.
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }

        /// <summary>
        /// Creates a new bulletin through the bulletins manager; the result is only returned here
        /// and is not bound to this wrapper.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.BulletinsManager.CreateBulletin();
        }

        #endregion Public methods
    }
}
