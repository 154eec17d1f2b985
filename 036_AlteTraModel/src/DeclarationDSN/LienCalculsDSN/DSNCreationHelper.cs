/*
 * Creates and duplicates DSN declaration objects through the manager's DeclarationDSNManager. It
 * handles monthly declarations per establishment, field and fraction; event reports for work
 * stoppage and resumption, variable-data priming and contract end; and cancel or
 * cancel-and-replace copies of an existing declaration. Order numbers come from _getNumeroSuivant,
 * which shares the process-wide _dernierNumeroOrdre field and checks the database, except for
 * later fractions of a monthly declaration, which reuse the first fraction's number. Most creators
 * first look up an equivalent existing declaration and return null, or do nothing, when one is
 * found. Duplication copies the header, then the root groups while recording source-to-destination
 * ids in a dictionary, and finally the group and rubrique trees, whose object references are
 * remapped through that dictionary.
 */
namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN;

using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Model;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

#region --- DSNCreationHelper ---
public static class DSNCreationHelper
{
    /// <summary>
    /// Last order number handed out by _getNumeroSuivant in this process. Every creation and
    /// duplication method in the class shares it, and it keeps numbers strictly increasing even
    /// when two are requested within the same millisecond.
    /// </summary>
    private static long _dernierNumeroOrdre = 0;

    /// <summary>
    /// Derives a candidate from the local time formatted as yyMMddHHmmssfff, a 15-digit number that
    /// fits in a long, then lifts it above the last number handed out. It then tries up to 30
    /// consecutive values and returns the first for which PaieQueriesHelper.GetDSNAncetre finds no
    /// declaration. Example: with _dernierNumeroOrdre = N and a timestamp equal to N, the candidate
    /// becomes N+1; if N+1 and N+2 already exist in the database, N+3 is returned and stored.
    /// </summary>
    private static long _getNumeroSuivant(IPaieMainManager mainManager)
    {
        DateTime now = DateTime.Now;
        string temp = now.ToString("yyMMddHHmmssfff");
        // If parsing fails, numeroOrdre stays 0, and the next check lifts it to
        // _dernierNumeroOrdre + 1.
        long.TryParse(temp, out long numeroOrdre);
        // Never start at or below a number this process already handed out.
        if (numeroOrdre <= _dernierNumeroOrdre)
            numeroOrdre = _dernierNumeroOrdre + 1;
        for (int i = 0; i < 30; i++)
        {
            if (numeroOrdre != _dernierNumeroOrdre)
            {
                // unicité en base
                if (PaieQueriesHelper.GetDSNAncetre(numeroOrdre, mainManager, false) == null)
                {
                    // Recorded before returning so that a later call, whose own timestamp may be
                    // equal or lower, starts past this number instead of testing it against the
                    // database again.
                    _dernierNumeroOrdre = numeroOrdre;
                    return numeroOrdre;
                }
            }
            numeroOrdre++;
        }
        // Reached only after 30 consecutive candidates were all found in the database.
        throw new Exception("Le numéro d'ordre de la déclaration à créer ne peut être déterminé.");
    }

    /// <summary>
    /// Exemple de clé : 20210630
    /// </summary>
    public const string Key_DateFinCTEnCours = "DS.DateFinCT2025";

    /// <summary>
    /// Builds one monthly declaration, or one fraction of it, for an establishment. It returns null
    /// when PaieQueriesHelper.GetDSNMensuelle already finds one with the same nature, date, field,
    /// establishment, type, order number and fraction numbering. The first fraction passes no
    /// numeroOrdrePremiereFraction and gets a fresh number; later fractions pass the first
    /// fraction's number and id, so all fractions share one order number.
    /// </summary>
    public static IDSNMensuelle CreeDSNMensuelle(VersionDSN_Cahier versionDsnCahier, NatureDSN nature, bool estPASRAU, NaturePASRAU naturePASRAU, UbiDate date, UbiDate dateEcheance, TypeDeclarationDSN typeDeclaration, ChampDeclarationDSN champDeclaration, Guid idEtablissement, int numeroFraction, int nombreFractions, long? numeroOrdrePremiereFraction, Guid? idDSNPremiereFraction, Guid? idDsnReference, IPaieMainManager mainManager)
    {
        // Par défaut, Reprise Historique est considérée comme Mensuelle
        NatureDSN natureFinale = nature;
        // A historical takeover is folded into a monthly declaration only when no cahier version
        // is given (the enum's default value); with an explicit version the nature is kept.
        if (nature == NatureDSN.RepriseHistorique && versionDsnCahier == default(VersionDSN_Cahier))
        {
            natureFinale = NatureDSN.DSNMensuelle;
        }
        // Later fractions reuse the first fraction's order number instead of drawing a new one,
        // which is why the uniqueness query below also includes the fraction number and count.
        long numeroOrdre = !numeroOrdrePremiereFraction.HasValue ? _getNumeroSuivant(mainManager) : numeroOrdrePremiereFraction.Value;
        // An equivalent declaration already exists, so no object is created and null is returned.
        if (PaieQueriesHelper.GetDSNMensuelle(natureFinale, date, champDeclaration, idEtablissement, typeDeclaration, numeroOrdre, numeroFraction, nombreFractions, mainManager, false) != null)
            return null;

        IDSNMensuelle dsnMensuelleCree = mainManager.DeclarationDSNManager.CreateDSNMensuelle();
        dsnMensuelleCree.Version = DSNPaieHelper.GetVersionDSNFromVersionCahier(versionDsnCahier);
        // PASRAU version and nature are filled only for PASRAU declarations; otherwise they keep
        // the values of the newly created object.
        if (estPASRAU)
        {
            dsnMensuelleCree.VersionPASRAU = DSNPaieHelper.GetVersionPASRAUFromVersionCahier(versionDsnCahier);
            dsnMensuelleCree.NaturePASRAU = naturePASRAU;
        }
        dsnMensuelleCree.Nature = natureFinale;
        dsnMensuelleCree.EstPASRAU = estPASRAU;
        dsnMensuelleCree.Date = date;
        dsnMensuelleCree.DateEcheance = dateEcheance;
        dsnMensuelleCree.TypeDeclaration = typeDeclaration;
        dsnMensuelleCree.ChampDeclaration = champDeclaration;
        // The regime follows the field: only the Agricole field gives the agricultural regime,
        // while General and Totale both give the general regime.
        dsnMensuelleCree.Regime = (champDeclaration == ChampDeclarationDSN.Agricole) ? RegimeDeclarationDSN.Agricole : RegimeDeclarationDSN.General;
        dsnMensuelleCree.NumeroOrdre = numeroOrdre;
        // The display order number starts equal to the internal one.
        dsnMensuelleCree.NumeroOrdreAffichage = numeroOrdre;
        // Tested against the original nature, not natureFinale, so a historical takeover folded
        // into a monthly declaration still carries the RepriseHistorique flag.
        dsnMensuelleCree.RepriseHistorique = nature == NatureDSN.RepriseHistorique;
        dsnMensuelleCree.IdDSNReferenceReprise = idDsnReference;
        dsnMensuelleCree.IdEtablissement = idEtablissement;
        dsnMensuelleCree.NumeroFraction = numeroFraction;
        dsnMensuelleCree.NombreFractions = nombreFractions;
        dsnMensuelleCree.IdDSNPremiereFraction = idDSNPremiereFraction;
        // Stamped with the generation version currently held by DSNRubriquesCachedManager, like
        // every declaration created or reported in this class.
        dsnMensuelleCree.VersionGeneration = DSNRubriquesCachedManager.VersionGenerationDSN_EnCours;
        dsnMensuelleCree.StatutPAS = StatutPAS.Active;
        return dsnMensuelleCree;
    }

    /// <summary>
    /// Returns day jourEcheance of the month after dateDeclaree. The end of its month plus one day
    /// is the first of the next month, and that date's year and month are kept. Example: any date
    /// in December with jourEcheance 15 gives the 15th of January of the following year. The day
    /// goes to the UbiDate constructor as given, so it must exist in that month.
    /// </summary>
    public static UbiDate CalculeEcheanceDeclaration(UbiDate dateDeclaree, int jourEcheance)
    {
        return new UbiDate(dateDeclaree.EndOfMonth.AddDays(1).Year, dateDeclaree.EndOfMonth.AddDays(1).Month, jourEcheance);
    }

