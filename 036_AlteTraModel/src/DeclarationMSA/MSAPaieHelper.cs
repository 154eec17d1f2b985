/*
 * Collects what the MSA declaration needs from payroll data: maps DADSU field keys to payroll
 * variable codes, finds dated value changes inside a declaration period, and fills enterprise and
 * establishment lines. The two mapping dictionaries are built lazily, each under its own lock, and
 * the same instance is then shared by all callers. Each change reader works the same way. It
 * orders history entries by reverse end of validity and tracks, per property, the value of the
 * more recent entry. It reports a change dated the day after an entry's end when that day falls in
 * the period and the value differs. AddChangementDonnee keeps only the first change for a given
 * day and property.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Sage.Common.Tools;
using System.Linq;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Dossier;
using Valdera.Security.Model.Core;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;

namespace AlteTra.Model.DeclarationMSA
{
	/// <summary>
	/// Helper sur les fonctionnalités MSA
	/// </summary>
    public static partial class MSAPaieHelper
    {

        #region Champs DADSU

        /// <summary>
        /// Field keys used by AssociationsValeurMSAVariable; these two prud'homal keys are also
        /// their own variable codes there, and GetChangementsVariableSalarie seeds them under the
        /// same names.
        /// </summary>
        public const string Champ_CollegePrudhomale = "COLLEGE_PRUDHOMALE";
        public const string Champ_SectionPrudhomale = "SECTION_PRUDHOMALE";

        /// <summary>
        /// Keys mapped to short payroll variable codes in AssociationsValeurMSAVariable, for
        /// example Champ_PolyEmployeur to MSAPOLYEMP; those codes are also among the keys tracked
        /// by GetChangementsVariableSalarie.
        /// </summary>
        public const string Champ_PersonnelTechnique = "PE24_PersonnelTechnique";
        public const string Champ_TopCadre = "PE24_TopCadre";
        public const string Champ_PolyEmployeur = "PE24_PolyEmployeur";
        public const string Champ_DomicilieHorsFrance = "PE24_DomicilieHorsFrance";
        public const string Champ_CodeClasseEleveEtabTechnique = "PE24_CodeClasseEleveEtabTechnique";
        public const string Champ_CodeTempsPartielOptionTempsPlein = "PE23_CodeTempsPartielOptionTempsPlein";
        public const string Champ_PeriodiciteDureeTravail = "PE23_PeriodiciteDureeTravail";
        public const string Champ_SalarieHorairesEquivalence = "PE23_SalarieHorairesEquivalence";
        public const string Champ_DureeContratTravail = "ProprietePE23_DureeContratTravail";
        /// <summary>
        /// Sole key of AssociationsValeurMSAVariableEtablissement, where it maps to NUM_MSA.
        /// </summary>
        public const string Champ_NumeroMSAEtablissement = "PEXX_NUM_MSA";

        /// <summary>
        /// The four hardship keys map to CODE_PENIBILITE_1 to CODE_PENIBILITE_4, which
        /// GetChangementsVariableSalarie tracks under those names.
        /// </summary>
        public const string Champ_CodePenibilite1 = "ProprietePE33_CodePenibilite1";
        public const string Champ_CodePenibilite2 = "ProprietePE33_CodePenibilite2";
        public const string Champ_CodePenibilite3 = "ProprietePE33_CodePenibilite3";
        public const string Champ_CodePenibilite4 = "ProprietePE33_CodePenibilite4";
        /// <summary>
        /// Nom du calcul de charge patronale avant la norme 3 1er trimestre 2016
        /// </summary>
        public const string Calcul70AvantNorme3Trimestre2016 = "MSA_70_CONTRIBPAT_ACTIONS";

        /// <summary>
        /// Nom du calcul de charge patronale apres la norme 3 1er trimestre 2016
        /// </summary>
        public const string Calcul70ApresNorme3Trimestre2016 = "MSA_70_CONTRIBPAT_ACTIONS_STOC";

        #endregion

        /// <summary>
        /// Code motif rupture MSA Fin CDI
        /// </summary>
        private const string _codeMSAMotifRuptureFinCDI = "050";

        /// <summary>
        /// Code Motif rupture MSA Fin de mission d’intérim
        /// </summary>
        private const string _codeMSAMotifRuptureFinMissionIntérim = "060";

        /// <summary>
        /// Code Motif Rupture MSA Rupture en période d’essai
        /// </summary>
        private const string _codeMSAMotifRuptureFinPeriodeEssai = "070";

        /// <summary>
        /// Code Motif Rupture MSA Rupture anticipée ou rupture conventionnelle d’un CDD
        /// </summary>
        private const string _codeDSNMotifRuptureRuptureAnticipee = "080";

        /// <summary>
        /// Code Motif Rupture MSA Résiliation judiciaire
        /// </summary>
        private const string _codeMSAMotifRuptureResiliationJudiciaire = "090";

        /// <summary>
        /// Code Motif Rupture MSA Force majeure
        /// </summary>
        private const string _codeMSAMotifRuptureForceMajeure = "110";

        /// <summary>
        /// Code Motif Rupture MSA Inaptitude physique constatée par le médecin du travail
        /// </summary>
        private const string _codeMSAMotifRuptureInaptitudeConstateeMedecinTravail = "130";

        /// <summary>
        /// Code Motif Rupture MSA Motif personnel non fautif
        /// </summary>
        private const string _codeMSAMotifRuptureMotifPersonnelNonFautif = "160";

        /// <summary>
        /// Code Motif Rupture MSA Motif personnel faute simple
        /// </summary>
        private const string _codeMSAMotifRuptureMotifPersonnelFauteSimple = "170";

        /// <summary>
        /// Code Motif Rupture : faute grave
        /// </summary>
        private const string _codeMSAMotifRuptureMotifPersonnelFauteGrave = "180";

        /// <summary>
        /// Code Motif Rupture : motif économique
        /// </summary>
        private const string _codeMSAMotifRuptureMotifEconomique = "200";

        /// <summary>
        /// Code Motif Rupture MSA Accord entre les parties
        /// </summary>
        private const string _codeMSAMotifRuptureAccordEntreParties = "210";

        /// <summary>
        /// Code Motif Rupture MSA Démission
        /// </summary>
        private const string _codeMSAMotifRuptureDémission = "220";

        /// <summary>
        /// Code Motif Rupture MSA Autre motif
        /// </summary>
        private const string _codeMSAMotifRuptureAutreMotif = "230";

        /// <summary>
        /// Dictionnaire des associations valeurs des variables établissements
        /// </summary>
        /// <value>The associations valeur MSA variable établissement.</value>
        public static Dictionary<string, string> AssociationsValeurMSAVariableEtablissement
        {
            // Builds the dictionary once, on first read, while holding the lock on
            // _valueLockEtablissement.SyncRoot, so two concurrent first reads cannot both create
            // it; every later read returns the same instance, so a caller that modifies it
            // modifies it for every caller.
            get
            {
                // The lock covers only the creation and the return of the reference; reads of the
                // returned dictionary by callers happen outside it.
                lock (_valueLockEtablissement.SyncRoot)
                {
                    if (_associationsValeurMSAVariableEtablissement == null)
                    {
                        _associationsValeurMSAVariableEtablissement = new Dictionary<string, string>();
                        _associationsValeurMSAVariableEtablissement.Add(Champ_NumeroMSAEtablissement, "NUM_MSA");
                    }

                    return _associationsValeurMSAVariableEtablissement;
                }
            }
        }

        /// <summary>
        /// Dictionnaire des associations valeurs des variables par salariés
        /// </summary>
        /// <value>The associations valeur MSA variable.</value>
        public static Dictionary<string, string> AssociationsValeurMSAVariable
        {
            // Same lazy, locked construction as the establishment map, on _valueLock; the
            // dictionary is filled completely before it is first returned, so no caller sees a
            // partial map.
            get
            {
                lock (_valueLock.SyncRoot)
                {
                    if (_associationsValeurMSAVariable == null)
                    {
                        _associationsValeurMSAVariable = new Dictionary<string, string>();
                        // Each entry maps a DADSU field key to the variable code read for it;
                        // Dictionary.Add throws on a duplicate key, so any new field needs a key
                        // not already present or the first read of this property fails.
                        _associationsValeurMSAVariable.Add(Champ_PersonnelTechnique, "MSAPERTECH");
                        _associationsValeurMSAVariable.Add(Champ_TopCadre, "MSAAPECITA");
                        _associationsValeurMSAVariable.Add(Champ_PolyEmployeur, "MSAPOLYEMP");
                        _associationsValeurMSAVariable.Add(Champ_DomicilieHorsFrance, "MSAFISCAL");
                        _associationsValeurMSAVariable.Add(Champ_CodeClasseEleveEtabTechnique, "MSADIPLOME");
                        _associationsValeurMSAVariable.Add(Champ_CodeTempsPartielOptionTempsPlein, "MSATPSPART");
                        _associationsValeurMSAVariable.Add(Champ_PeriodiciteDureeTravail, "MSADUREETV");
                        _associationsValeurMSAVariable.Add(Champ_SalarieHorairesEquivalence, "MSAEQUIVAL");
                        _associationsValeurMSAVariable.Add(Champ_DureeContratTravail, "MSADUREECT");
                        // The prud'homal fields use their own key as the variable code instead of
                        // a separate short code.
                        _associationsValeurMSAVariable.Add(Champ_CollegePrudhomale, Champ_CollegePrudhomale);
                        _associationsValeurMSAVariable.Add(Champ_SectionPrudhomale, Champ_SectionPrudhomale);
                        _associationsValeurMSAVariable.Add(Champ_CodePenibilite1, "CODE_PENIBILITE_1");
                        _associationsValeurMSAVariable.Add(Champ_CodePenibilite2, "CODE_PENIBILITE_2");
                        _associationsValeurMSAVariable.Add(Champ_CodePenibilite3, "CODE_PENIBILITE_3");
                        _associationsValeurMSAVariable.Add(Champ_CodePenibilite4, "CODE_PENIBILITE_4");
                    }

                    return _associationsValeurMSAVariable;
                }
            }
        }

        /// <summary>
        /// Comparaison de deux valeurs dadsu en triant par date de fin de validité inverse
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        private static int CompareValeursDadsuChronologiqueInverse(DADSUPaieHelper.ValeurDADSU v1, DADSUPaieHelper.ValeurDADSU v2)
        {
            // Used as the Comparison for List.Sort. Entries with no end of validity sort first and
            // tie with each other. For two dated entries, the arguments go to
            // CompareNullableProperty swapped, so the later end date sorts first. Example: ends
            // none, D1, D2 with D1 earlier than D2 sort as none, D2, D1.
            if (v1.DateFinValidite == null && v2.DateFinValidite == null)
            {
                return 0;
            }

            // From here exactly one side at most is null; the null side is ordered before the
            // dated one.
            if (v1.DateFinValidite == null)
            {
                return -1;
            }
            if (v2.DateFinValidite == null)
            {
                return 1;
            }

            // Both end dates are set here; swapping v2 and v1 reverses the helper's ordering to
            // give most recent first.
            return PaieOutils.CompareNullableProperty(v2.DateFinValidite, v1.DateFinValidite);
        }

        /// <summary>
        /// Ajout d'un changement dans la liste
        /// </summary>
        /// <param name="changements"></param>
        /// <param name="ubiDateChangement"></param>
        /// <param name="nomProprieteChange"></param>
        /// <param name="valeurChange"></param>
        private static void AddChangementDonnee(List<ChangementDonnee> changements, UbiDate ubiDateChangement, string nomProprieteChange, string valeurChange)
        {
            // Keeps at most one change per day and property name: the list is scanned linearly,
            // and if an entry with the same date and name already exists the new value is dropped,
            // so the first value recorded for a day wins.
            bool executer = false;
            // Existing changes hold a DateTime, so the UbiDate is converted once before the scan
            // to compare like with like.
            DateTime dateChangement = ubiDateChangement.ToDateTime();
            foreach (ChangementDonnee changement in changements)
            {
                if (changement.date == dateChangement && changement.nom == nomProprieteChange)
                {
                    executer = true;
                    break;
                }
            }

            if (!executer)
            {
                // Reached only when no entry for this day and name was found; the value is stored
                // as given, null included.
                changements.Add(new ChangementDonnee(dateChangement, nomProprieteChange, valeurChange));
            }
        }

        /// <summary>
        /// Récupère les changements de variable salarié pendant la la periode de la déclaration MSA
        /// </summary>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="salarieDADSU"></param>
        /// <param name="mainManager"></param>
        /// <returns></returns>
        private static List<ChangementDonnee> GetChangementsVariableSalarie(UbiDate dateDebut, UbiDate dateFin, ISalarieDADSU salarieDADSU, IPaieMainManager mainManager)
        {
            // Returns the dated changes of the tracked DADSU codes whose change day satisfies
            // IsBetween(dateDebut, dateFin); an employee with no values yields an empty list.
            List<ChangementDonnee> changements = new List<ChangementDonnee>();
            Dictionary<string, string> DicoValeursDADSU = new Dictionary<string, string>();
            // Loads the employee's DADSU values; each carries a code in Numero, a Valeur and an
            // optional DateFinValidite.
            List<DADSUPaieHelper.ValeurDADSU> valeursDADSU = DADSUPaieHelper.InitValeursDADSUSalarie(salarieDADSU, mainManager);

            //Initialisation avec les valeurs vides pour les valeurs qui ne font pas l'objet d'un changement
            DicoValeursDADSU.Clear();
            // The keys seeded here are the only codes tracked; entries with any other Numero are
            // skipped by the loop. Each starts at null, meaning no value has been met yet.
            DicoValeursDADSU.Add("TX_TEMPS_PARTIEL", null);
            DicoValeursDADSU.Add("MODALITE_TRAVAIL", null);
            DicoValeursDADSU.Add("MSADUREETV", null);
            DicoValeursDADSU.Add("MSADUREECT", null);
            DicoValeursDADSU.Add("MSAEQUIVAL", null);
            DicoValeursDADSU.Add("SAL_HORAIRE_CONTRACTUEL", null);
            DicoValeursDADSU.Add("MSATPSPART", null);
            DicoValeursDADSU.Add("MSAPERTECH", null);
            DicoValeursDADSU.Add("MSAAPECITA", null);
            DicoValeursDADSU.Add("MSAPOLYEMP", null);
            DicoValeursDADSU.Add("MSAFISCAL", null);
            DicoValeursDADSU.Add("MSADIPLOME", null);
            DicoValeursDADSU.Add("CATEGORIEL_AA", null);
            DicoValeursDADSU.Add("MODALITE_ACTIVITE", null);
            DicoValeursDADSU.Add(Champ_CollegePrudhomale, null);
            DicoValeursDADSU.Add(Champ_SectionPrudhomale, null);
            DicoValeursDADSU.Add("CODE_PENIBILITE_1", null);
            DicoValeursDADSU.Add("CODE_PENIBILITE_2", null);
            DicoValeursDADSU.Add("CODE_PENIBILITE_3", null);
            DicoValeursDADSU.Add("CODE_PENIBILITE_4", null);

            // The values are copied before sorting, so the list returned by
            // InitValeursDADSUSalarie keeps its own order.
            List<DADSUPaieHelper.ValeurDADSU> lstValeursDADSU = new List<DADSUPaieHelper.ValeurDADSU>(valeursDADSU.Count);
            lstValeursDADSU.AddRange(valeursDADSU);
            // After this sort, open-ended entries come first, then the latest end dates, so each
            // code's entries are met from most recent to oldest.
            lstValeursDADSU.Sort(CompareValeursDadsuChronologiqueInverse);

            foreach (DADSUPaieHelper.ValeurDADSU valeurDadsu in lstValeursDADSU)
            {
                if (DicoValeursDADSU.ContainsKey(valeurDadsu.Numero))
                {
                    // An entry with no end of validity records nothing; it only sets the tracked
                    // value for its code.
                    if (valeurDadsu.DateFinValidite != null)
                    {
                        // A value ending on day D is replaced from D+1, which is the date given to
                        // the change.
                        UbiDate dateChange = valeurDadsu.DateFinValidite.AddDays(1);
                        // Recorded only if the change day lies in the period and this entry's
                        // value differs from the tracked value left by the more recent entry; the
                        // change carries this entry's own Valeur. Example: MSAPOLYEMP has A
                        // open-ended and B ending on day D, with D+1 in the period. A sets the
                        // tracked value to A, then B yields a change on D+1 carrying B.
                        if (dateChange.IsBetween(dateDebut, dateFin) &&
                            DicoValeursDADSU[valeurDadsu.Numero] != valeurDadsu.Valeur)
                        {
                            // On enregistre le changement
                            AddChangementDonnee(changements,
                                dateChange, valeurDadsu.Numero, valeurDadsu.Valeur);
                        }
                    }

                    // Updated even when nothing was recorded, so the next older entry of the code
                    // is compared with this one. If a code has no open-ended entry, its tracked
                    // value is still null at its first dated entry, so that entry is recorded
                    // whenever it falls in the period and its value is not null.
                    DicoValeursDADSU[valeurDadsu.Numero] = valeurDadsu.Valeur;
                }
            }

            // Changes are in the order they were found, most recent end of validity first, not in
            // calendar order.
            return changements;
        }

        /// <summary>
        /// Récupèrel es changements de données pendant la la periode de la déclaration MSA pour la variable de sous modèle poste
        /// </summary>
        /// <param name="msa"></param>
        /// <param name="salariePoste"></param>
        /// <param name="historiques"></param>
        /// <returns></returns>
        private static List<ChangementDonnee> GetChangementsPosteParametresSalarie(IMSA msa, ISalariePoste salariePoste, UbiList<ISalariePosteParametresHistorique> historiques, IPaieMainManager mainManager)
        {
            // Tracks only the stored collective agreement id of the post parameters, and returns
            // its changes within msa.DateDebut to msa.DateFin as agreement codes rather than ids.
            var changements = new List<ChangementDonnee>();
            Dictionary<string, string> DicoValeurs = new Dictionary<string, string>();

            //Initialisation avec les valeurs vides pour les valeurs qui ne font pas l'objet d'un changement de valeurs
            DicoValeurs.Clear();

            // The starting tracked value is the id valid at the period end, falling back to the
            // principal stored agreement when no value exists at that date.
            object ccvIDHisto = salariePoste.GetValeurAtDate(CstSalariePosteParametres.IdConventionCollectiveStockee, msa.DateFin);
            if (ccvIDHisto == null) ccvIDHisto = salariePoste.SalariePosteParametres.IdConventionCollectivePrincipaleStockee;
            // Ids are tracked as text so they compare directly with the string form of history
            // values.
            DicoValeurs.Add(CstSalariePosteParametres.IdConventionCollectiveStockee, ccvIDHisto == null ? null : ccvIDHisto.ToString());
            // Sorted on end of validity with the '-' prefix, giving the same most-recent-first
            // walk as GetChangementsVariableSalarie, so each entry is compared with the value of
            // the entry that followed it in time.
            UbiList<ISalariePosteParametresHistorique> historiquesTries = historiques.SortedBy("-" + CstSalariePosteParametresHistorique.DateFinValidite);
            foreach (ISalariePosteParametresHistorique historique in historiquesTries)
            {
                // The change day is the day after the entry's end of validity.
                UbiDate dateChange = historique.DateFinValidite.AddDays(1);

                // On récupère les changements
                if (DicoValeurs.ContainsKey(historique.NomPropriete) && dateChange.IsBetween(msa.DateDebut, msa.DateFin))
                {
                    // The comparison below is on strings, so two ids differing only in letter case
                    // or format count as different.
                    string newVal = historique.Valeur.AsString;
                    if (DicoValeurs[historique.NomPropriete] != newVal)
                    {
                        // On enregistre le changement
                        if (historique.NomPropriete == CstSalariePosteParametres.IdConventionCollectiveStockee)
                        {
                            // A null or empty id records nothing, but the tracked value still
                            // moves to it below.
                            if (!string.IsNullOrEmpty(newVal))
                            {
                                // The stored value must be a Guid string; new Guid throws a
                                // FormatException otherwise, and the exception leaves this method.
                                var ccvId = new Guid(newVal);
                                IConventionCollective convention = PaieQueriesHelper.GetConventionCollective(ccvId, mainManager);
                                // When no agreement matches the id, no change is recorded, yet the
                                // tracked value is still updated.
                                if (convention != null)
                                {
                                    AddChangementDonnee(changements, dateChange, historique.NomPropriete, convention.Code);
                                }
                            }
                        }
                        // puis on maj le poste
                        DicoValeurs[historique.NomPropriete] = newVal;
                    }
                }
            }

            return changements;
        }

        /// <summary>
        /// Récupère les changements dans la période de la déclaration pour le modèle salarié
        /// </summary>
        /// <param name="msa"></param>
        /// <param name="salariePoste"></param>
        /// <param name="historiques"></param>
        /// <param name="mainManager"></param>
        /// <returns></returns>
        private static List<ChangementDonnee> GetChangementsSalarie(IMSA msa, ISalariePoste salariePoste, UbiList<ISalariePosteHistorique> historiques, IPaieMainManager mainManager)
        {
            // Tracks three post properties: contract id, job and collective agreement code. Each
            // is seeded with its value at msa.DateFin or, when none exists, the post's current
            // value. The history is then walked from the most recent end of validity, as in the
            // other change readers.
            var changements = new List<ChangementDonnee>();
            Dictionary<string, string> DicoValeurs = new Dictionary<string, string>();

            //Initialisation avec les valeurs vides pour les valeurs qui ne font pas l'objet d'un changement de valeurs
            object contratID = salariePoste.GetValeurAtDate(MSAConstantes.ProprietePE23_SalariePosteHistorique_IdContrat, msa.DateFin);
            // Falls back to the post's own contract id when no historical value exists at the
            // period end; null stays null.
            if (contratID == null) contratID = salariePoste.IdContrat;
            // The id is tracked in text form because history values are compared through
            // Valeur.AsString.
            DicoValeurs.Add(MSAConstantes.ProprietePE23_SalariePosteHistorique_IdContrat, contratID == null ? null : contratID.ToString());
            object Emploi = salariePoste.GetValeurAtDate(MSAConstantes.ProprietePE24_NomHistorique_Emploi, msa.DateFin);
            if (Emploi == null) Emploi = salariePoste.Emploi;
            DicoValeurs.Add(MSAConstantes.ProprietePE24_NomHistorique_Emploi, Emploi == null ? null : Emploi.ToString());
            // The agreement code is seeded here; its history entries move the tracked value, but
            // no branch below records them as changes.
            object ccvCode = salariePoste.GetValeurAtDate("CodeConventionCollective", msa.DateFin);
            if (ccvCode == null) ccvCode = salariePoste.CodeConventionCollective;
            DicoValeurs.Add("CodeConventionCollective", ccvCode == null ? null : ccvCode.ToString());
            // The same reverse sort on end of validity, so each entry is compared with the more
            // recent value tracked before it.
            UbiList<ISalariePosteHistorique> historiquesTries = historiques.SortedBy("-" + CstSalariePosteHistorique.DateFinValidite);
            foreach (ISalariePosteHistorique historique in historiquesTries)
            {
                UbiDate dateChange = historique.DateFinValidite.AddDays(1);

                // On récupère les changements
                if (DicoValeurs.ContainsKey(historique.NomPropriete) && dateChange.IsBetween(msa.DateDebut, msa.DateFin))
                {
                    // An entry whose value equals the tracked one records nothing and leaves the
                    // tracked value unchanged.
                    string newVal = historique.Valeur.AsString;
                    if (DicoValeurs[historique.NomPropriete] != newVal)
                    {
                        // On enregistre le changement
                        if (!string.IsNullOrEmpty(newVal))
                        {
                            // A contract change is reported with the contract's Code, looked up by
                            // Guid; an unparsable id makes new Guid throw, and an unknown id
                            // records nothing while the tracked value still moves.
                            if (historique.NomPropriete == MSAConstantes.ProprietePE23_SalariePosteHistorique_IdContrat)
                            {
                                var id = new Guid(newVal);
                                IContrat contrat = PaieQueriesHelper.GetContrat(id, mainManager);
                                if (contrat != null)
                                {
                                    AddChangementDonnee(changements, dateChange, historique.NomPropriete, contrat.Code);
                                }
                            }
                            else if (historique.NomPropriete == CstSalariePoste.IdEtablissement)
                            {
                                var id = new Guid(newVal);
                                IEtablissement etablissement = PaieQueriesHelper.GetEtablissement(id, mainManager);
                                if (etablissement != null)
                                {
                                    AddChangementDonnee(changements, dateChange, historique.NomPropriete, etablissement.Siret);
                                }
                            }
                            else if (historique.NomPropriete == MSAConstantes.ProprietePE24_NomHistorique_Emploi)
                            {
                                // When the tracked job is null, the post's current job stands in
                                // for it, so a dated entry equal to that job is not reported.
                                // Example: tracked value null, post job X. An entry with X records
                                // nothing, while an entry with Y records Y on its change day.
                                string oldEmploi = DicoValeurs[historique.NomPropriete];
                                if (oldEmploi == null)
                                {
                                    oldEmploi = salariePoste.Emploi;
                                }
                                if (oldEmploi != historique.Valeur.AsString)
                                {
                                    AddChangementDonnee(changements, dateChange, historique.NomPropriete, historique.Valeur.AsString);
                                }
                            }
                        }
                        // puis on maj le poste
                        DicoValeurs[historique.NomPropriete] = newVal;
                    }
                }
            }

            return changements;
        }

        #region Méthodes privées

        /// <summary>
        /// création des lignes d'entreprise
        /// </summary>
        /// <param name="identifiantEntreprise"></param>
        /// <param name="raisonSocialeEntreprise"></param>
        /// <returns></returns>
        private static ILigneMSAEntreprise CreerLigneEntreprise(IMSA msa, string identifiantEntreprise, string raisonSocialeEntreprise, IPaieMainManager mainManager)
        {
            // Builds a new enterprise line from the declaration manager. It fills each current
            // field and its Initial counterpart with the same value, so the line starts with no
            // difference between the two.
            ILigneMSAEntreprise ligneMSAEntreprise = mainManager.DeclarationMSAManager.CreateLigneMSAEntreprise();
            // Ancêtre
            ligneMSAEntreprise.IdMSA = msa.InstanceId;
            ligneMSAEntreprise.IdentifiantEntreprise = identifiantEntreprise;
            // The identifier and company name are copied as given, null or empty included.
            ligneMSAEntreprise.IdentifiantEntrepriseInitial = identifiantEntreprise;
            ligneMSAEntreprise.RaisonSociale = raisonSocialeEntreprise;
            ligneMSAEntreprise.RaisonSocialeInitiale = ligneMSAEntreprise.RaisonSociale;
            // The currency code and file type are fixed literals, identical for every enterprise
            // line built here.
            ligneMSAEntreprise.CodeDevise = "E";
            ligneMSAEntreprise.CodeDeviseInitial = "E";
            // The MSA organism code comes from the current company through DossierManager.
            ligneMSAEntreprise.CodeOrganismeMSA = mainManager.DossierManager.Societe.MSACodeMSAEmission;
            ligneMSAEntreprise.CodeOrganismeMSAInitial = ligneMSAEntreprise.CodeOrganismeMSA;
            // The period text is the trimester of msa.DateDebut directly followed by its year,
            // with no separator between them.
            ligneMSAEntreprise.TrimestreDeclaration = msa.DateDebut.Trimester.ToString() + msa.DateDebut.Year.ToString();
            ligneMSAEntreprise.TypeFichier = "R";
            return ligneMSAEntreprise;
        }

        /// <summary>
        /// Resets all seven calculation element slots to an empty type and label and a value of 0.
        /// Because avecValeurInitiale is true, the Initial copies receive the same empty values.
        /// </summary>
        private static void CleanValeursElementPE41(ILigneMSAEtablissement ligne)
        {
            // Slots are numbered 1 to 7, matching the switch cases of SetValeurElementPE41.
            for (int i = 1; i <= 7; i++)
            {
                SetValeurElementPE41(ligne, i, string.Empty, string.Empty, 0, true);
            }
        }

        /// <summary>
        /// Writes one of the seven calculation element slots, with the current and Initial values
        /// given separately. It returns false only for a null line or an index above 7. An index of
        /// 0 or below passes that check, matches no case, and returns true with nothing written.
        /// </summary>
        private static bool SetAllValeurElementPE41(ILigneMSAEtablissement ligne, int indice, string typeElement, string libelleElement, decimal? valeurElement, string typeElementInitial, string libelleElementInitial, decimal? valeurElementInitiale)
        {
            bool result = false;
            if (ligne != null && indice <= 7)
            {
                // Each case writes the same six properties for its own slot number, so any change
                // to how a slot is written has to be repeated in all seven cases.
                switch (indice)
                {
                    case 1:
                        ligne.TypeElementCalcul1 = typeElement;
                        ligne.ValeurElementCalcul1 = valeurElement;
                        ligne.LibelleElementCalcul1 = libelleElement;
                        ligne.TypeElementCalcul1Initial = typeElementInitial;
                        ligne.ValeurElementCalcul1Initiale = valeurElementInitiale;
                        ligne.LibelleElementCalcul1Initial = libelleElementInitial;
                        break;
                    case 2:
                        ligne.TypeElementCalcul2 = typeElement;
                        ligne.ValeurElementCalcul2 = valeurElement;
                        ligne.LibelleElementCalcul2 = libelleElement;
                        ligne.TypeElementCalcul2Initial = typeElementInitial;
                        ligne.ValeurElementCalcul2Initiale = valeurElementInitiale;
                        ligne.LibelleElementCalcul2Initial = libelleElementInitial;
                        break;
                    case 3:
                        ligne.TypeElementCalcul3 = typeElement;
                        ligne.ValeurElementCalcul3 = valeurElement;
                        ligne.LibelleElementCalcul3 = libelleElement;
                        ligne.TypeElementCalcul3Initial = typeElementInitial;
                        ligne.ValeurElementCalcul3Initiale = valeurElementInitiale;
                        ligne.LibelleElementCalcul3Initial = libelleElementInitial;
                        break;
                    case 4:
                        ligne.TypeElementCalcul4 = typeElement;
                        ligne.ValeurElementCalcul4 = valeurElement;
                        ligne.LibelleElementCalcul4 = libelleElement;
                        ligne.TypeElementCalcul4Initial = typeElementInitial;
                        ligne.ValeurElementCalcul4Initiale = valeurElementInitiale;
                        ligne.LibelleElementCalcul4Initial = libelleElementInitial;
                        break;
                    case 5:
                        ligne.TypeElementCalcul5 = typeElement;
                        ligne.ValeurElementCalcul5 = valeurElement;
                        ligne.LibelleElementCalcul5 = libelleElement;
                        ligne.TypeElementCalcul5Initial = typeElementInitial;
                        ligne.ValeurElementCalcul5Initiale = valeurElementInitiale;
                        ligne.LibelleElementCalcul5Initial = libelleElementInitial;
                        break;
                    case 6:
                        ligne.TypeElementCalcul6 = typeElement;
                        ligne.ValeurElementCalcul6 = valeurElement;
                        ligne.LibelleElementCalcul6 = libelleElement;
                        ligne.TypeElementCalcul6Initial = typeElementInitial;
                        ligne.ValeurElementCalcul6Initiale = valeurElementInitiale;
                        ligne.LibelleElementCalcul6Initial = libelleElementInitial;
                        break;
                    case 7:
                        ligne.TypeElementCalcul7 = typeElement;
                        ligne.ValeurElementCalcul7 = valeurElement;
                        ligne.LibelleElementCalcul7 = libelleElement;
                        ligne.TypeElementCalcul7Initial = typeElementInitial;
                        ligne.ValeurElementCalcul7Initiale = valeurElementInitiale;
                        ligne.LibelleElementCalcul7Initial = libelleElementInitial;
                        break;
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Sets the current type, value and label of one slot. With avecValeurInitiale, the Initial
        /// copies take the same values. Without it, the Initial copies keep what they hold, except
        /// that null ones become an empty string or 0, so no Initial field of the slot is null
        /// after the call. The index rule is the same as in SetAllValeurElementPE41.
        /// </summary>
        private static bool SetValeurElementPE41(ILigneMSAEtablissement ligne, int indice, string typeElement, string libelleElement, decimal? valeurElement, bool avecValeurInitiale)
        {
            bool result = false;
            if (ligne != null && indice <= 7)
            {
                switch (indice)
                {
                    case 1:
                        ligne.TypeElementCalcul1 = typeElement;
                        ligne.ValeurElementCalcul1 = valeurElement;
                        ligne.LibelleElementCalcul1 = libelleElement;
                        if (avecValeurInitiale)
                        {
                            ligne.TypeElementCalcul1Initial = typeElement;
                            ligne.ValeurElementCalcul1Initiale = valeurElement;
                            ligne.LibelleElementCalcul1Initial = libelleElement;
                        }
                        else
                        {
                            // Existing initial values are left untouched here; only missing ones
                            // are filled with an empty string or 0.
                            if (ligne.TypeElementCalcul1Initial == null)
                            {
                                ligne.TypeElementCalcul1Initial = string.Empty;
                            }
                            if (!ligne.ValeurElementCalcul1Initiale.HasValue)
                            {
                                ligne.ValeurElementCalcul1Initiale = 0;
                            }
                            if (ligne.LibelleElementCalcul1Initial == null)
                            {
                                ligne.LibelleElementCalcul1Initial = string.Empty;
                            }
                        }
                        break;
                    case 2:
                        ligne.TypeElementCalcul2 = typeElement;
                        ligne.ValeurElementCalcul2 = valeurElement;
                        ligne.LibelleElementCalcul2 = libelleElement;
                        if (avecValeurInitiale)
                        {
                            ligne.TypeElementCalcul2Initial = typeElement;
                            ligne.ValeurElementCalcul2Initiale = valeurElement;
                            ligne.LibelleElementCalcul2Initial = libelleElement;
                        }
                        else
                        {
                            if (ligne.TypeElementCalcul2Initial == null)
                            {
                                ligne.TypeElementCalcul2Initial = string.Empty;
                            }
                            if (!ligne.ValeurElementCalcul2Initiale.HasValue)
                            {
                                ligne.ValeurElementCalcul2Initiale = 0;
                            }
                            if (ligne.LibelleElementCalcul2Initial == null)
                            {
                                ligne.LibelleElementCalcul2Initial = string.Empty;
                            }
                        }
                        break;
                    case 3:
                        ligne.TypeElementCalcul3 = typeElement;
                        ligne.ValeurElementCalcul3 = valeurElement;
                        ligne.LibelleElementCalcul3 = libelleElement;
                        if (avecValeurInitiale)
                        {
                            ligne.TypeElementCalcul3Initial = typeElement;
                            ligne.ValeurElementCalcul3Initiale = valeurElement;
                            ligne.LibelleElementCalcul3Initial = libelleElement;
                        }
                        else
                        {
                            if (ligne.TypeElementCalcul3Initial == null)
                            {
                                ligne.TypeElementCalcul3Initial = string.Empty;
                            }
                            if (!ligne.ValeurElementCalcul3Initiale.HasValue)
                            {
                                ligne.ValeurElementCalcul3Initiale = 0;
                            }
                            if (ligne.LibelleElementCalcul3Initial == null)
                            {
                                ligne.LibelleElementCalcul3Initial = string.Empty;
                            }
                        }
                        break;
                    case 4:
                        ligne.TypeElementCalcul4 = typeElement;
                        ligne.ValeurElementCalcul4 = valeurElement;
                        ligne.LibelleElementCalcul4 = libelleElement;
                        if (avecValeurInitiale)
                        {
                            ligne.TypeElementCalcul4Initial = typeElement;
                            ligne.ValeurElementCalcul4Initiale = valeurElement;
                            ligne.LibelleElementCalcul4Initial = libelleElement;
                        }
                        else
                        {
                            if (ligne.TypeElementCalcul4Initial == null)
                            {
                                ligne.TypeElementCalcul4Initial = string.Empty;
                            }
                            if (!ligne.ValeurElementCalcul4Initiale.HasValue)
                            {
                                ligne.ValeurElementCalcul4Initiale = 0;
                            }
                            if (ligne.LibelleElementCalcul4Initial == null)
                            {
                                ligne.LibelleElementCalcul4Initial = string.Empty;
                            }
                        }
                        break;
                    case 5:
                        ligne.TypeElementCalcul5 = typeElement;
                        ligne.ValeurElementCalcul5 = valeurElement;
                        ligne.LibelleElementCalcul5 = libelleElement;
                        if (avecValeurInitiale)
                        {
                            ligne.TypeElementCalcul5Initial = typeElement;
                            ligne.ValeurElementCalcul5Initiale = valeurElement;
                            ligne.LibelleElementCalcul5Initial = libelleElement;
                        }
                        else
                        {
                            if (ligne.TypeElementCalcul5Initial == null)
                            {
                                ligne.TypeElementCalcul5Initial = string.Empty;
                            }
                            if (!ligne.ValeurElementCalcul5Initiale.HasValue)
                            {
                                ligne.ValeurElementCalcul5Initiale = 0;
                            }
                            if (ligne.LibelleElementCalcul5Initial == null)
                            {
                                ligne.LibelleElementCalcul5Initial = string.Empty;
                            }
                        }
                        break;
                    case 6:
                        ligne.TypeElementCalcul6 = typeElement;
                        ligne.ValeurElementCalcul6 = valeurElement;
                        ligne.LibelleElementCalcul6 = libelleElement;
                        if (avecValeurInitiale)
                        {
                            ligne.TypeElementCalcul6Initial = typeElement;
                            ligne.ValeurElementCalcul6Initiale = valeurElement;
                            ligne.LibelleElementCalcul6Initial = libelleElement;
                        }
                        else
                        {
                            if (ligne.TypeElementCalcul6Initial == null)
                            {
                                ligne.TypeElementCalcul6Initial = string.Empty;
                            }
                            if (!ligne.ValeurElementCalcul6Initiale.HasValue)
                            {
                                ligne.ValeurElementCalcul6Initiale = 0;
                            }
                            if (ligne.LibelleElementCalcul6Initial == null)
                            {
                                ligne.LibelleElementCalcul6Initial = string.Empty;
                            }
                        }
                        break;
                    case 7:
                        ligne.TypeElementCalcul7 = typeElement;
                        ligne.ValeurElementCalcul7 = valeurElement;
                        ligne.LibelleElementCalcul7 = libelleElement;
                        if (avecValeurInitiale)
                        {
                            ligne.TypeElementCalcul7Initial = typeElement;
                            ligne.ValeurElementCalcul7Initiale = valeurElement;
                            ligne.LibelleElementCalcul7Initial = libelleElement;
                        }
                        else
                        {
                            if (ligne.TypeElementCalcul7Initial == null)
                            {
                                ligne.TypeElementCalcul7Initial = string.Empty;
                            }
                            if (!ligne.ValeurElementCalcul7Initiale.HasValue)
                            {
                                ligne.ValeurElementCalcul7Initiale = 0;
                            }
                            if (ligne.LibelleElementCalcul7Initial == null)
                            {
                                ligne.LibelleElementCalcul7Initial = string.Empty;
                            }
                        }
                        break;
                }
                result = true;
            }
            return result;
        }
        #endregion
    }
}
