/*
 * Builds the list of non-blocking anomaly messages, as HTML fragments, that are shown before a DSN
 * is processed. GetWarnings calls four checks and joins their results in this order:
 * accident-at-work risk codes, social contract set-up, contract suspensions and categories. It
 * adds a global heading and, for the risk codes, a heading for each establishment. Each check that
 * returns ControlDsnDTO rows inserts its own section heading at index 0 once it has any row. The
 * private helpers append into the caller's list and compare its size with a count taken on entry
 * to decide when to add a sub-heading before their first row and a footer after their last.
 * CheckNumeroSecuriteSociale is a separate test of an employee's social security number.
 */
using AlteTra.Velnefen.PlanPaie;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using System;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.Collections;

namespace AlteTra.Velnefen.Commun
{

    /// <summary>
    /// One warning row: a message fragment and, for accident-at-work rows only, the establishment
    /// it belongs to. Headings and all other rows leave IdEtablissement as Guid.Empty and
    /// LibelleEtablissement as null.
    /// </summary>
    public class ControlDsnDTO
    {
        public Guid IdEtablissement { get; set; }
        public string LibelleEtablissement { get; set; }
        public string Message { get; set; }
        public ControlDsnDTO()
        { }

    }
    /// <summary>
    /// Classe contenant toutes les vérifications pertinentes à effectuer 
    /// avant de traiter une DSN
    /// </summary>
    public static class DsnRulesChecker
    {
        /// <summary>
        /// Retourne une liste des anomalies non bloquantes concernant la DSN : 
        /// - Code risque accidents de travail
        /// - Paramétrage des contrats sociaux
        /// </summary>
        /// <param name="mainManager">Main manager</param>
        public static IList<string> GetWarnings(IPaieMainManager mainManager)
        {
            List<string> warnings = new List<string>();
            // Sorting by label keeps each establishment's rows next to each other. The section
            // heading has a null label, which the default string ordering puts first. OrderBy is
            // stable, so the rows of one establishment keep the order the check produced.
            List<ControlDsnDTO> codeWarnings = GetCodeAccidentTravailWarnings(mainManager).OrderBy(e => e.LibelleEtablissement).ToList();
            // Every row of this section has a null label, so the stable sort leaves the helper's
            // order unchanged: heading, sub-headings, rows, then footers.
            List<ControlDsnDTO> contartWarnings = GetParametrageContratsSociauxWarnings(mainManager).OrderBy(e => e.LibelleEtablissement).ToList();
            List<ControlDsnDTO> suspensionContratWarnings = GetInfosSuspensionContratWarnings(mainManager).ToList();
            IList<string> categoriesWarnings = GetCategoriesWarnings(mainManager);

            // The global heading depends only on the risk-code, contract and category checks.
            // Suspension warnings on their own produce their section without it.
            if (codeWarnings.Count > 0 || contartWarnings.Count > 0 || categoriesWarnings.Count > 0)
            {
                warnings.Add("<b><u>ANOMALIES NON BLOQUANTES</u></b><br/><br/>");
            }


            if (codeWarnings.Count > 0 || contartWarnings.Count > 0 || suspensionContratWarnings.Count > 0 || categoriesWarnings.Count > 0)
            {
                // etabId holds the establishment of the previous row, so a label line is written
                // only when that establishment changes. The section heading carries Guid.Empty,
                // the same as the start value, so it gets no label line. Example: rows A1, A2 and
                // B1 give heading, label A, A1, A2, label B, B1.
                Guid etabId = Guid.Empty;

                foreach (ControlDsnDTO warning in codeWarnings)
                {
                    if (etabId != warning.IdEtablissement)
                    {
                        warnings.Add("<b> " + warning.LibelleEtablissement + " <b/><br/>");
                    }
                    warnings.Add(warning.Message);
                    etabId = warning.IdEtablissement;
                }
                foreach (ControlDsnDTO warning in contartWarnings)
                {
                    warnings.Add(warning.Message);
                }
                foreach (ControlDsnDTO warning in suspensionContratWarnings)
                {
                    warnings.Add(warning.Message);

                }
                // Categories produce plain strings rather than ControlDsnDTO rows, so their
                // heading and instruction line are added here instead of inside the check.
                if (categoriesWarnings.Count > 0)
                {
                    warnings.Add("<b><u>Catégories</u></b><br/>");
                    warnings.Add("La durée mensuelle de travail est à modifier dans Dossier/Etablissement/Catégories :");
                    warnings.AddRange(categoriesWarnings);
                }
            }
            return warnings;
        }

