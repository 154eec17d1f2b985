/*
 * Builds the data behind the two DADS-U synthesis reports rendered through a LocalReport, in one
 * of two shapes chosen by the edition type: a list of per-employee summaries, or a single company
 * object holding establishments, employee activity rows, IRCANTEC and provident institutions,
 * declared fees and user-chosen extra columns. The constructor runs InitDonneesEdition, which
 * walks the declaration's group tree through EditionCallback and sends employee, establishment and
 * fee groups to the loaders. It then computes totals, and InitEnvironnementEdition binds the main
 * data source and the parameters. The nested classes are the flat rows the report definitions bind
 * to, and the extra columns are capped at ten fixed Col properties. During rendering,
 * SubReportProcessing gives each subreport its lists, keyed by matricule or company index, and
 * frees the lists it served on the previous call.
 */
using System;
using System.Collections.Generic;
using System.Globalization; //permet d'utiliser les formats de date
using Microsoft.Reporting.WinForms;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using static AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSUPaie;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.CalculsDADSU.Cahier;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    /// <summary>
    /// Helper pour l'édition de synthèse DADSU
    /// </summary>
    public class EditionSyntheseDADSU : EditionInReportViewer
    {
        #region Classes pour Edition Synthese DADSU

        /// <summary>
        /// Pairs an establishment NIC with its company name. The employee edition records one pair
        /// per establishment group it reads and uses them to turn the NIC of an employee's last
        /// period into a name.
        /// </summary>
        public class CorrespondanceEtablissementNicRaisonSociale
        {
            public string Nic { get; set; }
            public string RaisonSociale { get; set; }
            public CorrespondanceEtablissementNicRaisonSociale() { }
        }

        /// <summary>
        /// One row of the employee edition. The constructor reads the employee's whole group tree
        /// at once, so every property is final when construction ends; the main report binds to the
        /// scalar properties and the subreports bind to the two period lists.
        /// </summary>
        public class DADSU_EditionSynthese_Salarie
        {
            /// <summary>
            /// The order of steps matters: the lists and the version are set first because the walk
            /// adds to the lists and compares every code against that version, and the title pass
            /// and the placeholders must run after the walk because they only fill what it left
            /// empty.
            /// </summary>
            public DADSU_EditionSynthese_Salarie(DADSUPaieManager dadsuPaieManager, FSalarie salarie, RubriqueGroupe groupeSalarie, IDADSU dadsu, SyntheseDadsuParametres parametresSynthese)
            {
                ListePeriodesDeclarees = new List<DADSU_EditionSynthese_PeriodeDeclaree>();
                ListePeriodesNonActivite = new List<DADSU_EditionSynthese_PeriodeNonActivite>();
                // Every rubrique match below calls SxxConstantes.GetCodeRubrique with this
                // version, so the same walk works for each cahier norm as long as the version is
                // assigned before BoucleRubriquesSalarie.
                VersionDadsuCahier = dadsuPaieManager.Dadsu.Version;

                // Identity fields are copied straight from the payroll employee, not read from the
                // declaration tree, so they appear even when the employee group holds no matching
                // items.
                NomFamille = salarie.Nom;
                Prenom = salarie.Prenom;
                NomUsageOuMarital = salarie.NomUsage;
                Matricule = salarie.Code;
                // The birth date stays null when the helper returns no date for the stored text.
                DateDeNaissance = DADSUDateHelper.StringToNullableDateTime(salarie.DateNaissance);
                NoSecu = salarie.NoSS;
                LieuNaissance = salarie.CommuneNaissance;

                // Fills the periods, address, contract, retirement and institution fields from the
                // employee's group tree in one depth-first pass.
                BoucleRubriquesSalarie(groupeSalarie, parametresSynthese);

                // Periods that never met a requested rubrique still have empty titles, and this
                // pass gives every period the same headers: with two requested rubriques, each
                // period gets TitreCol1 and TitreCol2 even if one period had no value for the
                // second.
                foreach (DADSU_EditionSynthese_PeriodeDeclaree periodeDeclaree in ListePeriodesDeclarees)
                {
                    UpdateTitreSiManquant(periodeDeclaree, parametresSynthese);
                }

                // Agirc takes the first retirement code and Arrco a later one, so both being empty
                // means no retirement code was read at all, and the message then goes in Agirc.
                if (string.IsNullOrEmpty(Agirc) && string.IsNullOrEmpty(Arrco))
                {
                    Agirc = "Aucun organisme déclaré";
                }
                // Ircantec is read independently of the other two, so it gets its own placeholder
                // when no code was found.
                if (string.IsNullOrEmpty(Ircantec))
                {
                    Ircantec = "Aucun organisme déclaré";
                }
            }

            /// <summary>
            /// Distinct provident institution labels in reading order, filled during the activity
            /// walk; the Institution property joins them for display.
            /// </summary>
            private readonly List<string> _institutions = new List<string>();

            /// <summary>
            /// Reads the value of the given code from the descendants of the employee's group as
            /// text, in display mode. dadsu.Message must be a MessageDADSU_Cahier, or the cast
            /// throws InvalidCastException.
            /// </summary>
            private string GetRubriqueSalarie(FSalarie salarie, IDADSU dadsu, string codeRubrique)
            {
                return salarie.Groupe.Dadsu.FindValeurDonneeDescendant_AsString_ImportV08R10(salarie.Groupe, codeRubrique, (MessageDADSU_Cahier)dadsu.Message, salarie.Groupe, SxxBase.Action.AffichageOuLecture);

            }

            /// <summary>
            /// Reads one activity group and its nested groups into periodeEnCours. Dates are
            /// assigned, amounts are added, and contract and retirement labels go to employee-level
            /// properties. So when periods are merged, several activity groups add into one set of
            /// totals while the labels of the last group read win. Every data item, matched or not,
            /// is then offered to the requested extra columns.
            /// </summary>
            private void BoucleRubriquesActivite(RubriqueGroupe groupe, DADSU_EditionSynthese_PeriodeDeclaree periodeEnCours, SyntheseDadsuParametres parametresSynthese)
            {
                foreach (RubriqueBase enfantMessage in groupe.EnfantsMessageEnCoursEvaluation)
                {
                    RubriqueDonnee rubriqueDonnee = enfantMessage as RubriqueDonnee;
                    if (rubriqueDonnee == null)
                    {
                        // Any child that is not a data item is taken as a group and walked with
                        // the same period, so items nested at any depth count toward it.
                        RubriqueGroupe sousGroupe = enfantMessage as RubriqueGroupe;
                        BoucleRubriquesActivite(sousGroupe, periodeEnCours, parametresSynthese);
                        continue;
                    }

                    if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_DateDebutPeriode))
                    {
                        // With detail on, each activity group has its own period and takes its own
                        // start date. With detail off the period is shared and only the first
                        // start date is kept, since DateTime.MinValue is the unset value. End
                        // dates are always overwritten, so a group from day A to B followed by one
                        // from C to D gives a merged period from A to D.
                        if (parametresSynthese.DetailPeriodesActivites || periodeEnCours.DebutPeriode == DateTime.MinValue)
                        {
                            periodeEnCours.DebutPeriode = DADSUDateHelper.StringToNullableDateTime(rubriqueDonnee.Valeur).Value;
                        }
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_DateFinPeriode))
                    {
                        periodeEnCours.FinPeriode = DADSUDateHelper.StringToNullableDateTime(rubriqueDonnee.Valeur).Value;
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_NicEtablissementSalarie))
                    {
                        // The NIC is overwritten by each group, so a merged period carries the NIC
                        // of the last activity group read; MajDernierEtablissementSalarie later
                        // uses it.
                        periodeEnCours.NICEtablissement = rubriqueDonnee.Valeur;
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_TotalHeuresPayees))
                    {
                        // Empty values are skipped rather than converted, and hours add across
                        // merged groups: 151.67 hours and then 100 hours give 251.67.
                        if (!string.IsNullOrEmpty(rubriqueDonnee.Valeur))
                        {
                            periodeEnCours.HeuresTravaillees += rubriqueDonnee.StringToDecimal(rubriqueDonnee.Valeur).Value;
                        }
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_BaseBruteSS))
                    {
                        // Same rule as the hours: empty values are skipped and the rest are summed
                        // into the period.
                        if (!string.IsNullOrEmpty(rubriqueDonnee.Valeur))
                        {
                            periodeEnCours.BaseSecu += rubriqueDonnee.StringToDecimal(rubriqueDonnee.Valeur).Value;
                        }
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_RevenuActiviteNetImposable))
                    {
                        // The taxable net amount is summed in the same way, so a merged period
                        // shows the total over all its activity groups.
                        if (!string.IsNullOrEmpty(rubriqueDonnee.Valeur))
                        {
                            periodeEnCours.NetImposable += rubriqueDonnee.StringToDecimal(rubriqueDonnee.Valeur).Value;
                        }
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_RemunerationMontantBrutExonere))
                    {
                        if (!string.IsNullOrEmpty(rubriqueDonnee.Valeur))
                        {
                            // The nature code of the group holding the item selects which of the
                            // five exemption totals gets the amount. An item under any other
                            // nature code adds to none of them, although it still reaches the
                            // extra columns below.
                            if (rubriqueDonnee.GetCodeNatureGroupe() == "01")
                            {
                                periodeEnCours.ExoTEPA_HS += rubriqueDonnee.StringToDecimal(rubriqueDonnee.Valeur).Value;
                            }
                            else if (rubriqueDonnee.GetCodeNatureGroupe() == "02")
                            {
                                periodeEnCours.ExoTEPA_HC += rubriqueDonnee.StringToDecimal(rubriqueDonnee.Valeur).Value;
                            }
                            else if (rubriqueDonnee.GetCodeNatureGroupe() == "03")
                            {
                                periodeEnCours.ExoTEPA_Forfait += rubriqueDonnee.StringToDecimal(rubriqueDonnee.Valeur).Value;
                            }
                            else if (rubriqueDonnee.GetCodeNatureGroupe() == "04")
                            {
                                periodeEnCours.ExoTEPA_RTT += rubriqueDonnee.StringToDecimal(rubriqueDonnee.Valeur).Value;
                            }
                            else if (rubriqueDonnee.GetCodeNatureGroupe() == "05")
                            {
                                periodeEnCours.ExoTEPA_RC += rubriqueDonnee.StringToDecimal(rubriqueDonnee.Valeur).Value;
                            }
                        }
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_MontantReductionCotisationSalariale))
                    {
                        if (!string.IsNullOrEmpty(rubriqueDonnee.Valeur))
                        {
                            // The salary contribution reduction has no nature split, so every
                            // non-empty value adds to the one total.
                            periodeEnCours.ExoTEPA_Reduction += rubriqueDonnee.StringToDecimal(rubriqueDonnee.Valeur).Value;
                        }
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_NatureEmploi))
                    {
                        // The job and contract fields belong to the employee, not to the period,
                        // so the last activity group read sets them for the whole employee even
                        // when periods are shown in detail.
                        NatureEmploi = rubriqueDonnee.Valeur;
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_CodeNatureContratTravail))
                    {
                        NatureContrat = rubriqueDonnee.LibelleTable;
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_StatutAgircArrco))
                    {
                        StatutCategoriel = rubriqueDonnee.LibelleTable;
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_ModaliteTravail))
                    {
                        Modalite = rubriqueDonnee.LibelleTable;
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_DureeTravailContractuelle))
                    {
                        // The contractual working time keeps the raw item value, while the
                        // contract nature, status and modality above use LibelleTable.
                        Horaire = rubriqueDonnee.Valeur;
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_CodeAgircArrco))
                    {
                        // The first retirement code goes to Agirc and every later one overwrites
                        // Arrco, so with three codes Agirc holds the first and Arrco the third.
                        if (String.IsNullOrEmpty(Agirc))
                        {
                            Agirc = rubriqueDonnee.LibelleTable;
                        }
                        else
                        {
                            Arrco = rubriqueDonnee.LibelleTable;
                        }

                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_CodeIRCANTEC))
                    {
                        // Each IRCANTEC code replaces the previous one, so only the last one read
                        // is shown.
                        Ircantec = rubriqueDonnee.LibelleTable;
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_CodeOrganismePrevoyance))
                    {
                        string institution = rubriqueDonnee.LibelleTable;
                        // Contains keeps each institution once even when several activity groups
                        // declare the same one.
                        if (!_institutions.Contains(institution))
                        {
                            _institutions.Add(institution);
                        }

                    }

                    //On met à jour la liste des montants en fonction des rub. demandées 
                    MajTitreEtValeursDeLaPeriode(parametresSynthese, rubriqueDonnee, periodeEnCours);
                }
            }

            /// <summary>
            /// Same walk as for activity, applied to a non-activity group. The reason code and
            /// label are assigned, the start date is kept once unless detail is on for non-activity
            /// periods, and the end date is always overwritten; no extra columns are touched here.
            /// </summary>
            private void BoucleRubriquesInactivite(RubriqueGroupe groupe, DADSU_EditionSynthese_PeriodeNonActivite periodeEnCours, SyntheseDadsuParametres parametresSynthese)
            {
                foreach (RubriqueBase enfantMessage in groupe.EnfantsMessageEnCoursEvaluation)
                {
                    RubriqueDonnee rubriqueDonnee = enfantMessage as RubriqueDonnee;
                    if (rubriqueDonnee == null)
                    {
                        RubriqueGroupe sousGroupe = enfantMessage as RubriqueGroupe;
                        BoucleRubriquesInactivite(sousGroupe, periodeEnCours, parametresSynthese);
                        continue;
                    }

                    // In a merged non-activity period, the last reason read replaces the earlier
                    // ones while the dates span from the first start to the last end.
                    if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeInactivite_CodeMotif))
                    {
                        periodeEnCours.CodeMotif = rubriqueDonnee.Valeur;
                        periodeEnCours.LibelleMotif = rubriqueDonnee.LibelleTable;
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeInactivite_DebutPeriode))
                    {
                        if (parametresSynthese.DetailPeriodesActivitesNA || periodeEnCours.DebutPeriode == DateTime.MinValue)
                        {
                            periodeEnCours.DebutPeriode = DADSUDateHelper.StringToNullableDateTime(rubriqueDonnee.Valeur).Value;
                        }
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeInactivite_FinPeriode))
                    {
                        periodeEnCours.FinPeriode = DADSUDateHelper.StringToNullableDateTime(rubriqueDonnee.Valeur).Value;
                    }
                }
            }

            /// <summary>
            /// Returns the requested rubrique at the given position, or null when the list is
            /// missing or too short. This lets UpdateTitreSiManquant probe all ten columns without
            /// its own range checks.
            /// </summary>
            private SxxBase GetRubriqueByIndex(SyntheseDadsuParametres parametresSynthese, int index)
            {
                if (parametresSynthese.AutresRubriques != null)
                {
                    if (index < parametresSynthese.AutresRubriques.Count)
                    {
                        return parametresSynthese.AutresRubriques[index];
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }

            // Vérifie si la rubrique demandé (parametresSynthese.AutresRubriques) est lue en cours 
            // Donne sa position dans la liste des rubriques demandé (indexCol)
            private SxxBase EstRubriqueDemandee(string numero, SyntheseDadsuParametres parametresSynthese, ref int indexCol)
            {
                // AutresRubriques must not be null whenever ImprimeAutresRubriques is set, since a
                // foreach over null throws NullReferenceException.
                foreach (SxxBase rub in parametresSynthese.AutresRubriques)
                {
                    // IndexOf returns the first position of the rubrique, so a code requested
                    // twice always maps to its first column.
                    indexCol = parametresSynthese.AutresRubriques.IndexOf(rub);
                    // Matches at position ten or beyond are ignored: a rubrique requested eleventh
                    // never prints, and null is returned.
                    if (rub.Numero == numero && indexCol < _maxColonnes)
                    {
                        return rub;
                    }
                }
                return null;
            }
            /// <summary>
            /// The column header is the rubrique number when AvecNumeroRubrique is set and its name
            /// otherwise; UpdateTitreSiManquant applies the same rule inline.
            /// </summary>
            private string GetTitre(SxxBase rub, bool imprimerNumero)
            {
                if (imprimerNumero)
                {
                    return rub.Numero;
                }
                else
                {
                    return rub.Nom;
                }
            }

            /// <summary>
            /// Maps column index 0 to 9 onto the fixed TitreColN and ValeurColN pairs. The title is
            /// reassigned on each call and the value is added, so two items of the same requested
            /// rubrique in one period are summed: 100 and 50 in column 0 give ValeurCol1 = 150.
            /// Indexes of ten or more change nothing.
            /// </summary>
            private void UpdatePeriode(SyntheseDadsuParametres parametresSynthese, SxxBase rub, decimal valeur, int index, DADSU_EditionSynthese_PeriodeDeclaree periode)
            {
                if (index < _maxColonnes)
                {
                    switch (index)
                    {
                        case 0:
                            periode.TitreCol1 = GetTitre(rub, parametresSynthese.AvecNumeroRubrique);
                            periode.ValeurCol1 += valeur;
                            break;
                        case 1:
                            periode.TitreCol2 = GetTitre(rub, parametresSynthese.AvecNumeroRubrique);
                            periode.ValeurCol2 += valeur;
                            break;
                        case 2:
                            periode.TitreCol3 = GetTitre(rub, parametresSynthese.AvecNumeroRubrique);
                            periode.ValeurCol3 += valeur;
                            break;
                        case 3:
                            periode.TitreCol4 = GetTitre(rub, parametresSynthese.AvecNumeroRubrique);
                            periode.ValeurCol4 += valeur;
                            break;
                        case 4:
                            periode.TitreCol5 = GetTitre(rub, parametresSynthese.AvecNumeroRubrique);
                            periode.ValeurCol5 += valeur;
                            break;
                        case 5:
                            periode.TitreCol6 = GetTitre(rub, parametresSynthese.AvecNumeroRubrique);
                            periode.ValeurCol6 += valeur;
                            break;
                        case 6:
                            periode.TitreCol7 = GetTitre(rub, parametresSynthese.AvecNumeroRubrique);
                            periode.ValeurCol7 += valeur;
                            break;
                        case 7:
                            periode.TitreCol8 = GetTitre(rub, parametresSynthese.AvecNumeroRubrique);
                            periode.ValeurCol8 += valeur;
                            break;
                        case 8:
                            periode.TitreCol9 = GetTitre(rub, parametresSynthese.AvecNumeroRubrique);
                            periode.ValeurCol9 += valeur;
                            break;
                        case 9:
                            periode.TitreCol10 = GetTitre(rub, parametresSynthese.AvecNumeroRubrique);
                            periode.ValeurCol10 += valeur;
                            break;
                    }
                }
            }

            /// <summary>
            /// Adds a data item to its requested column when extra rubriques are printed. A value
            /// that does not convert, or converts to zero, adds 0 but still sets the column title,
            /// so the header appears even for a non-numeric item.
            /// </summary>
            private void MajTitreEtValeursDeLaPeriode(SyntheseDadsuParametres parametresSynthese, RubriqueDonnee donnee, DADSU_EditionSynthese_PeriodeDeclaree periodeDeclareeEnCours)
            {
                if (parametresSynthese.ImprimeAutresRubriques)
                {
                    int indexCol = 0;
                    // indexCol is only meaningful when a rubrique is returned; the 0 it starts
                    // with is overwritten by the search.
                    SxxBase rubDemandee = EstRubriqueDemandee(donnee.Numero, parametresSynthese, ref indexCol);
                    if (rubDemandee != null)
                    {
                        decimal? montant = donnee.StringToDecimal(donnee.Valeur);
                        this.UpdatePeriode(parametresSynthese,
                            rubDemandee,
                            montant.HasValue && montant.Value != 0 ? montant.Value : 0,
                            indexCol,
                            periodeDeclareeEnCours);
                    }
                }
            }

            /// <summary>
            /// Walks the employee group. Activity and non-activity groups become periods, other
            /// groups are walked recursively, and address items fill the address fields. The
            /// current periods are locals, so each recursive call starts without one: with detail
            /// off, activity groups under the same parent share a period, but groups under
            /// different nested parents get separate periods.
            /// </summary>
            private void BoucleRubriquesSalarie(RubriqueGroupe groupe, SyntheseDadsuParametres parametresSynthese)
            {
                DADSU_EditionSynthese_PeriodeDeclaree periodeDeclareeEnCours = null;
                DADSU_EditionSynthese_PeriodeNonActivite periodeNonActiviteEnCours = null;

                foreach (RubriqueBase enfantMessage in groupe.EnfantsMessageEnCoursEvaluation)
                {
                    RubriqueDonnee rubriqueDonnee = enfantMessage as RubriqueDonnee;
                    if (rubriqueDonnee == null)
                    {
                        RubriqueGroupe sousGroupe = enfantMessage as RubriqueGroupe;

                        // The activity group number is resolved for the declaration's version,
                        // like every other code compared here.
                        if (sousGroupe.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Groupe_SalarieActivite))
                        {
                            // A new period is created for each activity group when detail is on.
                            // Otherwise only the first activity group at this level creates one,
                            // and later groups add into it.
                            if (parametresSynthese.DetailPeriodesActivites || periodeDeclareeEnCours == null)
                            {
                                periodeDeclareeEnCours = new DADSU_EditionSynthese_PeriodeDeclaree();
                                ListePeriodesDeclarees.Add(periodeDeclareeEnCours);
                            }
                            BoucleRubriquesActivite(sousGroupe, periodeDeclareeEnCours, parametresSynthese);

                        }
                        else if (sousGroupe.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Groupe_SalarieInactivite))
                        {
                            // Non-activity groups follow the same rule, driven by their own detail
                            // flag, so activity and non-activity periods can be merged
                            // independently.
                            if (parametresSynthese.DetailPeriodesActivitesNA || periodeNonActiviteEnCours == null)
                            {
                                periodeNonActiviteEnCours = new DADSU_EditionSynthese_PeriodeNonActivite();
                                ListePeriodesNonActivite.Add(periodeNonActiviteEnCours);
                            }
                            BoucleRubriquesInactivite(sousGroupe, periodeNonActiviteEnCours, parametresSynthese);
                        }
                        else
                        {
                            // Groups with any other number are searched for periods and address
                            // items, and they start with no current period of their own.
                            BoucleRubriquesSalarie(sousGroupe, parametresSynthese);
                        }
                        continue;

                    }

                    if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_Salarie_Adresse_NumeroLibelleVoie))
                    {
                        Adresse1 = rubriqueDonnee.Valeur;
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_Salarie_Adresse_Complement))
                    {
                        Adresse2 = rubriqueDonnee.Valeur;
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_Salarie_Adresse_CodePostal))
                    {
                        Adresse3 = rubriqueDonnee.Valeur;
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_Salarie_Adresse_Localite))
                    {
                        Adresse4 = rubriqueDonnee.Valeur;
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this.VersionDadsuCahier, SxxConstantes.RubriqueDADSUEnum.Donnee_Salarie_Adresse_CodePays))
                    {
                        // The country line uses LibelleTable, while the other address lines keep
                        // Valeur.
                        Adresse5 = rubriqueDonnee.LibelleTable;
                    }

                    // Employee-level data items reach the extra columns only after an activity
                    // group has been read at this level, so items that come before the first
                    // activity group are not counted.
                    if (periodeDeclareeEnCours != null)
                    {
                        MajTitreEtValeursDeLaPeriode(parametresSynthese, rubriqueDonnee, periodeDeclareeEnCours);
                    }
                }
            }
            /// <summary>
            /// Fills each of the ten column titles from the requested rubrique at the same position
            /// when the title is still empty, using its number or its name according to
            /// AvecNumeroRubrique. Columns past the end of the list stay empty.
            /// </summary>
            private void UpdateTitreSiManquant(DADSU_EditionSynthese_PeriodeDeclaree periode, SyntheseDadsuParametres parametresSynthese)
            {
                SxxBase rub = GetRubriqueByIndex(parametresSynthese, 0);
                if (rub != null && string.IsNullOrEmpty(periode.TitreCol1))
                {
                    periode.TitreCol1 = parametresSynthese.AvecNumeroRubrique ? rub.Numero : rub.Nom;
                }
                rub = GetRubriqueByIndex(parametresSynthese, 1);
                if (rub != null && string.IsNullOrEmpty(periode.TitreCol2))
                {
                    periode.TitreCol2 = parametresSynthese.AvecNumeroRubrique ? rub.Numero : rub.Nom;
                }
                rub = GetRubriqueByIndex(parametresSynthese, 2);
                if (rub != null && string.IsNullOrEmpty(periode.TitreCol3))
                {
                    periode.TitreCol3 = parametresSynthese.AvecNumeroRubrique ? rub.Numero : rub.Nom;
                }
                rub = GetRubriqueByIndex(parametresSynthese, 3);
                if (rub != null && string.IsNullOrEmpty(periode.TitreCol4))
                {
                    periode.TitreCol4 = parametresSynthese.AvecNumeroRubrique ? rub.Numero : rub.Nom;
                }
                rub = GetRubriqueByIndex(parametresSynthese, 4);
                if (rub != null && string.IsNullOrEmpty(periode.TitreCol5))
                {
                    periode.TitreCol5 = parametresSynthese.AvecNumeroRubrique ? rub.Numero : rub.Nom;
                }
                rub = GetRubriqueByIndex(parametresSynthese, 5);
                if (rub != null && string.IsNullOrEmpty(periode.TitreCol6))
                {
                    periode.TitreCol6 = parametresSynthese.AvecNumeroRubrique ? rub.Numero : rub.Nom;
                }
                rub = GetRubriqueByIndex(parametresSynthese, 6);
                if (rub != null && string.IsNullOrEmpty(periode.TitreCol7))
                {
                    periode.TitreCol7 = parametresSynthese.AvecNumeroRubrique ? rub.Numero : rub.Nom;
                }
                rub = GetRubriqueByIndex(parametresSynthese, 7);
                if (rub != null && string.IsNullOrEmpty(periode.TitreCol8))
                {
                    periode.TitreCol8 = parametresSynthese.AvecNumeroRubrique ? rub.Numero : rub.Nom;
                }
                rub = GetRubriqueByIndex(parametresSynthese, 8);
                if (rub != null && string.IsNullOrEmpty(periode.TitreCol9))
                {
                    periode.TitreCol9 = parametresSynthese.AvecNumeroRubrique ? rub.Numero : rub.Nom;
                }
                rub = GetRubriqueByIndex(parametresSynthese, 9);
                if (rub != null && string.IsNullOrEmpty(periode.TitreCol10))
                {
                    periode.TitreCol10 = parametresSynthese.AvecNumeroRubrique ? rub.Numero : rub.Nom;
                }
            }

            /// <summary>
            /// Norm version of the loaded declaration. Every code comparison in the walks resolves
            /// rubrique codes against it.
            /// </summary>
            public VersionDADSU_Cahier VersionDadsuCahier { get; set; }

            public string NomFamille { get; set; }

            public string Prenom { get; set; }

            public string NomUsageOuMarital { get; set; }

            public string Matricule { get; set; }

            public DateTime? DateDeNaissance { get; set; }

            public string NoSecu { get; set; }

            public string LieuNaissance { get; set; }

            /// <summary>
            /// Created in the constructor. SubReportProcessing later empties it and sets it to null
            /// once it has been served, and MajDernierEtablissementSalarie clears it when no extra
            /// rubriques are requested.
            /// </summary>
            public List<DADSU_EditionSynthese_PeriodeDeclaree> ListePeriodesDeclarees { get; set; }

            /// <summary>
            /// Created in the constructor and freed the same way as the declared periods once its
            /// subreport has been served.
            /// </summary>
            public List<DADSU_EditionSynthese_PeriodeNonActivite> ListePeriodesNonActivite { get; set; }

            /// <summary>
            /// Filled from the street item; Adresse2 to Adresse5 take the complement, postal code,
            /// locality and country label in that order.
            /// </summary>
            public string Adresse1 { get; set; }

            public string Adresse2 { get; set; }

            public string Adresse3 { get; set; }

            public string Adresse4 { get; set; }

            public string Adresse5 { get; set; }

            public string NatureEmploi { get; set; }

            public string NatureContrat { get; set; }

            public string StatutCategoriel { get; set; }

            public string Modalite { get; set; }

            public string Horaire { get; set; }

            /// <summary>
            /// Holds the first retirement code's label, or the placeholder text when neither this
            /// nor Arrco was read.
            /// </summary>
            public string Agirc { get; set; }

            /// <summary>
            /// Set only when a second or later retirement code is read, and overwritten by each
            /// later one.
            /// </summary>
            public string Arrco { get; set; }

            public string Ircantec { get; set; }

            /// <summary>
            /// Joins the distinct institution labels with ", ": labels A and B give "A, B". With no
            /// label it returns null rather than an empty string.
            /// </summary>
            public string Institution
            {
                get
                {
                    string retour = null;
                    foreach (string institution in _institutions)
                    {
                        if (retour == null)
                        {
                            retour = institution;
                        }
                        else
                        {
                            retour = retour + ", " + institution;
                        }
                    }
                    return retour;
                }
            }

            /// <summary>
            /// Set after loading from the NIC of the last declared period, then replaced by that
            /// establishment's name, or null when the NIC matches no establishment that was read.
            /// </summary>
            public string DernierEtablissement { get; set; }

        }

        /// <summary>
        /// One declared activity period of an employee, or the sum of all activity groups at one
        /// level when detail is off, bound to the period subreport. The ten column pairs hold the
        /// requested extra rubriques in request order.
        /// </summary>
        public class DADSU_EditionSynthese_PeriodeDeclaree
        {
            /// <summary>
            /// DateTime.MinValue means no start date has been read yet; the activity walk relies on
            /// this to keep only the first start date of a merged period.
            /// </summary>
            public DateTime DebutPeriode { get; set; }

            public DateTime FinPeriode { get; set; }

            public decimal BaseSecu { get; set; }

            public decimal NetImposable { get; set; }

            public decimal HeuresTravaillees { get; set; }

            public decimal ExoTEPA_HS { get; set; }

            public decimal ExoTEPA_HC { get; set; }

            public decimal ExoTEPA_Forfait { get; set; }

            public decimal ExoTEPA_RTT { get; set; }

            public decimal ExoTEPA_RC { get; set; }

            public decimal ExoTEPA_Reduction { get; set; }

            /// <summary>
            /// The NIC of the last activity group added to this period.
            /// </summary>
            public string NICEtablissement { get; set; }

            //Colonnes
            public decimal ValeurCol1 { get; set; }
            public decimal ValeurCol2 { get; set; }
            public decimal ValeurCol3 { get; set; }
            public decimal ValeurCol4 { get; set; }
            public decimal ValeurCol5 { get; set; }
            public decimal ValeurCol6 { get; set; }
            public decimal ValeurCol7 { get; set; }
            public decimal ValeurCol8 { get; set; }
            public decimal ValeurCol9 { get; set; }
            public decimal ValeurCol10 { get; set; }

            //Titre des colonnes
            public string TitreCol1 { get; set; }
            public string TitreCol2 { get; set; }
            public string TitreCol3 { get; set; }
            public string TitreCol4 { get; set; }
            public string TitreCol5 { get; set; }
            public string TitreCol6 { get; set; }
            public string TitreCol7 { get; set; }
            public string TitreCol8 { get; set; }
            public string TitreCol9 { get; set; }
            public string TitreCol10 { get; set; }

            /// <summary>
            /// Titles start as empty strings, so the IsNullOrEmpty test in UpdateTitreSiManquant
            /// fills them and unused columns reach the report as "" rather than null.
            /// </summary>
            public DADSU_EditionSynthese_PeriodeDeclaree()
            {
                ValeurCol1 = 0;
                ValeurCol2 = 0;
                ValeurCol3 = 0;
                ValeurCol4 = 0;
                ValeurCol5 = 0;
                ValeurCol6 = 0;
                ValeurCol7 = 0;
                ValeurCol8 = 0;
                ValeurCol9 = 0;
                ValeurCol10 = 0;

                TitreCol1 = string.Empty;
                TitreCol2 = string.Empty;
                TitreCol3 = string.Empty;
                TitreCol4 = string.Empty;
                TitreCol5 = string.Empty;
                TitreCol6 = string.Empty;
                TitreCol7 = string.Empty;
                TitreCol8 = string.Empty;
                TitreCol9 = string.Empty;
                TitreCol10 = string.Empty;
            }

        }

        /// <summary>
        /// A non-activity period with its reason code and label; the dates stay DateTime.MinValue
        /// when no date item is read.
        /// </summary>
        public class DADSU_EditionSynthese_PeriodeNonActivite
        {
            public DateTime DebutPeriode { get; set; }

            public DateTime FinPeriode { get; set; }

            public string CodeMotif { get; set; }

            public string LibelleMotif { get; set; }

        }

        /// <summary>
        /// One requested establishment in the company edition. Effectif comes from its own group,
        /// and the five totals are the sums of employee rows with the same NIC, computed by
        /// GetCumulTousLesSalaries after loading.
        /// </summary>
        public class DADSU_EditionSynthese_Entreprise_Etablissement
        {
            public string NIC { get; set; }

            public string NomEtablissement { get; set; }

            public int Effectif { get; set; }

            /// <summary>
            /// Nullable so that GetCumulTousLesSalaries can tell an unset total from zero; it turns
            /// null into 0 before summing.
            /// </summary>
            public decimal? BaseSSBrut { get; set; }

            public decimal? BaseSSPlaf { get; set; }

            public decimal? RevenuActivite { get; set; }

            public decimal? BaseBrutFiscale { get; set; }

            public decimal? HeuresSalaries { get; set; }
        }

        /// <summary>
        /// One employee activity row of the company edition, created per activity group, so an
        /// employee with three activity groups gives three rows. ListeValeursColonnes collects the
        /// requested extra rubriques by code while reading.
        /// EditionEntrepriseUpdatePeriodeActivitePourSelectionUser then copies them into the ten
        /// fixed columns in the company's column order.
        /// </summary>
        public class DADSU_EditionSynthese_Entreprise_Salarie
        {
            public string NIC { get; set; }

            public string PrenomSalarie { get; set; }

            public string NomSalarie { get; set; }

            public string Code { get; set; }

            /// <summary>
            /// Nullable, but set through Value when read, so a row with no date item keeps null.
            /// </summary>
            public DateTime? DebutPeriode { get; set; }

            public DateTime? FinPeriode { get; set; }

            /// <summary>
            /// These amounts are assigned from StringToDecimal, so an item that does not convert
            /// leaves the field null, and the establishment totals then skip it.
            /// </summary>
            public decimal? BaseSSBrut { get; set; }

            public decimal? BaseSSPlaf { get; set; }

            public decimal? RevenuActivite { get; set; }

            public decimal? BaseBrutFiscale { get; set; }

            public decimal? HeuresSalaries { get; set; }

            /// <summary>
            /// Exemption amounts are assigned, not added, so within one row the last item of each
            /// nature wins.
            /// </summary>
            public decimal ExoTEPA_HS { get; set; }

            public decimal ExoTEPA_HC { get; set; }

            public decimal ExoTEPA_Forfait { get; set; }

            public decimal ExoTEPA_RTT { get; set; }

            public decimal ExoTEPA_RC { get; set; }

            public decimal ExoTEPA_Reduction { get; set; }

            //Colonnes
            public List<DADSU_EditionSynthese_AutresValeurs> ListeValeursColonnes { get; set; }

            /// <summary>
            /// Copied from ListeValeursColonnes by the column pass each time an employee is added,
            /// so these values are only final after loading ends.
            /// </summary>
            public decimal ValeurCol1 { get; set; }
            public decimal ValeurCol2 { get; set; }
            public decimal ValeurCol3 { get; set; }
            public decimal ValeurCol4 { get; set; }
            public decimal ValeurCol5 { get; set; }
            public decimal ValeurCol6 { get; set; }
            public decimal ValeurCol7 { get; set; }
            public decimal ValeurCol8 { get; set; }
            public decimal ValeurCol9 { get; set; }
            public decimal ValeurCol10 { get; set; }


            public string TitreCol1 { get; set; }
            public string TitreCol2 { get; set; }
            public string TitreCol3 { get; set; }
            public string TitreCol4 { get; set; }
            public string TitreCol5 { get; set; }
            public string TitreCol6 { get; set; }
            public string TitreCol7 { get; set; }
            public string TitreCol8 { get; set; }
            public string TitreCol9 { get; set; }
            public string TitreCol10 { get; set; }

            /// <summary>
            /// Only the per-row value list is created here; the titles remain null until the column
            /// pass sets them.
            /// </summary>
            public DADSU_EditionSynthese_Entreprise_Salarie()
            {
                ListeValeursColonnes = new List<DADSU_EditionSynthese_AutresValeurs>();
            }
        }

        /// <summary>
        /// One distinct IRCANTEC institution code of the company, found or created by
        /// GetRetraiteIRCANTEC.
        /// </summary>
        public class DADSU_EditionSynthese_Entreprise_RetraiteIRCANTEC
        {
            public string CodeInstitution { get; set; }

            public string LibelleInstitution { get; set; }
        }

        /// <summary>
        /// One distinct provident institution, with the sum of the contributions read after its
        /// code in the same group.
        /// </summary>
        public class DADSU_EditionSynthese_Entreprise_RetraitePrevoyances
        {
            public string CodeInstitution { get; set; }

            public string LibelleInstitution { get; set; }

            public decimal CotisationsVersees { get; set; }
        }

        /// <summary>
        /// Beneficiary of one declared fee; each fee sub-group read adds one entry.
        /// </summary>
        public class DADSU_EditionSynthese_Entreprise_HonorairesDeclares
        {
            public string RaisonSociale { get; set; }

            public string Nom { get; set; }

            public string Prenom { get; set; }

            public string Siret { get; set; }
        }

        /// <summary>
        /// Root of the company edition. InitDonneesEdition creates exactly one, at index 0 of
        /// _listeEntreprise, and every loader writes into that instance.
        /// </summary>
        public class DADSU_EditionSynthese_Entreprise
        {
            //Rajouter un indice sinon il ne donne pas les matricules dans la déclaration
            public int Indice { get; set; }

            /// <summary>
            /// Only establishments whose NIC is requested are added, in reading order.
            /// </summary>
            public List<DADSU_EditionSynthese_Entreprise_Etablissement> ListeEtablissement { get; set; }

            public List<DADSU_EditionSynthese_Entreprise_Salarie> ListeSalarie { get; set; }

            public List<DADSU_EditionSynthese_Entreprise_RetraiteIRCANTEC> ListeRetraiteIRCANTEC { get; set; }

            public List<DADSU_EditionSynthese_Entreprise_RetraitePrevoyances> ListeRetraitePrevoyance { get; set; }

            public List<DADSU_EditionSynthese_Entreprise_HonorairesDeclares> ListeHonorairesDeclares { get; set; }

            /// <summary>
            /// One entry per requested extra rubrique, created before loading. Reading updates
            /// these entries but never adds new ones, so their order fixes the column order, and
            /// Valeur holds the company-level value of items read outside any activity row.
            /// </summary>
            public List<DADSU_EditionSynthese_AutresValeurs> ListeAutresValeurs { get; set; }

            /// <summary>
            /// Every list is created up front, so the loaders can add without null checks until
            /// SupprimeEntrepriseImprime sets them to null.
            /// </summary>
            public DADSU_EditionSynthese_Entreprise()
            {
                ListeEtablissement = new List<DADSU_EditionSynthese_Entreprise_Etablissement>();
                ListeSalarie = new List<DADSU_EditionSynthese_Entreprise_Salarie>();
                ListeRetraiteIRCANTEC = new List<DADSU_EditionSynthese_Entreprise_RetraiteIRCANTEC>();
                ListeRetraitePrevoyance = new List<DADSU_EditionSynthese_Entreprise_RetraitePrevoyances>();
                ListeHonorairesDeclares = new List<DADSU_EditionSynthese_Entreprise_HonorairesDeclares>();
                ListeAutresValeurs = new List<DADSU_EditionSynthese_AutresValeurs>();
            }
        }

        /// <summary>
        /// A requested extra rubrique. Valeur is the text used for the company-wide value, and
        /// ValeurDecimale is the numeric sum used in each employee row.
        /// </summary>
        public class DADSU_EditionSynthese_AutresValeurs
        {
            public string CodeRubrique { get; set; }
            public string LibelleRubrique { get; set; }
            public string Valeur { get; set; }
            /// <summary>
            /// Summed by MajListeAutresValeurs inside an activity row; stays 0 when no value
            /// converts.
            /// </summary>
            public decimal ValeurDecimale { get; set; }
        }

        /// <summary>
        /// Définition d'une rubrique du cahier demandée pour l'editionSynthese
        /// </summary>
        internal class SyntheseDadsuRubrique
        {
            internal enum ParentProcheEnum
            {
                Salarie = 0,
                PeriodeActivite = 1
            }

            ///<summary> Numéro de la rubrique du code cahier </summary>
            public string Numero { get; }

            /// <summary> Libellé de la rubrique du code cahier </summary>
            public string Libelle { get; }

            // Indique le groupe parent le plus proche qu'il contient
            public ParentProcheEnum ParentProche { get; }

            /// <summary> Nombre de décimales à afficher pour cette rubrique ou null pour utiliser les règles générales </summary>
            public int? NbDecimales { get; set; }

            /// <summary> Indique la méthode d'accumulation de la rubrique </summary>
            public AlteTra.CalculsDADSU.Cahier.SxxBase.ExpressionMontantEnum ExpressionMontant { get; set; } = AlteTra.CalculsDADSU.Cahier.SxxBase.ExpressionMontantEnum.Sans;
            
            /// <summary>
            /// Only the number, label and nearest parent are fixed at creation, as read-only
            /// properties. NbDecimales starts null so the general rules apply, and
            /// ExpressionMontant keeps its default of Sans.
            /// </summary>
            internal SyntheseDadsuRubrique(string numero, string libelle, ParentProcheEnum parentProche)
            {
                this.Numero = numero;
                this.Libelle = libelle;
                this.ParentProche = parentProche;
                this.NbDecimales = null;
            }
        }
        #endregion Classes pour Edition Synthese DADSU

        #region Variables liées à l'édition Synthèse DADSU

        /// <summary>
        /// NIC-to-name pairs read from establishment groups, with the list created on first use.
        /// Only the employee edition fills it.
        /// </summary>
        private List<CorrespondanceEtablissementNicRaisonSociale> _listeCorrespondanceEtablissements;

        /// <summary>
        /// _listeSalarie is set only for the employee edition and _listeEntreprise only for the
        /// company edition. The other one stays null, and DisposeLocalData checks both for null.
        /// </summary>
        private List<DADSU_EditionSynthese_Salarie> _listeSalarie;
        private List<DADSU_EditionSynthese_Entreprise> _listeEntreprise;
        /// <summary>
        /// When it is not supplied, InitDonneesEdition creates a manager for the load and sets this
        /// field back to null afterwards. The loaders read the declaration version and lookups
        /// through it, so they can only run during loading.
        /// </summary>
        private DADSUPaieManager _dadsuPaieManager;
        private readonly IPaieMainManager _paieMainManager;
        private readonly IDADSU _dadsu;
        /// <summary>
        /// The selection of employees, establishments, extra rubriques and detail flags; nearly
        /// every loading branch is decided by it.
        /// </summary>
        private readonly SyntheseDadsuParametres _parametresSynthese;
        private readonly InfosLogicielPaie _infosLogicielPaie;
        /// <summary>
        /// True when the internal version is below 2. Loading then ends with an explicit walk from
        /// the emitter group, and EditionCallback does not skip groups that lack an InstanceId.
        /// </summary>
        private bool _ancienneStructure;
        /// <summary>
        /// Counts the subreport calls after the first one; every hundredth call triggers
        /// LibereMemoire and resets the count to 0.
        /// </summary>
        private int _count;
        /// <summary>
        /// State carried between SubReportProcessing calls: the employee or company served last and
        /// the last data source name handed out. The next call uses them to free those lists.
        /// </summary>
        private DADSU_EditionSynthese_Salarie _salariePrecedent;
        private DADSU_EditionSynthese_Entreprise _entreprisePrecedente;
        private string _dataSourceNamePrecedent;
        #endregion Variables liées à l'édition Synthèse DADSU

        #region Fonctions de recherche de valeures arborescence nouvelle version
        /// <summary>
        /// Text value of the item with that number found among the descendants of groupe, read in
        /// display mode.
        /// </summary>
        private static string FindValeurDonneeDescendantAsString(MessageDADSU_Cahier message, RubriqueGroupe groupe, string numeroDonneeCherchee)
        {
            return groupe.Dadsu.FindValeurDonneeDescendant_AsString_ImportV08R10(groupe, numeroDonneeCherchee, message, groupe, SxxBase.Action.AffichageOuLecture);
        }

        /// <summary>
        /// Same lookup, but among the siblings of a data item instead of the descendants of a
        /// group; no context group is passed.
        /// </summary>
        private static string FindValeurDonneeDescendantAsString(MessageDADSU_Cahier message, RubriqueDonnee rubriqueDonnee, string numeroDonneeCherchee)
        {
            return rubriqueDonnee.Dadsu.FindValeurDonneeSoeur_AsString_ImportV08R10(rubriqueDonnee, numeroDonneeCherchee, message, null, SxxBase.Action.AffichageOuLecture);
        }

        /// <summary>
        /// Descendant value converted by DADSUDateHelper; null when the helper gives no date.
        /// </summary>
        private static DateTime? FindValeurDonneeDescendantAsDateTime(MessageDADSU_Cahier message, RubriqueGroupe groupe, string numeroDonneeCherchee)
        {
            string chaine = groupe.Dadsu.FindValeurDonneeDescendant_AsString_ImportV08R10(groupe, numeroDonneeCherchee, message, groupe, SxxBase.Action.AffichageOuLecture);
            return DADSUDateHelper.StringToNullableDateTime(chaine);
        }

        /// <summary>
        /// Reads the value as text and parses it as a decimal. Empty and unparsable values give 0,
        /// not null, so callers cannot tell a missing value from zero.
        /// </summary>
        private static decimal? FindValeurDonneeDescendantAsDecimal(MessageDADSU_Cahier message, RubriqueGroupe groupe, string numeroDonneeCherchee)
        {
            string chaine = groupe.Dadsu.FindValeurDonneeDescendant_AsString_ImportV08R10(groupe, numeroDonneeCherchee, message, groupe, SxxBase.Action.AffichageOuLecture);
            decimal value;
            if (!string.IsNullOrEmpty(chaine))
            {
                // on passe à la main de . en , ou inverse pour le "TryparseExact".
                String chainePourDecimal = chaine;
                // A point is replaced by the culture's separator before parsing: "12.5" becomes
                // "12,5" under a comma culture and parses to 12.5. Under a point culture the text
                // is left as it is.
                String separateurDecimalDuPos = CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator;
                if (chainePourDecimal.Contains(".") && separateurDecimalDuPos != ".")
                {
                    chainePourDecimal = chainePourDecimal.Replace(".", separateurDecimalDuPos);
                }

                if (decimal.TryParse(chainePourDecimal, out value))
                {
                    return value;
                }
            }
            return default(decimal);
        }
        #endregion Fonctions de recherche de valeures arborescence nouvelle version

        /// <summary>
        /// The base class receives the employee or the company report file, chosen from the edition
        /// type. If loading is cancelled, construction stops before InitEnvironnementEdition, so no
        /// data source or parameter is added.
        /// </summary>
        internal EditionSyntheseDADSU(
                    byte asyncProgress,
                    LocalReport localReport,
                    bool dejaBloque,
                    IPaieMainManager mainManager,
                    DADSUPaieManager dadsuPaieManager,
                    InfosLogicielPaie infosLogicielPaie,
                    IDADSU dadsu,
                    SyntheseDadsuParametres parametresSynthese
            ) : base(localReport, parametresSynthese.TypeEdition == SyntheseDadsuParametres.TypeEditionSyntheseDADSU.EditionSalarie ? ListeRapports.DADSU_SyntheseSalarieDadsu_Fichier :
                                                                                                                               ListeRapports.DADSU_SyntheseEntrepriseDadsu_Fichier,
                    infosLogicielPaie,
                    dejaBloque
            )
        {
            // Fields are assigned before InitDonneesEdition because loading reads all of them,
            // including the manager, which may still be null here.
            _paieMainManager = mainManager;
            _dadsuPaieManager = dadsuPaieManager;
            _dadsu = dadsu;
            _parametresSynthese = parametresSynthese;
            _infosLogicielPaie = infosLogicielPaie;
            if (!InitDonneesEdition(asyncProgress))
            {
                return;
            }
            // Runs only after a completed load, because it binds the lists that the load just
            // filled.
            this.InitEnvironnementEdition();
        }

        /// <summary>
        /// Loads the subreport definitions for periods, non-activity, establishments, employees,
        /// fees, provident, IRCANTEC and extra values. It also subscribes SubReportProcessing,
        /// which supplies every subreport's data at render time.
        /// </summary>
        protected override void ChargeSousRapports()
        {
            base.ChargeSousRapports();

            //Charge les sous rapports
            this.Report.LoadSubreportDefinition(ListeRapports.DADSU_SyntheseSalarieDadsu_PeriodesDeclareesTEPA, ListeRapports.GetReportDefinition(ListeRapports.DADSU_SyntheseSalarieDadsu_PeriodesDeclareesTEPA_Fichier));
            this.Report.LoadSubreportDefinition(ListeRapports.DADSU_SyntheseSalarieDadsu_PeriodesInactivite, ListeRapports.GetReportDefinition(ListeRapports.DADSU_SyntheseSalarieDadsu_PeriodesInactivite_Fichier));
            this.Report.LoadSubreportDefinition(ListeRapports.DADSU_SyntheseEntrepriseEtablissementsDadsu_NomReport, ListeRapports.GetReportDefinition(ListeRapports.DADSU_SyntheseEntrepriseEtablissementsDadsu_SousRapport));
            this.Report.LoadSubreportDefinition(ListeRapports.DADSU_SyntheseEntrepriseSalariesDadsu_NomReport, ListeRapports.GetReportDefinition(ListeRapports.DADSU_SyntheseEntrepriseSalariesDadsu_SousRapport));
            this.Report.LoadSubreportDefinition(ListeRapports.DADSU_SyntheseEntrepriseHonorairesDadsu_NomReport, ListeRapports.GetReportDefinition(ListeRapports.DADSU_SyntheseEntrepriseHonorairesDadsu_SousRapport));
            this.Report.LoadSubreportDefinition(ListeRapports.DADSU_SyntheseEntreprisePrevoyancesDadsu_NomReport, ListeRapports.GetReportDefinition(ListeRapports.DADSU_SyntheseEntreprisePrevoyancesDadsu_SousRapport));
            this.Report.LoadSubreportDefinition(ListeRapports.DADSU_SyntheseEntrepriseRetraiteIRCDadsu_NomReport, ListeRapports.GetReportDefinition(ListeRapports.DADSU_SyntheseEntrepriseRetraiteIRCDadsu_SousRapport));

            //Ajoute l'événement de chargement des sous rapports
            this.Report.SubreportProcessing += this.SubReportProcessing;

            //Sous rapport autres valeurs
            this.Report.LoadSubreportDefinition(ListeRapports.DADSU_SyntheseDadsuAutresValeurs_NomReport, ListeRapports.GetReportDefinition(ListeRapports.DADSU_SyntheseDadsuAutresValeurs_SousRapport));
        }

        /// <summary>
        /// Finds the company whose Indice equals the subreport parameter. Convert.ToInt16 throws on
        /// non-numeric text or on values outside the Int16 range, and gives 0 for null. Nothing in
        /// this class assigns Indice, so the single company has Indice 0 and only a parameter of
        /// "0" finds it; any other value gives null.
        /// </summary>
        private DADSU_EditionSynthese_Entreprise GetEntreprise(string indiceEntreprise)
        {
            DADSU_EditionSynthese_Entreprise entreprise = null;
            int indice = Convert.ToInt16(indiceEntreprise);
            foreach (DADSU_EditionSynthese_Entreprise ent in _listeEntreprise)
            {
                if (ent.Indice == indice)
                {
                    entreprise = ent;
                    break;
                }
            }
            return entreprise;
        }

        /// <summary>
        /// Returns the first employee with that matricule, or null. When matricules are duplicated,
        /// the later employees are never served.
        /// </summary>
        private DADSU_EditionSynthese_Salarie GetSalarie(string matricule)
        {
            DADSU_EditionSynthese_Salarie retVal = null;
            foreach (DADSU_EditionSynthese_Salarie sal in _listeSalarie)
            {
                if (sal.Matricule == matricule)
                {
                    retVal = sal;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Empties an already rendered employee's period lists and sets them to null. Only the list
        /// served under dataSourceNamePrecedent is touched, or both lists when the name is null, as
        /// during disposal. Items are removed one by one from the end before the list is dropped.
        /// </summary>
        private static void SupprimeSalarieImprime(DADSU_EditionSynthese_Salarie salariePrecedent, string dataSourceNamePrecedent)
        {
            if (dataSourceNamePrecedent == null || dataSourceNamePrecedent == ListeRapports.DADSU_SyntheseSalarieDadsu_PeriodesDeclarees_DS)
            {
                if (salariePrecedent.ListePeriodesDeclarees != null)
                {
                    for (int i = salariePrecedent.ListePeriodesDeclarees.Count - 1; i >= 0; i--)
                    {
                        DADSU_EditionSynthese_PeriodeDeclaree element = salariePrecedent.ListePeriodesDeclarees[i];
                        salariePrecedent.ListePeriodesDeclarees.Remove(element);
                    }
                }
                // After this, any later request for the same employee's declared periods receives
                // null.
                salariePrecedent.ListePeriodesDeclarees = null;
            }
            if (dataSourceNamePrecedent == null || dataSourceNamePrecedent == ListeRapports.DADSU_SyntheseSalarieDadsu_PeriodesInactivite_DS)
            {
                if (salariePrecedent.ListePeriodesNonActivite != null)
                {
                    for (int i = salariePrecedent.ListePeriodesNonActivite.Count - 1; i >= 0; i--)
                    {
                        DADSU_EditionSynthese_PeriodeNonActivite element = salariePrecedent.ListePeriodesNonActivite[i];
                        salariePrecedent.ListePeriodesNonActivite.Remove(element);
                    }
                }
                salariePrecedent.ListePeriodesNonActivite = null;
            }

        }

        /// <summary>
        /// Same freeing rule for the six company lists: only the one named by the previous data
        /// source is freed, or all six when the name is null.
        /// </summary>
        private static void SupprimeEntrepriseImprime(DADSU_EditionSynthese_Entreprise entreprisePrecedente, string dataSourceNamePrecedent)
        {
            if (dataSourceNamePrecedent == null || dataSourceNamePrecedent == ListeRapports.DADSU_SyntheseEntrepriseDadsuEtablissements_DS)
            {
                if (entreprisePrecedente.ListeEtablissement != null)
                {
                    for (int i = entreprisePrecedente.ListeEtablissement.Count - 1; i >= 0; i--)
                    {
                        DADSU_EditionSynthese_Entreprise_Etablissement element = entreprisePrecedente.ListeEtablissement[i];
                        entreprisePrecedente.ListeEtablissement.Remove(element);
                    }
                }
                entreprisePrecedente.ListeEtablissement = null;
            }
            if (dataSourceNamePrecedent == null || dataSourceNamePrecedent == ListeRapports.DADSU_SyntheseEntrepriseDadsuHonoraires_DS)
            {
                if (entreprisePrecedente.ListeHonorairesDeclares != null)
                {
                    for (int i = entreprisePrecedente.ListeHonorairesDeclares.Count - 1; i >= 0; i--)
                    {
                        DADSU_EditionSynthese_Entreprise_HonorairesDeclares element = entreprisePrecedente.ListeHonorairesDeclares[i];
                        entreprisePrecedente.ListeHonorairesDeclares.Remove(element);
                    }
                }
                entreprisePrecedente.ListeHonorairesDeclares = null;
            }
            if (dataSourceNamePrecedent == null || dataSourceNamePrecedent == ListeRapports.DADSU_SyntheseEntrepriseDadsuPrevoyances_DS)
            {
                if (entreprisePrecedente.ListeRetraitePrevoyance != null)
                {
                    for (int i = entreprisePrecedente.ListeRetraitePrevoyance.Count - 1; i >= 0; i--)
                    {
                        DADSU_EditionSynthese_Entreprise_RetraitePrevoyances element = entreprisePrecedente.ListeRetraitePrevoyance[i];
                        entreprisePrecedente.ListeRetraitePrevoyance.Remove(element);
                    }
                }
                entreprisePrecedente.ListeRetraitePrevoyance = null;
            }
            if (dataSourceNamePrecedent == null || dataSourceNamePrecedent == ListeRapports.DADSU_SyntheseEntrepriseDadsuRetraiteIRC_DS)
            {
                if (entreprisePrecedente.ListeRetraiteIRCANTEC != null)
                {
                    for (int i = entreprisePrecedente.ListeRetraiteIRCANTEC.Count - 1; i >= 0; i--)
                    {
                        DADSU_EditionSynthese_Entreprise_RetraiteIRCANTEC element = entreprisePrecedente.ListeRetraiteIRCANTEC[i];
                        entreprisePrecedente.ListeRetraiteIRCANTEC.Remove(element);
                    }
                }
                entreprisePrecedente.ListeRetraiteIRCANTEC = null;
            }
            if (dataSourceNamePrecedent == null || dataSourceNamePrecedent == ListeRapports.DADSU_SyntheseEntrepriseDadsuSalaries_DS)
            {
                if (entreprisePrecedente.ListeSalarie != null)
                {
                    for (int i = entreprisePrecedente.ListeSalarie.Count - 1; i >= 0; i--)
                    {
                        DADSU_EditionSynthese_Entreprise_Salarie element = entreprisePrecedente.ListeSalarie[i];
                        entreprisePrecedente.ListeSalarie.Remove(element);
                    }
                }
                entreprisePrecedente.ListeSalarie = null;
            }

            if (dataSourceNamePrecedent == null || dataSourceNamePrecedent == ListeRapports.DADSU_SyntheseDadsuAutresValeurs_DS)
            {
                if (entreprisePrecedente.ListeAutresValeurs != null)
                {
                    for (int i = entreprisePrecedente.ListeAutresValeurs.Count - 1; i >= 0; i--)
                    {
                        DADSU_EditionSynthese_AutresValeurs element = entreprisePrecedente.ListeAutresValeurs[i];
                        entreprisePrecedente.ListeAutresValeurs.Remove(element);
                    }
                }
                entreprisePrecedente.ListeAutresValeurs = null;
            }
        }

        /// <summary>
        /// The first subreport call has nothing rendered before it, so nothing is freed then.
        /// </summary>
        private bool firstSubReportProcessing = true;
        /// <summary>
        /// Frees the lists served on the previous subreport call before the next one is served, so
        /// the memory held by rendered rows is released as rendering goes on. After the first call,
        /// each call adds one to the counter, and on the hundredth LibereMemoire runs and the
        /// counter restarts.
        /// </summary>
        private bool SupprimeObjetsImprimes()
        {
            if (firstSubReportProcessing)
            {
                // Ne rien supprimer au premier tour
                firstSubReportProcessing = false;
                return false;
            }
            // Only the previous object of the current edition type is freed; the other field stays
            // null for the whole render.
            if (_parametresSynthese.TypeEdition == SyntheseDadsuParametres.TypeEditionSyntheseDADSU.EditionSalarie)
            {
                if (_salariePrecedent != null)
                {
                    SupprimeSalarieImprime(_salariePrecedent, _dataSourceNamePrecedent);
                }
            }
            else
            {
                if (_entreprisePrecedente != null)
                {
                    SupprimeEntrepriseImprime(_entreprisePrecedente, _dataSourceNamePrecedent);
                }
            }
            _count += 1;
            if (_count == 100)
            {
                DADSUPaieHelper.LibereMemoire();
                _count = 0;
            }

            return true;
        }

        protected override void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // This must run before _salariePrecedent and _dataSourceNamePrecedent are overwritten
            // below, since it frees what they point to.
            SupprimeObjetsImprimes();

            if (_parametresSynthese.TypeEdition == SyntheseDadsuParametres.TypeEditionSyntheseDADSU.EditionSalarie)
            {
                // The second report parameter carries the matricule. The result becomes the
                // previous employee even when it is null, and then the next call frees nothing.
                DADSU_EditionSynthese_Salarie salarie = GetSalarie(e.Parameters[1].Values[0]);
                _salariePrecedent = salarie;
                if (salarie != null)
                {
                    // A subreport can ask for several data sources, and each name that matches a
                    // known list gets that employee's list.
                    foreach (string dataSourceName in e.DataSourceNames)
                    {
                        if (dataSourceName == ListeRapports.DADSU_SyntheseSalarieDadsu_PeriodesDeclarees_DS)
                        {
                            AddDataSource(e, dataSourceName, salarie.ListePeriodesDeclarees);
                        }
                        else if (dataSourceName == ListeRapports.DADSU_SyntheseSalarieDadsu_PeriodesInactivite_DS)
                        {
                            AddDataSource(e, dataSourceName, salarie.ListePeriodesNonActivite);
                        }
                        // Only the last name of this call is kept, so when a subreport asks for
                        // several lists, only the last one is freed on the next call.
                        _dataSourceNamePrecedent = dataSourceName;
                    }
                }
            }
            else
            {
                // For the company edition the parameter is the company index. Unlike the employee
                // case, _entreprisePrecedente keeps the last company found when the lookup fails.
                DADSU_EditionSynthese_Entreprise entreprise = GetEntreprise(e.Parameters[1].Values[0]);
                if (entreprise != null)
                {
                    _entreprisePrecedente = entreprise;
                    foreach (string dataSourceName in e.DataSourceNames)
                    {
                        if (dataSourceName == ListeRapports.DADSU_SyntheseEntrepriseDadsuEtablissements_DS)
                        {
                            AddDataSource(e, dataSourceName, entreprise.ListeEtablissement);
                        }
                        else if (dataSourceName == ListeRapports.DADSU_SyntheseEntrepriseDadsuHonoraires_DS)
                        {
                            AddDataSource(e, dataSourceName, entreprise.ListeHonorairesDeclares);
                        }
                        else if (dataSourceName == ListeRapports.DADSU_SyntheseEntrepriseDadsuPrevoyances_DS)
                        {
                            AddDataSource(e, dataSourceName, entreprise.ListeRetraitePrevoyance);
                        }
                        else if (dataSourceName == ListeRapports.DADSU_SyntheseEntrepriseDadsuRetraiteIRC_DS)
                        {
                            AddDataSource(e, dataSourceName, entreprise.ListeRetraiteIRCANTEC);
                        }
                        else if (dataSourceName == ListeRapports.DADSU_SyntheseEntrepriseDadsuSalaries_DS)
                        {
                            AddDataSource(e, dataSourceName, entreprise.ListeSalarie);
                        }
                        else if (dataSourceName == ListeRapports.DADSU_SyntheseDadsuAutresValeurs_DS)
                        {
                            AddDataSource(e, dataSourceName, entreprise.ListeAutresValeurs);
                        }
                        // Same rule as for employees: only the last data source name handed out is
                        // remembered for freeing.
                        _dataSourceNamePrecedent = dataSourceName;
                    }
                }
            }
        }

        /// <summary>
        /// Empties every sublist, since a null name means all of them, then the top lists, and
        /// leaves both fields null.
        /// </summary>
        protected override void DisposeLocalData()
        {
            if (_listeEntreprise != null)
            {
                for (int i = _listeEntreprise.Count - 1; i >= 0; i--)
                {
                    DADSU_EditionSynthese_Entreprise element = _listeEntreprise[i];
                    SupprimeEntrepriseImprime(element, null);
                    _listeEntreprise.Remove(element);
                }
                _listeEntreprise = null;
            }
            if (_listeSalarie != null)
            {
                for (int i = _listeSalarie.Count - 1; i >= 0; i--)
                {
                    DADSU_EditionSynthese_Salarie element = _listeSalarie[i];
                    SupprimeSalarieImprime(element, null);
                    _listeSalarie.Remove(element);
                }
                _listeSalarie = null;
            }
        }

        #region Méthodes de chargement des données de l'Edition

        /// <summary> Ajoute ou met à jour les données d'un salarie dans la liste des salarie </summary>
        /// <param name="fSalarie"></param>
        private void EditionSalarieAjouteUnSalarie(FSalarie fSalarie)
        {
            // Only requested employees are built, and the constructor reads the employee's whole
            // group tree right away.
            if (_parametresSynthese.IsSalarieDemande(fSalarie))
            {
                DADSU_EditionSynthese_Salarie salarieEdition = new DADSU_EditionSynthese_Salarie(_dadsuPaieManager, fSalarie, fSalarie.Groupe, _dadsu, _parametresSynthese);
                _listeSalarie.Add(salarieEdition);
            }
        }

        /// <summary>
        /// Appends without checking for duplicates, so for a NIC read twice
        /// GetRaisonSocialeEtablissement returns the name from the first pair.
        /// </summary>
        private void EditionSalarieAjouteEtablissement(string nic, string raisonSociale)
        {
            if (_listeCorrespondanceEtablissements == null)
            {
                _listeCorrespondanceEtablissements = new List<CorrespondanceEtablissementNicRaisonSociale>();
            }
            CorrespondanceEtablissementNicRaisonSociale correspondance = new CorrespondanceEtablissementNicRaisonSociale();
            correspondance.Nic = nic;
            correspondance.RaisonSociale = raisonSociale;
            _listeCorrespondanceEtablissements.Add(correspondance);
        }

        /// <summary>
        /// Linear search for the NIC; null when nothing matches. The list must already exist, which
        /// means at least one establishment group was read.
        /// </summary>
        private string GetRaisonSocialeEtablissement(string nic)
        {
            string retour = null;
            foreach (CorrespondanceEtablissementNicRaisonSociale cor in _listeCorrespondanceEtablissements)
            {
                if (nic == cor.Nic)
                {
                    retour = cor.RaisonSociale;
                    break;
                }
            }
            return retour;
        }

        /// <summary>
        /// EditionCallback sends only establishment and employee groups here, so any group that is
        /// not an establishment group is treated as an employee. An establishment group whose
        /// establishment is not found adds nothing.
        /// </summary>
        private void ChargeDonneesEditionSalarie(DADSUPaieManager dadsuPaieManager, RubriqueGroupe groupeLu)
        {
            if (groupeLu.Numero == "S80.G01.00")
            {
                FEtablissement etablissement = _dadsuPaieManager.Dadsu.FindEtablissement(groupeLu);
                if (etablissement != null)
                {
                    this.EditionSalarieAjouteEtablissement(etablissement.Nic, etablissement.RaisonSociale);
                    return;
                }
            }
            else
            {
                FSalarie salarie = _dadsuPaieManager.Dadsu.FindSalarie(groupeLu);
                this.EditionSalarieAjouteUnSalarie(salarie);
                return;
            }
        }

        /// <summary>
        /// Returns the entry of the requested extra rubrique with that code, or null when the code
        /// is not requested; this null is what filters items in MajListeAutresValeurs.
        /// </summary>
        private DADSU_EditionSynthese_AutresValeurs TrouveAutreValeur(DADSU_EditionSynthese_Entreprise entreprise, string code)
        {
            DADSU_EditionSynthese_AutresValeurs retour = null;
            foreach (DADSU_EditionSynthese_AutresValeurs autre in entreprise.ListeAutresValeurs)
            {
                if (autre.CodeRubrique == code)
                {
                    retour = autre;
                    break;
                }
            }
            return retour;
        }

        /// <summary>
        /// Find-or-create by institution code. A new entry is appended with no code, and the caller
        /// sets the code and label right after.
        /// </summary>
        private DADSU_EditionSynthese_Entreprise_RetraitePrevoyances GetRetraitePrevoyance(DADSU_EditionSynthese_Entreprise entreprise, string code)
        {
            DADSU_EditionSynthese_Entreprise_RetraitePrevoyances retour = null;
            foreach (DADSU_EditionSynthese_Entreprise_RetraitePrevoyances retraitePrevoyance in entreprise.ListeRetraitePrevoyance)
            {
                if (retraitePrevoyance.CodeInstitution == code)
                {
                    retour = retraitePrevoyance;
                    break;
                }
            }
            if (retour == null)
            {
                retour = new DADSU_EditionSynthese_Entreprise_RetraitePrevoyances();
                entreprise.ListeRetraitePrevoyance.Add(retour);
            }
            return retour;
        }

        /// <summary>
        /// Same find-or-create by code for IRCANTEC institutions, so each code appears once in the
        /// company list.
        /// </summary>
        private DADSU_EditionSynthese_Entreprise_RetraiteIRCANTEC GetRetraiteIRCANTEC(DADSU_EditionSynthese_Entreprise entreprise, string code)
        {
            DADSU_EditionSynthese_Entreprise_RetraiteIRCANTEC retour = null;
            foreach (DADSU_EditionSynthese_Entreprise_RetraiteIRCANTEC retraiteIRCANTEC in entreprise.ListeRetraiteIRCANTEC)
            {
                if (retraiteIRCANTEC.CodeInstitution == code)
                {
                    retour = retraiteIRCANTEC;
                    break;
                }
            }
            if (retour == null)
            {
                retour = new DADSU_EditionSynthese_Entreprise_RetraiteIRCANTEC();
                entreprise.ListeRetraiteIRCANTEC.Add(retour);
            }
            return retour;
        }

        /// <summary>
        /// Walks a provident group. Every data item feeds the extra columns, an institution code
        /// selects the institution entry, and later total-contribution items add to that entry. The
        /// selected entry is a parameter, so a selection made in a nested group does not carry back
        /// to the parent, and a total read before any code at this level is dropped.
        /// </summary>
        private void BoucleRubriquesPrevoyance(RubriqueGroupe groupe, DADSU_EditionSynthese_Entreprise_Salarie periodeSalarie, DADSU_EditionSynthese_Entreprise entreprise, DADSU_EditionSynthese_Entreprise_RetraitePrevoyances retraitePrevoyance)
        {
            foreach (RubriqueBase enfantMessage in groupe.EnfantsMessageEnCoursEvaluation)
            {
                RubriqueDonnee rubriqueDonnee = enfantMessage as RubriqueDonnee;
                if (rubriqueDonnee == null)
                {
                    RubriqueGroupe sousGroupe = enfantMessage as RubriqueGroupe;
                    BoucleRubriquesPrevoyance(sousGroupe, periodeSalarie, entreprise, retraitePrevoyance);
                    continue;
                }

                // Runs before the code tests, so provident items that are requested rubriques also
                // reach the current row or the company value.
                this.MajListeAutresValeurs(periodeSalarie, entreprise, rubriqueDonnee);

                if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_CodeOrganismePrevoyance))
                {
                    retraitePrevoyance = GetRetraitePrevoyance(entreprise, rubriqueDonnee.Valeur);
                    retraitePrevoyance.CodeInstitution = rubriqueDonnee.Valeur;
                    retraitePrevoyance.LibelleInstitution = rubriqueDonnee.LibelleTable;
                }
                else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Donnee_Prevoyance_TotalCotisation) && retraitePrevoyance != null && !string.IsNullOrEmpty(rubriqueDonnee.Valeur))
                {
                    // Totals of 120 and 80 under the same code give CotisationsVersees = 200, and
                    // another group with the same code adds to that same entry because the lookup
                    // is by code.
                    retraitePrevoyance.CotisationsVersees += rubriqueDonnee.StringToDecimal(rubriqueDonnee.Valeur).Value;
                }
            }
        }

        /// <summary>
        /// Walks an IRCANTEC group, feeding every data item to the extra columns and recording each
        /// distinct institution code once with its label.
        /// </summary>
        private void BoucleRubriquesRetraiteIrcantec(RubriqueGroupe groupe, DADSU_EditionSynthese_Entreprise_Salarie periodeSalarie, DADSU_EditionSynthese_Entreprise entreprise)
        {
            foreach (RubriqueBase enfantMessage in groupe.EnfantsMessageEnCoursEvaluation)
            {
                RubriqueDonnee rubriqueDonnee = enfantMessage as RubriqueDonnee;
                if (rubriqueDonnee == null)
                {
                    RubriqueGroupe sousGroupe = enfantMessage as RubriqueGroupe;
                    BoucleRubriquesRetraiteIrcantec(sousGroupe, periodeSalarie, entreprise);
                    continue;
                }

                this.MajListeAutresValeurs(periodeSalarie, entreprise, rubriqueDonnee);

                if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_CodeIRCANTEC) ||
                    rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_CodeIRCANTEC))
                {
                    DADSU_EditionSynthese_Entreprise_RetraiteIRCANTEC retraiteIRCANTEC = GetRetraiteIRCANTEC(entreprise, rubriqueDonnee.Valeur);
                    retraiteIRCANTEC.CodeInstitution = rubriqueDonnee.Valeur;
                    retraiteIRCANTEC.LibelleInstitution = rubriqueDonnee.LibelleTable;
                }
            }
        }


        /// <summary>
        /// Adds a data item to its requested extra rubrique and ignores codes that are not
        /// requested. Inside an activity row, the values are summed per row in ValeurDecimale, so
        /// 40 and then 60 give 100. Outside any row, the company-level text is summed when both
        /// sides convert, or else the new text is appended after a comma, so "A" and then "B" give
        /// "A,B".
        /// </summary>
        private void MajListeAutresValeurs(DADSU_EditionSynthese_Entreprise_Salarie periodeSalarie, DADSU_EditionSynthese_Entreprise entreprise, RubriqueDonnee donnee)
        {
            DADSU_EditionSynthese_AutresValeurs autre = TrouveAutreValeur(entreprise, donnee.Numero);
            if (autre != null)
            {
                if (periodeSalarie != null)
                {
                    DADSU_EditionSynthese_AutresValeurs valeurPourSalarie = TrouveLigneSalarie(periodeSalarie, donnee.Numero);
                    if (valeurPourSalarie == null)
                    {
                        // The row entry is created even when the value does not convert, so the
                        // row has the rubrique with 0.
                        valeurPourSalarie = new DADSU_EditionSynthese_AutresValeurs();
                        valeurPourSalarie.CodeRubrique = autre.CodeRubrique;
                        // The row entry takes its label from the data item, while the company
                        // entry keeps the rubrique name from the parameters.
                        valeurPourSalarie.LibelleRubrique = donnee.Label;
                        periodeSalarie.ListeValeursColonnes.Add(valeurPourSalarie);
                    }

                    decimal? valeurDecAjouter = donnee.StringToDecimal(donnee.Valeur);
                    if (valeurDecAjouter != null)
                    {
                        valeurPourSalarie.ValeurDecimale += valeurDecAjouter.Value;
                    }
                }
                else
                {
                    decimal? valeurDec = donnee.StringToDecimal(donnee.Valeur);
                    decimal? valeurDecAuto = donnee.StringToDecimal(autre.Valeur);
                    if (valeurDec != null && valeurDecAuto != null)
                    {
                        valeurDec = valeurDec + valeurDecAuto;
                        // The sum is written back as text through DecimalToString, so the next
                        // item converts it again before adding.
                        autre.Valeur = donnee.DecimalToString(valeurDec.Value);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(autre.Valeur))
                        {
                            autre.Valeur = autre.Valeur + "," + donnee.Valeur;
                        }
                        else
                        {
                            autre.Valeur = donnee.Valeur;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Called with no current fee at the top, so top-level data items are ignored. Each fee
        /// sub-group creates a new entry, added to the company before its items are read, and that
        /// entry's data items fill the beneficiary fields. Children that are neither data items nor
        /// fee sub-groups are skipped, not walked.
        /// </summary>
        private void BoucleRubriquesHonoraires(DADSU_EditionSynthese_Entreprise entreprise, RubriqueGroupe groupe, SyntheseDadsuParametres parametresSynthese, DADSU_EditionSynthese_Entreprise_HonorairesDeclares honoraireDeclare)
        {
            foreach (RubriqueBase enfantMessage in groupe.EnfantsMessageEnCoursEvaluation)
            {
                RubriqueDonnee rubriqueDonnee = enfantMessage as RubriqueDonnee;
                if (honoraireDeclare != null && rubriqueDonnee != null)
                {
                    if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Donnee_Honoraire_RaisonSocialeBeneficiaire))
                    {
                        honoraireDeclare.RaisonSociale = rubriqueDonnee.Valeur;
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Donnee_Honoraire_NomBeneficiaire))
                    {
                        honoraireDeclare.Nom = rubriqueDonnee.Valeur;
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Donnee_Honoraire_PrenomBeneficiaire))
                    {
                        honoraireDeclare.Prenom = rubriqueDonnee.Valeur;
                    }
                    else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Donnee_Honoraire_SirenBeneficiaire))
                    {
                        honoraireDeclare.Siret = rubriqueDonnee.Valeur;
                    }
                }
                else
                {
                    RubriqueGroupe sousGroupe = enfantMessage as RubriqueGroupe;
                    if (sousGroupe != null && sousGroupe.Numero == "S70.G10.00")
                    {
                        DADSU_EditionSynthese_Entreprise_HonorairesDeclares editionSyntheseEntrepriseHonorairesDeclares = new DADSU_EditionSynthese_Entreprise_HonorairesDeclares();
                        entreprise.ListeHonorairesDeclares.Add(editionSyntheseEntrepriseHonorairesDeclares);
                        this.BoucleRubriquesHonoraires(entreprise, sousGroupe, parametresSynthese, editionSyntheseEntrepriseHonorairesDeclares);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the row's entry for a code, or null so that the caller creates one.
        /// </summary>
        private DADSU_EditionSynthese_AutresValeurs TrouveLigneSalarie(DADSU_EditionSynthese_Entreprise_Salarie periodeSalarie, string numero)
        {
            DADSU_EditionSynthese_AutresValeurs retour = null;
            foreach (DADSU_EditionSynthese_AutresValeurs autre in periodeSalarie.ListeValeursColonnes)
            {
                if (autre.CodeRubrique == numero)
                {
                    retour = autre;
                    break;
                }
            }
            return retour;
        }

        /// <summary>
        /// Walks an employee group in the company edition, with periodeSalarie as the current row,
        /// which is null at the top. Each activity group creates a new row and is walked with it,
        /// provident and IRCANTEC groups go to their own walks with the current row, and any other
        /// group is walked with the same row. Row fields are assigned, not added, so the last item
        /// of each kind in a row wins.
        /// </summary>
        private void BoucleRubriquesPeriodesSalarie(DADSU_EditionSynthese_Entreprise_Salarie periodeSalarie, DADSU_EditionSynthese_Entreprise entreprise, FSalarie fSalarie, RubriqueGroupe groupe, SyntheseDadsuParametres parametresSynthese)
        {
            foreach (RubriqueBase enfantMessage in groupe.EnfantsMessageEnCoursEvaluation)
            {
                RubriqueDonnee rubriqueDonnee = enfantMessage as RubriqueDonnee;
                if (rubriqueDonnee != null)
                {
                    //Gérer les autres
                    this.MajListeAutresValeurs(periodeSalarie, entreprise, rubriqueDonnee);

                    // Outside any activity row only the extra rubriques are updated, so
                    // employee-level items feed the company-wide values.
                    if (periodeSalarie != null)
                    {
                        // The identity is copied for every data item in the row, so a row with no
                        // data items of its own keeps null names.
                        periodeSalarie.PrenomSalarie = fSalarie.Prenom;
                        periodeSalarie.NomSalarie = fSalarie.Nom;
                        periodeSalarie.Code = fSalarie.Code;

                        if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_DateDebutPeriode))
                        {
                            periodeSalarie.DebutPeriode = DADSUDateHelper.StringToNullableDateTime(rubriqueDonnee.Valeur).Value;
                        }
                        else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_DateFinPeriode))
                        {
                            periodeSalarie.FinPeriode = DADSUDateHelper.StringToNullableDateTime(rubriqueDonnee.Valeur).Value;
                        }
                        else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_TotalHeuresPayees))
                        {
                            periodeSalarie.HeuresSalaries = rubriqueDonnee.StringToDecimal(rubriqueDonnee.Valeur);
                        }
                        else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_BaseBruteSS))
                        {
                            periodeSalarie.BaseSSBrut = rubriqueDonnee.StringToDecimal(rubriqueDonnee.Valeur);
                        }
                        else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_RevenuActiviteNetImposable))
                        {
                            periodeSalarie.RevenuActivite = rubriqueDonnee.StringToDecimal(rubriqueDonnee.Valeur);
                        }
                        else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_NicEtablissement))
                        {
                            // The row NIC is what GetCumulTousLesSalaries matches against
                            // establishments, so a row without this item counts toward no
                            // establishment.
                            periodeSalarie.NIC = rubriqueDonnee.Valeur;
                        }
                        else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_BaseBrutFiscale))
                        {
                            periodeSalarie.BaseBrutFiscale = rubriqueDonnee.StringToDecimal(rubriqueDonnee.Valeur);
                        }
                        else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_BaseSSPlafond))
                        {
                            periodeSalarie.BaseSSPlaf = rubriqueDonnee.StringToDecimal(rubriqueDonnee.Valeur);
                        }
                        else if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Donnee_PeriodeActivite_RemunerationMontantBrutExonere) && !string.IsNullOrEmpty(rubriqueDonnee.Valeur))
                        {//modif ajout 'nature heures'
                            // Same nature-code split as in the employee edition, but each amount
                            // is assigned rather than added.
                            if (rubriqueDonnee.GetCodeNatureGroupe() == "01")
                            {
                                periodeSalarie.ExoTEPA_HS = rubriqueDonnee.StringToDecimal(rubriqueDonnee.Valeur).Value;

                            }
                            else if (rubriqueDonnee.GetCodeNatureGroupe() == "02")
                            {
                                periodeSalarie.ExoTEPA_HC = rubriqueDonnee.StringToDecimal(rubriqueDonnee.Valeur).Value;
                            }
                            else if (rubriqueDonnee.GetCodeNatureGroupe() == "03")
                            {
                                periodeSalarie.ExoTEPA_Forfait = rubriqueDonnee.StringToDecimal(rubriqueDonnee.Valeur).Value;
                            }
                            else if (rubriqueDonnee.GetCodeNatureGroupe() == "04")
                            {
                                periodeSalarie.ExoTEPA_RTT = rubriqueDonnee.StringToDecimal(rubriqueDonnee.Valeur).Value;
                            }
                            else if (rubriqueDonnee.GetCodeNatureGroupe() == "05")
                            {
                                periodeSalarie.ExoTEPA_RC = rubriqueDonnee.StringToDecimal(rubriqueDonnee.Valeur).Value;
                            }
                        }
                    }
                }
                else
                {
                    RubriqueGroupe sousGroupe = enfantMessage as RubriqueGroupe;
                    if (sousGroupe.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Groupe_SalarieActivite))
                    {
                        // The new row is added to the company before it is filled, so row order
                        // follows reading order.
                        DADSU_EditionSynthese_Entreprise_Salarie periodeSalariePrecedente = new DADSU_EditionSynthese_Entreprise_Salarie();
                        entreprise.ListeSalarie.Add(periodeSalariePrecedente);
                        BoucleRubriquesPeriodesSalarie(periodeSalariePrecedente, entreprise, fSalarie, sousGroupe, parametresSynthese);
                    }
                    else if (sousGroupe.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Groupe_Prevoyance))
                    {
                        // A provident group starts with no selected institution.
                        BoucleRubriquesPrevoyance(sousGroupe, periodeSalarie, entreprise, null);
                    }
                    else if (sousGroupe.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Groupe_Ircantec) ||
                             sousGroupe.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Groupe_Ircantec))
                    {
                        BoucleRubriquesRetraiteIrcantec(sousGroupe, periodeSalarie, entreprise);
                    }
                    else
                    {
                        // Other groups keep the current row, so the data items nested inside an
                        // activity group still fill that group's row.
                        BoucleRubriquesPeriodesSalarie(periodeSalarie, entreprise, fSalarie, sousGroupe, parametresSynthese);
                    }
                }
            }
        }

        /// <summary>
        /// Index of the first entry with that code in the row's list, or -1.
        /// </summary>
        private int TrouveIndiceAbsolu(string code, List<DADSU_EditionSynthese_AutresValeurs> listeAbsolue)
        {
            foreach (DADSU_EditionSynthese_AutresValeurs autre in listeAbsolue)
            {
                if (autre.CodeRubrique == code)
                {
                    return listeAbsolue.IndexOf(autre);
                }
            }
            return -1;
        }

        /// <summary>
        /// Rebuilds the ten columns of every row from the company's requested rubriques, in list
        /// order and up to ten. Titles come from the code or the label, and each value is the row's
        /// sum for that code, or 0 when the row has none. With A and B requested and a row holding
        /// only B = 30, ValeurCol1 is 0 and ValeurCol2 is 30 under titles A and B, while columns 3
        /// to 10 get 0 with null titles.
        /// </summary>
        private void EditionEntrepriseUpdatePeriodeActivitePourSelectionUser(SyntheseDadsuParametres parametresSynthese, DADSU_EditionSynthese_Entreprise entreprise)
        {
            // On limite les colonnes autres rubriques à 10 (voir _maxColonnes)
            decimal[] decimaux = new decimal[10];
            string[] titresColonnes = new string[10];
            int indexDecimal = 0;
            // The two arrays are reused across rows, but every row writes the same first slots
            // (the number of requested rubriques, at most ten), so no value leaks from one row to
            // the next.
            foreach (DADSU_EditionSynthese_Entreprise_Salarie periode in entreprise.ListeSalarie)
            {
                indexDecimal = 0;
                foreach (DADSU_EditionSynthese_AutresValeurs autre in entreprise.ListeAutresValeurs)
                {
                    // Stops at ten entries because the row has only ten fixed column properties.
                    if (indexDecimal >= _maxColonnes)
                    {
                        break;
                    }
                    // Reads the instance field, so the parameter object passed in is not consulted
                    // for the title choice.
                    if (_parametresSynthese.AvecNumeroRubrique)
                    {
                        titresColonnes[indexDecimal] = autre.CodeRubrique;
                    }
                    else
                    {
                        titresColonnes[indexDecimal] = autre.LibelleRubrique;
                    }
                    int indexAbsolu = TrouveIndiceAbsolu(autre.CodeRubrique, periode.ListeValeursColonnes);
                    // A zero sum and a missing entry both give 0.
                    if (indexAbsolu >= 0 && periode.ListeValeursColonnes[indexAbsolu].ValeurDecimale != 0)
                    {
                        decimaux[indexDecimal++] = periode.ListeValeursColonnes[indexAbsolu].ValeurDecimale;
                    }
                    else
                    {
                        decimaux[indexDecimal++] = 0;
                    }
                }
                periode.ValeurCol1 = decimaux[0];
                periode.ValeurCol2 = decimaux[1];
                periode.ValeurCol3 = decimaux[2];
                periode.ValeurCol4 = decimaux[3];
                periode.ValeurCol5 = decimaux[4];
                periode.ValeurCol6 = decimaux[5];
                periode.ValeurCol7 = decimaux[6];
                periode.ValeurCol8 = decimaux[7];
                periode.ValeurCol9 = decimaux[8];
                periode.ValeurCol10 = decimaux[9];
                periode.TitreCol1 = titresColonnes[0];
                periode.TitreCol2 = titresColonnes[1];
                periode.TitreCol3 = titresColonnes[2];
                periode.TitreCol4 = titresColonnes[3];
                periode.TitreCol5 = titresColonnes[4];
                periode.TitreCol6 = titresColonnes[5];
                periode.TitreCol7 = titresColonnes[6];
                periode.TitreCol8 = titresColonnes[7];
                periode.TitreCol9 = titresColonnes[8];
                periode.TitreCol10 = titresColonnes[9];
            }
        }

        /// <summary>
        /// Reads a requested employee into the single company with no current row, then recomputes
        /// the columns of every row read so far, including those of earlier employees.
        /// </summary>
        private void EditionEntrepriseAjouteSalarie(DADSUPaieManager dadsuPaieManager, FSalarie fSalarie)
        {
            if (fSalarie != null && _parametresSynthese.IsSalarieDemande(fSalarie))
            {
                DADSU_EditionSynthese_Entreprise entreprise = _listeEntreprise[0];
                BoucleRubriquesPeriodesSalarie(null, entreprise, fSalarie, fSalarie.Groupe, _parametresSynthese);
                EditionEntrepriseUpdatePeriodeActivitePourSelectionUser(_parametresSynthese, entreprise);
            }
        }

        /// <summary>
        /// Searches the establishment's groups at any depth for the headcount item. Convert.ToInt32
        /// throws FormatException on non-numeric text and gives 0 for null.
        /// </summary>
        private void BoucleRubriquesEtablissement(DADSU_EditionSynthese_Entreprise_Etablissement etablissement, RubriqueGroupe groupe)
        {
            foreach (RubriqueBase enfantMessage in groupe.EnfantsMessageEnCoursEvaluation)
            {
                RubriqueDonnee rubriqueDonnee = enfantMessage as RubriqueDonnee;
                if (rubriqueDonnee != null)
                {
                    if (rubriqueDonnee.Numero == SxxConstantes.GetCodeRubrique(this._dadsuPaieManager.Dadsu.Version, SxxConstantes.RubriqueDADSUEnum.Donnee_Etablissement_Effectif3112))
                    {
                        etablissement.Effectif = Convert.ToInt32(rubriqueDonnee.Valeur);
                    }
                }
                else
                {
                    RubriqueGroupe sousGroupe = enfantMessage as RubriqueGroupe;
                    this.BoucleRubriquesEtablissement(etablissement, sousGroupe);
                }
            }
        }

        /// <summary>
        /// Adds an establishment only when its NIC is requested, and walks that establishment's own
        /// group for the headcount; returns the new row, or null when the establishment is skipped.
        /// </summary>
        private DADSU_EditionSynthese_Entreprise_Etablissement EditionEntrepriseAjouteEtablissements(FEtablissement etablissement, RubriqueGroupe groupeLu)
        {
            DADSU_EditionSynthese_Entreprise_Etablissement edition = null;
            DADSU_EditionSynthese_Entreprise entreprise = _listeEntreprise[0];
            if (etablissement != null && this._parametresSynthese.NicEtablissementDemande(etablissement.Nic))
            {
                edition = new DADSU_EditionSynthese_Entreprise_Etablissement();
                edition.NomEtablissement = etablissement.RaisonSociale;
                edition.NIC = etablissement.Nic;
                this.BoucleRubriquesEtablissement(edition, etablissement.Groupe);
                entreprise.ListeEtablissement.Add(edition);
            }

            return edition;
        }

        /// <summary>
        /// Fee groups are walked with no current fee, so only their fee sub-groups produce entries.
        /// </summary>
        private void EditionEntrepriseAjouteHonoraires(DADSU_EditionSynthese_Entreprise entreprise, RubriqueGroupe groupeLu, SyntheseDadsuParametres parametresSynthese)
        {
            BoucleRubriquesHonoraires(entreprise, groupeLu, parametresSynthese, null);
        }

        /// <summary>
        /// Tells whether the single company already lists an IRCANTEC institution with that code.
        /// </summary>
        private bool RetraiteIRCExiste(string code)
        {
            foreach (DADSU_EditionSynthese_Entreprise_RetraiteIRCANTEC retraiteIRC in _listeEntreprise[0].ListeRetraiteIRCANTEC)
            {
                if (retraiteIRC.CodeInstitution == code)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Dispatches on the group number: establishment, employee and fee groups are loaded into
        /// the single company, and any other number changes nothing.
        /// </summary>
        private void ChargeDonneesEditionEntreprise(DADSUPaieManager dadsuPaieManager, RubriqueGroupe groupeLu)
        {
            DADSU_EditionSynthese_Entreprise entreprise = _listeEntreprise[0];
            if (groupeLu.Numero == "S80.G01.00")
            {
                FEtablissement etablissement = _dadsuPaieManager.Dadsu.FindEtablissement(groupeLu);
                EditionEntrepriseAjouteEtablissements(etablissement, groupeLu);
            }
            else if (groupeLu.Numero == "S30.G01.00")
            {
                FSalarie salarie = _dadsuPaieManager.Dadsu.FindSalarie(groupeLu);
                this.EditionEntrepriseAjouteSalarie(dadsuPaieManager, salarie);
            }
            else if (groupeLu.Numero == "S70.G05.00")
            {
                EditionEntrepriseAjouteHonoraires(entreprise, groupeLu, this._parametresSynthese);
            }
        }

        /// <summary>
        /// Per-group callback for the loader and for PrepareListes. It recurses into all child
        /// groups itself, so each group passed in is handled before its descendants. In the new
        /// structure, a group without an InstanceId is skipped together with its whole subtree,
        /// because the return comes before the recursion.
        /// </summary>
        private void EditionCallback(DADSUGroupeCached groupeCached, RubriqueGroupe groupeLu, Valdera.Kernel.Core.UbiErrorContainer errorContainer, ref LectureCallBackArgs args)
        {
            if (!_ancienneStructure)
            {
                if (!(groupeLu as RubriqueGroupePaie).InstanceId.HasValue)
                {
                    return;
                }
            }

            if (this._parametresSynthese.TypeEdition == SyntheseDadsuParametres.TypeEditionSyntheseDADSU.EditionSalarie)
            {
                // The employee edition reacts only to employee and establishment groups; every
                // other group is only walked through.
                if (groupeLu.Numero == "S30.G01.00"
                    || groupeLu.Numero == "S80.G01.00")
                {
                    ChargeDonneesEditionSalarie(this._dadsuPaieManager, groupeLu);
                }
            }
            else
            {
                if ((groupeLu.Numero != "S30.G01.00"
                    || groupeLu.Numero != "S80.G01.00"
                    || groupeLu.Numero != "S70.G05.00"))
                {
                    // ChargeDonneesEditionEntreprise filters by group number itself, so any group
                    // reaching this call that is not an establishment, employee or fee group
                    // leaves the data unchanged.
                    ChargeDonneesEditionEntreprise(this._dadsuPaieManager, groupeLu);
                }
            }

            // Recursive calls pass no cached group and no error container, and args is shared by
            // reference across the whole walk.
            foreach (RubriqueGroupe sousGroupe in groupeLu.GroupesEnfantsMessageEnCoursEvaluation)
            {
                EditionCallback(null, sousGroupe, null, ref args);
            }
        }

        /// <summary>
        /// Turns any null total into zero, then adds each non-null value from the employee rows
        /// whose NIC matches. Rows for NIC X with BaseSSBrut of 1000, null and 500 give 1500, and
        /// an establishment with no rows ends with all totals at 0 rather than null.
        /// </summary>
        private void GetCumulTousLesSalaries(List<DADSU_EditionSynthese_Entreprise_Salarie> listeSalaries, DADSU_EditionSynthese_Entreprise_Etablissement etablissement)
        {
            if (etablissement.BaseBrutFiscale == null)
            {
                etablissement.BaseBrutFiscale = 0;
            }
            if (etablissement.BaseSSBrut == null)
            {
                etablissement.BaseSSBrut = 0;
            }
            if (etablissement.BaseSSPlaf == null)
            {
                etablissement.BaseSSPlaf = 0;
            }
            if (etablissement.HeuresSalaries == null)
            {
                etablissement.HeuresSalaries = 0;
            }
            if (etablissement.RevenuActivite == null)
            {
                etablissement.RevenuActivite = 0;
            }

            foreach (DADSU_EditionSynthese_Entreprise_Salarie salarie in listeSalaries)
            {
                if (salarie.NIC == etablissement.NIC)
                {
                    if (salarie.BaseBrutFiscale != null)
                    {
                        if (etablissement.BaseBrutFiscale != null)
                        {
                            etablissement.BaseBrutFiscale += salarie.BaseBrutFiscale;
                        }
                    }
                    if (salarie.BaseSSBrut != null)
                    {
                        if (etablissement.BaseSSBrut != null)
                        {
                            etablissement.BaseSSBrut += salarie.BaseSSBrut;
                        }
                    }
                    if (salarie.BaseSSPlaf != null)
                    {
                        if (etablissement.BaseSSPlaf != null)
                        {
                            etablissement.BaseSSPlaf += salarie.BaseSSPlaf;
                        }
                    }
                    if (salarie.HeuresSalaries != null)
                    {
                        if (etablissement.HeuresSalaries != null)
                        {
                            etablissement.HeuresSalaries += salarie.HeuresSalaries;
                        }
                    }
                    if (salarie.RevenuActivite != null)
                    {
                        if (etablissement.RevenuActivite != null)
                        {
                            etablissement.RevenuActivite += salarie.RevenuActivite;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Creates the company's requested-rubrique entries before loading, since
        /// MajListeAutresValeurs only updates entries that already exist. In the employee edition
        /// entreprise is null, and the type test keeps it from being used.
        /// </summary>
        private void ChargeListeAutresValeurs(DADSU_EditionSynthese_Entreprise entreprise)
        {
            if (_parametresSynthese.TypeEdition == SyntheseDadsuParametres.TypeEditionSyntheseDADSU.EditionEntreprise)
            {
                if (_parametresSynthese.ImprimeAutresRubriques)
                {
                    foreach (SxxBase rub in _parametresSynthese.AutresRubriques)
                    {
                        DADSU_EditionSynthese_AutresValeurs autre = new DADSU_EditionSynthese_AutresValeurs();
                        autre.CodeRubrique = rub.Numero;
                        autre.LibelleRubrique = rub.Nom;
                        entreprise.ListeAutresValeurs.Add(autre);
                    }
                }
            }
        }

        /// <summary>
        /// For each employee, turns the last declared period's NIC into a company name. Then, when
        /// no extra rubriques are requested, it drops the declared periods. The name lookup has to
        /// come first because it reads the last period.
        /// </summary>
        private void MajDernierEtablissementSalarie()
        {
            foreach (DADSU_EditionSynthese_Salarie salarie in _listeSalarie)
            {
                if (salarie.ListePeriodesDeclarees.Count > 0)
                {
                    salarie.DernierEtablissement = salarie.ListePeriodesDeclarees[salarie.ListePeriodesDeclarees.Count - 1].NICEtablissement;
                    salarie.DernierEtablissement = GetRaisonSocialeEtablissement(salarie.DernierEtablissement);
                }
                if (_parametresSynthese.AutresRubriques == null || _parametresSynthese.AutresRubriques.Count == 0)
                {
                    // Non-activity periods are kept; only the declared periods are cleared.
                    salarie.ListePeriodesDeclarees.Clear();
                }
            }
        }

        /// <summary>
        /// Walks the whole tree from the emitter group through EditionCallback, and does nothing
        /// when there is no emitter or it has no group.
        /// </summary>
        private void PrepareListes()
        {
            LectureCallBackArgs args = null;

            FEmetteur fEmetteur = this._dadsuPaieManager.Dadsu.GetEmetteur();
            RubriqueGroupe rubriqueGroupeEmetteur = fEmetteur?.Groupe;
            if (rubriqueGroupeEmetteur != null)
            {
                this.EditionCallback(null, rubriqueGroupeEmetteur, null, ref args);
            }
        }

        /// <summary>
        /// Creates the target list, loads the declaration and computes the final data, returning
        /// false only when the load reports cancellation. With no manager supplied, it builds one,
        /// lets the loader call EditionCallback and, for the old structure, also walks the tree
        /// afterwards. With a manager supplied, only the tree walk runs.
        /// </summary>
        private bool InitDonneesEdition(byte asyncProgress)
        {
            DADSU_EditionSynthese_Entreprise entreprise = null;
            if (_parametresSynthese.TypeEdition == SyntheseDadsuParametres.TypeEditionSyntheseDADSU.EditionSalarie)
            {
                _listeSalarie = new List<DADSU_EditionSynthese_Salarie>();
            }
            else
            {
                // The company edition always has exactly one company, and the loaders address it
                // as _listeEntreprise[0].
                _listeEntreprise = new List<DADSU_EditionSynthese_Entreprise>();
                entreprise = new DADSU_EditionSynthese_Entreprise();
                _listeEntreprise.Add(entreprise);
            }

            // Structure différente entre ancienne et nouvelle version des rubriques DADSU
            _ancienneStructure = _dadsu.VersionInterne < 2;

            if (_dadsuPaieManager == null)
            {
                // Assigned to the field before loading because the callbacks read the declaration
                // through this field.
                this._dadsuPaieManager = new DADSUPaieManager(this._dadsu, this._infosLogicielPaie);

                // The requested-rubrique entries must exist before the load starts feeding values
                // into them.
                this.ChargeListeAutresValeurs(entreprise);

                // EditionCallback is handed to the loader as the per-group callback; a false
                // result from the loader marks the edition as cancelled.
                this.Cancelled = !_dadsuPaieManager.ChargementClient_PourEdition<LectureCallBackArgs>(
                    _infosLogicielPaie.MarqueLogicielPaie, null, this.EditionCallback,
                    asyncProgress);
                // For the old structure the loaded tree is also walked from the emitter group, and
                // only when the load was not cancelled.
                if (!this.Cancelled && _ancienneStructure)
                {
                    this.PrepareListes();
                }
                // This releases the manager built here once loading is over; nothing after this
                // point in the method reads the field.
                _dadsuPaieManager = null;

                if (Cancelled)
                {
                    return false;
                }
            }
            else
            {
                this.ChargeListeAutresValeurs(entreprise);
                // With a manager supplied, the tree it already holds is walked directly.
                this.PrepareListes();
            }

            if (_parametresSynthese.TypeEdition == SyntheseDadsuParametres.TypeEditionSyntheseDADSU.EditionEntreprise)
            {
                // The totals need every employee row, so they are computed only after loading.
                foreach (DADSU_EditionSynthese_Entreprise_Etablissement etablissement in _listeEntreprise[0].ListeEtablissement)
                {
                    GetCumulTousLesSalaries(_listeEntreprise[0].ListeSalarie, etablissement);
                }
                // The rows are dropped only after the totals, so the establishment totals still
                // include them when no extra rubrique is requested.
                if (_listeEntreprise[0].ListeAutresValeurs.Count == 0)
                {
                    _listeEntreprise[0].ListeSalarie.Clear();
                }
            }
            else
            {
                // pour Edition Salarié : on met le dernier établissement à jour.
                this.MajDernierEtablissementSalarie();
            }
            return true;
        }

        private void InitEnvironnementEdition()
        {
            //Paramètres
            if (this._parametresSynthese.TypeEdition == SyntheseDadsuParametres.TypeEditionSyntheseDADSU.EditionSalarie)
            {
                // The main data source is the employee list, and each subreport then gets its
                // lists through SubReportProcessing, keyed by matricule.
                this.Report.DataSources.Add(new ReportDataSource(ListeRapports.DADSU_SyntheseSalarieDadsu_DS, _listeSalarie));
                AddParametre("NomSociete", EditionDADSUHelper.GetNomSocieteRaisonSociale(this._paieMainManager));
                // The period bounds are formatted as day/month/year with the current culture's
                // date format information.
                AddParametre("Periode", "Du " + _dadsu.DateDebut.ToString("dd/MM/yyyy", DateTimeFormatInfo.CurrentInfo) + " au " + _dadsu.DateFin.ToString("dd/MM/yyyy", DateTimeFormatInfo.CurrentInfo));
                AddParametre("Type", _dadsu.TypeDeclaration.ToString());
                // Boolean flags are passed to the report as the strings "true" or "false".
                AddParametre("AvecPNA", this._parametresSynthese.DetailPeriodesActivitesNA ? "true" : "false");
            }
            else
            {
                // The main data source is the one-element company list, and its Indice is the key
                // the subreports send back.
                this.Report.DataSources.Add(new ReportDataSource(ListeRapports.DADSU_SyntheseEntrepriseDadsu_DS, _listeEntreprise));
                AddParametre("NomSociete", EditionDADSUHelper.GetNomSocieteRaisonSociale(this._paieMainManager));
                AddParametre("SiretSociete", EditionDADSUHelper.GetSiretSociete(this._paieMainManager));
                AddParametre("Norme", _dadsu.Version.ToString());
                AddParametre("Nature", _dadsu.Message.ToString());
                AddParametre("Type", _dadsu.TypeDeclaration.ToString());
                AddParametre("Periode", "Du " + _dadsu.DateDebut.ToString("dd/MM/yyyy", DateTimeFormatInfo.CurrentInfo) + " au " + _dadsu.DateFin.ToString("dd/MM/yyyy", DateTimeFormatInfo.CurrentInfo));
                AddParametre("AvecDetail", this._parametresSynthese.DetailPeriodesActivites ? "true" : "false");
            }
            // Added for both editions, after the edition-specific parameters.
            AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(this._infosLogicielPaie));
        }

        #endregion Méthodes de chargement des données de l'Edition

        /// <summary>
        /// Caps the extra columns at ten for EstRubriqueDemandee, UpdatePeriode and the company
        /// column pass. The ten fixed Col properties, the switch and the arrays sized 10 all match
        /// this value, so raising it alone would index past those arrays.
        /// </summary>
        private static readonly int _maxColonnes = 10;  // Ne pas modifier le nombre de colonnes RdLC
    }
}
