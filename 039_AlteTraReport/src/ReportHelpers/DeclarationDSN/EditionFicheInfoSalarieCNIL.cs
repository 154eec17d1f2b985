/*
 * Builds the data for a report of per-employee information sheets from one or more payroll
 * declarations. The constructor either locks and loads each selected declaration in turn, or uses
 * a manager passed in by the caller. For each declaration it keeps only normal ones that are not
 * empty, then calls InitDonneesEdition. That method reads a cut-off date from the first
 * declaration and an address from the first establishment into shared fields, then adds one row
 * per employee whose code lies in the requested range. Rows pile up in one list across all
 * declarations, and that list becomes the report's data source.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Microsoft.Reporting.WinForms;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.Model;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Classe helper pour l'édition de fiche individuelle.
    /// </summary>
    public class EditionFicheInfoSalarieCNIL : EditionInReportViewer
    {
        /// <summary>
        /// The declaration currently being read; InitDonneesEdition reads only from it, so it must
        /// be assigned before each call.
        /// </summary>
        private readonly DSNPaie _dsnPaie = null;
        private DSNPaieManager _dsnPaieManager = null;
        private IPaieMainManager _paieMainManager = null;
        /// <summary>
        /// Code-to-label map filled by InitCivilites from a code table of the loaded declaration.
        /// </summary>
        private readonly Dictionary<string, string> _civilites = new Dictionary<string, string>();
        /// <summary>
        /// Accumulates rows across every declaration processed by the constructor and is bound once
        /// as the report data source.
        /// </summary>
        private readonly List<FicheInfoSalarieCNIL> _salaries = new List<FicheInfoSalarieCNIL>();
        /// <summary>
        /// Inclusive bounds on the employee code; a null or empty bound leaves that side of the
        /// range open.
        /// </summary>
        private readonly string _codeSalarieInf;
        private readonly string _codeSalarieSup;
        /// <summary>
        /// Address parts shared by every row built from one declaration; each InitDonneesEdition
        /// call overwrites them.
        /// </summary>
        private string _raisonSociale = null;
        private string _complement = null;
        private string _numeroVoie = null;
        private string _bureauDistributeur = null;
        private string _codePostal = null;
        private string _ville = null;

        /// <summary>
        /// Initialisation de la collection des civilités.
        /// </summary>
        private void InitCivilites()
        {
            // Récupération du cahier des codes des civilités
            SxxTable table = _dsnPaie.GetTableByNumero("S30.G01.00.007");

            // When the table is missing, the map simply stays empty.
            if (table != null)
            {
                foreach (SxxLigneTable ligne in table.Valeurs)
                {
                    // Dictionary.Add throws if the table holds the same code twice.
                    _civilites.Add(ligne.Code, ligne.Libelle);
                }
            }
        }

        /// <summary>
        /// Runs in one of two modes: when DSNPaieManager is null, it loads each declaration in
        /// listeDSNs; otherwise it uses that manager's declaration and ignores listeDSNs.
        /// </summary>
        internal EditionFicheInfoSalarieCNIL(byte asyncProgress, LocalReport localReport,
            bool dejaBloque, DSNPaieManager DSNPaieManager,
            IPaieMainManager mainManager, List<Guid> listeDSNs,
            PaieOutils.InfosLogicielPaie infosLogicielPaie, string codeSalarieInf, string codeSalarieSup) 
            : base(localReport, ListeRapports.DSN_FicheInfoSalarieCNIL_Fichier, infosLogicielPaie, dejaBloque)
        {
            _paieMainManager = mainManager;
            _codeSalarieInf = codeSalarieInf;
            _codeSalarieSup = codeSalarieSup;

            // on boucle sur chaque DSN
            if (DSNPaieManager == null)
            {
                // Declarations are handled one after another, so rows appear in the order of
                // listeDSNs.
                foreach (Guid itemSelected in listeDSNs)
                {
                    IDSNAncetre dsn = mainManager.DeclarationDSNManager.GetDSNAncetreByPK(itemSelected);

                    // Null declarations, those tested as empty (or cancel-and-replace of an empty
                    // origin) and those whose nature is not Normale are skipped silently, without
                    // being recorded as not printed.
                    if (dsn != null && 
                        !DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(dsn, _paieMainManager) && 
                        dsn.Nature == NatureDSN.Normale)
                    {
                        // Lancement du blocage sur la base
                        using (DeclarationsHelper.Blocage declarationBlocage = DeclarationsHelper.Blocage.NewBlocagePosteClient(
                            TypeTraitementPourBlocageEnum.DSN_Impression,
                            itemSelected, mainManager))
                        {
                            // When the lock is not granted, the declaration is not loaded and its
                            // label is recorded through AddNonImprimee instead.
                            if (declarationBlocage.OK)
                            {
                                // A fresh manager is built for each declaration, reusing the
                                // parameter variable as a local.
                                DSNPaieManager = new DSNPaieManager(dsn, infosLogicielPaie);

                                _dsnPaie = DSNPaieManager.Dsn;
                                _dsnPaieManager = DSNPaieManager;

                                // If one load is cancelled, no later declaration runs and the
                                // report gets no parameters or data source.
                                Cancelled = !DSNPaieManager.ChargementClient_PourEdition<DSNPaie.LectureCallBackArgs>(infosLogicielPaie.MarqueLogicielPaie, null, asyncProgress);

                                // Breaking out of the loop still disposes the lock through the
                                // using block.
                                if (Cancelled)
                                {
                                    break;
                                }

                                InitDonneesEdition();

                                // Only the local is cleared; _dsnPaieManager still refers to the
                                // last manager loaded.
                                DSNPaieManager = null;
                            }
                            else
                            {
                                AddNonImprimee(dsn.Libelle);
                            }
                        }
                    }
                }
            }
            else
            {
                // In this mode no lock is taken and no load is started; the manager's declaration
                // is used as it stands.
                _dsnPaie = DSNPaieManager.Dsn;

                _dsnPaieManager = DSNPaieManager;

                // Applies the same filter as the loop, but to the stored declaration attached to
                // the loaded one.
                if (_dsnPaie.DSNStockee != null &&
                    !DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(_dsnPaie.DSNStockee, _paieMainManager) &&
                    _dsnPaie.DSNStockee.Nature == NatureDSN.Normale)
                {
                    InitDonneesEdition();
                }
            }

            // Cancelled can only become true in the loop mode, so a supplied manager always
            // reaches the report setup below.
            if (Cancelled)
            {
                return;
            }

            AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));
            // The data source name must match the dataset name in the report definition for the
            // rows to bind.
            Report.DataSources.Add(new ReportDataSource(
                "AlteTra_Report_ReportHelpers_DeclarationDSN_FicheInfoSalarieCNIL", _salaries));
        }

        /// <summary>
        /// Fonction retournant true si la valeur entre dans l'interval [borneInférieur, borneSuperieur]
        /// Si l'une des bornes n'est pas renseignée alors l'interval est sur l'autre borne exemple:
        /// si borneInférieur n'est pas renseignée alors l'interval est [..., borneSuperieur]
        /// </summary>
        private static bool ValeurSelectionnee(string valeur, string borneInf, string borneSup)
        {
            // Both bounds are inclusive, because a comparison result of 0 does not reject the
            // value. For example, with borneInf equal to valeur the first test gives 0 and the
            // value is kept.
            if (!String.IsNullOrEmpty(borneInf))
            {
                if (PaieOutils.CompareNullableProperty(borneInf, valeur) > 0)
                {
                    return false;
                }
            }

            // With both bounds empty, every value is selected.
            if (!String.IsNullOrEmpty(borneSup))
            {
                if (PaieOutils.CompareNullableProperty(valeur, borneSup) > 0)
                {
                    return false;
                }
            }

            return true;
        }


        private bool InitDonneesEdition()
        {
            // Stays null when there is no declaration or the rubric is absent; then no employee is
            // dropped by contract end date.
            UbiDate dateDernierFev = null;
            List<FDSNDeclaration> tabDeclarations = _dsnPaie.GetDeclarations();

            if (tabDeclarations != null && tabDeclarations.Count > 0)
            {
                // Only the first declaration's rubrics are searched, and the first match with a
                // non-null value wins.
                ListeRubriquesDonnees donnees = tabDeclarations[0].Groupe.DonneesEnfantsMessageEnCoursEvaluation;
                foreach (RubriqueDonnee donnee in donnees)
                {
                    if (donnee.Numero == "S20.G00.05.005" && donnee.Valeur != null)
                    {
                        dateDernierFev = DADSUPaieDateHelper.StringToUbiDate(donnee.Valeur);
                        break;
                    }
                }
            }


            // 3 - Adresse
            List<FDSNEtablissement> tabEtablissements = _dsnPaie.GetAllEtablissements();
            // When there is no establishment, the address fields keep the values left by the
            // previous declaration, or null on the first call.
            if (tabEtablissements != null && tabEtablissements.Count > 0)
            {
                // The address comes only from the first establishment. Fields that are missing
                // here are left empty.
                _raisonSociale = tabEtablissements[0].Label;
                _complement = null;
                _numeroVoie = null;
                _bureauDistributeur = null;
                _codePostal = null;
                _ville = null;

                ListeRubriquesDonnees donneesEtablissement = tabEtablissements[0].Groupe.DonneesEnfantsMessageEnCoursEvaluation;

                // If a rubric occurs more than once, its last value is kept.
                foreach (RubriqueDonnee donnee in donneesEtablissement)
                {
                    if (donnee.Numero == "S21.G00.11.006")
                    {
                        _complement = donnee.Valeur;
                    }
                    else if (donnee.Numero == "S21.G00.11.003")
                    {
                        _numeroVoie = donnee.Valeur;
                    }
                    else if (donnee.Numero == "S21.G00.11.007")
                    {
                        _bureauDistributeur = donnee.Valeur;
                    }
                    else if (donnee.Numero == "S21.G00.11.004")
                    {
                        _codePostal = donnee.Valeur;
                    }
                    else if (donnee.Numero == "S21.G00.11.005")
                    {
                        _ville = donnee.Valeur;
                    }
                }
            }

            // 4 - Salariés
            List<FDSNSalarie> tabSalaries = _dsnPaie.GetAllSalaries();

            // The returned flag reflects the whole accumulated list, so it can be true because of
            // rows from an earlier declaration.
            if (tabSalaries.Count > 0)
            {
                foreach (FDSNSalarie salarie in tabSalaries)
                {
                    // Filters on the employee code with the bounds given to the constructor.
                    if (ValeurSelectionnee(salarie.Code, _codeSalarieInf, _codeSalarieSup))
                    {
                        string nir = string.Empty;
                        string typeChomage = string.Empty;
                        string codeExoneration = string.Empty;
                        string emploiSalarie = string.Empty;
                        string detailCollectivite = string.Empty;
                        UbiDate dateFinContrat = null;

                        // Employees whose last contract has no end are never excluded by the date
                        // test below.
                        if (salarie.DernierContrat.FinContrat != null)
                        {
                            dateFinContrat = DADSUPaieDateHelper.StringToUbiDate(salarie.DernierContrat.FinContrat.DateFinContrat);
                        }

                        // Each of these rubrics fills one column of the row; when a rubric occurs
                        // more than once, its last value is kept, and missing ones stay empty
                        // strings.
                        foreach (RubriqueDonnee donnee in salarie.Groupe.DonneesEnfantsMessageEnCoursEvaluation)
                        {
                            if (donnee.Numero == "S21.G00.30.008")
                            {
                                nir = donnee.Valeur;  
                            }
                            else if (donnee.Numero == "S21.G00.30.017")
                            {
                                codeExoneration = donnee.Valeur;
                            }
                            else if (donnee.Numero == "S21.G00.30.009")
                            {
                                emploiSalarie = donnee.Valeur;

                            }
                            else if (donnee.Numero == "S21.G00.30.010")
                            {
                                detailCollectivite = donnee.Valeur;
                            }
                        }

                        // An end date on or before the cut-off date drops the employee, because
                        // the comparison uses <= 0. An equal date is therefore excluded, and only
                        // a later end date keeps the row.
                        if (dateFinContrat != null && dateDernierFev != null && dateFinContrat.CompareTo(dateDernierFev) <= 0)
                        {
                            continue;
                        }

                        // The same address is formatted again for each employee of the
                        // declaration, since it depends only on the shared fields.
                        string adresse = CourrierNetImposable.FormatteAdresse(_raisonSociale, _numeroVoie, _complement, _bureauDistributeur, _codePostal, _ville);

                        // typeChomage is never filled, so that column is always empty. The fourth
                        // argument is passed as an empty string and the last one as 0 for every
                        // row.
                        FicheInfoSalarieCNIL dLigne = new FicheInfoSalarieCNIL(adresse, _ville,
                            salarie.Code, "", salarie.Nom, salarie.Prenom, nir, typeChomage,
                            codeExoneration, emploiSalarie, detailCollectivite, 0);
                        _salaries.Add(dLigne);
                    }
                }

                return _salaries.Count > 0;
            }
            return false;
        }
    }
}