        /// <summary>
        /// Collects the warning message of each category and keeps only the non-empty ones. An
        /// empty result means no category needs a change.
        /// </summary>
        public static IList<string> GetCategoriesWarnings(IPaieMainManager mainManager)
        {
            IList<string> warnings = new List<string>();
            var coll = mainManager.InfosGlobalesManager.GetAllCategories();
            foreach (ICategorie categorie in coll)
            {
                string msg = categorie.GetWarningMessage(true);
                if (!string.IsNullOrEmpty(msg))
                {
                    warnings.Add(msg);
                }
            }

            return warnings;

        }

        /// <summary>
        /// Test les codes risques accidents de travail renseigné dans le dossier
        /// </summary>
        /// <returns>
        /// Une liste des codes risques accidents de travail à corriger, par établissement
        /// </returns>
        public static IList<ControlDsnDTO> GetCodeAccidentTravailWarnings(IPaieMainManager mainManager)
        {
            List<ControlDsnDTO> warnings = new List<ControlDsnDTO>();
            UbiList<IEtablissementTauxAT> lstEtablissementTauxAT = mainManager.DossierManager.GetAllEtablissementTauxATs();
            foreach (IEtablissementTauxAT etablissementTauxAT in lstEtablissementTauxAT)
            {
                // A record is flagged when its code is "code1" or "code2" with a positive rate, or
                // otherwise when the code is not exactly 5 characters long. Example: "code1" with
                // rate 0 passes, since it has 5 characters; "123" is flagged for its length
                // whatever the rate.
                if ((etablissementTauxAT.CodeRisque == "code1" || etablissementTauxAT.CodeRisque == "code2") && etablissementTauxAT.TauxAT > 0)
                {
                    ControlDsnDTO message = new ControlDsnDTO();
                    message.IdEtablissement = etablissementTauxAT.Etablissement.InstanceId;
                    message.LibelleEtablissement = getLibelleEtablissement(etablissementTauxAT.Etablissement);
                    message.Message = "  - Code risque accident du travail " + etablissementTauxAT.CodeRisque + " à modifier dans \"Dossier / Etablissement / Organismes / Taux AT\".";
                    warnings.Add(message);

                }
                else if (etablissementTauxAT.CodeRisque.Length != 5)
                {
                    ControlDsnDTO message = new ControlDsnDTO();
                    message.IdEtablissement = etablissementTauxAT.Etablissement.InstanceId;
                    message.LibelleEtablissement = getLibelleEtablissement(etablissementTauxAT.Etablissement);
                    message.Message = "  - Le code risque accident du travail " + etablissementTauxAT.CodeRisque + " renseigné dans \"Dossier / Etablissement / Organismes / Taux AT\" doit contenir 5 caractères.";
                    warnings.Add(message);
                }
            }
            // The heading is inserted only when there is at least one row, so an empty list means
            // no anomaly was found.
            if (warnings.Count > 0)
            {
                ControlDsnDTO message = new ControlDsnDTO();
                message.Message = "<b><u>Code risque accident du travail</u></b><br/>";
                warnings.Insert(0, message);

            }
            return warnings;
        }
        /// <summary>
        /// This label is used both for display and, through the sort in GetWarnings, to group rows
        /// by establishment.
        /// </summary>
        private static string getLibelleEtablissement(IEtablissement etablissement)
        {
            return "<b>ETABLISSEMENT " + etablissement.Code + " " + etablissement.RaisonSociale + " :</b>";
        }

