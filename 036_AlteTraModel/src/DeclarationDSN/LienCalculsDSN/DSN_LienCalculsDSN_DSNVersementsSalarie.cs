/*
 * Keeps one employee's stored DSN payment records (IVersementOpsDSN) in step with the pay groups
 * S21.G00.50, S21.G00.56 and, from DSNVersion 8, S21.G00.98. MajVersementsOpsSalarie is the entry
 * point. It resolves a missing establishment or employee, clears the records of newly excluded
 * groups, then hands each group to MajVersementsOpsGroupeVersement. That method reads the amount
 * rubric, creates or updates one record through MajVersementsOpsMontantVersement and deletes the
 * group's other records. The base class holds the DSNPaie, establishment and employee shared by
 * these steps, and a separate comparer orders employment contracts by their dates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Orders contracts by hire date ascending, then effective end date descending, then start date
    /// ascending, then contract ID. Every date comes from DSNPaieHelper as of _dateReference.
    /// Example: two contracts hired the same day, one ending 30 June and one with no end, put the
    /// open one first.
    /// </summary>
    internal class DSNTriSalarieContratTravailDSNs : IComparer
    {
        /// <summary>
        /// Passed to every date lookup, so the order reflects the contract history at that date.
        /// </summary>
        private readonly UbiDate _dateReference;

        public DSNTriSalarieContratTravailDSNs(UbiDate dateReference)
        {
            _dateReference = dateReference;
        }

        #region Implementation de IComparer

        int IComparer.Compare(object objet1, object objet2)
        {
            // The same reference, or two nulls, counts as equal without reading any dates.
            if (objet1 == objet2)
                return 0;
            // Both arguments must implement ISalarieContratTravailDSN; with `as`, any other object
            // becomes null and reading its histories throws.
            ISalarieContratTravailDSN salContrat1 = objet1 as ISalarieContratTravailDSN;
            ISalarieContratTravailDSN salContrat2 = objet2 as ISalarieContratTravailDSN;
            UbiList<ISalarieContratTravailDSNHistorique> ctHistos1 = salContrat1.SalarieContratTravailDSNHistoriques;
            UbiList<ISalarieContratTravailDSNHistorique> ctHistos2 = salContrat2.SalarieContratTravailDSNHistoriques;

            UbiDate dateDebut1 = DSNPaieHelper.GetDateDebutContratTravail(salContrat1, _dateReference, ctHistos1);
            UbiDate dateEmbauche1 = DSNPaieHelper.GetDateEmbaucheContratTravail(salContrat1, _dateReference, ctHistos1);
            UbiDate dateFinPrev1 = DSNPaieHelper.GetDateFinPrevisionnelleContratTravail(salContrat1, _dateReference, ctHistos1);
            UbiDate dateRupture1 = DSNPaieHelper.GetDateRuptureContratTravail(salContrat1, _dateReference, ctHistos1);

            UbiDate dateDebut2 = DSNPaieHelper.GetDateDebutContratTravail(salContrat2, _dateReference, ctHistos2);
            UbiDate dateEmbauche2 = DSNPaieHelper.GetDateEmbaucheContratTravail(salContrat2, _dateReference, ctHistos2);
            UbiDate dateFinPrev2 = DSNPaieHelper.GetDateFinPrevisionnelleContratTravail(salContrat2, _dateReference, ctHistos2);
            UbiDate dateRupture2 = DSNPaieHelper.GetDateRuptureContratTravail(salContrat2, _dateReference, ctHistos2);


            // on trie du plus anciens au plus récent
            int retour = PaieOutils.CompareNullableProperty(dateEmbauche1, dateEmbauche2);
            if (retour != 0) // si dates différentes
                return retour;


            // The effective end is the planned end, replaced by the rupture date when the planned
            // end is missing or later. Example: planned 31 December with rupture 15 September
            // gives 15 September.
            UbiDate fin1 = dateFinPrev1;
            UbiDate fin2 = dateFinPrev2;
            if (fin1 == null || (dateRupture1 != null && fin1 > dateRupture1))
                fin1 = dateRupture1;
            if (fin2 == null || (dateRupture2 != null && fin2 > dateRupture2))
                fin2 = dateRupture2;

            // A contract with neither date is treated as ending at DateTime.MaxValue, so it
            // compares as the latest end.
            if (fin1 == null)
                fin1 = UbiDate.FromNullableDateTime(DateTime.MaxValue);
            if (fin2 == null)
                fin2 = UbiDate.FromNullableDateTime(DateTime.MaxValue);

            // embauches égales => fin la plus tardive arrive en premier
            retour = PaieOutils.CompareNullableProperty(fin1, fin2);
            if (retour != 0) // si dates différentes
                return -retour;


            // Start date and then contract ID break remaining ties, so contracts with identical
            // dates still get a definite order when their IDs differ.
            retour = PaieOutils.CompareNullableProperty(dateDebut1, dateDebut2);
            if (retour != 0) // si dates différentes
                return retour;

            return PaieOutils.CompareNullableProperty(salContrat1.IDContratTravail, salContrat2.IDContratTravail);
        }

        #endregion
    }

    /// <summary>
    /// Base for per-employee payment work. dsnPaie is fixed at construction, while etablissement
    /// and salarie may be filled in later by MajVersementsOpsSalarie when they start out null.
    /// </summary>
    public class DSNVersementsCotisationsSalarie
    {
        #region constructeur

        protected readonly DSNPaie dsnPaie;
        protected IEtablissement etablissement;
        protected ISalarie salarie;

        public DSNVersementsCotisationsSalarie(DSNPaie dsnPaie, ISalarie salarie)
        {
            this.dsnPaie = dsnPaie;
            // Read once here. If it is null, MajVersementsOpsSalarie looks it up again from the
            // stored monthly DSN.
            etablissement = dsnPaie.GetEtablissement();
            this.salarie = salarie;
        }
        #endregion

        #region méthodes protégées
        /// <summary>
        /// Recursively collects groups whose Numero matches, searching the roots and their
        /// GroupesEnfantsDuplicationOuSauvegarde children. A matching group is not searched
        /// further, so a match nested under another match is not returned separately. Every child
        /// must be a DSNRubriqueGroupePaie or the cast throws. Empty roots give an empty list.
        /// </summary>
        protected List<DSNRubriqueGroupePaie> FindGroupesDescendants(List<DSNRubriqueGroupePaie> groupesRacines, string numero)
        {
            List<DSNRubriqueGroupePaie> list = new List<DSNRubriqueGroupePaie>();
            foreach (DSNRubriqueGroupePaie groupe in groupesRacines)
            {
                if (groupe.Numero == numero)
                {
                    list.Add(groupe);
                    continue;
                }

                List<DSNRubriqueGroupePaie> subGroupes = new List<DSNRubriqueGroupePaie>(groupe.GroupesEnfantsDuplicationOuSauvegarde.Count);
                foreach (RubriqueGroupe fils in groupe.GroupesEnfantsDuplicationOuSauvegarde)
                {
                    subGroupes.Add((DSNRubriqueGroupePaie)fils);
                }

                list.AddRange(FindGroupesDescendants(subGroupes, numero));
            }

            return list;
        }

        /// <summary>
        /// Deletes every payment record of the persisted ancestor group with this ID. A missing ID
        /// or an unknown group is skipped silently.
        /// </summary>
        private void SupprimeVersementsOpsFromIdGroupe(Guid? idGroupe)
        {
            if (idGroupe == null)
                return;
            IDSNGroupeAncetre groupe = dsnPaie.MainManager.DeclarationDSNManager.GetDSNGroupeAncetreByPK(idGroupe.Value);
            if (groupe != null)
            {
                groupe.VersementsOpsDSN.Delete();
            }
        }

        protected void SupprimeVersementsOpsFromGroupe(List<DSNRubriqueGroupePaie> groupes)
        {
            foreach (DSNRubriqueGroupePaie groupe in groupes)
            {
                SupprimeVersementsOpsFromIdGroupe(groupe.InstanceId);
            }
        }

        /// <summary>
        /// Gives the assignment entity for an organism and contribution code. For CRPCEN it returns
        /// the ENTREPRISE_NOETUDE DADSU value of the main establishment at the end of the monthly
        /// DSN's month, or null without a main establishment. With VersionDSN 9 or more and DGFIP,
        /// code "077" gives DGFIP_RAS and any other non-empty code gives DGFIP_PAS. All other
        /// cases, DGFIP under version 9 included, use the correspondence table for nature "20". An
        /// empty code gives null outside CRPCEN.
        /// </summary>
        protected string _getEntiteAffectation(TypeOrganismeEnum organisme, string codeCotisation, List<DSNCorrespondanceEntiteAffectationOP> correspondancesEntiteAffectation)
        {
            if (organisme == TypeOrganismeEnum.CRPCEN)
            {
                if (dsnPaie.MainManager.DossierManager.EtablissementPrincipal is { } etabPrinc)
                {
                    DADSUPaieHelper.ValeurDADSU valDADSU = dsnPaie.MainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(etabPrinc.EtablissementDADSU, "ENTREPRISE_NOETUDE", dsnPaie.DsnStockeeMensuelle?.Date.EndOfMonth, null);
                    return valDADSU?.Valeur;
                }
            }
            else if ((short)dsnPaie.VersionDSN >= 9 && organisme == TypeOrganismeEnum.DGFIP)
            {
                if (!string.IsNullOrEmpty(codeCotisation))
                {
                    if (codeCotisation == "077")
                        return "DGFIP_RAS";
                    return "DGFIP_PAS";
                }
            }
            else if (!string.IsNullOrEmpty(codeCotisation))
            {
                DSNCorrespondanceEntiteAffectationOP currentCor = DSNCorrespondancesEntiteAffectationOP.GetCorrespondancesEntiteAffectationParOrganismeNature(
                    "20",
                    correspondancesEntiteAffectation,
                    organisme,
                    codeCotisation);
                return currentCor?.EntiteAffectation;
            }

            return null;
        }

        /// <summary>
        /// Does no split. Example: 120.50 returns the single pair (null, 120.50).
        /// </summary>
        protected List<Tuple<string, decimal>> RepartirCotisationParEntiteAffectation(decimal montantCotisation)
        {
            List<Tuple<string, decimal>> retour = new List<Tuple<string, decimal>>(1);
            retour.Add(new Tuple<string, decimal>(null, montantCotisation));
            return retour;
        }

        /// <summary>
        /// True for OC organisms as judged by DSNPaieHelper.EstOrganismeOC, plus DGFIP, CAMIEG,
        /// CNIEG, Ircantec and CRPCEN. False for every other organism.
        /// </summary>
        protected bool _organismeSansDecalagePaie(TypeOrganismeEnum typeOrganisme)
        {
            return DSNPaieHelper.EstOrganismeOC(typeOrganisme)
                   || typeOrganisme == TypeOrganismeEnum.DGFIP
                   || typeOrganisme == TypeOrganismeEnum.CAMIEG
                   || typeOrganisme == TypeOrganismeEnum.CNIEG
                   || typeOrganisme == TypeOrganismeEnum.Ircantec
                   || typeOrganisme == TypeOrganismeEnum.CRPCEN
                   ;
        }
        #endregion
    }


    public class DSNVersementsSalarie : DSNVersementsCotisationsSalarie
    {
        /// <summary>
        /// Organism information supplied by the caller. Only the CCSS entry is read, in
        /// MajVersementsOpsMontantVersement.
        /// </summary>
        private List<InfosOps> listeOps;

        public DSNVersementsSalarie(DSNPaie dsnPaie, ISalarie salarie, List<InfosOps> listeOps)
            : base(dsnPaie, salarie)
        {
            this.listeOps = listeOps;
        }

        /// <summary>
        /// For an S21.G00.50 group, the nature is the value of rubric S21.G00.50.007, or null when
        /// that rubric is absent. Every other group uses its own CodeNature.
        /// </summary>
        private string _getCodeNature(DSNRubriqueGroupePaie groupeVersement)
        {
            string nature = groupeVersement.CodeNature;
            if (groupeVersement.Numero == "S21.G00.50")
            {
                DSNRubriqueDonneePaie rubNature = DSNPaieHelper.FindRubriqueDonneeDansGroupe(groupeVersement, "S21.G00.50.007");
                if (rubNature != null)
                    return rubNature.Valeur;
            }
            else
            {
                return nature;
            }

            return null;
        }

        /// <summary>
        /// Returns a one-element list holding the created or updated record. It returns null as
        /// soon as a prerequisite is missing: the list, either group, the CCSS entry, its first
        /// caisse, the establishment contract or the parameters. The caller then deletes all the
        /// group's records.
        /// </summary>
        protected List<IVersementOpsDSN> MajVersementsOpsMontantVersement(DSNRubriqueGroupePaie groupeVersement, IDSNGroupeAncetre dsnGroupeVersement, decimal montantVersement, bool estPASRAU)
        {
            if (listeOps == null || groupeVersement == null || dsnGroupeVersement == null)
                return null;
            // The entry is searched for CCSS, while the records are keyed with the text of DGFIP
            // as IdOps.
            TypeOrganismeEnum? organisme = TypeOrganismeEnum.CCSS;
            string idOps = TypeOrganismeEnum.DGFIP.ToString();
            InfosOps ops = listeOps.Find(i => i.TypeOrganisme == organisme);
            if (ops == null)
                return null;

            ICaisseExterne caisse = ops.PremiereCaisse;
            if (caisse == null)
                return null;

            // Item2 of the caisse/contract pair picks which establishment contract of the caisse
            // is used.
            Tuple<string, string> relationContrat = DSNPaieHelper.GetCodeCaisseContratPourSalarie(ops, salarie);
            string codeAffCaisseContrat = relationContrat?.Item2;
            IEtablissementContratExterne etabContrat = etablissement.GetFromEtablissementContratsExternes(caisse.InstanceId, codeAffCaisseContrat);
            if (etabContrat == null)
                return null;

            // No population is used, and the due date is not moved to the following month or
            // vacation. Both values feed the parameter lookup and the due-date computation below.
            string codePopulation = null;
            bool rattacherCotisationsMoisSuivantEtVacation = false;

            VersementOpsParametres param = VersementOpsParametres.GetParametres(caisse, etabContrat, codePopulation);
            if (param == null)
                return null;

            string entiteAffectation = null;
            // Before VersionDSN 9 the entity stays null. From version 9, SATD groups get
            // DGFIP_SATD and the others get DGFIP_PAS.
            if ((short)dsnPaie.VersionDSN >= 9)
            {
                if (groupeVersement?.Numero == "S21.G00.98")
                    entiteAffectation = "DGFIP_SATD";
                else
                    entiteAffectation = "DGFIP_PAS";
            }
            UbiDate debutPeriodeRattachement = UbiDate.FromNullableDateTime(dsnPaie.DebutPeriode);
            UbiDate finPeriodeRattachement = UbiDate.FromNullableDateTime(dsnPaie.FinPeriode);
            List<IVersementOpsDSN> listeMAJ = new List<IVersementOpsDSN>();


            // Any record found for the group's raw CodeNature over this period and employee is
            // deleted before the real lookup. For S21.G00.50 this nature can differ from the one
            // _getCodeNature returns.
            IVersementOpsDSN opsDSNRecupere = dsnPaie.DsnStockeeMensuelle.GetFromVersementOpsDSNDeclares(
                ops.TypeOrganisme.Value, idOps, debutPeriodeRattachement, finPeriodeRattachement, null, 
                null, null, salarie.InstanceId, groupeVersement.CodeNature, null);


            if (opsDSNRecupere != null)
            {
                opsDSNRecupere.Delete();
            }

            string nature = _getCodeNature(groupeVersement);
            // This second lookup also passes the group ID and the entity. A match is reused and
            // updated; otherwise a new record is created.
            opsDSNRecupere = dsnPaie.DsnStockeeMensuelle.GetFromVersementOpsDSNDeclares(
                ops.TypeOrganisme.Value, idOps, debutPeriodeRattachement, finPeriodeRattachement,
                dsnGroupeVersement.InstanceId, entiteAffectation, null, salarie.InstanceId, nature, null);

            // Identity fields are set only on creation. The fields from IdEtablissementOrigine
            // onward are refreshed on every call.
            if (opsDSNRecupere == null)
            {
                opsDSNRecupere = dsnPaie.MainManager.DeclarationDSNManager.CreateVersementOpsDSN();
                opsDSNRecupere.IdDsnOrigine = dsnPaie.DsnStockeeMensuelle.InstanceId;
                opsDSNRecupere.IdDSNGroupeAncetreOrigine = dsnGroupeVersement.InstanceId;
                opsDSNRecupere.TypeOrganisme = ops.TypeOrganisme.Value;
                opsDSNRecupere.IdOps = idOps;
                opsDSNRecupere.DebutPeriodeRattachement = debutPeriodeRattachement;
                opsDSNRecupere.FinPeriodeRattachement = finPeriodeRattachement;
                opsDSNRecupere.EntiteAffectation = entiteAffectation;
                opsDSNRecupere.IdSalarie = salarie.InstanceId;
                opsDSNRecupere.CodeCotisation = nature;
                opsDSNRecupere.DateDeclarationCotisation = dsnPaie.DSNStockee.Date;
                opsDSNRecupere.EstPASRAU = estPASRAU;
            }

            opsDSNRecupere.IdEtablissementOrigine = dsnPaie.DsnStockeeMensuelle.IdEtablissement;
            opsDSNRecupere.DateDsnOrigine = dsnPaie.DsnStockeeMensuelle.Date;
            opsDSNRecupere.CodeDelegataireGestion = null;
            opsDSNRecupere.CodePopulation = codePopulation;
            opsDSNRecupere.TypePopulation = null;
            opsDSNRecupere.Periodicite = param.Periodicite;
            // End of the civil period matching the parameter periodicity, counted from the monthly
            // DSN date. It is null when that date is null.
            opsDSNRecupere.DateEcheancePaiement = dsnPaie?.DsnStockeeMensuelle?.Date?.GetDateFinPeriodeCivile(opsDSNRecupere.Periodicite, rattacherCotisationsMoisSuivantEtVacation);
            // Uses the payer establishment from the parameters, falling back to the current
            // establishment.
            opsDSNRecupere.IdEtablissementPayeur = param.IdEtablissementPayeur ?? etablissement.InstanceId;
            opsDSNRecupere.ReferenceContrat = null;
            opsDSNRecupere.IntituleContrat = null;
            // Overwrites the amount with the rubric value; it is not added to any earlier amount.
            opsDSNRecupere.Montant = montantVersement;
            listeMAJ.Add(opsDSNRecupere);
            return listeMAJ;
        }

        /// <summary>
        /// Only groups with status GenerePaie have their amount read, from ValeurInitiale of the
        /// given rubric. If the status differs, the rubric is missing, the value does not parse or
        /// the update returns null, every record of the group is deleted. Otherwise only records
        /// missing from the returned list are deleted. Example: with records A and B where the
        /// update returns A, B is deleted.
        /// </summary>
        private void MajVersementsOpsGroupeVersement(DSNRubriqueGroupePaie groupeCotisation, string rubriqueMontant, bool estPASRAU)
        {
            // A group with no InstanceId has no persisted counterpart and is left alone.
            if (groupeCotisation.InstanceId == null)
                return;

            IDSNGroupeAncetre dsnGroupeVersement = dsnPaie.MainManager.DeclarationDSNManager.GetDSNGroupeAncetreByPK(groupeCotisation.InstanceId.Value);
            if (dsnGroupeVersement != null)
            {
                DSNRubriqueDonneePaie rub = null;
                List<IVersementOpsDSN> listVersement = null;
                if (dsnGroupeVersement.StatutGroupe == StatutGroupeDSN.GenerePaie)
                {
                    rub = DSNPaieHelper.FindRubriqueDonneeDansGroupe(groupeCotisation, rubriqueMontant);
                }

                if (rub != null)
                {
                    decimal? montantVersement = DADSUDecimalHelper.StringToNullableDecimal(rub.ValeurInitiale);
                    if (montantVersement.HasValue)
                    {
                        listVersement = MajVersementsOpsMontantVersement(groupeCotisation, dsnGroupeVersement, montantVersement.Value, estPASRAU);
                    }
                }

                if (listVersement != null)
                {
                    foreach (IVersementOpsDSN versementOps in dsnGroupeVersement.VersementsOpsDSN)
                    {
                        IVersementOpsDSN versement = listVersement.Find(x => x.InstanceId == versementOps.InstanceId);
                        if (versement == null)
                            versementOps.Delete();
                    }
                }
                else
                {
                    dsnGroupeVersement.VersementsOpsDSN.Delete();
                }
            }
        }

        /// <summary>
        /// Requires dsnPaie, DSNVersion 2 or more and a stored monthly DSN. It resolves the
        /// establishment from that DSN and the employee from the group's IdObjetPaie when either is
        /// null, and stops if one stays unresolved.
        /// </summary>
        public void MajVersementsOpsSalarie(DSNRubriqueGroupePaie groupeSalarie, List<DSNRubriqueGroupePaie> allGroupes, bool estPASRAU)
        {
            if (dsnPaie == null || (short)dsnPaie.DSNVersion < 2)
                return;

            if (dsnPaie.DsnStockeeMensuelle == null)
                return;

            if (etablissement == null)
            {
                etablissement = PaieQueriesHelper.GetEtablissement(dsnPaie.DsnStockeeMensuelle.IdEtablissement, dsnPaie.MainManager);
                if (etablissement == null)
                    return;
            }

            if (salarie == null)
            {
                if (groupeSalarie.IdObjetPaie != null)
                    salarie = PaieQueriesHelper.GetSalarie(groupeSalarie.IdObjetPaie.Value, dsnPaie.MainManager);
                if (salarie == null)
                    return;
            }

            if (allGroupes != null)
            {
                // Groups now marked GenerePaieExclu whose read status is different, meaning newly
                // excluded. Every S21.G00.50 and S21.G00.56 group under them loses its records.
                // S21.G00.98 groups are not cleared here.
                List<DSNRubriqueGroupePaie> groupesParcourusAvantTout = allGroupes.FindAll(x => x.StatutGroupe == StatutGroupeDSN.GenerePaieExclu && x.StatutGroupe != x.StatutGroupeLu);

                List<DSNRubriqueGroupePaie> listePAS = FindGroupesDescendants(groupesParcourusAvantTout, "S21.G00.50");
                SupprimeVersementsOpsFromGroupe(listePAS);
                listePAS = FindGroupesDescendants(groupesParcourusAvantTout, "S21.G00.56");
                SupprimeVersementsOpsFromGroupe(listePAS);
            }


            // Amount rubrics are .009 for S21.G00.50, .007 for S21.G00.56 and .003 for S21.G00.98.
            List<DSNRubriqueGroupePaie> groupesPAS = DSNPaieHelper.FindRubriquesGroupesEnfants(groupeSalarie, "S21.G00.50");
            foreach (DSNRubriqueGroupePaie groupePas in groupesPAS)
            {
                MajVersementsOpsGroupeVersement(groupePas, "S21.G00.50.009", estPASRAU);
            }

            List<DSNRubriqueGroupePaie> groupesPASSuite = DSNPaieHelper.FindRubriquesGroupesEnfants(groupeSalarie, "S21.G00.56");
            foreach (DSNRubriqueGroupePaie groupePas in groupesPASSuite)
            {
                MajVersementsOpsGroupeVersement(groupePas, "S21.G00.56.007", estPASRAU);
            }

            // SATD groups are handled only from DSNVersion 8.
            if ((short)dsnPaie.DSNVersion >= 8)
            {
                List<DSNRubriqueGroupePaie> groupesSATD = DSNPaieHelper.FindRubriquesGroupesEnfants(groupeSalarie, "S21.G00.98");
                foreach (DSNRubriqueGroupePaie groupeSatd in groupesSATD)
                {
                    MajVersementsOpsGroupeVersement(groupeSatd, "S21.G00.98.003", estPASRAU);
                }
            }
        }
    }
}
