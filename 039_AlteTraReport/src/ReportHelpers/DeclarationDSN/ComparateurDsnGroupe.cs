/*
 * Builds one group of a DSN comparison report: for each employee value set that belongs to one
 * declaration, it makes rows that set payroll amounts against DSN amounts per rubrique, one row
 * per contract. The constructor stores its inputs and builds every row at once, so the employee
 * and rubrique lists must be complete when it is called. An employee's rows are kept or dropped
 * together, by comparing per-rubrique totals with the report parameters. Column titles come from
 * the first four rubriques, and LibereDonnees drops the rows and rubriques once the report is
 * done.
 */
using AlteTra.Model.Main;
using AlteTra.Report.BindingObjects;
using System.Collections.Generic;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    internal class ComparateurDsnGroupe
    {
        private readonly string _titre;
        private readonly List<ComparateurDsnSalarieValeurs> _salariesValeurs;
        private List<ComparateurDsnRubrique> _rubriques;
        private readonly AlteTra.Model.DeclarationDSN.Edition.ComparateurDSNParametres _parametres;
        private readonly IPaieMainManager _paieMainManager;
        public int IndiceDeclaration { get; }
        public string LibelleDeclaration { get; }
        public string Titre { get
            {
                return _titre ?? "";
            } 
        }
        /// <summary>
        /// Titles of the first four rubriques; a column beyond the rubrique count gives an empty
        /// string, so with two rubriques TitreColonne3 and TitreColonne4 are "".
        /// </summary>
        public string TitreColonne1
        {
            get { return GetTitreColonne(0); }
        }

        public string TitreColonne2
        {
            get { return GetTitreColonne(1); }
        }

        public string TitreColonne3
        {
            get { return GetTitreColonne(2); }
        }

        public string TitreColonne4
        {
            get { return GetTitreColonne(3); }
        }

        public List<ComparateurDsnGroupeLigne> ComparateurDsnGroupeLignes { get; private set; }

        /// <summary>
        /// Also true after LibereDonnees, which sets the row list to null.
        /// </summary>
        public bool IsListEmptyFromAmounts
        {
            get { return ComparateurDsnGroupeLignes == null || ComparateurDsnGroupeLignes.Count == 0; }
        }

        /// <summary>
        /// The fields must be assigned before InitComparateurDsnGroupeLignes runs, because it reads
        /// _salariesValeurs, _rubriques and _parametres.
        /// </summary>
        public ComparateurDsnGroupe(string titre, IPaieMainManager paieMainManager, System.Guid idDsn, int indiceDeclaration, string libelleDeclaration, List<ComparateurDsnSalarieValeurs> salariesValeurs, List<ComparateurDsnRubrique> rubriques, AlteTra.Model.DeclarationDSN.Edition.ComparateurDSNParametres parametres)
        {
            _titre = titre;
            _paieMainManager = paieMainManager;
            this.IndiceDeclaration = indiceDeclaration;
            this.LibelleDeclaration = libelleDeclaration;
            _salariesValeurs = salariesValeurs;
            _rubriques = rubriques;
            _parametres = parametres;
            InitComparateurDsnGroupeLignes(idDsn, libelleDeclaration);
        }

        /// <summary>
        /// Call only once the group is no longer read: it releases each employee's rubrique data
        /// and then clears and nulls both the rows and the rubrique list.
        /// </summary>
        public void LibereDonnees()
        {
            foreach(var salarieValeur in _salariesValeurs)
            {
                salarieValeur.LibereDonneesRubriques(_rubriques);
            }
            this.ComparateurDsnGroupeLignes.Clear();
            this.ComparateurDsnGroupeLignes = null;
            _rubriques.Clear();
            _rubriques = null;
        }

        private void InitComparateurDsnGroupeLignes(System.Guid idDsn, string libelleDeclaration)
        {
            this.ComparateurDsnGroupeLignes = new List<ComparateurDsnGroupeLigne>();
            foreach (ComparateurDsnSalarieValeurs salarieValeur in _salariesValeurs)
            {
                // Only employee value sets of the declaration identified by idDsn produce rows.
                if (salarieValeur.EstCetteDeclaration(idDsn))
                {
                    List<ComparateurDsnGroupeLigne> list = new List<ComparateurDsnGroupeLigne>();
                    // Per-rubrique totals for this employee across all of their contract rows,
                    // used below to decide whether the employee is shown.
                    decimal[] totalPaies = new decimal[_rubriques.Count];
                    decimal[] totalDsns = new decimal[_rubriques.Count];
                    int indiceContrat = 0;
                    bool eof = false;
                    ComparateurDsnContrat comparateurDsnContrat = null;
                    // Runs at least once: with no contracts, comparateurDsnContrat stays null and
                    // eof becomes true after one pass, giving a single row built from the employee
                    // record.
                    while (!eof)
                    {
                        if (salarieValeur.Contrats.Count > 0)
                        {
                            comparateurDsnContrat = salarieValeur.Contrats[indiceContrat];
                        }

                        ComparateurDSNGroupeLigneColonne[] colonnes = new ComparateurDSNGroupeLigneColonne[_rubriques.Count];
                        for (int indiceRubrique = 0; indiceRubrique < _rubriques.Count; indiceRubrique++)
                        {
                            ComparateurDsnRubrique comparateurDsnRubrique = _rubriques[indiceRubrique];

                            ComparateurDsnRubriqueValeurDsn comparateurDsnRubriqueValeurDsn = null;
                            // Contract-level rubriques take their DSN value from the current
                            // contract; employee-level rubriques are read only on the first pass,
                            // so they appear on the first row alone.
                            if (comparateurDsnContrat != null && comparateurDsnRubrique.ParentProche == ComparateurDsnRubrique.ParentProcheEnum.Contrat)
                            {
                                comparateurDsnRubriqueValeurDsn = comparateurDsnContrat.GetRubriqueValeurDsn(comparateurDsnRubrique);
                            }
                            else if (comparateurDsnRubrique.ParentProche == ComparateurDsnRubrique.ParentProcheEnum.Salarie && indiceContrat == 0)
                            {
                                comparateurDsnRubriqueValeurDsn = salarieValeur.GetRubriqueValeurDsn(comparateurDsnRubrique);
                            }

                            decimal montantPaie = 0;
                            // The payroll amount goes only on the first row, so it is counted once
                            // per employee. Example with two contracts: payroll 100, DSN 60 then
                            // 40 gives rows (100, 60) and (0, 40) and totals 100 and 100.
                            if (indiceContrat == 0)
                            {
                                montantPaie = salarieValeur.GetValeurPaie(comparateurDsnRubrique);
                            }

                            decimal montantDsn = comparateurDsnRubriqueValeurDsn != null ? comparateurDsnRubriqueValeurDsn.montant : 0;
                            bool estMontantSaisie = comparateurDsnRubriqueValeurDsn != null ? comparateurDsnRubriqueValeurDsn.montantSaisi : false;

                            colonnes[indiceRubrique] = new ComparateurDSNGroupeLigneColonne(comparateurDsnRubrique, comparateurDsnRubrique.Libelle, montantPaie, montantDsn, estMontantSaisie, comparateurDsnRubrique.NbDecimales);

                            totalPaies[indiceRubrique] += montantPaie;
                            totalDsns[indiceRubrique] += montantDsn;
                        }
                        // The employee record is looked up on each pass but only used for the row
                        // when there is no contract.
                        var salarie = _paieMainManager.SalariesManager.GetSalarieBySK(salarieValeur.SalarieCode);
                        ComparateurDsnGroupeLigne comparateurDsnGroupeLigne = null;
                        if (comparateurDsnContrat != null)
                        {
                            comparateurDsnGroupeLigne = new ComparateurDsnGroupeLigne(comparateurDsnContrat, this.LibelleDeclaration, colonnes);
                        }
                        else
                        {
                            comparateurDsnGroupeLigne = new ComparateurDsnGroupeLigne(salarie.Code, salarie.Nom, salarie.Prenom, this.LibelleDeclaration, colonnes);
                        }

                        list.Add(comparateurDsnGroupeLigne);
                        indiceContrat++;
                        // With contracts, stop after the last index; without a contract, stop
                        // after the single pass.
                        eof = comparateurDsnContrat != null ? indiceContrat >= salarieValeur.Contrats.Count : true;

                    }
                    // When only gaps are printed, the employee is shown if any rubrique's totals
                    // differ by more than EcartValeur. In the earlier example the gap is 0, which
                    // is not greater than an EcartValeur of 0, so those rows are dropped.
                    bool HaveToDisplay = !_parametres.ImprimeSeulementEcarts;
                    if (_parametres.ImprimeSeulementEcarts)
                    {
                        for (int col = 0; col < _rubriques.Count; col++)
                        {
                            if (System.Math.Abs(totalPaies[col] -totalDsns[col]) > _parametres.EcartValeur)
                            {
                                HaveToDisplay = true;
                                break;
                            }
                        }
                    }
                        if (HaveToDisplay)
                        {
                            this.ComparateurDsnGroupeLignes.AddRange(list);
                        }
                }
            }
        }

        private string GetTitreColonne(int idxColonne)
        {
            if (idxColonne >= _rubriques.Count)
            {
                return "";
            }
            else
            {
                return _rubriques[idxColonne].Libelle ?? "";
            }
        }
    }
}