    /// <summary>
    /// Creates, in one transaction, the missing monthly declarations for the month containing date
    /// across all establishments of the dossier. An establishment is handled only if its monthly
    /// type matches the requested kind and its most recent declaration of that kind is dated before
    /// the month's first day. Handled establishments get their general or total declarations, plus
    /// agricultural ones when mixed outside PASRAU. When asyncProgress equals 1, progress is
    /// reported.
    /// </summary>
    public static void CreeDSNMensuellesAuto(UbiDate date, bool? dsnPASRAU, IPaieMainManager mainManager, UbiErrorContainer errorContainer, byte asyncProgress)
    {
        // Automatic creation is switched off when the configuration value
        // GenerationAutoDSNMensuelles reads false.
        if (Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue("GenerationAutoDSNMensuelles", true) == false)
            return;

        // Sets the cahier technique end date from the Key_DateFinCTEnCours configuration key
        // before the cahier version is resolved below; the arrêt, amorçage and fin de contrat
        // entry points follow the same order.
        DSNVersion.SetDateFinCT(DSNPaieHelper.GetDateFinCT(Key_DateFinCTEnCours));

        // On récupère la bonne date de référence 
        UbiDate dateMensuelle = date.BegOfMonth;

        // Version CT pour la création DSN
        VersionDSN_Cahier versionDsnCahier;
        if (DSNPaieHelper.EstDSNMensuelleJanvierBascule(dateMensuelle, dsnPASRAU))
        {
            // Envoi quand même en 2024, car DSN mensuelle de janvier envoyée en fin d'année (cas de bascule)
            versionDsnCahier = VersionDSN_Cahier.P24V01;
        }
        else if (dsnPASRAU == null || !dsnPASRAU.Value)
        {
            // A null dsnPASRAU is treated as a regular, non-PASRAU run, both here and in the
            // establishment loop.
            versionDsnCahier = DSNPaieHelper.GetVersionCahierFromPaieMainManager(mainManager);
        }
        else
        {
            // Reached only when dsnPASRAU is true.
            versionDsnCahier = DSNPaieHelper.GetVersionCahierFromPaieMainManager(mainManager, true);
        }

        using UbiTransactionScope trans = new(mainManager);
        // Création déclarations si besoin
        UbiList<IEtablissement> etablissements = mainManager.DossierManager.GetAllEtablissements();
        // Counts every establishment visited, skipped ones included, so the progress ratio below
        // advances over the whole list.
        int nbreEtablissementTraites = 0;
        foreach (IEtablissement etablissement in etablissements)
        {
            nbreEtablissementTraites++;
            DSNPaieHelper.InfoEtablissement infoEtablissment = new(etablissement, mainManager);

            // Si on ne déclare pas de DSNM, on ne fait rien de plus
            if (infoEtablissment.TypeDsnMensuelle == TypeDeclarationDSNEtablissement.NePasDeclarer)
                continue;

            // Idem s'il y a pas de template mensuelle à remplir
            bool estPASRAU = false;
            // estPASRAU stays false when dsnPASRAU is null.
            if (dsnPASRAU != null && dsnPASRAU.HasValue)
            {
                estPASRAU = dsnPASRAU.Value;
            }
            // A PASRAU run handles only establishments whose monthly type is NormalPASRAU or
            // NeantPASRAU, and a regular run only Normal or Neant; any other type is skipped.
            if (estPASRAU && (infoEtablissment.TypeDsnMensuelle != TypeDeclarationDSNEtablissement.NormalPASRAU && infoEtablissment.TypeDsnMensuelle != TypeDeclarationDSNEtablissement.NeantPASRAU))
                continue;
            if (!estPASRAU && (infoEtablissment.TypeDsnMensuelle != TypeDeclarationDSNEtablissement.Normal && infoEtablissment.TypeDsnMensuelle != TypeDeclarationDSNEtablissement.Neant))
                continue;

            // Retrouve la plus récente
            IDSNMensuelle dsnMensuelleExistante = PaieQueriesHelper.GetDSNMensuelleEtablissementPlusRecente(etablissement.InstanceId, estPASRAU, mainManager, false);
            // An existing declaration on or after the month's first day means this month, or a
            // later one, is already covered. Only the most recent declaration is compared, so
            // earlier months without a declaration are not created here.
            if (dsnMensuelleExistante != null && dsnMensuelleExistante.Date >= dateMensuelle)
                continue;

            if (asyncProgress == 1)
            {
                // Integer percentage of establishments visited. nbreEtablissementTraites * 100 is
                // divided as an int before the decimal cast, so 3 of 8 gives 300 / 8 = 37. Values
                // below 1, as with 1 of 200, are raised to 1.
                int progression = (int)Math.Truncate((decimal)(nbreEtablissementTraites * 100 / etablissements.Count));
                if (progression < 1)
                    progression = 1;
                PaieOutils.AffichageProgression.Progression_SetInfosAvancement(asyncProgress, string.Format(@"DSN Mensuelle {0}/{1} ...", nbreEtablissementTraites, etablissements.Count), progression);
            }

            // Always reached for a handled establishment: mixed establishments get the General
            // field, all others the Totale field.
            _creeDSNMensuellesAutoRegimeGeneral(versionDsnCahier, dateMensuelle, estPASRAU, NaturePASRAU.PASRAUMensuelle, infoEtablissment, etablissement, mainManager);
            // Il est  possible que dans une Template Général + Agricole il n'y ait pas de champ agricole prévu 
            if (!estPASRAU && infoEtablissment.EtablissementMixte)
                _creeDSNMensuellesAutoRegimeAgricole(versionDsnCahier, dateMensuelle, false, NaturePASRAU.PASRAUMensuelle, infoEtablissment, etablissement, mainManager);
        }
        // Commits every declaration created in the loop at once and reports problems in
        // errorContainer; leaving earlier through an exception disposes the scope without this
        // commit.
        trans.Commit(errorContainer, true);
    }

    /// <summary>
    /// Uses the General field when the establishment also has an agricultural side, which
    /// _creeDSNMensuellesAutoRegimeAgricole then handles, and Totale otherwise.
    /// </summary>
    private static void _creeDSNMensuellesAutoRegimeGeneral(VersionDSN_Cahier versionDsnCahier, UbiDate dateMensuelle, bool estPASRAU, NaturePASRAU naturePASRAU, DSNPaieHelper.InfoEtablissement infoEtablissment, IEtablissement etablissement, IPaieMainManager mainManager)
    {
        _creeDSNMensuellesAutoRegime(versionDsnCahier, dateMensuelle, estPASRAU, naturePASRAU, (infoEtablissment.EtablissementMixte ? ChampDeclarationDSN.General : ChampDeclarationDSN.Totale), infoEtablissment, etablissement, mainManager);
    }

    /// <summary>
    /// Agricultural side of a mixed establishment, called only for non-PASRAU runs.
    /// </summary>
    private static void _creeDSNMensuellesAutoRegimeAgricole(VersionDSN_Cahier versionDsnCahier, UbiDate dateMensuelle, bool estPASRAU, NaturePASRAU naturePASRAU, DSNPaieHelper.InfoEtablissement infoEtablissment, IEtablissement etablissement, IPaieMainManager mainManager)
    {
        _creeDSNMensuellesAutoRegime(versionDsnCahier, dateMensuelle, estPASRAU, naturePASRAU, ChampDeclarationDSN.Agricole, infoEtablissment, etablissement, mainManager);
    }

    /// <summary>
    /// Creates, for one field of one establishment, each active fraction of the monthly declaration
    /// as a local declaration. For establishments with mixed due dates outside PASRAU, it also
    /// creates a PM declaration. All declarations created here share the order number of the first
    /// one, and each later local or PM fraction points to the first local or first PM fraction.
    /// Example with two fractions active on both sides: local 1 gets new number N and no link, PM 1
    /// reuses N with no link, local 2 reuses N and links to local 1, and PM 2 reuses N and links to
    /// PM 1.
    /// </summary>
    private static void _creeDSNMensuellesAutoRegime(VersionDSN_Cahier versionDsnCahier, UbiDate dateMensuelle, bool estPASRAU, NaturePASRAU naturePASRAU, ChampDeclarationDSN champDeclarationDsn, DSNPaieHelper.InfoEtablissement infoEtablissment, IEtablissement etablissement, IPaieMainManager mainManager)
    {
        RegimeDeclarationDSN regimeDeclarationDsn = (champDeclarationDsn == ChampDeclarationDSN.Agricole) ? RegimeDeclarationDSN.Agricole : RegimeDeclarationDSN.General;

        // 2022-05-11 Gestion des dates d'échéance

        // Echéance (le 5 ou le 15) de la DSNM sur 'dateMensuelle'
        UbiDate dateEcheancePourDSNMGeneralLocal = (infoEtablissment.TypeEcheanceDeclaration == DSNPaieHelper.TypeEcheanceDeclarationEtablissement.Mixte) ? CalculeEcheanceDeclaration(dateMensuelle, 5) : null;
        // For establishments with mixed due dates, the local declaration is due on the 5th of the
        // next month and the PM one on the 15th; for every other due-date type, both stay null.
        UbiDate dateEcheancePourDSNMGeneralPM = (infoEtablissment.TypeEcheanceDeclaration == DSNPaieHelper.TypeEcheanceDeclarationEtablissement.Mixte) ? CalculeEcheanceDeclaration(dateMensuelle, 15) : null;
        // PASRAU declarations never get a due date.
        if (estPASRAU)
        {
            dateEcheancePourDSNMGeneralLocal = null;
            dateEcheancePourDSNMGeneralPM = null;
        }

        // On arbitre ce qu'on crée la normale ou la neant 
        TypeDeclarationDSN typeDeclarationDSN = ((infoEtablissment.TypeDsnMensuelle == TypeDeclarationDSNEtablissement.Neant) || (infoEtablissment.TypeDsnMensuelle == TypeDeclarationDSNEtablissement.NeantPASRAU)) ? TypeDeclarationDSN.Neant : TypeDeclarationDSN.Normale;

        // The fraction count depends on the regime. Each fraction number from 1 to nbFractions is
        // checked separately for the local and the PM side, and a count of zero or less creates
        // nothing.
        int nbFractions = infoEtablissment.GetNombreFractions(regimeDeclarationDsn);
        IDSNMensuelle dsnMensuelleLocalPremierInstanceId = null;
        IDSNMensuelle dsnMensuellePMPremierInstanceId = null;
        // Null until the first declaration of this call is created, then passed to every later
        // CreeDSNMensuelle call so they reuse its order number.
        long? numeroOrdrePremiereDSNMensuelle = null;
        for (int i = 1; i <= nbFractions; i++)
        {
            // Local local
            if (infoEtablissment.GetNumeroFractionEstActif(regimeDeclarationDsn, false, i))
            {
                // The first-fraction id stays null until a local declaration exists, so the first
                // local declaration is created without a link.
                IDSNMensuelle dsnMensLocal = DSNCreationHelper.CreeDSNMensuelle(versionDsnCahier, NatureDSN.DSNMensuelle, estPASRAU, naturePASRAU, dateMensuelle, dateEcheancePourDSNMGeneralLocal, typeDeclarationDSN, champDeclarationDsn, etablissement.InstanceId, i, nbFractions, numeroOrdrePremiereDSNMensuelle, (dsnMensuelleLocalPremierInstanceId != null) ? dsnMensuelleLocalPremierInstanceId.InstanceId : null, null, mainManager);
                // Whichever side is created first, local or PM, fixes the order number shared by
                // the whole call.
                if (!numeroOrdrePremiereDSNMensuelle.HasValue)
                    numeroOrdrePremiereDSNMensuelle = dsnMensLocal.NumeroOrdre;
                if (dsnMensuelleLocalPremierInstanceId == null)
                    dsnMensuelleLocalPremierInstanceId = dsnMensLocal;
            }

            if (!estPASRAU) // Pas de fractionnement pour les DSN Mensuelles PASRAU
            {
                // PM
                if (infoEtablissment.TypeEcheanceDeclaration == DSNPaieHelper.TypeEcheanceDeclarationEtablissement.Mixte && infoEtablissment.GetNumeroFractionEstActif(regimeDeclarationDsn, true, i))
                {
                    // The PM side keeps its own first-fraction chain through
                    // dsnMensuellePMPremierInstanceId but shares the order number with the local
                    // side.
                    IDSNMensuelle dsnMensPM = DSNCreationHelper.CreeDSNMensuelle(versionDsnCahier, NatureDSN.DSNMensuelle, estPASRAU, naturePASRAU, dateMensuelle, dateEcheancePourDSNMGeneralPM, typeDeclarationDSN, champDeclarationDsn, etablissement.InstanceId, i, nbFractions, numeroOrdrePremiereDSNMensuelle, (dsnMensuellePMPremierInstanceId != null) ? dsnMensuellePMPremierInstanceId.InstanceId : null, null, mainManager);
                    if (!numeroOrdrePremiereDSNMensuelle.HasValue)
                        numeroOrdrePremiereDSNMensuelle = dsnMensPM.NumeroOrdre;
                    if (dsnMensuellePMPremierInstanceId == null)
                        dsnMensuellePMPremierInstanceId = dsnMensPM;
                }
            }
        }
    }

