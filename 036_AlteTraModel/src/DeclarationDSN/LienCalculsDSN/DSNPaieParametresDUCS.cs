/*
 * Groups values that the DSN payroll calculations pass around together into plain holder objects.
 * Each class only stores in its properties what its constructor receives, with no checks, defaults
 * or derived values beyond a few trailing parameters that default to null.
 * DSNPaieParametresPeriode extends DSNPaieParametres with a start and end of period and can be
 * built from another instance of itself. Every property has a setter, so a holder can be changed
 * after it is built, and every code holding that same instance sees the change.
 */
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using System;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Carries the values of one DUCS line as separate properties: codes, rates and amounts,
    /// bulletin and attachment dates, and flags. Nothing here validates or combines them, and a
    /// null rate or amount stays null rather than becoming zero.
    /// </summary>
    internal class DSNPaieParametreLigneDUCS
    {
        internal CodeTypePersonnel Ctp { get; set; }

        /// <summary>
        /// Kept next to Ctp and CodeSubstitutionUtilise so that the code, its substitute and the
        /// flag travel together; this class does not choose between them.
        /// </summary>
        internal CodeTypePersonnel CtpSubst { get; set; }

        internal bool CodeSubstitutionUtilise { get; set; }

        internal int Indice { get; set; }

        internal string CodeEtablissement { get; set; }

        internal string CodeSalarie { get; set; }

        internal string NomSalarie { get; set; }

        internal string PrenomSalarie { get; set; }

        internal string SiretAffectation { get; set; }

        /// <summary>
        /// Nullable, so a missing rate stays distinct from a rate of zero.
        /// </summary>
        internal decimal? TauxSalarial { get; set; }

        internal decimal? TauxPatronal { get; set; }

        internal decimal? MontantAssiette { get; set; }
        internal decimal? MontantCotisation { get; set; }

        /// <summary>
        /// The Subst amounts are stored apart from MontantAssiette and MontantCotisation, and
        /// neither pair is derived from the other here.
        /// </summary>
        internal decimal? MontantAssietteSubst { get; set; }

        internal decimal? MontantCotisationSubst { get; set; }

        internal string CodeInsee { get; set; }

        internal string CodeRubrique { get; set; }

        /// <summary>
        /// The bulletin dates and the attachment dates are independent properties, and nothing
        /// checks that a start comes before its end.
        /// </summary>
        internal UbiDate DateDebutBulletin { get; set; }

        internal UbiDate DateFinBulletin { get; set; }

        internal UbiDate DateDebutRattachementBulletin { get; set; }

        internal UbiDate DateFinRattachementBulletin { get; set; }

        internal UbiDate DatePaiementBulletin { get; set; }

        internal UbiDate DateDebutRattachement { get; set; }

        internal UbiDate DateFinRattachement { get; set; }

        internal bool CotisationDansPeriodeDSN { get; set; }

        internal EcheanceExigibiliteDSNEnum EcheanceExigibilite { get; set; }

        internal IDSNMensuelle DsnMensuelle { get; set; }

        internal bool CumulAssiette { get; set; }

        internal bool CalculTotalDsnSansTaux { get; set; }

        /// <summary>
        /// Assigns each of the 29 parameters to the property of the same name, with no null checks
        /// or conversions. Many neighbouring parameters share a type (decimal?, string, UbiDate),
        /// so two swapped arguments still compile and end up in the wrong properties.
        /// </summary>
        internal DSNPaieParametreLigneDUCS(CodeTypePersonnel ctp, CodeTypePersonnel ctpSubst, bool codeSubstitutionUtilise, int indice,
          string codeEtablissement, string codeSalarie, string nomSalarie, string prenomSalarie, string siretAffectation,
          decimal? tauxSalarial, decimal? tauxPatronal, decimal? montantAssiette, decimal? montantCotisation,
          decimal? montantAssietteSubst, decimal? montantCotisationSubst, string codeInsee, string codeRubrique,
          UbiDate dateDebutBulletin, UbiDate dateFinBulletin, UbiDate dateDebutRattachementBulletin, UbiDate dateFinRattachementBulletin, UbiDate datePaiementBulletin,
          UbiDate dateDebutRattachement, UbiDate dateFinRattachement, bool cotisationDansPeriodeDSN,
          EcheanceExigibiliteDSNEnum echeanceExigibilite, IDSNMensuelle dsnMensuelle, bool cumulAssiette, bool calculTotalDsnSansTaux)

        {
            Ctp = ctp;
            CtpSubst = ctpSubst;
            CodeSubstitutionUtilise = codeSubstitutionUtilise;
            Indice = indice;
            CodeEtablissement = codeEtablissement;
            CodeSalarie = codeSalarie;
            NomSalarie = nomSalarie;
            PrenomSalarie = prenomSalarie;
            SiretAffectation = siretAffectation;
            TauxSalarial = tauxSalarial;
            TauxPatronal = tauxPatronal;
            MontantAssiette = montantAssiette;
            MontantCotisation = montantCotisation;
            MontantAssietteSubst = montantAssietteSubst;
            MontantCotisationSubst = montantCotisationSubst;
            CodeInsee = codeInsee;
            CodeRubrique = codeRubrique;
            DateDebutBulletin = dateDebutBulletin;
            DateFinBulletin = dateFinBulletin;
            DateDebutRattachementBulletin = dateDebutRattachementBulletin;
            DateFinRattachementBulletin = dateFinRattachementBulletin;
            DatePaiementBulletin = datePaiementBulletin;
            DateDebutRattachement = dateDebutRattachement;
            DateFinRattachement = dateFinRattachement;
            CotisationDansPeriodeDSN = cotisationDansPeriodeDSN;
            EcheanceExigibilite = echeanceExigibilite;
            DsnMensuelle = dsnMensuelle;
            CumulAssiette = cumulAssiette;
            CalculTotalDsnSansTaux = calculTotalDsnSansTaux;
        }
    }

    /// <summary>
    /// Holds the context of one DSN payroll evaluation: the cached group, the source, the node, the
    /// parent group, an optional payroll object id and two optional caches.
    /// </summary>
    public class DSNPaieParametres
    {
        public DSNGroupeCached GroupeCached { get; set; }

        public SourceDADSU_Cahier SourceInitiale { get; set; }

        public SxxGroupe Noeud { get; set; }

        public DSNRubriqueGroupePaie Parent { get; set; }

        public Guid? IdObjetPaie { get; set; }

        public ListDSNGroupesCached GroupesCachedActualisation { get; set; }

        public ListDSNRubriquesCached RubriquesCachedActualisation { get; set; }

        /// <summary>
        /// The last three parameters are optional, so callers that omit them leave IdObjetPaie and
        /// both caches null, and readers of those properties must allow for null.
        /// </summary>
        public DSNPaieParametres(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud,
          DSNRubriqueGroupePaie parent, Guid? idObjetPaie = null,
          ListDSNGroupesCached groupesCachedActualisation = null, ListDSNRubriquesCached rubriquesCachedActualisation = null)
        {
            GroupeCached = groupeCached;
            SourceInitiale = sourceInitiale;
            Noeud = noeud;
            Parent = parent;
            IdObjetPaie = idObjetPaie;
            GroupesCachedActualisation = groupesCachedActualisation;
            RubriquesCachedActualisation = rubriquesCachedActualisation;
        }
    }

    /// <summary>
    /// Bundles the settings of one generation or refresh run: declaration type and nature,
    /// declaration group, both caches, the action and the error container.
    /// </summary>
    public class DSNPaieParametresGenerationActualisation
    {
        public TypeDeclarationDSN TypeDeclaration { get; set; }

        public NatureDSN NatureDSN { get; set; }

        public DSNRubriqueGroupePaie GroupeDeclaration { get; set; }

        public ListDSNGroupesCached GroupesCachedActualisation { get; set; }

        public ListDSNRubriquesCached RubriquesCachedActualisation { get; set; }

        public UbiErrorContainer ErrorContainer { get; set; }

        public DSNPaie.ActionActualisationEnum ActionActualise { get; set; }

        /// <summary>
        /// Unlike DSNPaieParametres, no parameter is optional here, but each is stored as given, so
        /// null caches or a null container pass through unchanged.
        /// </summary>
        public DSNPaieParametresGenerationActualisation(TypeDeclarationDSN typeDeclaration, NatureDSN natureDSN, DSNRubriqueGroupePaie groupeDeclaration,
          ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation,
          DSNPaie.ActionActualisationEnum actionActualise,UbiErrorContainer errorContainer)
        {
            TypeDeclaration = typeDeclaration;
            NatureDSN = natureDSN;
            GroupeDeclaration = groupeDeclaration;
            GroupesCachedActualisation = groupesCachedActualisation;
            RubriquesCachedActualisation = rubriquesCachedActualisation;
            ErrorContainer = errorContainer;
            ActionActualise = actionActualise;
        }
    }

    /// <summary>
    /// Adds a nullable start and end of period to the base context. Either bound may be null, and
    /// nothing checks that the start precedes the end.
    /// </summary>
    public class DSNPaieParametresPeriode : DSNPaieParametres
    {
        public DateTime? DebutPeriode { get; set; }

        public DateTime? FinPeriode { get; set; }

        /// <summary>
        /// Here idObjetPaie and both caches must be passed explicitly, although null is still
        /// accepted for each.
        /// </summary>
        public DSNPaieParametresPeriode(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent, Guid? idObjetPaie,
          DateTime? debutPeriode, DateTime? finPeriode, ListDSNGroupesCached groupesCachedActualisation,
          ListDSNRubriquesCached rubriquesCachedActualisation) : base(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, groupesCachedActualisation,
          rubriquesCachedActualisation)
        {
            DebutPeriode = debutPeriode;
            FinPeriode = finPeriode;
        }

        /// <summary>
        /// Builds a new holder from an existing one: the seven base properties go to the base
        /// constructor and the two period bounds are set here. A null parametres throws a
        /// NullReferenceException while the base arguments are read.
        /// </summary>
        public DSNPaieParametresPeriode(DSNPaieParametresPeriode parametres) : base(parametres.GroupeCached, parametres.SourceInitiale, parametres.Noeud, parametres.Parent, parametres.IdObjetPaie,
          parametres.GroupesCachedActualisation, parametres.RubriquesCachedActualisation)
        {
            DebutPeriode = parametres.DebutPeriode;
            FinPeriode = parametres.FinPeriode;
        }
    }

    /// <summary>
    /// Gathers the inputs needed to handle one CodeCtp, from lookups keyed by code or Guid to the
    /// employee identity, the bulletin keys and the DUCS line lists.
    /// </summary>
    internal class DSNPaieParametreTraiteCodeCtp
    {
        internal IInfoDucsRubriqueProvider InfosDucs { get; set; }

        internal string CodeCtp { get; set; }

        /// <summary>
        /// Dictionary and List are reference types, so entries added to these collections or to the
        /// two LigneDucs lists through this holder land in the caller's own collections.
        /// </summary>
        internal Dictionary<string, decimal?> TauxATCtp { get; set; }
        internal Dictionary<string, CodeTypePersonnel> ParametrageCtp { get; set; }
        internal Dictionary<string, CodeTypePersonnel> ParametrageCtpSubst { get; set; }
        internal ValeursBulletinRubrique BulletinRubriqueDUCS { get; set; }
        internal Dictionary<Guid, string> ListeRubriquesPaie { get; set; }
        internal EcheanceExigibiliteDSNEnum EcheanceExigibilite { get; set; }
        internal List<Guid> IdsCaissesUrssaf { get; set; }
        internal IPaieMainManager MainManager { get; set; }
        internal string CodeEtablissement { get; set; }
        internal string CodeSalarie { get; set; }
        internal string NomSalarie { get; set; }
        internal string PrenomSalarie { get; set; }
        internal string SiretAffectation { get; set; }

        internal KeyBulletin KeyBulletin { get; set; }
        internal KeyBulletin KeyDernierBulletinDuMois { get; set; }
        internal List<LigneDucs> LignesDetailSalarieCtpCICE { get; set; }
        internal List<LigneDucs> LignesDetailBulletin { get; set; }
        internal IDSNMensuelle DsnMensuelle { get; set; }

        /// <summary>
        /// dsnMensuelle is the only optional parameter and defaults to null, so DsnMensuelle must
        /// be checked before use whenever a caller may omit it.
        /// </summary>
        internal DSNPaieParametreTraiteCodeCtp(IInfoDucsRubriqueProvider infosDucs, string codeCtp, Dictionary<string, decimal?> tauxATCtp,
          Dictionary<string, CodeTypePersonnel> parametrageCtp, Dictionary<string, CodeTypePersonnel> parametrageCtpSubst, ValeursBulletinRubrique bulletinRubriqueDUCS,
          Dictionary<Guid, string> listeRubriquesPaie, EcheanceExigibiliteDSNEnum echeanceExigibilite,
          List<Guid> idsCaissesUrssaf, IPaieMainManager mainManager,
          string codeEtablissement, string codeSalarie, string nomSalarie, string prenomSalarie, string siretAffectation,
          KeyBulletin keyBulletin, KeyBulletin keyDernierBulletinDuMois, List<LigneDucs> lignesDetailSalarieCtpCICE, List<LigneDucs> lignesDetailBulletin, IDSNMensuelle dsnMensuelle = null)
        {
            InfosDucs = infosDucs;
            CodeCtp = codeCtp;
            TauxATCtp = tauxATCtp;
            ParametrageCtp = parametrageCtp;
            ParametrageCtpSubst = parametrageCtpSubst;
            BulletinRubriqueDUCS = bulletinRubriqueDUCS;
            ListeRubriquesPaie = listeRubriquesPaie;
            EcheanceExigibilite = echeanceExigibilite;
            IdsCaissesUrssaf = idsCaissesUrssaf;
            MainManager = mainManager;
            CodeEtablissement = codeEtablissement;
            CodeSalarie = codeSalarie;
            NomSalarie = nomSalarie;
            PrenomSalarie = prenomSalarie;
            SiretAffectation = siretAffectation;
            KeyBulletin = keyBulletin;
            KeyDernierBulletinDuMois = keyDernierBulletinDuMois;
            LignesDetailSalarieCtpCICE = lignesDetailSalarieCtpCICE;
            LignesDetailBulletin = lignesDetailBulletin;
            DsnMensuelle = dsnMensuelle;
        }
    }
}
