/*
 * Answers questions about one DSNPaie while a DSN message is built or reloaded: whether a rubric
 * may be loaded, whether PAS rubrics are declared, whether a group should be collapsed, and which
 * contract ends on a given date. It also changes data in place, forcing zero values on some
 * S21.G00.62 rubrics and moving bulletin attachment starts forward.
 * RubriqueAutoriseePourChargement calls DeclarePAS in reading mode for LegalPlus rubrics. The
 * static helpers classify an external fund by its TypeOrganisme without using any DSNPaie.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Fiches.DSN;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    public class DSNPaieUtils
    {
        public DSNPaie DsnPaie { get; set; }

        // Rubrics in list are not valid if DSN corresponds to PASRAU transition
        private readonly List<string> _RubriquesInterditesPASRAUTransitoire = new List<string>()
        {
            "S20.G00.05.011",
            "S21.G00.11.021",
            "S21.G00.20.011",
            "S21.G00.30.018",
            "S21.G00.30.022",
            "S21.G00.30.027",
            "S21.G00.30.028",
            "S21.G00.47",
            "S21.G00.48",
            "S21.G00.51.010",
            "S21.G00.57",
            "S21.G00.78",
            "S21.G00.97"
        };

        /// <summary>
        /// IsAudiensMonthlyDsnStatement, DeclarePAS and RubriqueAutoriseePourChargement read
        /// DsnPaie members without a null check. Only GetContratTravailAtDate guards against a null
        /// DsnPaie.
        /// </summary>
        public DSNPaieUtils(DSNPaie dsnPaie)
        {
            DsnPaie = dsnPaie;
        }

        /// <summary>
        /// Only acts on an S21.G00.30 group of a FinContratUnique DSN at version P18V01 or later; a
        /// null group or any other case changes nothing. When an S21.G00.62 group's S21.G00.62.002
        /// value is "026" or "114", its S21.G00.62.013 rubric is made to keep and show zero, then
        /// reloaded.
        /// </summary>
        public void DynamicUpdateRubricProperties(DSNRubriqueGroupePaie groupe)
        {
            // Montant assiette en "à période rattachée"
            if (groupe != null && groupe.Numero == "S21.G00.30" && DsnPaie.DSNNature == NatureDSN.FinContratUnique && DsnPaie.VersionDSN >= AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P18V01)
            {
                // Numbers are matched with Contains, and FindAll keeps every matching child, not
                // just the first.
                List<RubriqueGroupe> groupes = groupe.GroupesEnfantsMessageEnCoursEvaluation.FindAll(grp => grp.Numero.Contains("S21.G00.40"));

                foreach (RubriqueGroupe grpChild in groupes)
                {
                    DSNRubriqueGroupePaie grpD = grpChild as DSNRubriqueGroupePaie;
                    if (grpD != null)
                    {
                        // Find takes only the first S21.G00.62 group of each contract group; any
                        // later ones are left untouched.
                        RubriqueGroupe grp = grpD.GroupesEnfantsMessageEnCoursEvaluation.Find(group => group.Numero.Contains("S21.G00.62"));
                        if (grp != null)
                        {
                            RubriqueDonnee rub = grp.DonneesEnfantsMessageEnCoursEvaluation.Find(rub2 => rub2.Numero.Contains("S21.G00.62.002"));
                            if ((rub.Valeur == "026") || (rub.Valeur == "114"))
                            {
                                RubriqueDonnee rub3 = grp.DonneesEnfantsMessageEnCoursEvaluation.Find(rub2 => rub2.Numero.Contains("S21.G00.62.013"));
                                DSNRubriqueDonneePaie rub3Paie = rub3 as DSNRubriqueDonneePaie;

                                // rub3Paie is null for a missing rubric or one of another type,
                                // and then no flag is set. Both zero flags are set before Load,
                                // which receives true when the stored DSN's status is Envoyee.
                                if (rub3Paie != null)
                                {
                                    ((DSNRubriqueDonneePaie)rub3).RubriqueCahierTechnique.GarderValeurZero = true;
                                    rub3Paie.ForceValeurZeroNonVide = true;
                                    rub3Paie.Load(DsnPaie.DSNStockee.Statut == StatutDSN.Envoyee);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True only for a non-PASRAU monthly DSN with at least one contract whose S21.G00.40.022
        /// value has two or more characters and starts with "97". For example, "9" gives false and
        /// "970" gives true. The loop stops at the first match, so an earlier false never hides a
        /// later true.
        /// </summary>
        public bool IsAudiensMonthlyDsnStatement()
        {
            bool audiensMonthlyDsnStatement = false;

            if (DsnPaie.DSNNature == NatureDSN.DSNMensuelle && !DsnPaie.EstPASRAU)
            {
                foreach (FDSNContrat cont in DsnPaie.ListeContratsDSN)
                {
                    RubriqueDonnee rub = cont.Groupe.DonneesEnfantsMessageEnCoursEvaluation.Find(rub2 => rub2.Numero == "S21.G00.40.022");

                    if ((rub != null) && (rub.Valeur != null))
                    {
                        audiensMonthlyDsnStatement = (rub.Valeur.Length > 1) && (rub.Valeur.Substring(0, 2) == "97");

                        // On sort de la boucle si on a trouvé le code nature à 97 : pas besoin d'aller voir les autres contrats 
                        if (audiensMonthlyDsnStatement)
                        {
                            break;
                        }
                    }
                }
            }

            return audiensMonthlyDsnStatement;
        }

        /// <summary>
        /// Returns the contract of the first period whose FinPeriodeContratUbiDate equals dateFin
        /// under ==, or null when DsnPaie or its list is null or no period matches.
        /// </summary>
        public ISalarieContratTravailDSN GetContratTravailAtDate(UbiDate dateFin)
        {
            ISalarieContratTravailDSN salarieCTDSNFinDeMois = null;

            if (DsnPaie?.ContratsTravailSalarieEnCours != null)
            {
                DSNPeriodeContrat contratDeFinMois = DsnPaie?.ContratsTravailSalarieEnCours.Find(contrat => contrat.FinPeriodeContratUbiDate == dateFin);
                salarieCTDSNFinDeMois = contratDeFinMois?.SalarieContratTravailDSN;
            }
            return salarieCTDSNFinDeMois;
        }

        public static bool EstCaisseIP(ICaisseExterne caisse)
        {
            return caisse != null && DSNPaieHelper.EstOrganismeOC(caisse.TypeOrganisme);
        }

        /// <summary>
        /// A null fund gives false. Otherwise the result is true when
        /// DSNPaieHelper.EstOrganismeRetraite accepts the type or when the type is one of the seven
        /// listed below.
        /// </summary>
        public static bool EstCaisseRetraiteComplementaire(VersionDSN versionDsn, ICaisseExterne caisse)
        {
            bool estCaisseRetraiteComplementaire = caisse != null && DSNPaieHelper.EstOrganismeRetraite(caisse.TypeOrganisme);
            return estCaisseRetraiteComplementaire || (caisse != null && (caisse.TypeOrganisme == TypeOrganismeEnum.Ircantec
              || caisse.TypeOrganisme == TypeOrganismeEnum.CRPCEN || caisse.TypeOrganisme == TypeOrganismeEnum.CRPNPAC || caisse.TypeOrganisme == TypeOrganismeEnum.CAMIEG
              || caisse.TypeOrganisme == TypeOrganismeEnum.CNIEG || caisse.TypeOrganisme == TypeOrganismeEnum.CNBF
              || caisse.TypeOrganisme == TypeOrganismeEnum.Cnracl));
        }

        public static bool EstCaisseUrssaf(ICaisseExterne caisse)
        {
            return caisse != null && caisse.TypeOrganisme == TypeOrganismeEnum.Urssaf;
        }

        /// <summary>
        /// Any nature other than DSNMensuelle gives true. In reading mode the PAS status at the
        /// stored DSN's month end must not be Absent. Otherwise PASRAU checks only S21.G00.50.002,
        /// LegalPlus and S21.G00.56 rubrics follow AutoriseLegalPlus, and every other rubric gives
        /// true.
        /// </summary>
        public bool DeclarePAS(bool enLecture, RubriqueBase rubrique)
        {
            if (DsnPaie.DSNNature != NatureDSN.DSNMensuelle)
            {
                return true;
            }

            // Date utilisée pour le calcul du statut de mise en service du PAS est la date de fin de mois de la DSN concernée
            UbiDate debutMoisDateMiseEnService = ((IDSNAncetre)DsnPaie.DsnStockeeMensuelle)?.Date.EndOfMonth;

            if (enLecture)
            {
                // En attendant la dernière décision officielle de Bercy par rapport aux échéanciers Pasrau
                if (DsnPaie.EstPASRAU)
                {
                    return true;
                }

                // A multi-due-date establishment keeps Automatique unless DateEcheance is day 15,
                // while a single-due-date establishment takes its current setting. Only
                // Echeance15_AvecDecalage shifts the date, so a March DSN is checked at a date one
                // month later.
                EcheanceExigibiliteDSNEnum echeanceEtablissement = EcheanceExigibiliteDSNEnum.Automatique;

                if (DsnPaie.EtablissementMultiEcheance)
                {
                    if (DsnPaie.DateEcheance.Day == 15)
                    {
                        echeanceEtablissement = EcheanceExigibiliteDSNEnum.Echeance15_AvecDecalage;
                    }
                }
                else
                {
                    echeanceEtablissement = DsnPaie.EcheanceExigibiliteEtablissementEnCours;
                }
                if (echeanceEtablissement == EcheanceExigibiliteDSNEnum.Echeance15_AvecDecalage)
                {
                    debutMoisDateMiseEnService = debutMoisDateMiseEnService.AddMonths(1);
                }
                // Reading mode accepts any status except Absent, which is looser than the
                // Active-or-PhaseTest test below.
                return (DSNPaieHelper.GetStatutPASDSN(DsnPaie.MainManager, debutMoisDateMiseEnService) != StatutPAS.Absent);
            }

            if (DsnPaie.EstPASRAU)
            {
                // For this rubric the month-end date is replaced by the payment date of the pay
                // found by FindPaie, but only when that date parses; otherwise the month-end date
                // stays.
                if (rubrique?.Numero == "S21.G00.50.002")
                {
                    if (rubrique != null && rubrique.Numero.Contains("S21.G00.50"))
                    {
                        FDSNPaie paie = DsnPaie.FindPaie(rubrique);

                        if (paie != null)
                        {
                            DateTime? objDate = DADSUDateHelper.StringToNullableDateTime(paie.DateVersement);
                            if (objDate.HasValue)
                            {
                                debutMoisDateMiseEnService = new UbiDate(objDate.Value);
                            }
                        }
                    }

                    StatutPAS statutPASDSN = DSNPaieHelper.GetStatutPASDSN(DsnPaie.MainManager, debutMoisDateMiseEnService);
                    return ((statutPASDSN == StatutPAS.Active) || (statutPASDSN == StatutPAS.PhaseTest));
                }
                else
                {
                    // Cas du PAS générique
                    return true;
                }
            }

            DSNRubriqueDonneePaie rubriquePaie = rubrique as DSNRubriqueDonneePaie;
            if ((DSNRubriqueDonneePaie.RubriquesDonneesLegalPlus.Contains(rubriquePaie?.Numero)) || (rubriquePaie?.DsnParent?.Numero == "S21.G00.56"))
            {
                return DsnPaie.AutoriseLegalPlus;
            }

            // Pas de périmètre
            return true;
        }

        /// <summary>
        /// Filters in three stages, each able to return early: LegalPlus and S21.G00.56 rubrics
        /// need DeclarePAS in reading mode; a PASRAU stored DSN then returns its own verdict, so
        /// the seeding rules never reach it; then seeding rules drop some groups. For example,
        /// "S21.G00.40.001" is refused under ChangementTiersLogiciel but allowed under
        /// AppelTauxPAS.
        /// </summary>
        public bool RubriqueAutoriseePourChargement(string numero, SxxGroupe rubriqueParent)
        {
            // Rubriques d'amorçage de l'assiette du PAS en LegalPlus
            if (DSNRubriqueDonneePaie.RubriquesDonneesLegalPlus.Contains(numero) || numero.Contains("S21.G00.56"))
            {
                // rubrique is passed as null, which the reading-mode path of DeclarePAS never
                // reads. A true result does not end the checks.
                if (!DeclarePAS(true, null))
                {
                    return false;
                }
            }

            // Rubriques interdites en fonction de la nature de la DSN si c'est un PASRAU
            if (DsnPaie.DsnStockeeMensuelle != null && DsnPaie.DsnStockeeMensuelle.EstPASRAU)
            {
                if (DsnPaie.DsnStockeeMensuelle.NaturePASRAU == NaturePASRAU.PASRAUTransitoire)
                {
                    // The forbidden list is searched by exact string, unlike the substring tests
                    // below.
                    return !_RubriquesInterditesPASRAUTransitoire.Contains(numero);
                }
                else
                {
                    return (numero != "S20.G00.05.011");
                }
            }

            // Cas des rubriques ignorées pour amorçage d'un flux de données variables
            if (DsnPaie.SignalementAmorcageDonneesVariablesDSN != null)
            {
                // Cas des DSN d'amorçage d'un flux de données variables pour un changement d'appel de taux : 
                // les rubriques S21.G00.15 (individu concernés) et S21.G00.85 (état anonymes) sont ignorées
                if (DsnPaie.SignalementAmorcageDonneesVariablesDSN.NatureAmorcage == NatureAmorcageDonneesDSN.AppelTauxPAS
                  || DsnPaie.SignalementAmorcageDonneesVariablesDSN.NatureAmorcage == NatureAmorcageDonneesDSN.ChangementTiersLogiciel)
                {
                    // Contains matches substrings, so a group number and every data number under
                    // it are refused alike.
                    if (numero.Contains("S21.G00.15") || numero.Contains("S21.G00.85"))
                    {
                        return false;
                    }
                }

                // Idem pour les DSN d'amorçage d'un flux de données variables suite à la migration : 
                // les rubriques S21.G00.40 (contrat en cours), S21.G00.65 (versements individuels rattachés)
                // S21.G00.86 (abattements)ne sont pas envoyées à la DSN car les infos sont déjà sur le portail
                // S21.G00.70 (état anonymes page 2) car les infos sont déjà sur le portail
                if (DsnPaie.SignalementAmorcageDonneesVariablesDSN.NatureAmorcage == NatureAmorcageDonneesDSN.ChangementTiersLogiciel)
                {
                    // ChangementTiersLogiciel passes both checks, so it drops S21.G00.15 and
                    // S21.G00.85 above as well as these four groups.
                    if (numero.Contains("S21.G00.40") || numero.Contains("S21.G00.65") || numero.Contains("S21.G00.70") || numero.Contains("S21.G00.86"))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Indique quel groupe doit être refermé après son utilisation.
        /// </summary>
        /// <param name="subGroup">Booléen indiquant que le groupe est un sous-groupe</param>
        /// <param name="groupNumber">Numéro de groupe</param>
        /// <returns>groupe à refermer ou non</returns>
        public bool GroupToCollapse(bool subGroup, string groupNumber)
        {
            // S21.G00.78 collapses only as a subgroup and the ten other numbers in any case, each
            // only when DSNFermerGroupes is true. That setting is read last, so MainManager is not
            // reached for unlisted numbers.
            return ((subGroup && groupNumber == "S21.G00.78") ||
                groupNumber == "S21.G00.34" ||
                groupNumber == "S21.G00.86" ||
                groupNumber == "S21.G00.98" ||
                groupNumber == "S21.G00.70" ||
                groupNumber == "S21.G00.71" ||
                groupNumber == "S21.G00.51" ||
                groupNumber == "S21.G00.52" ||
                groupNumber == "S21.G00.54" ||
                groupNumber == "S21.G00.56" ||
                groupNumber == "S21.G00.58") && DsnPaie.MainManager.DossierManager.Societe.DSNFermerGroupes;
        }

        /// <summary>
        /// For each bulletin with a DateFinRattachement, takes the first period ending on that date
        /// and raises an earlier attachment start to the period start. For example, a bulletin
        /// attached from day 1 to day 31, with a period from day 10, becomes attached from day 10.
        /// Null bulletins, periods without a start and unmatched bulletins are left as they are.
        /// </summary>
        public void UpdateDateRattachement(List<KeyBulletin> bulletinsEnCours, List<DSNPeriodeContrat> periodes)
        {
            foreach (KeyBulletin bulletin in bulletinsEnCours)
            {
                if (bulletin != null && bulletin.DateFinRattachement != null)
                {
                    DSNPeriodeContrat p = periodes.Find(pInList => pInList.FinPeriodeContratUbiDate == bulletin.DateFinRattachement);
                    if (p != null && p.DebutPeriodeContratUbiDate != null && bulletin.DateDebutRattachement.CompareTo(p.DebutPeriodeContratUbiDate) < 0)
                    {
                        bulletin.DateDebutRattachement = p.DebutPeriodeContratUbiDate;
                    }
                }
            }
        }
    }
}
