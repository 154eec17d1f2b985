/*
 * Exposes one payslip edition model (IEditionBulletin) to a report's data-binding layer as a flat
 * set of properties, plus a list of wrapped body lines. The constructor passes the model to the
 * base class. The private EditionBulletinInstance casts ModelDto back to the interface, and nearly
 * every property reads or writes one member through it. Getters fall back to "", 0, false,
 * Guid.Empty, null or the enum default when the model is absent. Setters dereference the model
 * directly and so need a live instance. A few read-only properties derive display flags and short
 * labels from stored values, chiefly from FormatEditionConges.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Paiements;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using System;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// The attribute gives this binding class the factory name "IEditionBulletin", the same as the
    /// model interface it wraps.
    /// </summary>
    [UbiDataBindingFactoryName("IEditionBulletin")]
    public class EditionBulletinBindingDto : PaieDataBindingDto
    {
        /// <summary>
        /// The explicit cast throws InvalidCastException if the argument's runtime type is not a
        /// PaieSerializableObject. A null argument passes through the cast as null.
        /// </summary>
        public EditionBulletinBindingDto(IEditionBulletin iEditionBulletin)
            : base((PaieSerializableObject)iEditionBulletin)
        {
        }

        /// <summary>
        /// A fixed caption that does not depend on the model, so it is available even when no
        /// payslip is loaded.
        /// </summary>
        public string LabelPrisCP
        {
            get
            {
                return "Pris";
            }
        }

        /// <summary>
        /// Les blocs CP (Acquis, pris, reste) ne doivent pas être visibles quand l'option configurée pour
        /// l'affichages des congés dans les bulletins est « Sans compteur de congés »
        /// </summary>
        public bool BlocCPVisible
        {
            get
            {
                // Every format except SansBlocConges shows the CP block. With no model,
                // FormatEditionConges yields the enum default, so the result then depends only on
                // whether that default is SansBlocConges.
                return FormatEditionConges != FormatCongesBulletinEnum.SansBlocConges;
            }
        }

        /// <summary>
        /// Les lignes RTT ne doivent pas être visibles sauf si l'option configurée pour
        /// l'affichages des congés dans les bulletins est « avec RTT » ou « avec RC et RTT » (y compris RTT simple ou RTT 14ème mois)
        /// </summary>
        public bool LigneRTTVisible
        {
            get
            {
                // Exactly four values enable the RTT lines: CP+RTT by year or by period, and
                // CP+RTT+RC by year or by period. Any other value hides them, including the CP+RC
                // formats. The flag is recomputed on each read, so changing FormatEditionConges
                // takes effect immediately.
                return FormatEditionConges == FormatCongesBulletinEnum.CPRTTPrisAnnee ||
                      FormatEditionConges == FormatCongesBulletinEnum.CPRTTPrisPeriode ||
                      FormatEditionConges == FormatCongesBulletinEnum.CPRTTRCPrisAnnee ||
                      FormatEditionConges == FormatCongesBulletinEnum.CPRTTRCPrisPeriode;
            }
        }

        /// <summary>
        /// Les lignes RC ne doivent pas être visibles sauf si l'option configurée pour
        /// l'affichages des congés dans les bulletins est « avec RC » ou « avec RC et RTT »
        /// </summary>
        public bool LigneRCVisible
        {
            get
            {
                // This mirrors LigneRTTVisible for RC. The two CPRTTRC formats appear in both
                // lists, so they make the RTT and RC lines visible together, while CPRC formats
                // show RC alone.
                return FormatEditionConges == FormatCongesBulletinEnum.CPRCPrisAnnee ||
                      FormatEditionConges == FormatCongesBulletinEnum.CPRCPrisPeriode ||
                      FormatEditionConges == FormatCongesBulletinEnum.CPRTTRCPrisAnnee ||
                      FormatEditionConges == FormatCongesBulletinEnum.CPRTTRCPrisPeriode;
            }
        }

        public bool LigneAnterieurVisible
        {
            get
            {
                // This is an alias of LigneCongesAnterieursVisible under a second name, so both
                // names always agree. It is false when there is no model.
                return LigneCongesAnterieursVisible;
            }
        }

        public string SalarieCiviliteLabelCourt
        {
            get
            {
                // Only Monsieur is abbreviated. Every other value falls back to the enum member's
                // identifier via ToString, not to the localized text that
                // SalarieCiviliteLocalizedLabel produces.
                if (SalarieCivilite == CiviliteEnum.Monsieur)
                {
                    return "M.";
                }
                return SalarieCivilite.ToString();
            }
        }
        
        #region Propriétées utiles en interne et non visible dans la couche de présentation

        /// <summary>
        /// This is a typed view of the wrapped model. The class keeps no fields of its own, so
        /// every public property reads and writes the model's state rather than a copy held here.
        /// </summary>
        private IEditionBulletin EditionBulletinInstance
        {
            get
            {
                // If ModelDto is null the cast yields null, which the null-conditional getters
                // below rely on. A non-null ModelDto of another type would throw
                // InvalidCastException here.
                return (IEditionBulletin)ModelDto;
            }
        }

        #endregion

        #region Propriétées de liens

        /// <summary>
        /// These are the payslip body lines, each wrapped in an EditionBulletinLigneBindingDto so
        /// the report can bind to them as a child collection.
        /// </summary>
        public UbiDataBindingLinkDTO<EditionBulletinLigneBindingDto> Corps
        {
            get
            {
                // A new container is built on every read. Two reads of Corps therefore produce
                // distinct wrapper objects over the same model lines.
                UbiDataBindingLinkDTO<EditionBulletinLigneBindingDto> list = new UbiDataBindingLinkDTO<EditionBulletinLigneBindingDto>();
                // Both a missing model and a missing Corps collection lead to an empty container
                // rather than null.
                if(EditionBulletinInstance?.Corps != null)
                {
                    // Lines are wrapped in the order the model's Corps enumerates them, and that
                    // order is preserved in the result.
                    foreach (IEditionBulletinLigne item in EditionBulletinInstance.Corps)
                    {
                        list.Add(new EditionBulletinLigneBindingDto(item));
                    }
                }
                return list;
            }
        }

        #endregion

        #region Propriétées de base

        public string SalarieCode
        {
            // This shows the pattern used throughout. A null model and a null stored value both
            // read as "", so the two cases cannot be told apart from the binding.
            get { return EditionBulletinInstance?.SalarieCode??""; }
            // Setters have no null guard. Assigning while the model is null throws
            // NullReferenceException, unlike the getters.
            set { EditionBulletinInstance.SalarieCode = value; }
        }

        public string SalarieNom
        {
            get { return EditionBulletinInstance?.SalarieNom??""; }
            set { EditionBulletinInstance.SalarieNom = value; }
        }

        public string SalariePrenom
        {
            get { return EditionBulletinInstance?.SalariePrenom??""; }
            set { EditionBulletinInstance.SalariePrenom = value; }
        }

        public decimal NetAPayer
        {
            // The null-conditional produces a decimal?, and ?? turns a missing model into 0. A
            // genuine zero net pay therefore looks the same as no payslip.
            get { return EditionBulletinInstance?.NetAPayer??0; }
            set { EditionBulletinInstance.NetAPayer = value; }
        }

        public string SalarieNoSS
        {
            get { return EditionBulletinInstance?.SalarieNoSS??""; }
            set { EditionBulletinInstance.SalarieNoSS = value; }
        }

        /// <summary>
        /// The establishment address is split into separate parts: street number, number suffix,
        /// bis/ter, address, complement, postal code, distribution office and city. None of them
        /// are combined into one line here.
        /// </summary>
        public string EtablissementAdresse
        {
            get { return EditionBulletinInstance?.EtablissementAdresse??""; }
            set { EditionBulletinInstance.EtablissementAdresse = value; }
        }

        public string EtablissementComplement
        {
            get { return EditionBulletinInstance?.EtablissementComplement??""; }
            set { EditionBulletinInstance.EtablissementComplement = value; }
        }

        public string EtablissementCodePostal
        {
            get { return EditionBulletinInstance?.EtablissementCodePostal??""; }
            set { EditionBulletinInstance.EtablissementCodePostal = value; }
        }

        public string EtablissementBureauDistributeur
        {
            get { return EditionBulletinInstance?.EtablissementBureauDistributeur??""; }
            set { EditionBulletinInstance.EtablissementBureauDistributeur = value; }
        }

        public string EtablissementVille
        {
            get { return EditionBulletinInstance?.EtablissementVille??""; }
            set { EditionBulletinInstance.EtablissementVille = value; }
        }

        public string EtablissementSIRET
        {
            get { return EditionBulletinInstance?.EtablissementSIRET??""; }
            set { EditionBulletinInstance.EtablissementSIRET = value; }
        }

        public string EtablissementCodeAPE
        {
            get { return EditionBulletinInstance?.EtablissementCodeAPE??""; }
            set { EditionBulletinInstance.EtablissementCodeAPE = value; }
        }

        public string SalarieConventionCollective
        {
            get { return EditionBulletinInstance?.SalarieConventionCollective??""; }
            set { EditionBulletinInstance.SalarieConventionCollective = value; }
        }

        public string SalarieEmploi
        {
            get { return EditionBulletinInstance?.SalarieEmploi??""; }
            set { EditionBulletinInstance.SalarieEmploi = value; }
        }

        public string SalarieNiveau
        {
            get { return EditionBulletinInstance?.SalarieNiveau??""; }
            set { EditionBulletinInstance.SalarieNiveau = value; }
        }

        public decimal SalarieHoraire
        {
            get { return EditionBulletinInstance?.SalarieHoraire??0; }
            set { EditionBulletinInstance.SalarieHoraire = value; }
        }

        /// <summary>
        /// These monthly totals are read as stored on the model, and no amount is derived or
        /// cross-checked in this class. Each falls back to 0 without a model.
        /// </summary>
        public decimal Brut
        {
            get { return EditionBulletinInstance?.Brut??0; }
            set { EditionBulletinInstance.Brut = value; }
        }

        public decimal Cotisal
        {
            get { return EditionBulletinInstance?.Cotisal??0; }
            set { EditionBulletinInstance.Cotisal = value; }
        }

        public decimal Cotipat
        {
            get { return EditionBulletinInstance?.Cotipat??0; }
            set { EditionBulletinInstance.Cotipat = value; }
        }

        public decimal Avantur
        {
            get { return EditionBulletinInstance?.Avantur??0; }
            set { EditionBulletinInstance.Avantur = value; }
        }

        public decimal Netimpo
        {
            get { return EditionBulletinInstance?.Netimpo??0; }
            set { EditionBulletinInstance.Netimpo = value; }
        }

        public decimal Totalhtrav
        {
            get { return EditionBulletinInstance?.Totalhtrav??0; }
            set { EditionBulletinInstance.Totalhtrav = value; }
        }

        public decimal Totalhs
        {
            get { return EditionBulletinInstance?.Totalhs??0; }
            set { EditionBulletinInstance.Totalhs = value; }
        }

        public DateTime? PeriodeDebut
        {
            // A conditional is used instead of ?. because the model value must go through
            // UbiDate.ToNullableDateTime. A missing model yields null before the conversion is
            // reached.
            get { return EditionBulletinInstance == null ? null : UbiDate.ToNullableDateTime(EditionBulletinInstance.PeriodeDebut); }
            // The setter converts back with UbiDate.FromNullableDateTime, so a null DateTime? is
            // handed to that conversion rather than stored directly.
            set { EditionBulletinInstance.PeriodeDebut = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// Periode de fin du bulletin (Personnalisé récupéré depuis le lot de bulletin)
        /// </summary>
        public DateTime? PeriodeFin
        {
            get { return EditionBulletinInstance == null ? null : UbiDate.ToNullableDateTime(EditionBulletinInstance.PeriodeFin); }
            set { EditionBulletinInstance.PeriodeFin = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// Date de paiement (Personnalisé récupéré depuis le lot de bulletin)
        /// </summary>
        public DateTime? DatePaiement
        {
            get { return EditionBulletinInstance == null ? null : UbiDate.ToNullableDateTime(EditionBulletinInstance.DatePaiement); }
            set { EditionBulletinInstance.DatePaiement = UbiDate.FromNullableDateTime(value); }
        }

        public string EtablissementRaisonSociale
        {
            get { return EditionBulletinInstance?.EtablissementRaisonSociale??""; }
            set { EditionBulletinInstance.EtablissementRaisonSociale = value; }
        }

        public CiviliteEnum SalarieCivilite
        {
            // Enum properties fall back to default(CiviliteEnum) when there is no model, so they
            // never read as null.
            get { return EditionBulletinInstance?.SalarieCivilite??default(CiviliteEnum); }
            set { EditionBulletinInstance.SalarieCivilite = value; }
        }

        /// <summary>
        /// Property pour la localisation du champs pour le dashboard
        /// </summary>
        public string SalarieCiviliteLocalizedLabel
        {
            // The label is derived from SalarieCivilite on each read, so with no model it is the
            // label of the enum's default member. There is no setter.
            get { return UbiCSharpEnum.Domain.GetEnumLabel(SalarieCivilite); }
        }

        public string SalarieAdresse
        {
            get { return EditionBulletinInstance?.SalarieAdresse??""; }
            set { EditionBulletinInstance.SalarieAdresse = value; }
        }

        public string SalarieComplement
        {
            get { return EditionBulletinInstance?.SalarieComplement??""; }
            set { EditionBulletinInstance.SalarieComplement = value; }
        }

        public string SalarieCodePostal
        {
            get { return EditionBulletinInstance?.SalarieCodePostal??""; }
            set { EditionBulletinInstance.SalarieCodePostal = value; }
        }

        public string SalarieBureauDistributeur
        {
            get { return EditionBulletinInstance?.SalarieBureauDistributeur??""; }
            set { EditionBulletinInstance.SalarieBureauDistributeur = value; }
        }

        public string SalarieVille
        {
            get { return EditionBulletinInstance?.SalarieVille??""; }
            set { EditionBulletinInstance.SalarieVille = value; }
        }

        /// <summary>
        /// These are the annual counterparts of the monthly totals above, read from separate model
        /// members. Nothing here sums monthly values into them.
        /// </summary>
        public decimal BrutAnnuel
        {
            get { return EditionBulletinInstance?.BrutAnnuel??0; }
            set { EditionBulletinInstance.BrutAnnuel = value; }
        }

        public decimal CotisalAnnuel
        {
            get { return EditionBulletinInstance?.CotisalAnnuel??0; }
            set { EditionBulletinInstance.CotisalAnnuel = value; }
        }

        public decimal CotipatAnnuel
        {
            get { return EditionBulletinInstance?.CotipatAnnuel??0; }
            set { EditionBulletinInstance.CotipatAnnuel = value; }
        }

        public decimal AvanturAnnuel
        {
            get { return EditionBulletinInstance?.AvanturAnnuel??0; }
            set { EditionBulletinInstance.AvanturAnnuel = value; }
        }

        public decimal NetimpoAnnuel
        {
            get { return EditionBulletinInstance?.NetimpoAnnuel??0; }
            set { EditionBulletinInstance.NetimpoAnnuel = value; }
        }

        public decimal TotalhtravAnnuel
        {
            get { return EditionBulletinInstance?.TotalhtravAnnuel??0; }
            set { EditionBulletinInstance.TotalhtravAnnuel = value; }
        }

        public decimal TotalhsAnnuel
        {
            get { return EditionBulletinInstance?.TotalhsAnnuel??0; }
            set { EditionBulletinInstance.TotalhsAnnuel = value; }
        }

        public Guid IdBulletin
        {
            // Guid.Empty stands for a missing model, so callers checking for a payslip identifier
            // should compare against it.
            get { return EditionBulletinInstance?.IdBulletin??Guid.Empty; }
            set { EditionBulletinInstance.IdBulletin = value; }
        }

        public string SalarieNumeroRue
        {
            get { return EditionBulletinInstance?.SalarieNumeroRue??""; }
            set { EditionBulletinInstance.SalarieNumeroRue = value; }
        }

        public string EtablissementNumeroRue
        {
            get { return EditionBulletinInstance?.EtablissementNumeroRue??""; }
            set { EditionBulletinInstance.EtablissementNumeroRue = value; }
        }

        /// <summary>
        /// The bis/ter indicator uses the same default fallback. Its display text comes from
        /// SalarieBisTerLocalizedLabel, and EtablissementBisTer below works the same way.
        /// </summary>
        public BisTerEnum SalarieBisTer
        {
            get { return EditionBulletinInstance?.SalarieBisTer??default(BisTerEnum); }
            set { EditionBulletinInstance.SalarieBisTer = value; }
        }

        /// <summary>
        /// Property pour la localisation du champs pour le dashboard
        /// </summary>
        public string SalarieBisTerLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(SalarieBisTer); }
        }

        public BisTerEnum EtablissementBisTer
        {
            get { return EditionBulletinInstance?.EtablissementBisTer??default(BisTerEnum); }
            set { EditionBulletinInstance.EtablissementBisTer = value; }
        }

        /// <summary>
        /// Property pour la localisation du champs pour le dashboard
        /// </summary>
        public string EtablissementBisTerLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(EtablissementBisTer); }
        }

        /// <summary>
        /// The payment mode falls back to the enum default without a model.
        /// SalarieModePaiementLocalizedLabel turns it into display text on each read.
        /// </summary>
        public ModePaiementEnum SalarieModePaiement
        {
            get { return EditionBulletinInstance?.SalarieModePaiement??default(ModePaiementEnum); }
            set { EditionBulletinInstance.SalarieModePaiement = value; }
        }

        /// <summary>
        /// Property pour la localisation du champs pour le dashboard
        /// </summary>
        public string SalarieModePaiementLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(SalarieModePaiement); }
        }

        public DateTime? SalarieDateAnciennete
        {
            // Seniority and exit dates use the same UbiDate round trip as the period dates. They
            // are null when there is no model.
            get { return EditionBulletinInstance == null ? null : UbiDate.ToNullableDateTime(EditionBulletinInstance.SalarieDateAnciennete); }
            set { EditionBulletinInstance.SalarieDateAnciennete = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// These are the CP counters for the previous year and the current year, each with
        /// acquired, taken and remaining values. Remaining is read as stored and is never computed
        /// here from acquired minus taken. The report shows them only when BlocCPVisible is true.
        /// </summary>
        public decimal CPAcquisAnneePrecedente
        {
            get { return EditionBulletinInstance?.CPAcquisAnneePrecedente??0; }
            set { EditionBulletinInstance.CPAcquisAnneePrecedente = value; }
        }

        public decimal CPPrisAnneePrecedente
        {
            get { return EditionBulletinInstance?.CPPrisAnneePrecedente??0; }
            set { EditionBulletinInstance.CPPrisAnneePrecedente = value; }
        }

        public decimal CPResteAnneePrecedente
        {
            get { return EditionBulletinInstance?.CPResteAnneePrecedente??0; }
            set { EditionBulletinInstance.CPResteAnneePrecedente = value; }
        }

        public decimal CPAcquisAnneeEnCours
        {
            get { return EditionBulletinInstance?.CPAcquisAnneeEnCours??0; }
            set { EditionBulletinInstance.CPAcquisAnneeEnCours = value; }
        }

        public decimal CPPrisAnneeEnCours
        {
            get { return EditionBulletinInstance?.CPPrisAnneeEnCours??0; }
            set { EditionBulletinInstance.CPPrisAnneeEnCours = value; }
        }

        public decimal CPResteAnneeEnCours
        {
            get { return EditionBulletinInstance?.CPResteAnneeEnCours??0; }
            set { EditionBulletinInstance.CPResteAnneeEnCours = value; }
        }

        /// <summary>
        /// There are four independent comment slots rather than a collection. Adding a fifth means
        /// adding a property both here and on the model interface.
        /// </summary>
        public string CommentaireBulletin1
        {
            get { return EditionBulletinInstance?.CommentaireBulletin1??""; }
            set { EditionBulletinInstance.CommentaireBulletin1 = value; }
        }

        public string CommentaireBulletin2
        {
            get { return EditionBulletinInstance?.CommentaireBulletin2??""; }
            set { EditionBulletinInstance.CommentaireBulletin2 = value; }
        }

        public string CommentaireBulletin3
        {
            get { return EditionBulletinInstance?.CommentaireBulletin3??""; }
            set { EditionBulletinInstance.CommentaireBulletin3 = value; }
        }

        public string CommentaireBulletin4
        {
            get { return EditionBulletinInstance?.CommentaireBulletin4??""; }
            set { EditionBulletinInstance.CommentaireBulletin4 = value; }
        }

        public DateTime? SalarieDateSortie
        {
            get { return EditionBulletinInstance == null ? null : UbiDate.ToNullableDateTime(EditionBulletinInstance.SalarieDateSortie); }
            set { EditionBulletinInstance.SalarieDateSortie = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// The RTT counters are exposed whatever the format, so hiding them in the report depends
        /// on LigneRTTVisible, not on these values being zero.
        /// </summary>
        public decimal RTTAcquis
        {
            get { return EditionBulletinInstance?.RTTAcquis??0; }
            set { EditionBulletinInstance.RTTAcquis = value; }
        }

        public decimal RTTPris
        {
            get { return EditionBulletinInstance?.RTTPris??0; }
            set { EditionBulletinInstance.RTTPris = value; }
        }

        public decimal RTTReste
        {
            get { return EditionBulletinInstance?.RTTReste??0; }
            set { EditionBulletinInstance.RTTReste = value; }
        }

        public string SalarieCoefficient
        {
            get { return EditionBulletinInstance?.SalarieCoefficient??""; }
            set { EditionBulletinInstance.SalarieCoefficient = value; }
        }

        public string SalarieIndice
        {
            get { return EditionBulletinInstance?.SalarieIndice??""; }
            set { EditionBulletinInstance.SalarieIndice = value; }
        }

        public string EtablissementNoURSSAF
        {
            get { return EditionBulletinInstance?.EtablissementNoURSSAF??""; }
            set { EditionBulletinInstance.EtablissementNoURSSAF = value; }
        }

        public string SalarieNumeroVoie
        {
            get { return EditionBulletinInstance?.SalarieNumeroVoie??""; }
            set { EditionBulletinInstance.SalarieNumeroVoie = value; }
        }

        public string EtablissementNumeroVoie
        {
            get { return EditionBulletinInstance?.EtablissementNumeroVoie??""; }
            set { EditionBulletinInstance.EtablissementNumeroVoie = value; }
        }

        /// <summary>
        /// This one value drives BlocCPVisible, LigneRTTVisible, LigneRCVisible and
        /// FormatEditionCongesLocalizedLabel. Those properties read it on every access, so they
        /// always reflect the current model value.
        /// </summary>
        public FormatCongesBulletinEnum FormatEditionConges
        {
            get { return EditionBulletinInstance?.FormatEditionConges??default(FormatCongesBulletinEnum); }
            set { EditionBulletinInstance.FormatEditionConges = value; }
        }

        /// <summary>
        /// Property pour la localisation du champs pour le dashboard
        /// </summary>
        public string FormatEditionCongesLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(FormatEditionConges); }
        }

        /// <summary>
        /// The eight header captions and the eight header values below are separate numbered
        /// properties. Each one falls back to "" independently, and nothing here checks that a
        /// caption has a matching value.
        /// </summary>
        public string EnteteBulletin1
        {
            get { return EditionBulletinInstance?.EnteteBulletin1??""; }
            set { EditionBulletinInstance.EnteteBulletin1 = value; }
        }

        public string EnteteBulletin2
        {
            get { return EditionBulletinInstance?.EnteteBulletin2??""; }
            set { EditionBulletinInstance.EnteteBulletin2 = value; }
        }

        public string EnteteBulletin3
        {
            get { return EditionBulletinInstance?.EnteteBulletin3??""; }
            set { EditionBulletinInstance.EnteteBulletin3 = value; }
        }

        public string EnteteBulletin4
        {
            get { return EditionBulletinInstance?.EnteteBulletin4??""; }
            set { EditionBulletinInstance.EnteteBulletin4 = value; }
        }

        public string EnteteBulletin5
        {
            get { return EditionBulletinInstance?.EnteteBulletin5??""; }
            set { EditionBulletinInstance.EnteteBulletin5 = value; }
        }

        public string EnteteBulletin6
        {
            get { return EditionBulletinInstance?.EnteteBulletin6??""; }
            set { EditionBulletinInstance.EnteteBulletin6 = value; }
        }

        public string EnteteBulletin7
        {
            get { return EditionBulletinInstance?.EnteteBulletin7??""; }
            set { EditionBulletinInstance.EnteteBulletin7 = value; }
        }

        public string EnteteBulletin8
        {
            get { return EditionBulletinInstance?.EnteteBulletin8??""; }
            set { EditionBulletinInstance.EnteteBulletin8 = value; }
        }

        public string EnteteBulletinValeur1
        {
            get { return EditionBulletinInstance?.EnteteBulletinValeur1??""; }
            set { EditionBulletinInstance.EnteteBulletinValeur1 = value; }
        }

        public string EnteteBulletinValeur2
        {
            get { return EditionBulletinInstance?.EnteteBulletinValeur2??""; }
            set { EditionBulletinInstance.EnteteBulletinValeur2 = value; }
        }

        public string EnteteBulletinValeur3
        {
            get { return EditionBulletinInstance?.EnteteBulletinValeur3??""; }
            set { EditionBulletinInstance.EnteteBulletinValeur3 = value; }
        }

        public string EnteteBulletinValeur4
        {
            get { return EditionBulletinInstance?.EnteteBulletinValeur4??""; }
            set { EditionBulletinInstance.EnteteBulletinValeur4 = value; }
        }

        public string EnteteBulletinValeur5
        {
            get { return EditionBulletinInstance?.EnteteBulletinValeur5??""; }
            set { EditionBulletinInstance.EnteteBulletinValeur5 = value; }
        }

        public string EnteteBulletinValeur6
        {
            get { return EditionBulletinInstance?.EnteteBulletinValeur6??""; }
            set { EditionBulletinInstance.EnteteBulletinValeur6 = value; }
        }

        public string EnteteBulletinValeur7
        {
            get { return EditionBulletinInstance?.EnteteBulletinValeur7??""; }
            set { EditionBulletinInstance.EnteteBulletinValeur7 = value; }
        }

        public string EnteteBulletinValeur8
        {
            get { return EditionBulletinInstance?.EnteteBulletinValeur8??""; }
            set { EditionBulletinInstance.EnteteBulletinValeur8 = value; }
        }

        /// <summary>
        /// The RC counters follow the same rule as the RTT ones: they are always readable, and
        /// LigneRCVisible decides whether the report shows them.
        /// </summary>
        public decimal RCAcquis
        {
            get { return EditionBulletinInstance?.RCAcquis??0; }
            set { EditionBulletinInstance.RCAcquis = value; }
        }

        public decimal RCPris
        {
            get { return EditionBulletinInstance?.RCPris??0; }
            set { EditionBulletinInstance.RCPris = value; }
        }

        public decimal RCReste
        {
            get { return EditionBulletinInstance?.RCReste??0; }
            set { EditionBulletinInstance.RCReste = value; }
        }

        /// <summary>
        /// These are relief and payment totals read straight from the model, with 0 when it is
        /// absent.
        /// </summary>
        public decimal TotalAllegement
        {
            get { return EditionBulletinInstance?.TotalAllegement??0; }
            set { EditionBulletinInstance.TotalAllegement = value; }
        }

        public decimal TotalVersement
        {
            get { return EditionBulletinInstance?.TotalVersement??0; }
            set { EditionBulletinInstance.TotalVersement = value; }
        }

        public DateTime? RappelDebut
        {
            // The start and end dates for "Rappel" go through the same UbiDate conversion. A null
            // model gives null for both, and no ordering between start and end is enforced here.
            get { return EditionBulletinInstance == null ? null : UbiDate.ToNullableDateTime(EditionBulletinInstance.RappelDebut); }
            set { EditionBulletinInstance.RappelDebut = UbiDate.FromNullableDateTime(value); }
        }

        public DateTime? RappelFin
        {
            get { return EditionBulletinInstance == null ? null : UbiDate.ToNullableDateTime(EditionBulletinInstance.RappelFin); }
            set { EditionBulletinInstance.RappelFin = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// The cumulative "Pas" amount is read as stored. The binding does not accumulate anything
        /// itself.
        /// </summary>
        public decimal CumulPas
        {
            get { return EditionBulletinInstance?.CumulPas??0; }
            set { EditionBulletinInstance.CumulPas = value; }
        }

        /// <summary>
        /// The counters for earlier leave periods pair with LigneCongesAnterieursVisible, which is
        /// a stored flag on the model rather than one derived from FormatEditionConges.
        /// </summary>
        public decimal CongesAnterieursAcquis
        {
            get { return EditionBulletinInstance?.CongesAnterieursAcquis??0; }
            set { EditionBulletinInstance.CongesAnterieursAcquis = value; }
        }

        public decimal CongesAnterieursPris
        {
            get { return EditionBulletinInstance?.CongesAnterieursPris??0; }
            set { EditionBulletinInstance.CongesAnterieursPris = value; }
        }

        public decimal CongesAnterieursReste
        {
            get { return EditionBulletinInstance?.CongesAnterieursReste??0; }
            set { EditionBulletinInstance.CongesAnterieursReste = value; }
        }

        public bool LigneCongesAnterieursVisible
        {
            // This stored flag reads false without a model, which hides the earlier-leave line
            // through LigneAnterieurVisible as well.
            get { return EditionBulletinInstance?.LigneCongesAnterieursVisible??false; }
            set { EditionBulletinInstance.LigneCongesAnterieursVisible = value; }
        }

        public byte[] Logo
        {
            // Unlike the string properties there is no empty fallback. A missing model or a
            // missing image both give null, and otherwise the model's Logo value is returned as
            // is.
            get { return EditionBulletinInstance?.Logo==null ? null : EditionBulletinInstance.Logo; }
            set { EditionBulletinInstance.Logo = value; }
        }

        public string PaddingLeftLogo
        {
            // The logo offsets are kept as strings and are not parsed or validated here. Each
            // falls back to "" without a model.
            get { return EditionBulletinInstance?.PaddingLeftLogo??""; }
            set { EditionBulletinInstance.PaddingLeftLogo = value; }
        }

        public string PaddingTopLogo
        {
            get { return EditionBulletinInstance?.PaddingTopLogo??""; }
            set { EditionBulletinInstance.PaddingTopLogo = value; }
        }

        #endregion
    }
}