        /// <summary>
        /// Test les infos de la rupture de contrat
        /// </summary>
        /// <returns>
        /// Les sommeil ont des valeurs incorrectes
        /// </returns>
        public static IList<ControlDsnDTO> GetInfosSuspensionContratWarnings(IPaieMainManager mainManager)
        {
            // Suspension rows are not grouped by establishment; each row names the employee
            // instead.
            List<ControlDsnDTO> warnings = new List<ControlDsnDTO>();
            GetSalarieSuspensionContratWarnings(mainManager, warnings);
            if (warnings.Count > 0)
            {
                ControlDsnDTO message = new ControlDsnDTO();
                message.Message = "<b><u>Suspension des contrats</u></b><br/>";
                warnings.Insert(0, message);
            }

            return warnings;
        }

        /// <summary>
        /// Test le paramétrage des contrats sociaux
        /// </summary>
        /// <returns>
        /// Une liste de rubrique manquantes dans les contrats sociaux 
        /// et une liste de salraiés rattachés à aucun contrat social
        /// </returns>
        public static IList<ControlDsnDTO> GetParametrageContratsSociauxWarnings(IPaieMainManager mainManager)
        {
            List<ControlDsnDTO> warnings = new List<ControlDsnDTO>();
            // Both helpers append into the same list, rubrics first, and each adds its own
            // sub-heading and footer. The section heading is then inserted ahead of all of them.
            GetRubriqueParametrageContratsSociauxWarnings(mainManager, warnings);
            GetSalarieParametrageContratsSociauxWarnings(mainManager, warnings);
            if (warnings.Count > 0)
            {
                ControlDsnDTO message = new ControlDsnDTO();
                message.Message = "<b><u>Paramétrage des contrats sociaux</u></b><br/>";
                warnings.Insert(0, message);
            }

            return warnings;
        }

        /// <summary>
        /// Vérifie que les rubriques de type "Organisme complémentaire" 
        /// utilisées dans le mois en cours sont associées dans un contrat social
        /// </summary>
        private static void GetRubriqueParametrageContratsSociauxWarnings(IPaieMainManager mainManager, IList<ControlDsnDTO> warnings)
        {
            IList<IRubrique> lstRubriquesOc = GetRubriquesOrganismeComplementaireUtiliseesEncours(mainManager);

            // Count on entry: while the list still has this size, no rubric has been reported by
            // this check yet, so the sub-heading must be added first.
            Int32 nombreWarning = warnings.Count;

            // Test 1 : Contrôle de saisie dans les contrats sociaux
            foreach (IRubrique rubrique in lstRubriquesOc)
            {
                bool found = false;

                // A rubric is accepted when at least one social contract association refers to the
                // same InstanceId.
                foreach (IAssociationDossierContratSocialRubrique associate in mainManager.DossierManager.GetAllDossierContratSocialRubriques())
                {
                    if (associate.Rubrique.InstanceId == rubrique.InstanceId)
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    ControlDsnDTO warning = new ControlDsnDTO();
                    if (nombreWarning == warnings.Count)
                    {
                        warning.Message = "<b>Rubriques non utilisées dans les contrats sociaux</b> <br/>";
                        warnings.Add(warning);
                    }

                    warning = new ControlDsnDTO();
                    warning.Message = "  - " + rubrique.Code + " " + rubrique.Libelle;

                    warnings.Add(warning);
                }
            }

            // The footer is added only when this check appended at least one row.
            if (nombreWarning < warnings.Count)
            {
                ControlDsnDTO warning = new ControlDsnDTO();
                warning.Message = "Veuillez vérifier vos contrats dans Dossier/Contrats sociaux.<br/>";
                warnings.Add(warning);
            }
        }