    /**
     * Verifier que le signalement à crée doit être fait sur un contrat ou est une reprise.
     */
    public static bool RepriseASignaler(ISalarieArretTravailDSN arretTravail, IPaieMainManager mainManager)
    {
        // Uses the cahier version currently resolved from the manager, with no end-date setup
        // beforehand.
        VersionDSN_Cahier versionDsnCahier = DSNPaieHelper.GetVersionCahierFromPaieMainManager(mainManager);
        return _repriseASignaler(versionDsnCahier, arretTravail, mainManager);
    }

    private static bool _repriseASignaler(VersionDSN_Cahier versionDsnCahier, ISalarieArretTravailDSN arretTravail, IPaieMainManager mainManager)
    {
        // True only when the stop reason can be reported for this cahier version and the employee
        // resumed early; && evaluates MotifArretASignaler first.
        return MotifArretASignaler(arretTravail.MotifArret, versionDsnCahier, mainManager) && arretTravail.RepriseAnticipee;
    }

    /// <summary>
    /// Decides whether a stop reason can be reported for the given cahier version. With the local
    /// flag set to true, false is returned only for Enceinte below P03V01, and every other
    /// combination returns true.
    /// </summary>
    public static bool MotifArretASignaler(MotifArretTravailDSN motifArret, VersionDSN_Cahier versionDsn, IPaieMainManager mainManager)
    {
        bool isNormeCahierTechnique2017 = true;
        if (versionDsn < VersionDSN_Cahier.P03V01 && motifArret == MotifArretTravailDSN.Enceinte
            || !isNormeCahierTechnique2017 && (motifArret == MotifArretTravailDSN.AccidentTrajet || motifArret == MotifArretTravailDSN.MaladieProfessionnelle || motifArret == MotifArretTravailDSN.AccidentTravail || motifArret == MotifArretTravailDSN.DeuilEnfant && versionDsn < VersionDSN_Cahier.P24V01))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Lists reasons that never produce a report. The four therapeutic part-time reasons always
    /// return true, and DeuilEnfant returns true only when versionDsnCahier is below P24V01. With
    /// versionDsnCahier null, the lifted comparison is false, so DeuilEnfant then returns false,
    /// and every other reason returns false.
    /// </summary>
    public static bool MotifsArretSansSignalement(MotifArretTravailDSN motif, VersionDSN_Cahier? versionDsnCahier = null)
    {
        switch (motif)
        {
            case MotifArretTravailDSN.TempsPartielThMaladie:
            case MotifArretTravailDSN.TempsPartielThAccidentTravail:
            case MotifArretTravailDSN.TempsPartielThAccidentTrajet:
            case MotifArretTravailDSN.TempsPartielThMaladieProfessionnelle:
                return true;
            case MotifArretTravailDSN.DeuilEnfant:
                return versionDsnCahier < VersionDSN_Cahier.P24V01;
            default:
                return false;
        }
    }

    /// <summary>
    /// Cree le signalement si besoin ET si l'existant n'est pas supérieur ou égal à la déclaration a créer.
    /// </summary>
    /// <param name="arretTravail">Evenement sur contrat de travail.</param>
    /// <param name="creationArret">Si le signalement doit être crée.</param>
    /// <param name="creationReprise">Si la reprise doit être crée</param>
    /// <param name="mainManager">manager.</param>
    /// <returns>
    /// Si la reprise a un signalement déjà existant ou un existant supérieur,
    /// ou si la reprise n'est pas à signaler
    /// l'arrêt ne sera pas à signaler.</returns>
    public static IDSNArretTravail CreeSignalementArretTravailAuto(ISalarieArretTravailDSN arretTravail, IPaieMainManager mainManager, bool creationArret, bool creationReprise, UbiErrorContainer errors)
    {
        // An excluded event never produces any report, neither a stop nor a resumption.
        if (arretTravail.Exclu)
            return null;

        // The end date is set before the version is read, as in the monthly creation.
        DSNVersion.SetDateFinCT(DSNPaieHelper.GetDateFinCT(Key_DateFinCTEnCours));
        VersionDSN_Cahier versionDsnCahier = DSNPaieHelper.GetVersionCahierFromPaieMainManager(mainManager);

        // Holds the last report created; when both the stop and the resumption are created, only
        // the resumption is returned.
        IDSNArretTravail arretCreee = null;

        // Si on devrait créer le signalement, et qu'il n'a pas un signalement existant sur cette version de cahier technique
        if (creationArret && !arretTravail.Prolongation && !arretTravail.NePasSignaler)
        {
            // On verifie le motif "En dur" si le signalement est dû pour la version de cahier technique
            // On verifie le paramètre
            arretCreee = CreeSignalementArretTravail(versionDsnCahier, NatureDSN.ArretTravail, arretTravail, errors, mainManager);
        }

        // Reprise
        // Reprise : "En dur" si le signalement est dû pour la version de cahier technique
        // Reprise : Le paramètre renseigne si la reprise est dû
        if (creationReprise && !arretTravail.NePasSignalerReprise && _repriseASignaler(versionDsnCahier, arretTravail, mainManager))
        {
            // Overwrites arretCreee, so the resumption is returned whenever it is created, while
            // the stop report created just before still exists through the manager.
            arretCreee = CreeSignalementArretTravail(versionDsnCahier, NatureDSN.RepriseArretTravail, arretTravail, errors, mainManager);
        }

        return arretCreee;
    }

    /// <summary>
    /// Creates a stop or resumption report, depending on nature, for one employee event. It returns
    /// null when a report of that nature already exists for the event, when DeuilEnfant is
    /// requested below P24V01, or when MotifArretASignaler refuses the reason. Errors are added
    /// only when errors is not null. The report takes the event's validity date, a fresh order
    /// number and the general regime.
    /// </summary>
    public static IDSNArretTravail CreeSignalementArretTravail(VersionDSN_Cahier versionDsnCahier, NatureDSN nature, ISalarieArretTravailDSN arretTravail, UbiErrorContainer errors, IPaieMainManager mainManager)
    {
        // The duplicate check is per nature, so a stop and its resumption can both exist for the
        // same event.
        if (PaieQueriesHelper.GetDSNArretTravail(nature, arretTravail.InstanceId, mainManager, false) != null)
            return null;

        // Checked before MotifArretASignaler so this case gets its own explanatory message.
        if (arretTravail.MotifArret == MotifArretTravailDSN.DeuilEnfant && versionDsnCahier < VersionDSN_Cahier.P24V01)
        {
            errors?.AddError($"Impossible de créer un signalement pour deuil d'enfant en norme DSN {versionDsnCahier}. Veuillez passer par le menu 'Nouvelle déclaration' pour générer votre arrêt de travail en CT2024 ou supérieur.");
            return null;
        }

        if (MotifArretASignaler(arretTravail.MotifArret, versionDsnCahier, mainManager))
        {
            // Création de signalement d'arrêt de travail si besoin
            IDSNArretTravail existantArret = mainManager.DeclarationDSNManager.CreateDSNArretTravail();
            existantArret.Version = DSNPaieHelper.GetVersionDSNFromVersionCahier(versionDsnCahier);
            existantArret.Nature = nature; // NatureDSN.ArretTravail
            existantArret.Date = arretTravail.DateValidite;
            existantArret.TypeDeclaration = TypeDeclarationDSN.Normale;
            existantArret.NumeroOrdre = _getNumeroSuivant(mainManager);
            existantArret.IdSalarieEvenementDSN = arretTravail.InstanceId;
            existantArret.Regime = RegimeDeclarationDSN.General;
            existantArret.IdSalarie = arretTravail.SalarieDADSU.IdSalarie;
            existantArret.VersionGeneration = DSNRubriquesCachedManager.VersionGenerationDSN_EnCours;

            return existantArret;
        }
        else
        {
            errors?.AddError(string.Format("Impossible de créer un signalement pour ce motif d'arrêt.", arretTravail.SalarieDADSU.Nom, arretTravail.SalarieDADSU.Prenom));
            return null;
        }
    }

    /// <summary>
    /// The created report, or null, is discarded; only its creation through the manager matters to
    /// callers of this entry point.
    /// </summary>
    public static void CreeSignalementAmorcageDonneesVariablesAuto(ISalarieAmorcageDonneesVariablesDSN salarieAmorcageDonneesVariablesDSN, IPaieMainManager mainManager)
    {
        DSNVersion.SetDateFinCT(DSNPaieHelper.GetDateFinCT(Key_DateFinCTEnCours));
        VersionDSN_Cahier versionDsnCahier = DSNPaieHelper.GetVersionCahierFromPaieMainManager(mainManager);
        CreeSignalementAmorcageDonneesVariables(versionDsnCahier, salarieAmorcageDonneesVariablesDSN, mainManager);
    }

    public static IDSNAmorcageDonneesVariables CreeSignalementAmorcageDonneesVariables(VersionDSN_Cahier versionDsnCahier, ISalarieAmorcageDonneesVariablesDSN salarieAmorcageDonneesVariablesDSN, IPaieMainManager mainManager)
    {
        return CreeSignalementAmorcageDonneesVariables(versionDsnCahier, salarieAmorcageDonneesVariablesDSN, mainManager, false, null);
    }

    public static IDSNAmorcageDonneesVariables CreeSignalementAmorcageDonneesVariables(VersionDSN_Cahier versionDsnCahier, ISalarieAmorcageDonneesVariablesDSN salarieAmorcageDonneesVariablesDSN, IPaieMainManager mainManager, bool withAlerte, UbiErrorContainer errorContainer)
    {
        // Below cahier P20V01, no priming report is created and null is returned.
        if (versionDsnCahier < VersionDSN_Cahier.P20V01)
        {
            return null;
        }

        // At most one priming report exists per employee event.
        if (PaieQueriesHelper.GetDSNAmorcageDonneesVariables(salarieAmorcageDonneesVariablesDSN.InstanceId, mainManager, false) != null)
            return null;

        IDSNAmorcageDonneesVariables existant = mainManager.DeclarationDSNManager.CreateDSNAmorcageDonneesVariables();
        existant.Nature = NatureDSN.SignalAmorcage;
        // Dated from the event date and typed Normale with the general regime, like the other
        // reports.
        existant.Date = salarieAmorcageDonneesVariablesDSN.DateEvenement;
        existant.Version = DSNPaieHelper.GetVersionDSNFromVersionCahier(versionDsnCahier);
        existant.TypeDeclaration = TypeDeclarationDSN.Normale;
        existant.NumeroOrdre = _getNumeroSuivant(mainManager);
        existant.IdSalarieEvenementDSN = salarieAmorcageDonneesVariablesDSN.InstanceId;
        existant.Regime = RegimeDeclarationDSN.General;
        existant.IdSalarie = salarieAmorcageDonneesVariablesDSN.SalarieDADSU.IdSalarie;
        existant.VersionGeneration = DSNRubriquesCachedManager.VersionGenerationDSN_EnCours;
        return existant;
    }

    public static void CreeSignalementFinContratAuto(ISalarieFinContratDSN finContrat, ISalarieContratTravailDSN contrat, IPaieMainManager mainManager)
    {
        // Excluded or do-not-report contract ends are dropped before any version work.
        if (finContrat.Exclu || finContrat.NePasSignaler)
        {
            return;
        }
        DSNVersion.SetDateFinCT(DSNPaieHelper.GetDateFinCT(Key_DateFinCTEnCours));
        VersionDSN_Cahier versionDsnCahier = DSNPaieHelper.GetVersionCahierFromPaieMainManager(mainManager);
        // A single-contract end cannot be reported below P20V01; other contract ends go on to
        // creation.
        if (finContrat.FinContratUnique && versionDsnCahier < VersionDSN_Cahier.P20V01)
        {
            return;
        }
        CreeSignalementFinContrat(versionDsnCahier, finContrat, contrat, mainManager);
    }

    public static IDSNFinContrat CreeSignalementFinContrat(VersionDSN_Cahier versionDsnCahier, ISalarieFinContratDSN finContrat, ISalarieContratTravailDSN contrat, IPaieMainManager mainManager)
    {
        return CreeSignalementFinContrat(versionDsnCahier, finContrat, contrat, mainManager, false, null);
    }

    public static IDSNFinContrat CreeSignalementFinContrat(VersionDSN_Cahier versionDsnCahier, ISalarieFinContratDSN finContrat, ISalarieContratTravailDSN contrat, IPaieMainManager mainManager, bool withAlerte, UbiErrorContainer errorContainer)
    {
        // Checked again because this overload is public and can be reached without the checks of
        // CreeSignalementFinContratAuto.
        if (finContrat.Exclu)
            return null;

        // At most one contract-end report exists per event.
        if (PaieQueriesHelper.GetDSNFinContrat(finContrat.InstanceId, mainManager, false) != null)
            return null;

        // Contracts whose CddDerog equals "01" never get a report. The warning is added only when
        // withAlerte is true and a container is given, so the short overload returns null without
        // any message.
        if (contrat.CddDerog == "01")
        {
            if (withAlerte && errorContainer != null)
                errorContainer.AddWarning("Signalement fin de contrat de travail : Attention, la création de signalement est impossible pour le salarié " + finContrat.SalarieDADSU.CodeSalarie + " et son contrat " + contrat.IDContratTravail + ". Le circuit dérogatoire s'applique sur le contrat du salarié.");
            return null;
        }

        IDSNFinContrat existantRupture = mainManager.DeclarationDSNManager.CreateDSNFinContrat();

        // Dated from the contract's rupture date, not from the end event.
        existantRupture.Date = contrat.DateRupture;
        existantRupture.Version = DSNPaieHelper.GetVersionDSNFromVersionCahier(versionDsnCahier);
        existantRupture.TypeDeclaration = TypeDeclarationDSN.Normale;
        existantRupture.NumeroOrdre = _getNumeroSuivant(mainManager);
        existantRupture.IdSalarieEvenementDSN = finContrat.InstanceId;
        existantRupture.Regime = RegimeDeclarationDSN.General;
        existantRupture.IdSalarie = finContrat.SalarieDADSU.IdSalarie;
        existantRupture.VersionGeneration = DSNRubriquesCachedManager.VersionGenerationDSN_EnCours;
        // Nature is set only for a single-contract end; otherwise it keeps the value of the newly
        // created object.
        if (finContrat.FinContratUnique)
        {
            existantRupture.Nature = NatureDSN.FinContratUnique;
        }

        return existantRupture;
    }

    public static void CreeSignalementChomageAuto(ISalarieChomageSansRuptureDSN chomage, IPaieMainManager mainManager)
    {
        if (chomage.Exclu || chomage.NePasSignaler)
        {
            return;
        }
        // Unlike the other automatic report entry points, the end date is not set before the
        // version is read.
        VersionDSN_Cahier versionDsnCahier = DSNPaieHelper.GetVersionCahierFromPaieMainManager(mainManager);
        CreeSignalementChomage(versionDsnCahier, chomage, mainManager);
    }

    public static IDSNChomageSansRupture CreeSignalementChomage(VersionDSN_Cahier versionDsnCahier, ISalarieChomageSansRuptureDSN chomage, IPaieMainManager mainManager)
    {
        return null;
    }

    /// <summary>
    /// Searches the group tree depth-first for the first group whose Numero equals numeroGroupe. It
    /// returns true as soon as such a group is met, even when that group lacks the rubrique (value
    /// null), so later groups with the same number are never searched. The value is Valeur when it
    /// is neither null nor empty, otherwise ValeurInitiale.
    /// </summary>
    private static bool _findRubriqueValeur(IDSNGroupeAncetre groupeParent, string numeroGroupe, string numeroRubrique, out string valeurRubrique)
    {
        if (groupeParent.Numero == numeroGroupe)
        {
            IDSNRubrique rubrique = groupeParent.GetFromDSNRubriques(numeroRubrique);
            if (rubrique != null)
                valeurRubrique = !string.IsNullOrEmpty(rubrique.Valeur) ? rubrique.Valeur : rubrique.ValeurInitiale;
            else
                valeurRubrique = null;
            return true;
        }

        foreach (IDSNGroupeAncetre groupeEnfant in groupeParent.DSNGroupes)
        {
            if (_findRubriqueValeur(groupeEnfant, numeroGroupe, numeroRubrique, out valeurRubrique))
                return true;
        }

        // No matching group exists anywhere below groupeParent.
        valeurRubrique = null;
        return false;
    }

    /// <summary>
    /// Drops the found flag. A null result means no group, no rubrique, or a rubrique whose Valeur
    /// is empty and ValeurInitiale null.
    /// </summary>
    private static string _findRubriqueValeur(IDSNGroupeAncetre groupeParent, string numeroGroupe, string numeroRubrique)
    {
        _findRubriqueValeur(groupeParent, numeroGroupe, numeroRubrique, out string valeurRubrique);
        return valeurRubrique;
    }

    /// <summary>
    /// Caractéristiques d'un groupe DSN contenant des rubriques venant seulement d'avoir été dupliquée.
    /// </summary>
    /// <param name="groupeSource">Le groupe original dupliqué.</param>
    /// <param name="groupeDestination">Le groupe venant seulement d'avoir été dupliqué.</param>
    /// <param name="correspondanceIdObjectPaie">Correspondance entre id source/destination des objets paie</param>
    private static void _copyDSNGroupeAncetre(IDSNGroupeAncetre groupeSource, IDSNGroupeAncetre groupeDestination, Dictionary<Guid, Guid> correspondanceIdObjectPaie)
    {
        groupeDestination.Origine = groupeSource.Origine;
        groupeDestination.Cle = groupeSource.Cle;
        groupeDestination.DebutPeriode = groupeSource.DebutPeriode;
        groupeDestination.FinPeriode = groupeSource.FinPeriode;
        // IdObjetPaie is remapped to the duplicate's id when the source object was duplicated
        // earlier in this operation and recorded in the map. Otherwise, including when the map is
        // null, the source id is kept.
        if (groupeSource.IdObjetPaie != null && correspondanceIdObjectPaie != null && correspondanceIdObjectPaie.ContainsKey((Guid)groupeSource.IdObjetPaie))
            groupeDestination.IdObjetPaie = correspondanceIdObjectPaie[(Guid)groupeSource.IdObjetPaie];
        else
            groupeDestination.IdObjetPaie = groupeSource.IdObjetPaie;
        groupeDestination.Numero = groupeSource.Numero;
        groupeDestination.Ordre = groupeSource.Ordre;
        groupeDestination.StatutGroupe = groupeSource.StatutGroupe;
    }

    /// <summary>
    /// Copies a source group's attributes onto an existing destination group, then optionally its
    /// rubriques and, recursively, its child groups, each created under groupeDestination. When
    /// source and destination versions differ, groups and rubriques unknown to the destination
    /// cahier technique are skipped; with equal versions everything is copied.
    /// </summary>
    private static void _dupliqueDSNGroupeAncetre(IDSNAncetre dsnSource, IDSNGroupeAncetre groupeSource, IDSNAncetre dsnDestination, IDSNGroupeAncetre groupeDestination, bool dupliqueRubriquesEnfants, bool dupliqueGroupesEnfants, DSNCahierTechnique dsnDestinationCahierTechnique, Dictionary<Guid, Guid> correspondanceIdObjectPaie, IPaieMainManager mainManager)
    {
        // A group missing from the destination cahier leaves groupeDestination untouched,
        // attributes included.
        if (dsnSource.Version != dsnDestination.Version && dsnDestinationCahierTechnique.ListeRubriquesCahierTechnique.FindGroupeByNumero(groupeSource.Numero) == null)
            return;

        _copyDSNGroupeAncetre(groupeSource, groupeDestination, correspondanceIdObjectPaie);

        // Rubriques du groupe
        if (dupliqueRubriquesEnfants)
        {
            foreach (IDSNRubrique dsnRubriqueSource in groupeSource.DSNRubriques)
            {
                if (dsnSource.Version == dsnDestination.Version || dsnDestinationCahierTechnique.ListeRubriquesCahierTechnique.FindDonneeByNumero(dsnRubriqueSource.Numero) != null)
                    _dupliqueDSNRubrique(dsnSource, dsnRubriqueSource, dsnDestination, groupeDestination, mainManager);
            }
        }

        if (dupliqueGroupesEnfants)
        {
            foreach (IDSNGroupe dsnGroupeSource in groupeSource.DSNGroupes)
            {
                // Duplique le groupe ET ses rubriques 
                if (dsnSource.Version == dsnDestination.Version || dsnDestinationCahierTechnique.ListeRubriquesCahierTechnique.FindGroupeByNumero(dsnGroupeSource.Numero) != null)
                {
                    // Each child is a new group attached to groupeDestination and to the
                    // destination declaration before recursing, so its own children get the right
                    // parent id.
                    IDSNGroupe dsnGroupeDestination = mainManager.DeclarationDSNManager.CreateDSNGroupe();
                    dsnGroupeDestination.IdGroupeParent = groupeDestination.InstanceId;

                    dsnGroupeDestination.CodeRubriquePaie = dsnGroupeSource.CodeRubriquePaie;
                    dsnGroupeDestination.IdDSN = dsnDestination.InstanceId;
                    _dupliqueDSNGroupeAncetre(dsnSource, dsnGroupeSource, dsnDestination, dsnGroupeDestination, dupliqueRubriquesEnfants, dupliqueGroupesEnfants, dsnDestinationCahierTechnique, correspondanceIdObjectPaie, mainManager);
                }
            }
        }
    }

    /// <summary>
    /// Creates a copy of a rubrique under groupeDestination, then rewrites ValeurInitiale for four
    /// rubrique numbers whose content depends on the destination declaration rather than on the
    /// source.
    /// </summary>
    private static IDSNRubrique _dupliqueDSNRubrique(IDSNAncetre dsnSource, IDSNRubrique rubriqueSource, IDSNAncetre dsnDestination, IDSNGroupeAncetre groupeDestination, IPaieMainManager mainManager)
    {
        IDSNRubrique dsnRubriqueDest = mainManager.DeclarationDSNManager.CreateDSNRubrique();
        dsnRubriqueDest.IdGroupeParent = groupeDestination.InstanceId;
        dsnRubriqueDest.IdDSN = dsnDestination.InstanceId;
        dsnRubriqueDest.Numero = rubriqueSource.Numero;
        dsnRubriqueDest.CodeRubriquePaie = rubriqueSource.CodeRubriquePaie;
        dsnRubriqueDest.DebutPeriode = rubriqueSource.DebutPeriode;
        dsnRubriqueDest.FinPeriode = rubriqueSource.FinPeriode;
        dsnRubriqueDest.Initialisee = rubriqueSource.Initialisee;
        dsnRubriqueDest.OrigineValeur = rubriqueSource.OrigineValeur;
        dsnRubriqueDest.Valeur = rubriqueSource.Valeur;
        dsnRubriqueDest.ValeurInitiale = rubriqueSource.ValeurInitiale;
        dsnRubriqueDest.ForceMontantZeroNonVide = rubriqueSource.ForceMontantZeroNonVide;

        // Set to the destination's cahier version string: for PASRAU monthly declarations it comes
        // from the PASRAU version, and for every other declaration from the DSN version.
        if (dsnRubriqueDest.Numero == "S10.G00.00.006")
        {
            if (dsnDestination is IDSNMensuelle dsnMens && dsnMens.EstPASRAU)
            {
                // Valeur spéciale pour la norme 20181310 PASRAU avec erreur J14#7
                VersionDSN_Cahier cahierTechnique = DSNPaieHelper.GetVersionCahierFromVersionPASRAU(dsnMens.VersionPASRAU);
                if (cahierTechnique == VersionDSN_Cahier.P18V01)
                    dsnRubriqueDest.ValeurInitiale = "201710";
                else
                    dsnRubriqueDest.ValeurInitiale = DSNTypesHelper.VersionToString(DSNPaieHelper.GetVersionCahierFromVersionPASRAU(dsnMens.VersionPASRAU));
            }
            else
                dsnRubriqueDest.ValeurInitiale = DSNTypesHelper.VersionToString(DSNPaieHelper.GetVersionCahierFromVersionDSN(dsnDestination.Version));
        }
        else if (dsnRubriqueDest.Numero == "S20.G00.05.002")
        {
            // Declaration type of the new declaration, for example Annule or AnnuleRemplace, not
            // the source's type.
            dsnRubriqueDest.ValeurInitiale = DSNPaieHelper.TypeDeclarationDSNToString(dsnDestination.TypeDeclaration);
        }
        else if (dsnRubriqueDest.Numero == "S20.G00.05.004")
        {
            // The new declaration's own order number.
            dsnRubriqueDest.ValeurInitiale = dsnDestination.NumeroOrdre.ToString();
        }
        else if (dsnRubriqueDest.Numero == "S20.G00.05.006")
        {
            // Points to the source declaration being cancelled or replaced. Valeur is cleared
            // because, as _findRubriqueValeur shows, a non-empty Valeur is read before
            // ValeurInitiale.
            dsnRubriqueDest.ValeurInitiale = DSNPaieHelper.GetIdentifiantAnnuleeRemplacee(dsnSource.InstanceId, dsnSource.Version, mainManager);
            dsnRubriqueDest.Valeur = null;
        }
        return dsnRubriqueDest;
    }

    /// <summary>
    /// Copies the shared header of an event report: same nature, date, event, employee, regime and
    /// origin, with the requested type and a fresh order number. IdDSNPrecedente points back to the
    /// source. The version comes from versionDsnDuplique, and Initialisee is true only when it
    /// equals the source version.
    /// </summary>
    private static void _dupliqueSignalement(IDSNSignalementAncetre dsnSignalementSource, IDSNSignalementAncetre dsnSignalementDestination, TypeDeclarationDSN type, VersionDSN_Cahier versionDsnDuplique, IPaieMainManager mainManager)
    {
        dsnSignalementDestination.Nature = dsnSignalementSource.Nature;
        dsnSignalementDestination.Date = dsnSignalementSource.Date;
        dsnSignalementDestination.TypeDeclaration = type;
        dsnSignalementDestination.NumeroOrdre = _getNumeroSuivant(mainManager);
        dsnSignalementDestination.IdSalarieEvenementDSN = dsnSignalementSource.IdSalarieEvenementDSN;
        dsnSignalementDestination.IdSalarie = dsnSignalementSource.IdSalarie;
        dsnSignalementDestination.IdDSNPrecedente = dsnSignalementSource.InstanceId;
        dsnSignalementDestination.Regime = dsnSignalementSource.Regime;
        dsnSignalementDestination.Origine = dsnSignalementSource.Origine;
        dsnSignalementDestination.Version = DSNPaieHelper.GetVersionDSNFromVersionCahier(versionDsnDuplique);
        dsnSignalementDestination.Initialisee = dsnSignalementDestination.Version == dsnSignalementSource.Version;
        dsnSignalementDestination.VersionGeneration = dsnSignalementSource.VersionGeneration;
    }

    /// <summary>
    /// Links a freshly created declaration group to the destination declaration, copies its flags
    /// and records the source-to-destination id pair. Dictionary.Add throws ArgumentException if
    /// the same source group is recorded twice in one map.
    /// </summary>
    private static IDSNGroupeDeclaration _dupliqueDSNGroupeDeclaration(IDSNGroupeDeclaration groupeDeclarationSource, IDSNAncetre groupeAncetreDestination, IDSNGroupeDeclaration groupeDeclarationDestination, Dictionary<Guid, Guid> correspondanceIdObjectPaie)
    {
        groupeDeclarationDestination.IdDSN = groupeAncetreDestination.InstanceId;
        groupeDeclarationDestination.Declare = groupeDeclarationSource.Declare;
        groupeDeclarationDestination.Origine = groupeDeclarationSource.Origine;
        groupeDeclarationDestination.Cle = groupeDeclarationSource.Cle;

        // Mémorisation de la correspondance entre le groupe source et dest ici
        // + spécialisation
        correspondanceIdObjectPaie?.Add(groupeDeclarationSource.InstanceId, groupeDeclarationDestination.InstanceId);

        return groupeDeclarationDestination;
    }

    /// <summary>
    /// Creates the duplicate of one establishment root group and records its id pair, which later
    /// lets declaration groups and IdObjetPaie references point at the new group.
    /// </summary>
    private static IDSNGroupeEtablissement _dupliqueDSNGroupeEtablissement(IDSNGroupeEtablissement groupeEtablissementSource, IDSNAncetre dsnDestination, Dictionary<Guid, Guid> correspondanceIdObjectPaie, IPaieMainManager mainManager)
    {
        IDSNGroupeEtablissement nouvelEtab = mainManager.DeclarationDSNManager.CreateDSNGroupeEtablissement();
        nouvelEtab.IdDSN = dsnDestination.InstanceId;
        nouvelEtab.IdEtablissementDADSU = groupeEtablissementSource.IdEtablissementDADSU;
        nouvelEtab.Declare = groupeEtablissementSource.Declare;
        nouvelEtab.Origine = groupeEtablissementSource.Origine;
        nouvelEtab.Cle = groupeEtablissementSource.Cle;

        correspondanceIdObjectPaie?.Add(groupeEtablissementSource.InstanceId, nouvelEtab.InstanceId);

        return nouvelEtab;
    }

    /// <summary>
    /// Creates one absence under the destination contract group, copying dates, reason, duration
    /// and flags, and records its id pair.
    /// </summary>
    private static IDSNGroupeSalarieAbsence _dupliqueDSNGroupeSalarieAbsence(IDSNGroupeSalarieAbsence groupeAbsenceSource, IDSNGroupeSalarieContratTravail dsnGroupeContratTravailDestination, Dictionary<Guid, Guid> correspondanceIdObjectPaie, IPaieMainManager mainManager)
    {
        IDSNGroupeSalarieAbsence nouvelAbsence = mainManager.DeclarationDSNManager.CreateDSNGroupeSalarieAbsence();
        nouvelAbsence.IdDSNGroupeSalarieContratTravail = dsnGroupeContratTravailDestination.InstanceId;
        nouvelAbsence.DateDebut = groupeAbsenceSource.DateDebut;
        nouvelAbsence.DateFin = groupeAbsenceSource.DateFin;
        nouvelAbsence.DateValidite = groupeAbsenceSource.DateValidite;
        nouvelAbsence.Motif = groupeAbsenceSource.Motif;
        nouvelAbsence.Duree = groupeAbsenceSource.Duree;
        nouvelAbsence.Exclu = groupeAbsenceSource.Exclu;
        nouvelAbsence.Origine = groupeAbsenceSource.Origine;
        nouvelAbsence.Cle = groupeAbsenceSource.Cle;

        correspondanceIdObjectPaie?.Add(groupeAbsenceSource.InstanceId, nouvelAbsence.InstanceId);

        return nouvelAbsence;
    }

    /// <summary>
    /// Creates the contract group under the destination employee group, records its id pair, then
    /// duplicates each of its absences, so the map holds each contract id before its absence ids.
    /// </summary>
    private static IDSNGroupeSalarieContratTravail _dupliqueDSNGroupeSalarieContratTravail(IDSNGroupeSalarieContratTravail groupeContratTravailSource, IDSNGroupeSalarie dsnGroupeSalarieDestination, Dictionary<Guid, Guid> correspondanceIdObjectPaie, IPaieMainManager mainManager)
    {
        IDSNGroupeSalarieContratTravail nouveautravail = mainManager.DeclarationDSNManager.CreateDSNGroupeSalarieContratTravail();
        nouveautravail.IdDSNGroupeSalarie = dsnGroupeSalarieDestination.InstanceId;
        nouveautravail.DateDebut = groupeContratTravailSource.DateDebut;
        nouveautravail.DateFinPrevisionnelle = groupeContratTravailSource.DateFinPrevisionnelle;
        nouveautravail.Exclu = groupeContratTravailSource.Exclu;
        nouveautravail.Origine = groupeContratTravailSource.Origine;
        nouveautravail.Cle = groupeContratTravailSource.Cle;

        correspondanceIdObjectPaie?.Add(groupeContratTravailSource.InstanceId, nouveautravail.InstanceId);

        foreach (IDSNGroupeSalarieAbsence absenceSource in groupeContratTravailSource.DSNGroupeSalarieAbsences)
            _dupliqueDSNGroupeSalarieAbsence(absenceSource, nouveautravail, correspondanceIdObjectPaie, mainManager);

        return groupeContratTravailSource;
    }

    /// <summary>
    /// Creates the employee root group, records its id pair, then duplicates its contracts and
    /// their absences. The association step in _dupliqueGroupesRacine looks employee ids up in the
    /// map, so this must run first.
    /// </summary>
    private static IDSNGroupeSalarie _dupliqueDSNGroupeSalarie(IDSNGroupeSalarie groupeSalarieSource, IDSNAncetre dsnDestination, Dictionary<Guid, Guid> correspondanceIdObjectPaie, IPaieMainManager mainManager)
    {
        IDSNGroupeSalarie salarieDest = mainManager.DeclarationDSNManager.CreateDSNGroupeSalarie();
        salarieDest.IdDSN = dsnDestination.InstanceId;
        salarieDest.IdSalarieDADSU = groupeSalarieSource.IdSalarieDADSU;
        salarieDest.Declare = groupeSalarieSource.Declare;
        salarieDest.Origine = groupeSalarieSource.Origine;
        salarieDest.Cle = groupeSalarieSource.Cle;
        salarieDest.NePasEnvoyer = groupeSalarieSource.NePasEnvoyer;

        correspondanceIdObjectPaie?.Add(groupeSalarieSource.InstanceId, salarieDest.InstanceId);

        foreach (IDSNGroupeSalarieContratTravail contratTravailSource in groupeSalarieSource.DSNGroupesSalarieContratTravail)
            _dupliqueDSNGroupeSalarieContratTravail(contratTravailSource, salarieDest, correspondanceIdObjectPaie, mainManager);

        return salarieDest;
    }

    /// <summary>
    /// Duplicates the root groups of dsnSource into dsnDestination and rebuilds the links of each
    /// declaration group. Establishments and employees are duplicated first because the link step
    /// looks their new ids up in correspondanceIdObjectPaie. A link whose source id is not in the
    /// map is dropped, as is every employee link when the map is null.
    /// </summary>
    private static void _dupliqueGroupesRacine(IDSNAncetre dsnSource, IDSNAncetre dsnDestination, Dictionary<Guid, Guid> correspondanceIdObjectPaie, IPaieMainManager mainManager)
    {
        // Etablissements     
        foreach (IDSNGroupeEtablissement etablissementSource in dsnSource.DSNGroupesEtablissements)
            _dupliqueDSNGroupeEtablissement(etablissementSource, dsnDestination, correspondanceIdObjectPaie, mainManager);

        // Salariés + sous groupes
        foreach (IDSNGroupeSalarie salarieSource in dsnSource.DSNGroupesSalaries)
            _dupliqueDSNGroupeSalarie(salarieSource, dsnDestination, correspondanceIdObjectPaie, mainManager);

        // Associations déclarations/salariés
        for (int i = 0; i < dsnSource.DSNGroupesDeclarations.Count; i++)
        {
            // Source and destination declaration groups are paired by index, so the destination
            // must already hold its declaration groups in source order, as the duplicators called
            // by _dupliqueDeclaration create them.
            IDSNGroupeDeclaration dsnGroupeDeclarationSource = dsnSource.DSNGroupesDeclarations[i];
            IDSNGroupeDeclaration dsnGroupeDeclarationDest = dsnDestination.DSNGroupesDeclarations[i];

            // Etablissement de la déclaration
            if (dsnGroupeDeclarationSource.IdDSNGroupeEtablissement != null && correspondanceIdObjectPaie != null && correspondanceIdObjectPaie.ContainsKey((Guid)dsnGroupeDeclarationSource.IdDSNGroupeEtablissement))
            {
                dsnGroupeDeclarationDest.IdDSNGroupeEtablissement = correspondanceIdObjectPaie[(Guid)dsnGroupeDeclarationSource.IdDSNGroupeEtablissement];
            }

            // Salariés de la déclaration
            foreach (IAssociationDSNGroupeDeclarationDSNGroupeSalarie groupesSalarieSource in dsnGroupeDeclarationSource.AssociationsDSNGroupeDeclarationDSNGroupeSalarie)
            {
                if (correspondanceIdObjectPaie != null && correspondanceIdObjectPaie.ContainsKey(groupesSalarieSource.IdDSNGroupeSalarie))
                {
                    Guid groupesalariedest = correspondanceIdObjectPaie[groupesSalarieSource.IdDSNGroupeSalarie];    // Recherche salarie dupliqué correspondant
                    // Each new association ties the destination declaration group to the
                    // duplicated employee group found in the map.
                    IAssociationDSNGroupeDeclarationDSNGroupeSalarie assoDSNGDecSal = mainManager.DeclarationDSNManager.CreateAssociationDSNGroupeDeclarationDSNGroupeSalarie();
                    assoDSNGDecSal.IdDSNGroupeDeclaration = dsnGroupeDeclarationDest.InstanceId;
                    assoDSNGDecSal.IdDSNGroupeSalarie = groupesalariedest;
                }
            }
        }
    }

    /// <summary>
    /// Duplicates a contract-end report and stamps DateMoisPrincipalFctu, which only this report
    /// kind receives during duplication.
    /// </summary>
    private static IDSNFinContrat _dupliqueDSNFinContrat(IDSNFinContrat dsnFinContrat, TypeDeclarationDSN type, VersionDSN_Cahier versionDsnDuplique, Dictionary<Guid, Guid> correspondanceIdObjectPaie, UbiDate moisPrincipalFctu, IPaieMainManager mainManager)
    {
        IDSNFinContrat duplicatedFinContrat = mainManager.DeclarationDSNManager.CreateDSNFinContrat();
        _dupliqueSignalement(dsnFinContrat, duplicatedFinContrat, type, versionDsnDuplique, mainManager);
        duplicatedFinContrat.DateMoisPrincipalFctu = moisPrincipalFctu;

        //Dupliquer les groupes SEULEMENT si la version initiale du signalement est la même que les banalisees à dupliquer
        //Autrement il est impossible de dupliquer un signalement entre versions DSNs différentes avec des propriétés différentes. 
        if (duplicatedFinContrat.Version == dsnFinContrat.Version)
        {
            foreach (IDSNGroupeDeclaration groupeFinContratSource in dsnFinContrat.DSNGroupesDeclarations)
                _dupliqueDSNGroupeDeclaration(groupeFinContratSource, duplicatedFinContrat, mainManager.DeclarationDSNManager.CreateDSNGroupeFinContrat(), correspondanceIdObjectPaie);
        }

        return duplicatedFinContrat;
    }

    private static IDSNArretTravail _dupliqueDSNArretTravail(IDSNArretTravail dsnArretTravail, TypeDeclarationDSN type, VersionDSN_Cahier versionDsnDuplique, Dictionary<Guid, Guid> correspondanceIdObjectPaie, IPaieMainManager mainManager)
    {
        IDSNArretTravail duplicatedArretTravail = mainManager.DeclarationDSNManager.CreateDSNArretTravail();
        _dupliqueSignalement(dsnArretTravail, duplicatedArretTravail, type, versionDsnDuplique, mainManager);

        //Dupliquer les groupes SEULEMENT si la version initiale du signalement est la même que les banalisees à dupliquer
        //Autrement il est impossible de dupliquer un signalement entre versions DSNs différentes avec des propriétés différentes. 
        if (duplicatedArretTravail.Version == dsnArretTravail.Version)
        {
            foreach (IDSNGroupeDeclaration groupeArretTravailSource in dsnArretTravail.DSNGroupesDeclarations)
                _dupliqueDSNGroupeDeclaration(groupeArretTravailSource, duplicatedArretTravail, mainManager.DeclarationDSNManager.CreateDSNGroupeArretTravail(), correspondanceIdObjectPaie);
        }

        return duplicatedArretTravail;
    }

    private static IDSNAmorcageDonneesVariables _dupliqueDSNAmorcageDonneeVariable(IDSNAmorcageDonneesVariables dsnAmorcageDonneeVariable, TypeDeclarationDSN type, VersionDSN_Cahier versionDsnDuplique, Dictionary<Guid, Guid> correspondanceIdObjectPaie, IPaieMainManager mainManager)
    {
        IDSNAmorcageDonneesVariables duplicatedAmorcageDonneeVariable = mainManager.DeclarationDSNManager.CreateDSNAmorcageDonneesVariables();
        _dupliqueSignalement(dsnAmorcageDonneeVariable, duplicatedAmorcageDonneeVariable, type, versionDsnDuplique, mainManager);

        //Dupliquer les groupes SEULEMENT si la version initiale du signalement est la même que les banalisees à dupliquer
        //Autrement il est impossible de dupliquer un signalement entre versions DSNs différentes avec des propriétés différentes. 
        if (duplicatedAmorcageDonneeVariable.Version == dsnAmorcageDonneeVariable.Version)
        {
            foreach (IDSNGroupeDeclaration groupeArretTravailSource in dsnAmorcageDonneeVariable.DSNGroupesDeclarations)
                _dupliqueDSNGroupeDeclaration(groupeArretTravailSource, duplicatedAmorcageDonneeVariable, mainManager.DeclarationDSNManager.CreateDSNGroupeAmorcageDonnees(), correspondanceIdObjectPaie);
        }

        return duplicatedAmorcageDonneeVariable;
    }

    private static IDSNChomageSansRupture _dupliqueDSNChomage(IDSNChomageSansRupture dsnChomage, TypeDeclarationDSN type, VersionDSN_Cahier versionDsnDuplique, Dictionary<Guid, Guid> correspondanceIdObjectPaie, IPaieMainManager mainManager)
    {
        return null;
    }

    /// <summary>
    /// Duplicates a monthly declaration header, including PASRAU data, fraction numbering and all
    /// counters. The copy gets a fresh order number and an IdDSNPrecedente pointing to the source.
    /// Initialisee is true only when the version is unchanged.
    /// </summary>
    private static IDSNMensuelle _dupliqueDSNMensuelle(IDSNMensuelle dsnMensuelle, TypeDeclarationDSN type, VersionDSN_Cahier versionDsnDuplique, Dictionary<Guid, Guid> correspondanceIdObjectPaie, IPaieMainManager mainManager)
    {
        IDSNMensuelle duplicatedDSNMensuelle = mainManager.DeclarationDSNManager.CreateDSNMensuelle();
        duplicatedDSNMensuelle.Nature = dsnMensuelle.Nature;
        duplicatedDSNMensuelle.Date = dsnMensuelle.Date;
        duplicatedDSNMensuelle.TypeDeclaration = type;
        duplicatedDSNMensuelle.EstPASRAU = dsnMensuelle.EstPASRAU;
        duplicatedDSNMensuelle.VersionPASRAU = dsnMensuelle.VersionPASRAU;
        duplicatedDSNMensuelle.NaturePASRAU = dsnMensuelle.NaturePASRAU;
        duplicatedDSNMensuelle.NumeroOrdre = _getNumeroSuivant(mainManager);
        duplicatedDSNMensuelle.ChampDeclaration = dsnMensuelle.ChampDeclaration;
        duplicatedDSNMensuelle.NumeroFraction = dsnMensuelle.NumeroFraction;
        duplicatedDSNMensuelle.NombreFractions = dsnMensuelle.NombreFractions;
        duplicatedDSNMensuelle.IdEtablissement = dsnMensuelle.IdEtablissement;
        duplicatedDSNMensuelle.IdDSNPrecedente = dsnMensuelle.InstanceId;
        duplicatedDSNMensuelle.Regime = dsnMensuelle.Regime;
        duplicatedDSNMensuelle.Origine = dsnMensuelle.Origine;
        duplicatedDSNMensuelle.Version = DSNPaieHelper.GetVersionDSNFromVersionCahier(versionDsnDuplique);
        duplicatedDSNMensuelle.Initialisee = duplicatedDSNMensuelle.Version == dsnMensuelle.Version;
        duplicatedDSNMensuelle.VersionGeneration = dsnMensuelle.VersionGeneration;
        duplicatedDSNMensuelle.NbSalaries = dsnMensuelle.NbSalaries;
        duplicatedDSNMensuelle.NbArretTravailMois = dsnMensuelle.NbArretTravailMois;
        duplicatedDSNMensuelle.NbBordereauxUrssaf = dsnMensuelle.NbBordereauxUrssaf;
        duplicatedDSNMensuelle.NbContratTravail = dsnMensuelle.NbContratTravail;
        duplicatedDSNMensuelle.NbContratApprenti = dsnMensuelle.NbContratApprenti;
        duplicatedDSNMensuelle.NbContratCDD = dsnMensuelle.NbContratCDD;
        duplicatedDSNMensuelle.NbContratCDI = dsnMensuelle.NbContratCDI;
        duplicatedDSNMensuelle.NbContratStagiaire = dsnMensuelle.NbContratStagiaire;
        duplicatedDSNMensuelle.NbContratFinMois = dsnMensuelle.NbContratFinMois;
        duplicatedDSNMensuelle.NbEntreeMois = dsnMensuelle.NbEntreeMois;
        duplicatedDSNMensuelle.NbSuspensionContratMois = dsnMensuelle.NbSuspensionContratMois;
        duplicatedDSNMensuelle.NbVersementUrssaf = dsnMensuelle.NbVersementUrssaf;

        //Dupliquer les groupes SEULEMENT si la version initiale du signalement est la même que les banalisees à dupliquer
        //Autrement il est impossible de dupliquer un signalement entre versions DSNs différentes avec des propriétés différentes. 
        if (duplicatedDSNMensuelle.Version == dsnMensuelle.Version)
        {
            foreach (IDSNGroupeDeclaration groupeDNMensSource in dsnMensuelle.DSNGroupesDeclarations)
                _dupliqueDSNGroupeDeclaration(groupeDNMensSource, duplicatedDSNMensuelle, mainManager.DeclarationDSNManager.CreateDSNGroupeMensuelle(), correspondanceIdObjectPaie);
        }

        return duplicatedDSNMensuelle;
    }

    /// <summary>
    /// Dispatches on the runtime type of dsn in the order shown. A declaration matching none of the
    /// listed interfaces gives null, which _creeDeclarationAnnuleRemplace returns as is.
    /// </summary>
    private static IDSNAncetre _dupliqueDeclaration(IDSNAncetre dsn, TypeDeclarationDSN type, VersionDSN_Cahier versionDsnDuplique, Dictionary<Guid, Guid> correspondanceIdObjectPaie, UbiDate moisPrincipalFctu, IPaieMainManager mainManager)
    {
        IDSNAncetre nouveau = null;

        if (dsn is IDSNMensuelle dsnMensuelle)
        {
            nouveau = _dupliqueDSNMensuelle(dsnMensuelle, type, versionDsnDuplique, correspondanceIdObjectPaie, mainManager);
        }
        else if (dsn is IDSNFinContrat dsnFinContrat)
        {
            nouveau = _dupliqueDSNFinContrat(dsnFinContrat, type, versionDsnDuplique, correspondanceIdObjectPaie, moisPrincipalFctu, mainManager);
        }
        else if (dsn is IDSNArretTravail dsnArretTravail)
        {
            nouveau = _dupliqueDSNArretTravail(dsnArretTravail, type, versionDsnDuplique, correspondanceIdObjectPaie, mainManager);
        }
        else if (dsn is IDSNChomageSansRupture dsnChomage)
        {
            nouveau = _dupliqueDSNChomage(dsnChomage, type, versionDsnDuplique, correspondanceIdObjectPaie, mainManager);
        }
        else if (dsn is IDSNAmorcageDonneesVariables dsnAmorcageDonneeVariable)
        {
            nouveau = _dupliqueDSNAmorcageDonneeVariable(dsnAmorcageDonneeVariable, type, versionDsnDuplique, correspondanceIdObjectPaie, mainManager);
        }

        return nouveau;
    }

    /// <summary>
    /// Monthly declarations keep the cahier version of their own DSN version, while stop,
    /// resumption and contract-end reports are raised to the manager's current version when it is
    /// newer. Example: a contract end created under P20V01, with the manager at P24V01, is
    /// duplicated under P24V01.
    /// </summary>
    public static VersionDSN_Cahier GetVersionCahierDeclarationAnnuleRemplace(VersionDSN versionDsn, NatureDSN natureDsn, IPaieMainManager mainManager)
    {
        VersionDSN_Cahier versionDsnCahier = DSNPaieHelper.GetVersionCahierFromVersionDSN(versionDsn);

        if (natureDsn == NatureDSN.ArretTravail || natureDsn == NatureDSN.RepriseArretTravail || natureDsn == NatureDSN.FinContrat || natureDsn == NatureDSN.FinContratUnique)
        {
            VersionDSN_Cahier versionDsnCahierMax = DSNPaieHelper.GetVersionCahierFromPaieMainManager(mainManager);
            if (versionDsnCahierMax > versionDsnCahier)
                versionDsnCahier = versionDsnCahierMax;
        }
        return versionDsnCahier;
    }

    /// <summary>
    /// Builds the cancel or cancel-and-replace copy of dsn. It picks the target cahier version,
    /// loads that cahier technique for the declaration's nature and duplicates the header. When the
    /// version changed, only the header is returned. Otherwise the root groups are duplicated and
    /// mapped, then each group tree receives attributes, rubriques and child groups from its
    /// index-paired source.
    /// </summary>
    private static IDSNAncetre _creeDeclarationAnnuleRemplace(IDSNAncetre dsn, UbiDate moisPrincipalFctu, TypeDeclarationDSN type, IPaieMainManager mainManager)
    {
        // Filled by the root-group duplication and read by every later step to remap ids; it is
        // local, so each call starts with an empty map.
        Dictionary<Guid, Guid> correspondanceIdObjectPaie = new();

        // Version CT pour la création DSN 
        VersionDSN_Cahier versionDsnCahier = GetVersionCahierDeclarationAnnuleRemplace(dsn.Version, dsn.Nature, mainManager);

        // Pas de version globale pour la version cahier, donc il faut instancier le+s fichier+s du bon cahier
        // Instanciation CT
        DSNCahierTechnique dsnCahierTechnique = new(versionDsnCahier);
        // Reads the cahier files for this nature, which FindGroupeByNumero and FindDonneeByNumero
        // query below.
        dsnCahierTechnique.LectureXMLs(null, DSNPaieHelper.NatureDSNToNatureDSN_Cahier(dsn.Nature));

        // Duplication des racines Etab, Salarié, RegroupementEtabOuSalarie
        IDSNAncetre nouvelleDeclaration = _dupliqueDeclaration(dsn, type, versionDsnCahier, correspondanceIdObjectPaie, moisPrincipalFctu, mainManager);
        if (nouvelleDeclaration == null)
            return null;

        // When the version differs, the header is returned without any group or rubrique, since
        // the duplicators also skipped the declaration groups in that case.
        if (nouvelleDeclaration.Version != dsn.Version)
            return nouvelleDeclaration;

        // Must come before the group duplication below, which pairs root groups by index and
        // remaps IdObjetPaie through the map filled here.
        _dupliqueGroupesRacine(dsn, nouvelleDeclaration, correspondanceIdObjectPaie, mainManager);

        // Duplication du Groupe Envoi
        _dupliqueDSNGroupeAncetre(dsn, dsn.DSNGroupeEnvoi, nouvelleDeclaration, nouvelleDeclaration.DSNGroupeEnvoi, true, true, dsnCahierTechnique, correspondanceIdObjectPaie, mainManager);

        // Duplication rubriques SI VERSION IDENTIQUE et traitements spécifiques.
        // Dupliquer uniquement les groupes quand la version CT est différente, les traitements spécifiques par version CT sont encore trop violents.
        // Les erreurs avec les nouvelles DSN seront trouvées en même temps que les erreurs avec les vieilles DSN (face à face dispo uniquement pour dsn=new)
        for (int i = 0; i < dsn.DSNGroupesDeclarations.Count; i++)
        {
            // Each declaration group gets the attributes, rubriques and children of the source
            // group at the same index.
            _dupliqueDSNGroupeAncetre(dsn, dsn.DSNGroupesDeclarations[i], nouvelleDeclaration, nouvelleDeclaration.DSNGroupesDeclarations[i], true, true, dsnCahierTechnique, correspondanceIdObjectPaie, mainManager);

            // When the cahier knows rubrique S20.G00.05.006, it is also added directly with the
            // identifier of the cancelled or replaced declaration, computed for the new
            // declaration's version.
            if (dsnCahierTechnique.ListeRubriquesCahierTechnique.FindDonneeByNumero("S20.G00.05.006") != null)
            {
                string identifiantDeclaAnnuleeRemplace = DSNPaieHelper.GetIdentifiantAnnuleeRemplacee(dsn.InstanceId, nouvelleDeclaration.Version, mainManager);
                DSNRubriqueDonneePaie.AjouteDSNRubrique(nouvelleDeclaration.InstanceId, nouvelleDeclaration.DSNGroupesDeclarations[i], "S20.G00.05.006", identifiantDeclaAnnuleeRemplace, mainManager);
            }
        }

        // Establishment groups are paired by index with those created in _dupliqueGroupesRacine.
        for (int i = 0; i < dsn.DSNGroupesEtablissements.Count; i++)
            _dupliqueDSNGroupeAncetre(dsn, dsn.DSNGroupesEtablissements[i], nouvelleDeclaration, nouvelleDeclaration.DSNGroupesEtablissements[i], true, true, dsnCahierTechnique, correspondanceIdObjectPaie, mainManager);

        // Salarié (Ventilation, Element)
        for (int i = 0; i < dsn.DSNGroupesSalaries.Count; i++)
        {
            // Employee groups, their contracts (index j) and their absences (index k) are paired
            // by position with the copies _dupliqueDSNGroupeSalarie made, so both sides must list
            // them in the same order.
            IDSNGroupeSalarie dsnGroupeSalarieSource = dsn.DSNGroupesSalaries[i];
            IDSNGroupeSalarie dsnGroupeSalarieDest = nouvelleDeclaration.DSNGroupesSalaries[i];
            _dupliqueDSNGroupeAncetre(dsn, dsnGroupeSalarieSource, nouvelleDeclaration, dsnGroupeSalarieDest, true, true, dsnCahierTechnique, correspondanceIdObjectPaie, mainManager);

            for (int j = 0; j < dsnGroupeSalarieSource.DSNGroupesSalarieContratTravail.Count; j++)
            {
                IDSNGroupeSalarieContratTravail dsnGroupeSalarieContratTravailSource = dsnGroupeSalarieSource.DSNGroupesSalarieContratTravail[j];
                IDSNGroupeSalarieContratTravail dsnGroupeSalarieContratTravailDest = dsnGroupeSalarieDest.DSNGroupesSalarieContratTravail[j];
                _dupliqueDSNGroupeAncetre(dsn, dsnGroupeSalarieContratTravailSource, nouvelleDeclaration, dsnGroupeSalarieContratTravailDest, true, true, dsnCahierTechnique, correspondanceIdObjectPaie, mainManager);

                for (int k = 0; k < dsnGroupeSalarieContratTravailSource.DSNGroupeSalarieAbsences.Count; k++)
                {
                    IDSNGroupeSalarieAbsence dsnGroupeSalarieAbsenceSource = dsnGroupeSalarieContratTravailSource.DSNGroupeSalarieAbsences[k];
                    IDSNGroupeSalarieAbsence dsnGroupeSalarieAbsenceDest = dsnGroupeSalarieContratTravailDest.DSNGroupeSalarieAbsences[k];
                    _dupliqueDSNGroupeAncetre(dsn, dsnGroupeSalarieAbsenceSource, nouvelleDeclaration, dsnGroupeSalarieAbsenceDest, true, true, dsnCahierTechnique, correspondanceIdObjectPaie, mainManager);
                }
            }
        }

        return nouvelleDeclaration;
    }

    /// <summary>
    /// Monthly declarations and historical takeovers are refused here and give null; any other
    /// declaration gets a copy typed Annule, with no main month.
    /// </summary>
    public static IDSNAncetre CreeDeclarationAnnule(IDSNAncetre dsn, IPaieMainManager mainManager)
    {
        if (dsn.Nature == NatureDSN.DSNMensuelle || dsn.Nature == NatureDSN.RepriseHistorique)
            return null;

        return _creeDeclarationAnnuleRemplace(dsn, null, TypeDeclarationDSN.Annule, mainManager);
    }

    /// <summary>
    /// Chooses the replacement type from the source. Normale or AnnuleRemplace sources give
    /// AnnuleRemplace; other sources accepted by
    /// DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant give AnnuleRemplaceNeant; any other
    /// type gives null. moisPrincipalFctu only reaches contract-end reports.
    /// </summary>
    public static IDSNAncetre CreeDeclarationAnnuleRemplace(IDSNAncetre dsn, UbiDate moisPrincipalFctu, IPaieMainManager mainManager)
    {
        // Cas standard mais normale <=> normale ou remplacement remplace par remplacement
        if (dsn.TypeDeclaration == TypeDeclarationDSN.Normale || dsn.TypeDeclaration == TypeDeclarationDSN.AnnuleRemplace)
        {
            return _creeDeclarationAnnuleRemplace(dsn, moisPrincipalFctu, TypeDeclarationDSN.AnnuleRemplace, mainManager);
        }
        else if (DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(dsn, mainManager))
        {
            return _creeDeclarationAnnuleRemplace(dsn, moisPrincipalFctu, TypeDeclarationDSN.AnnuleRemplaceNeant, mainManager);
        }

        return null;
    }
}
#endregion
