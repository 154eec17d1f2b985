/*
 * Fills an edition object for the clarified payslip layout from this bulletin's own data: pay
 * period and payment dates, employee and establishment identity, header and comment texts held in
 * bulletin variables, monthly and year-to-date cumulative amounts, and leave counters. It then
 * builds the body (Corps) in a fixed order: gain and deduction rubriques closed by a "Total Brut"
 * line, then contribution rubriques grouped through LigneBulletinClarifieManager and closed by a
 * contributions total line. An optional fiscal withholding line and the other-information
 * rubriques come after that. Every body line takes the shared LineNumber counter, which is
 * incremented after each line and never reset at the start, so numbering continues from whatever
 * value it held on entry. The three helpers called at the end run before LineNumber is set back to
 * 0 and _numeroDePage to 1.
 */
using System;
using System.Linq;
using AlteTra.Velnefen.Main;
using AlteTra.Velnefen.Salaries;
using AlteTra.Velnefen.Validations;
using AlteTra.GenerationCOPLAT.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Outils;
using AlteTra.CalculsDADSU;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Bulletins
{
    /// <summary>
    /// Représentation du bulletin en objet métier.
    /// </summary>
    public sealed partial class BulletinObject : PaieObject, IBulletin
    {
        #region Méthodes privées

        /// <summary>
        /// Modélise le bulletin pour l'édition Clarifié
        /// </summary>
        private void InitialiseEditionClarifie(IEditionBulletin edition)
        {
            edition.IdBulletin = InstanceId;

            edition.FormatEditionConges = BulletinParametres.FormatCongesBulletin;
            edition.PeriodeDebut = DateDebut;
            edition.PeriodeFin = DateFin;
            edition.DatePaiement = DatePaiement;
            // When contributions apply to the current period, the recall range is the bounds of
            // the pay month held by MainManager. Otherwise it is the bulletin's own attachment
            // dates.
            edition.RappelDebut = CotisationPeriodeEnCours ? MainManager.DebutMoisPaie() : DateDebutRattachement;
            edition.RappelFin = CotisationPeriodeEnCours ? MainManager.FinMoisPaie() : DateFinRattachement;

            // SalariePoste and its parameters are dereferenced without a check. Further down, only
            // the collective agreement, the employee address, the establishment and its address
            // are tested for null.
            var salariePoste = SalariePoste;
            var salariePosteParametres = salariePoste.SalariePosteParametres;
            edition.SalarieModePaiement = salariePosteParametres.ModePaiement;

            edition.SalarieEmploi = salariePoste.Emploi;
            edition.SalarieDateAnciennete = salariePoste.DateAnciennete;
            edition.SalarieDateSortie = salariePoste.DateSortie;

            var salarieConventionCollective = salariePosteParametres.ConventionCollectivePrincipale;

            // With no principal collective agreement, SalarieConventionCollective keeps whatever
            // value the edition already had.
            if (salarieConventionCollective != null)
            {
                edition.SalarieConventionCollective = salarieConventionCollective.Libelle;
            }

            // The working-hours variable is copied only when it exists and has a value, and it is
            // converted to a number rather than to text. A missing variable or an empty value
            // leaves SalarieHoraire untouched.
            var bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.HoraireSalarie);
            if (bulletinVariable != null && bulletinVariable.Valeur != null)
            {
                edition.SalarieHoraire =
                    PaieVariantHelper.ValeurNumerique(bulletinVariable.Valeur);
            }

            // The same local is reused for each lookup by unique alias. A missing variable leaves
            // the edition field as it was, while a variable that exists with a null Valeur writes
            // null through the null-conditional AsString.
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.SalarieNiveau);
            if (bulletinVariable != null)
            {
                edition.SalarieNiveau = bulletinVariable.Valeur?.AsString;
            }
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.SalarieCoefficient);
            if (bulletinVariable != null)
            {
                edition.SalarieCoefficient = bulletinVariable.Valeur?.AsString;
            }
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.SalarieIndice);
            if (bulletinVariable != null)
            {
                edition.SalarieIndice = bulletinVariable.Valeur?.AsString;
            }
            // The four comment variables follow the same rule: they are copied as text only when
            // the variable is found on the bulletin.
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.CommentaireBulletin1);
            if (bulletinVariable != null)
            {
                edition.CommentaireBulletin1 = bulletinVariable.Valeur?.AsString;
            }
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.CommentaireBulletin2);
            if (bulletinVariable != null)
            {
                edition.CommentaireBulletin2 = bulletinVariable.Valeur?.AsString;
            }
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.CommentaireBulletin3);
            if (bulletinVariable != null)
            {
                edition.CommentaireBulletin3 = bulletinVariable.Valeur?.AsString;
            }
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.CommentaireBulletin4);
            if (bulletinVariable != null)
            {
                edition.CommentaireBulletin4 = bulletinVariable.Valeur?.AsString;
            }
            // The eight header labels EnteteBulletin1 to 8 are filled here, and their matching
            // values EnteteBulletinValeur1 to 8 are filled in the same way just below.
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletin1);
            if (bulletinVariable != null)
            {
                edition.EnteteBulletin1 = bulletinVariable.Valeur?.AsString;
            }
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletin2);
            if (bulletinVariable != null)
            {
                edition.EnteteBulletin2 = bulletinVariable.Valeur?.AsString;
            }
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletin3);
            if (bulletinVariable != null)
            {
                edition.EnteteBulletin3 = bulletinVariable.Valeur?.AsString;
            }
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletin4);
            if (bulletinVariable != null)
            {
                edition.EnteteBulletin4 = bulletinVariable.Valeur?.AsString;
            }
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletin5);
            if (bulletinVariable != null)
            {
                edition.EnteteBulletin5 = bulletinVariable.Valeur?.AsString;
            }
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletin6);
            if (bulletinVariable != null)
            {
                edition.EnteteBulletin6 = bulletinVariable.Valeur?.AsString;
            }
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletin7);
            if (bulletinVariable != null)
            {
                edition.EnteteBulletin7 = bulletinVariable.Valeur?.AsString;
            }
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletin8);
            if (bulletinVariable != null)
            {
                edition.EnteteBulletin8 = bulletinVariable.Valeur?.AsString;
            }
            // Each header value is looked up independently of its label, so a label can be set
            // while its value stays unset, and the reverse.
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletinValeur1);
            if (bulletinVariable != null)
            {
                edition.EnteteBulletinValeur1 = bulletinVariable.Valeur?.AsString;
            }
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletinValeur2);
            if (bulletinVariable != null)
            {
                edition.EnteteBulletinValeur2 = bulletinVariable.Valeur?.AsString;
            }
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletinValeur3);
            if (bulletinVariable != null)
            {
                edition.EnteteBulletinValeur3 = bulletinVariable.Valeur?.AsString;
            }
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletinValeur4);
            if (bulletinVariable != null)
            {
                edition.EnteteBulletinValeur4 = bulletinVariable.Valeur?.AsString;
            }
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletinValeur5);
            if (bulletinVariable != null)
            {
                edition.EnteteBulletinValeur5 = bulletinVariable.Valeur?.AsString;
            }
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletinValeur6);
            if (bulletinVariable != null)
            {
                edition.EnteteBulletinValeur6 = bulletinVariable.Valeur?.AsString;
            }
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletinValeur7);
            if (bulletinVariable != null)
            {
                edition.EnteteBulletinValeur7 = bulletinVariable.Valeur?.AsString;
            }
            bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.EnteteBulletinValeur8);
            if (bulletinVariable != null)
            {
                edition.EnteteBulletinValeur8 = bulletinVariable.Valeur?.AsString;
            }

            // The employee's address block is copied only when an address exists, and otherwise
            // every address field of the edition is left as it was.
            var salarie = salariePoste.Salarie;
            edition.SalarieNoSS = salarie.NoSS;
            edition.SalarieCode = salarie.Code;
            edition.SalarieCivilite = salarie.Civilite;
            edition.SalarieNom = salarie.Nom;
            edition.SalariePrenom = salarie.Prenom;
            if (salarie.Adresse != null)
            {
                var adresseSalarie = salarie.Adresse;
                edition.SalarieNumeroRue = adresseSalarie.Numero;
                edition.SalarieBisTer = adresseSalarie.BisTer;
                edition.SalarieAdresse = adresseSalarie.Adresse;
                edition.SalarieNumeroVoie = adresseSalarie.NumeroVoie;
                edition.SalarieComplement = adresseSalarie.Complement;
                edition.SalarieCodePostal = adresseSalarie.CodePostal;
                edition.SalarieBureauDistributeur = adresseSalarie.BureauDistributeur;
                edition.SalarieVille = adresseSalarie.Ville;
            }

            // The whole establishment block, including the social security affiliation, is skipped
            // when the post has no establishment.
            if (salariePoste.Etablissement != null)
            {
                var etablissement = salariePoste.Etablissement;
                edition.EtablissementRaisonSociale = etablissement.RaisonSociale;
                edition.EtablissementSIRET = etablissement.Siret;
                edition.EtablissementCodeAPE = etablissement.CodeAPE;
                var adresseEtablissement = etablissement.Adresse;
                if (adresseEtablissement != null)
                {
                    edition.EtablissementNumeroRue = adresseEtablissement.Numero;
                    edition.EtablissementBisTer = adresseEtablissement.BisTer;
                    edition.EtablissementAdresse = adresseEtablissement.Adresse;
                    edition.EtablissementNumeroVoie = adresseEtablissement.NumeroVoie;
                    edition.EtablissementComplement = adresseEtablissement.Complement;
                    edition.EtablissementCodePostal = adresseEtablissement.CodePostal;
                    edition.EtablissementBureauDistributeur = adresseEtablissement.BureauDistributeur;
                    edition.EtablissementVille = adresseEtablissement.Ville;
                }
                // The affiliation text joins the organisation code and the affiliation number with
                // " / ". For example, code "A1" with number "99" gives "A1 / 99". Organisme is
                // read without a null check once the association is found.
                var associationEtablissementOrganismeSocial = GetSecuriteSocialeSalarie(salariePoste);
                if (associationEtablissementOrganismeSocial != null)
                {
                    edition.EtablissementNoURSSAF = associationEtablissementOrganismeSocial.Organisme.Code + " / " +
                                                    associationEtablissementOrganismeSocial.NoAffiliation;
                }
            }

            // Current hours come from the bulletin. The yearly figure is the sum of the
            // worked-hours variable found by pay-month date search, and that sum includes this
            // bulletin passed as this.
            edition.Totalhtrav = HeuresTravaillees;
            edition.TotalhtravAnnuel = salariePoste.SommeAnnuelleVariable(RechercheDate.MoisPaie, this,
                                                    CstDonnees.Instance.Variable.HeuresTravaillees, false);
            edition.NetAPayer = NetAPayer;
            edition.Brut = Brut;
            // Each monthly amount is read through ValeurBulletinCumulSelonSens, so the cumul's
            // direction decides the sign, and it is then converted to an amount for this bulletin.
            // A cumul missing from the bulletin leaves the matching edition field unchanged.
            var cumulbulletin = GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.ChargesSalariales);
            if (cumulbulletin != null)
            {
                edition.Cotisal = PaieUbiquisHelper.ConvertToMontant(this,
                    BulletinCumulObject.ValeurBulletinCumulSelonSens(cumulbulletin));
            }
            cumulbulletin = GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.ChargesPatronales);
            if (cumulbulletin != null)
            {
                edition.Cotipat = PaieUbiquisHelper.ConvertToMontant(this,
                    BulletinCumulObject.ValeurBulletinCumulSelonSens(cumulbulletin));
            }
            cumulbulletin = GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.AvantagesNature);
            if (cumulbulletin != null)
            {
                edition.Avantur = PaieUbiquisHelper.ConvertToMontant(this,
                    BulletinCumulObject.ValeurBulletinCumulSelonSens(cumulbulletin));
            }
            cumulbulletin = GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.NetImposable);
            if (cumulbulletin != null)
            {
                edition.Netimpo = PaieUbiquisHelper.ConvertToMontant(this,
                    BulletinCumulObject.ValeurBulletinCumulSelonSens(cumulbulletin));
            }
            edition.Totalhs = HeuresSupplementaires;

            // Year-to-date totals use SommeAnnuelleCumul on the pay month with this bulletin
            // included. Unlike the monthly cumuls above, these are set even when the bulletin
            // holds no such cumul.
            edition.BrutAnnuel =
                PaieUbiquisHelper.ConvertToMontant(this,
                    salariePoste.SommeAnnuelleCumul(RechercheDate.MoisPaie, this, true, CstDonnees.Instance.Cumul.Brut));
            edition.CotisalAnnuel =
                PaieUbiquisHelper.ConvertToMontant(this,
                    salariePoste.SommeAnnuelleCumul(RechercheDate.MoisPaie, this, true,
                        CstDonnees.Instance.Cumul.ChargesSalariales));
            edition.CotipatAnnuel =
                PaieUbiquisHelper.ConvertToMontant(this,
                    salariePoste.SommeAnnuelleCumul(RechercheDate.MoisPaie, this, true,
                        CstDonnees.Instance.Cumul.ChargesPatronales));
            edition.NetimpoAnnuel =
                PaieUbiquisHelper.ConvertToMontant(this,
                    salariePoste.SommeAnnuelleCumul(RechercheDate.MoisPaie, this, true,
                        CstDonnees.Instance.Cumul.NetImposable));

            // The withholding-tax year total is filled only for the test-phase or active status.
            // Math.Abs makes the result positive whatever sign the cumul carries, so -150.00 is
            // shown as 150.00.
            if (EstStatutPasPhaseDeTestOuActif())
            {
                edition.CumulPas =
                    Math.Abs(
                        PaieUbiquisHelper.ConvertToMontant(this,
                            salariePoste.SommeAnnuelleCumul(RechercheDate.MoisPaie, this, true,
                                CstDonnees.Instance.Cumul.PasBulletin)));
            }
            // The leave counters are filled only for table formats. With the line format, paid
            // leave appears elsewhere, and none of these fields are set.
            if (edition.FormatEditionConges != FormatCongesBulletinEnum.Ligne)
            {
                edition.CPAcquisAnneeEnCours = CPAcquisAnneeEnCours;
                edition.CPAcquisAnneePrecedente = CPAcquisAnneePrecedente;
                edition.CPPrisAnneeEnCours = CPPrisAnneeEnCours;
                edition.CPPrisAnneePrecedente = CPPrisAnneePrecedente;
                edition.CPResteAnneeEnCours = CPResteAnneeEnCours;
                edition.CPResteAnneePrecedente = CPResteAnneePrecedente;
                // RTT figures go to the Tableau3 and Tableau5 families, and RC figures go to the
                // Tableau3Bis and Tableau5 families below. A Tableau5 or Tableau5Extended format
                // therefore receives both, and Tableau3 receives RTT but not RC.
                if (edition.FormatEditionConges == FormatCongesBulletinEnum.Tableau3 ||
                    edition.FormatEditionConges == FormatCongesBulletinEnum.Tableau3Extended||
                    edition.FormatEditionConges == FormatCongesBulletinEnum.Tableau5 ||
                    edition.FormatEditionConges == FormatCongesBulletinEnum.Tableau5Extended)
                {
                    edition.RTTAcquis = RTTAcquisAnneeEnCours;
                    edition.RTTPris = RTTPrisAnneeEnCours;
                    edition.RTTReste = RTTResteAnneeEnCours;
                }
                if (edition.FormatEditionConges == FormatCongesBulletinEnum.Tableau3Bis ||
                    edition.FormatEditionConges == FormatCongesBulletinEnum.Tableau3BisExtended ||
                    edition.FormatEditionConges == FormatCongesBulletinEnum.Tableau5 ||
                    edition.FormatEditionConges == FormatCongesBulletinEnum.Tableau5Extended)
                {
                    edition.RCAcquis = RCAcquisAnneeEnCours;
                    edition.RCPris = RCPrisAnneeEnCours;
                    edition.RCReste = RCResteAnneeEnCours;
                }

                // Only the first real counter linked to the paid-leave parameter counter is used.
                // If the parameter counter or the linked counter is missing, the lifted comparison
                // with 12 is false and the previous-years line stays hidden.
                var compteurParametreCP = MainManager.PlanPaieManager.GetCompteurBySK(CstDonnees.Instance.Compteur.CongesPayes);
                var compteurCP = compteurParametreCP?.ChercheCompteursReelsLies(TypeProfilEnum.Aucun, TousProfilsEnum.Non)
                    .FirstOrDefault();
                // The previous-years leave line is shown only when the leave-taking duration is
                // over 12. A value of 12 keeps it hidden, and 13 shows it.
                if (compteurCP?.DureeDePrise > 12)
                {
                    edition.LigneCongesAnterieursVisible = true;
                    edition.CongesAnterieursAcquis = CongesAnterieursAcquis;
                    edition.CongesAnterieursPris = CongesAnterieursPris;
                    edition.CongesAnterieursReste = CongesAnterieursReste;
                }
            }

            // These accumulators are reused by every section below. They are reset before the
            // contributions section but not before the other-information section.
            var totalGain = 0.0m;
            var totalRetenue = 0.0m;
            var totalPartSalariale = 0.0m;
            var totalPartPatronale = 0.0m;

            // The gain and deduction rubriques are taken in their Ordre sort. A rubrique is shown
            // when it has a non-zero gain or deduction, or when its rubrique forces display, so a
            // forced line can show zero amounts.
            foreach (var bulletinRubrique in BulletinRubriques.SortedBy(CstBulletinRubrique.Ordre)
                .Where(x => x.Rubrique.TypeRubrique == TypeRubriqueEnum.CalculGainRetenue))
            {
                if ((bulletinRubrique.MontantGain != 0.0m) || (bulletinRubrique.MontantRetenue != 0.0m) ||
                    bulletinRubrique.Rubrique.ForceAffichage)
                {
                    // CreateObject appends a new line, and every following assignment goes to
                    // LastElement. Adding another line before these fields are set would therefore
                    // write them onto the wrong line.
                    edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this, MainManager));

                    edition.Corps.LastElement.IdBulletin = InstanceId;

                    edition.Corps.LastElement.Code = bulletinRubrique.Rubrique.Code;
                    edition.Corps.LastElement.Libelle = bulletinRubrique.Libelle;
                    edition.Corps.LastElement.Base = bulletinRubrique.Base;
                    edition.Corps.LastElement.TauxSalarial = bulletinRubrique.TauxSalarial;

                    edition.Corps.LastElement.GainSalarial = bulletinRubrique.MontantGain;
                    edition.Corps.LastElement.RetenueSalarial = bulletinRubrique.MontantRetenue;
                    edition.Corps.LastElement.PartSalariale = bulletinRubrique.PartSalariale;
                    edition.Corps.LastElement.PartPatronale = bulletinRubrique.PartPatronale;
                    edition.Corps.LastElement.ForceAffichage = bulletinRubrique.Rubrique.ForceAffichage;
                    // Each line takes the current counter value before it is incremented, so lines
                    // are numbered consecutively across all sections and across the helpers called
                    // at the end.
                    edition.Corps.LastElement.NumeroLigne = LineNumber;
                    LineNumber++;

                    totalGain += bulletinRubrique.MontantGain;
                    totalRetenue += bulletinRubrique.MontantRetenue;
                    totalPartSalariale += bulletinRubrique.PartSalariale;
                    totalPartPatronale += bulletinRubrique.PartPatronale;
                }
            }

            // Gains and deductions are netted so that only one column carries the difference. For
            // example, gain 2000 and deduction 150 give gain 1850 and deduction 0, gain 100 and
            // deduction 300 give gain 0 and deduction 200, and equal amounts give 0 in both.
            if (totalGain >= totalRetenue)
            {
                totalGain -= totalRetenue;
                totalRetenue = 0.0m;
            }
            else
            {
                totalRetenue -= totalGain;
                totalGain = 0.0m;
            }

            // This line has only a number, so it prints as a blank separator before the gross
            // total. Another blank line follows that total.
            edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this, MainManager));
            edition.Corps.LastElement.NumeroLigne = LineNumber;
            LineNumber++;

            edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this, MainManager));

            edition.Corps.LastElement.IdBulletin = InstanceId;

            edition.Corps.LastElement.Code = "";
            edition.Corps.LastElement.Libelle = "          Total Brut";
            edition.Corps.LastElement.GainSalarial = totalGain;
            edition.Corps.LastElement.RetenueSalarial = totalRetenue;
            edition.Corps.LastElement.PartSalariale = totalPartSalariale;
            edition.Corps.LastElement.PartPatronale = totalPartPatronale;
            edition.Corps.LastElement.NumeroLigne = LineNumber;
            LineNumber++;

            edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this, MainManager));
            edition.Corps.LastElement.NumeroLigne = LineNumber;
            LineNumber++;

            // The totals start again from zero so that the contributions total does not include
            // the gross section.
            totalGain = 0.0m;
            totalRetenue = 0.0m;
            totalPartSalariale = 0.0m;
            totalPartPatronale = 0.0m;
            // The grouping manager is built from the conventional status read through
            // salarie.SalariePoste, not through the local salariePoste. It collects the
            // contribution rubriques and returns them as display lines.
            var managerLigneBulletinClarifie = new LigneBulletinClarifieManager(salarie.SalariePoste.StatutConventionnel);
            foreach (var bulletinRubrique in BulletinRubriques.SortedBy(CstBulletinRubrique.Ordre).Where(x => x.Rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation))
            {
                // Contribution rubriques are kept when any of gain, deduction, employee amount or
                // employer amount is non-zero, so a line with an employer share only still
                // appears. ForceAffichage is not checked in this section.
                if ((bulletinRubrique.MontantGain != 0.0m) || (bulletinRubrique.MontantRetenue != 0.0m) || bulletinRubrique.MontantSalarial != 0.0m || bulletinRubrique.MontantPatronal != 0.0m)
                {
                    managerLigneBulletinClarifie.AddLigne(bulletinRubrique);
                    totalGain += bulletinRubrique.MontantGain;
                    totalRetenue += bulletinRubrique.MontantRetenue;
                    totalPartSalariale += bulletinRubrique.PartSalariale;
                    totalPartPatronale += bulletinRubrique.PartPatronale;
                }
            }
            // The grouped lines from GetLignes come first, followed by the rubriques that have no
            // sub-risk. Both sets copy TypeLigne so the layout can tell the kinds of line apart.
            // Gain and deduction columns are not filled on these lines.
            var lignes = managerLigneBulletinClarifie.GetLignes();
            foreach (var ligne in lignes)
            {
                edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this, MainManager));

                edition.Corps.LastElement.IdBulletin = InstanceId;

                edition.Corps.LastElement.Code = ligne.Code;
                edition.Corps.LastElement.Libelle = ligne.Libelle;
                edition.Corps.LastElement.Base = ligne.Base;
                edition.Corps.LastElement.TauxSalarial = ligne.TauxSalarial;
                edition.Corps.LastElement.PartSalariale = ligne.PartSalariale;
                edition.Corps.LastElement.TauxPatronal = ligne.TauxPatronal;
                edition.Corps.LastElement.PartPatronale = ligne.PartPatronale;
                edition.Corps.LastElement.TypeLigneEnum = ligne.TypeLigne;

                edition.Corps.LastElement.NumeroLigne = LineNumber;
                LineNumber++;
            }
            var lignesRubriqueWithNoSousRisque = managerLigneBulletinClarifie.GetLignesRubriqueWithNoSousRisque();
            foreach (var ligne in lignesRubriqueWithNoSousRisque)
            {
                edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this, MainManager));

                edition.Corps.LastElement.IdBulletin = InstanceId;

                edition.Corps.LastElement.Code = ligne.Code;
                edition.Corps.LastElement.Libelle = ligne.Libelle;
                edition.Corps.LastElement.Base = ligne.Base;
                edition.Corps.LastElement.TauxSalarial = ligne.TauxSalarial;
                edition.Corps.LastElement.PartSalariale = ligne.PartSalariale;
                edition.Corps.LastElement.TauxPatronal = ligne.TauxPatronal;
                edition.Corps.LastElement.PartPatronale = ligne.PartPatronale;
                edition.Corps.LastElement.TypeLigneEnum = ligne.TypeLigne;

                edition.Corps.LastElement.NumeroLigne = LineNumber;
                LineNumber++;
            }

            // The same netting as for the gross total: only the larger of gain and deduction keeps
            // the difference, and the other is set to zero.
            if (totalGain >= totalRetenue)
            {
                totalGain -= totalRetenue;
                totalRetenue = 0.0m;
            }
            else
            {
                totalRetenue -= totalGain;
                totalGain = 0.0m;
            }
            edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this, MainManager));
            edition.Corps.LastElement.NumeroLigne = LineNumber;
            LineNumber++;

            edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this, MainManager));

            edition.Corps.LastElement.IdBulletin = InstanceId;

            edition.Corps.LastElement.Code = "";
            edition.Corps.LastElement.Libelle = "          Total des cotisations et contributions sociales";
            edition.Corps.LastElement.GainSalarial = totalGain;
            edition.Corps.LastElement.RetenueSalarial = totalRetenue;
            edition.Corps.LastElement.PartSalariale = totalPartSalariale;
            edition.Corps.LastElement.PartPatronale = totalPartPatronale;

            edition.Corps.LastElement.NumeroLigne = LineNumber;
            LineNumber++;

            // When the pay is offset, a fiscal withholding line is added only if the total fiscal
            // charges cumul exists and is non-zero. Its raw Valeur, without the direction
            // adjustment used above, goes into the employer-share column, and the line is typed
            // TotalNetAPayer.
            if (BulletinParametres.DecalagePaie)
            {
                var cumul = GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.TotalChargesFiscales);
                if (cumul != null && cumul.Valeur != 0.0m)
                {
                    edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this, MainManager));
                    edition.Corps.LastElement.IdBulletin = InstanceId;
                    edition.Corps.LastElement.Code = string.Empty;
                    edition.Corps.LastElement.Libelle = BulletinsBaseStrings.MontantDesRetenuesFiscales;
                    edition.Corps.LastElement.TypeLigneEnum = TypeLigneBulletinClarifieEnum.TotalNetAPayer;
                    edition.Corps.LastElement.PartPatronale = cumul.Valeur;
                    edition.Corps.LastElement.NumeroLigne = LineNumber;
                    LineNumber++;
                }
            }

            // A blank numbered separator comes before the other-information rubriques.
            edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this, MainManager));
            edition.Corps.LastElement.NumeroLigne = LineNumber;
            LineNumber++;

            // Other-information rubriques use the same display rule as the gross section: a
            // non-zero gain or deduction, or forced display. The employer share is not copied onto
            // these lines.
            foreach (var bulletinRubrique in BulletinRubriques.SortedBy(CstBulletinRubrique.Ordre).Where(x => x.Rubrique.TypeRubrique == TypeRubriqueEnum.AutresInformations))
            {
                if ((bulletinRubrique.MontantGain != 0.0m) || (bulletinRubrique.MontantRetenue != 0.0m) || bulletinRubrique.Rubrique.ForceAffichage)
                {
                    edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this, MainManager));

                    edition.Corps.LastElement.IdBulletin = InstanceId;

                    edition.Corps.LastElement.Code = bulletinRubrique.Rubrique.Code;
                    edition.Corps.LastElement.Libelle = bulletinRubrique.Libelle;
                    edition.Corps.LastElement.Base = bulletinRubrique.Base;
                    edition.Corps.LastElement.TauxSalarial = bulletinRubrique.TauxSalarial;

                    edition.Corps.LastElement.GainSalarial = bulletinRubrique.MontantGain;
                    edition.Corps.LastElement.RetenueSalarial = bulletinRubrique.MontantRetenue;
                    edition.Corps.LastElement.PartSalariale = bulletinRubrique.PartSalariale;
                    edition.Corps.LastElement.ForceAffichage = bulletinRubrique.Rubrique.ForceAffichage;
                    edition.Corps.LastElement.NumeroLigne = LineNumber;
                    LineNumber++;

                    totalGain += bulletinRubrique.MontantGain;
                    totalRetenue += bulletinRubrique.MontantRetenue;
                    totalPartSalariale += bulletinRubrique.PartSalariale;
                    totalPartPatronale += bulletinRubrique.PartPatronale;
                }
            }

            // The withholding-tax lines use the same status test as CumulPas above.
            if (EstStatutPasPhaseDeTestOuActif())
            {
                InitialiseRubriquePas(edition);
            }

            // The relief total and the payment total are added after all body sections, so they
            // see LineNumber as the body left it.
            InitialiserTotalAllegement(edition);

            InitiliserTotalVersement(edition);

            _numeroDePage = 1;
            LineNumber = 0;
        }
        #endregion
    }
}