        private static void GetSalarieParametrageContratsSociauxWarnings(IPaieMainManager mainManager, IList<ControlDsnDTO> warnings)
        {
            // Same count-on-entry rule as the rubric check, so this check gets its own sub-heading
            // and footer.
            Int32 nombreWarning = warnings.Count;

            UbiList<ISalarie> salaries = mainManager.SalariesManager.GetAllSalaries();
            UbiList<IDossierContratSocial> dossierContratSociaux = mainManager.DossierManager.GetAllDossierContratSocials();

            foreach (ISalarie salarie in salaries)
            {
                // When the file has no social contracts at all, every employee is reported.
                if (dossierContratSociaux.Count == 0)
                {
                    ComputeSalarieContratSocialMessage(warnings, nombreWarning, salarie);
                }
                else
                {
                    // The employee stays reported unless some social contract contains one of the
                    // employee's contracts. For each social contract, the first matching employee
                    // contract decides: the employee is reported when exactly one association
                    // excludes that contract's organism. The outer loop does not stop, so the last
                    // social contract with a match sets the final value.
                    bool missingContratSocial = true;

                    foreach (IDossierContratSocial contratSocial in dossierContratSociaux)
                    {
                        foreach (ISalariePosteContratSocial contratSalarie in salarie.SalariePoste.SalariePosteContratsSociaux)
                        {
                            if (contratSocial.SalariePosteContratsSociaux.Contains(contratSalarie))
                            {
                                missingContratSocial = salarie.SalariePoste.AssociationsSalariePosteOrganisme.Where(a => (a.Exclus == true && a.IdOrganisme == contratSalarie.IdOrganisme)).Count() == 1;
                                break;
                            }
                        }
                    }

                    if (missingContratSocial)
                    {
                        ComputeSalarieContratSocialMessage(warnings, nombreWarning, salarie);
                    }
                }

            }

            if (nombreWarning < warnings.Count)
            {
                ControlDsnDTO warning = new ControlDsnDTO();
                warning.Message = "Veuillez vérifier vos contrats dans Dossier/Contrats sociaux ou dans Salariés/Déclaratif.<br/>";
                warnings.Add(warning);
            }
        }
        /// <summary>
        /// Adds the sub-heading before the first employee reported by this check. It then adds one
        /// line naming the employee and the company name of the employee's establishment, and
        /// returns that line.
        /// </summary>
        private static ControlDsnDTO ComputeSalarieContratSocialMessage(IList<ControlDsnDTO> warnings, Int32 nombreWarning, ISalarie salarie)
        {
            ControlDsnDTO warning = new ControlDsnDTO();
            if (nombreWarning == warnings.Count)
            {
                warning.Message = "<b> Salariés non rattachés à un contrat social</b> <br/>";
                warnings.Add(warning);
            }
            warning = new ControlDsnDTO();
            warning.Message = "- Le salarié " + salarie.Nom + " " + salarie.Prenom + " de l'établissement " + salarie.SalariePoste.Etablissement.RaisonSociale;
            warnings.Add(warning);
            return warning;
        }

        /// <summary>
        /// Only employees whose contract is dormant are checked, and at most one line is added for
        /// each of them.
        /// </summary>
        private static void GetSalarieSuspensionContratWarnings(IPaieMainManager mainManager, IList<ControlDsnDTO> warnings)
        {
            Int32 nombreWarning = warnings.Count;

            UbiList<ISalarie> salaries = mainManager.SalariesManager.GetAllSalaries();


            foreach (ISalarie salarie in salaries)
            {
                if (salarie.SalariePoste.EnSommeil)
                {
                    if (string.IsNullOrEmpty(salarie.SalariePoste.EnSommeilMotif))
                    {
                        // Motive and at least one date are both missing: one combined line is
                        // added, and continue skips the separate checks below.
                        if (salarie.SalariePoste.DSNDateDebutSommeil == null || salarie.SalariePoste.DSNDateFinSommeil == null)
                        {
                           ComputeSalarieSuspensionContratMessage(warnings, nombreWarning, salarie, "La date de début, date de fin et motif de mise en suspension du contrat sont manquants.");
                           continue;
                        }
                        
                    }
                    // This is reached with a missing motive only when both dates are present. With
                    // a motive present, a missing start or end date is reported instead.
                    if (string.IsNullOrEmpty(salarie.SalariePoste.EnSommeilMotif))
                    {
                     
                            ComputeSalarieSuspensionContratMessage(warnings, nombreWarning, salarie, "Le motif de suspension du contrat est manquant.");
                        

                    }
                    else if (salarie.SalariePoste.DSNDateDebutSommeil == null || salarie.SalariePoste.DSNDateFinSommeil == null)
                    {
                        ComputeSalarieSuspensionContratMessage(warnings, nombreWarning, salarie, "La date de début et/ou la date de fin de mise en suspension du contrat sont manquantes.");
                    }
                }
               
            }

            if (nombreWarning < warnings.Count)
            {
                ControlDsnDTO warning = new ControlDsnDTO();
                warning.Message = "Veuillez vérifier vos suspensions de contrat dans Salariés/Contrat.<br/>";
                warnings.Add(warning);
            }
        }

        /// <summary>
        /// Appends one line in the form "- Salarié Nom Prenom : message" and returns it. No
        /// sub-heading is added for this check.
        /// </summary>
        private static ControlDsnDTO ComputeSalarieSuspensionContratMessage(IList<ControlDsnDTO> warnings, Int32 nombreWarning, ISalarie salarie,string message)
        {
            ControlDsnDTO warning = new ControlDsnDTO();
          
            warning = new ControlDsnDTO();
            warning.Message = "- Salarié "+salarie.Nom + " " + salarie.Prenom + " : "+ message;
            warnings.Add(warning);
            return warning;
        }

        /// <summary>
        /// Retourne la liste des rubriques de type "Organisme complémentaire" utilisées ce mois
        /// </summary>
        private static IList<IRubrique> GetRubriquesOrganismeComplementaireUtiliseesEncours(IPaieMainManager mainManager)
        {
            // The window runs from one month before the start of the payroll month to its end, so
            // rubrics used in the previous month also count.
            IList<IRubrique> lstRubriquesUtilisees = PaieRequetesHelper.GetRubriquesUtiliseesEncours(PaieOutils.DebutMoisPaie(mainManager).AddMonths(-1), PaieOutils.FinMoisPaie(mainManager), mainManager);

            // Each rubric returned must be a RubriqueObject, or the cast throws
            // InvalidCastException. Only rubrics whose type is valid for a complementary organism
            // are kept.
            return lstRubriquesUtilisees.Where(x => ((RubriqueObject)(object)x).IsValidTypeRubriqueOC()).ToList();
        }


        /// <summary>
        /// Vérifie le numéro de sécurité sociale
        /// </summary>
        /// <param name="salarie"></param>
        public static bool CheckNumeroSecuriteSociale(ISalarie salarie)
        {
            // An employee flagged as NIA is accepted without any further check.
            if (salarie.IsNia)
            {
                return true;
            }
            else if (salarie.NoSS != null && salarie.NoSS.Length == 13)
            {
                // Either of these two 13-character values is accepted as it stands. Any other
                // 13-character number goes on to the checks below, where a length of 15 is
                // required.
                if (salarie.NoSS == "1999999999999" || salarie.NoSS == "2999999999999")
                {
                    return true;
                }
            }

            // The number and the key must both be filled in, and then the full number must be
            // exactly 15 characters long.
            if (String.IsNullOrEmpty(salarie.NoSSNumero) || String.IsNullOrEmpty(salarie.NoSSCle))
            {
                return false;
            }

            if (salarie.NoSS.Length != 15)
            {
                return false;
            }

            return true;
        }

    }
}
