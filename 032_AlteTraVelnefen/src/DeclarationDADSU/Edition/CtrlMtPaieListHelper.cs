/*
 * Builds the summary rows for a DADS-U payroll amount check, working from amount-check lines that
 * each point to a technical-specification rubrique. Totals come out two ways: per code inside
 * chosen rubriques, or per rubrique across all lines, each wrapped in a CtrlMtPaieRubriqueTotal
 * that shares the helper's manager objects. Other methods put a multi-period total on the last
 * period row and flag whether a rubrique's lines are all empty. The rubrique data lookup for an
 * employee or an establishment reads one flattened rubrique list, fetched from the DADS-U manager
 * on first use and kept for the helper's lifetime.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Cahier;
using System.Collections.Generic;
using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Salaries;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.Model.Main;
using AlteTra.Model.Dossier;


namespace AlteTra.Velnefen.DeclarationDADSU.Edition
{
    #region class CtrlMtPaieListHelper
    internal class CtrlMtPaieListHelper
    {
        private readonly DADSUPaieManager _dadsuManager = null;
        private readonly EditionManagerObject _editionManagerObject = null;
        /// <summary>
        /// Stays null until the first GetRubriqueDonneesPaie call fills it, and is then reused for
        /// every later lookup without being reloaded.
        /// </summary>
        private ListeRubriquesBases _listeRubriquesAPlat = null;

        #region Constructor

        public CtrlMtPaieListHelper(DADSUPaieManager dadsuManager, EditionManagerObject editionManagerObject)
        {
            _dadsuManager = dadsuManager;
            _editionManagerObject = editionManagerObject;
        }
        #endregion

        #region UI methods

        /// <summary>
        /// Builds one total row per distinct code in each selected rubrique, in rubrique order,
        /// labelled "code - libelle" under the rubrique number. A selected rubrique with no
        /// matching line adds no row, so an empty selection or line list gives an empty result.
        /// </summary>
        public List<ICtrlMtPaieRubriqueTotal> GetSyntheseTotauxParCode(List<ICtrlMtPaieRubrique> listSalarieRub, List<SxxBase> listeRubriquesAvecCalculDadsuSelected)
        {
            List<ICtrlMtPaieRubriqueTotal> syntheseTotaux = new List<ICtrlMtPaieRubriqueTotal>();

            foreach (var rubriqueCahier in listeRubriquesAvecCalculDadsuSelected)
            {
                // Codes are grouped within this one rubrique only, so the same code under two
                // rubriques yields two separate rows.
                Dictionary<string, CodeDetailsContainer> mtParCodes = GetMontantsParCodes(listSalarieRub, rubriqueCahier);
                foreach (KeyValuePair<string, CodeDetailsContainer> kvPair in mtParCodes)
                {
                    syntheseTotaux.Add(new CtrlMtPaieRubriqueTotal(_editionManagerObject,
                                                                   rubriqueCahier.Numero, kvPair.Key + " - " + kvPair.Value.CodeLibelle,
                                                                   kvPair.Value.Montant,
                                                                   _dadsuManager));
                }
            }
            return syntheseTotaux;
        }

        /// <summary>
        /// Sums, by code, the values and the constants of every line whose rubrique equals the
        /// given one under ==. Values and constants share one dictionary, so a value coded A worth
        /// 10 and a constant coded A worth 5 give a single entry of 15.
        /// </summary>
        private Dictionary<string, CodeDetailsContainer> GetMontantsParCodes(List<ICtrlMtPaieRubrique> listSalarieRub, SxxBase rubrique)
        {
            Dictionary<string, CodeDetailsContainer> montantsParCodes = new Dictionary<string, CodeDetailsContainer>();
            foreach (ICtrlMtPaieRubrique mtPaieRubrique in listSalarieRub)
            {
                if (mtPaieRubrique.RubDonneePaie.RubriqueCahierTechnique == rubrique)
                {
                    foreach (ICtrlMtPaieRubriqueValeurs valeur in mtPaieRubrique.DonneesRubriques)
                    {
                        double valeurCumulee = (double)valeur.Valeur;
                        if (montantsParCodes.ContainsKey(valeur.Code))
                        {
                            CodeDetailsContainer container = montantsParCodes[valeur.Code];
                            container.Montant += valeurCumulee;
                            montantsParCodes[valeur.Code] = container;
                        }
                        else
                        {
                            // The first occurrence of a code fixes its label, and later entries
                            // with the same code only add to the amount.
                            CodeDetailsContainer container = new CodeDetailsContainer(valeur.Code, valeur.Libelle);
                            container.Montant = valeurCumulee;
                            montantsParCodes.Add(valeur.Code, container);
                        }
                    }

                    foreach (ICtrlMtPaieRubriqueValeurs constante in mtPaieRubrique.DonneesConstantes)
                    {
                        double valeurCumulee = (double)constante.Valeur;
                        if (montantsParCodes.ContainsKey(constante.Code))
                        {
                            CodeDetailsContainer container = montantsParCodes[constante.Code];
                            container.Montant += valeurCumulee;
                            montantsParCodes[constante.Code] = container;
                        }
                        else
                        {
                            CodeDetailsContainer container = new CodeDetailsContainer(constante.Code, constante.Libelle);
                            container.Montant = valeurCumulee;
                            montantsParCodes.Add(constante.Code, container);
                        }
                    }
                }
            }

            return montantsParCodes;
        }

        /// <summary>
        /// Adds up each line's GetTotalMontant under its rubrique and emits one row per rubrique,
        /// labelled with its number and short label and with no code detail. For example, two lines
        /// of the same rubrique at 100 and 250 give one row of 350.
        /// </summary>
        public List<ICtrlMtPaieRubriqueTotal> GetSyntheseTotauxParRubrique(List<ICtrlMtPaieRubrique> listSalarieRub)
        {
            Dictionary<SxxBase, double> syntheseMtParRubrique = new Dictionary<SxxBase, double>();
            List<ICtrlMtPaieRubriqueTotal> syntheseTotaux;
            foreach (ICtrlMtPaieRubrique mtPaieRubrique in listSalarieRub)
            {
                double totalMontant = mtPaieRubrique.GetTotalMontant();
                if (syntheseMtParRubrique.ContainsKey(mtPaieRubrique.RubDonneePaie.RubriqueCahierTechnique))
                {
                    syntheseMtParRubrique[mtPaieRubrique.RubDonneePaie.RubriqueCahierTechnique] = syntheseMtParRubrique[mtPaieRubrique.RubDonneePaie.RubriqueCahierTechnique] + totalMontant;
                }
                else
                {
                    syntheseMtParRubrique.Add(mtPaieRubrique.RubDonneePaie.RubriqueCahierTechnique, totalMontant);
                }
            }

            syntheseTotaux = new List<ICtrlMtPaieRubriqueTotal>();
            foreach (KeyValuePair<SxxBase, double> kvPair in syntheseMtParRubrique)
            {
                syntheseTotaux.Add(new CtrlMtPaieRubriqueTotal(_editionManagerObject,
                                                               kvPair.Key.NumeroEtLibelleCourt, null,
                                                               kvPair.Value,
                                                               _dadsuManager));
            }

            return syntheseTotaux;
        }

        /// <summary>
        /// Calculer le totaux les montants lissés par période pour chaque rubrique.
        /// </summary>
        internal void SetCalculCumulSalariePeriode(List<CtrlMtPaieRubrique> salariePeriodesList)
        {
            // Sums the total of every period row, then writes the sum onto the last row only.
            double montantLisseTotal = 0;
            foreach (var salariePeriode in salariePeriodesList)
            {
                montantLisseTotal += salariePeriode.GetTotalMontant();
            }

            // Total seulement s'il faut montrer plus d'une ligne de montant (e.g. de récapitulatif).
            if (salariePeriodesList.Count > 1)
            {
                CtrlMtPaieRubrique lastMtPaieRubrique = salariePeriodesList[salariePeriodesList.Count - 1];

                lastMtPaieRubrique.SetTotalMontantPeriodes(montantLisseTotal, true);
            }
        }

        /// <summary>
        /// Définir si les rubriques ne contiennent que des valeurs nulles ou vides (avec l'hypothèse parfaite que la liste a tous les affichages possibles de la rubrique).
        /// </summary>
        internal void SetIsEmptyRubrique(List<ICtrlMtPaieRubrique> listMtPaieRubrique)
        {
            // isEmpty stays true only if every line reports RubriquesEtConstantesVides, and an
            // empty list leaves it true.
            bool isEmpty = true;
            foreach (ICtrlMtPaieRubrique mtPaieRubrique in listMtPaieRubrique)
            {
                if (mtPaieRubrique.RubriquesEtConstantesVides == false)
                {
                    isEmpty = false;
                    break;
                }
            }

            // Both branches break, so only the first line is examined: the flag is written onto
            // that line, and only when it has no Etablissement.
            foreach (var mtPaieRubrique in listMtPaieRubrique)
            {
                if (mtPaieRubrique.Etablissement != null)
                {
                    break;
                }
                else
                {
                    mtPaieRubrique.RubriqueTotalementVide = isEmpty;
                    break;
                }
            }
        }


        #endregion

        #region GetRubriqueDonneesPaie

        /// <summary>
        /// Returns the rubrique data with this number whose current employee has the same Code as
        /// the given employee.
        /// </summary>
        public List<RubriqueDonneePaie> GetSalarieRubriqueDonneePeriodes(string numeroRubrique, FSalarie salarie)
        {
            return GetRubriqueDonneesPaie(numeroRubrique, salarie, null);
        }

        /// <summary>
        /// Returns the rubrique data with this number whose current establishment has the same Nic
        /// as the given establishment.
        /// </summary>
        public List<RubriqueDonneePaie> GetEtablissementRubriqueDonneePeriodes(string numeroRubrique, FEtablissement etablissement)
        {
            return GetRubriqueDonneesPaie(numeroRubrique, null, etablissement);
        }

        /// <summary>
        /// Filters the cached flat list by rubrique number and keeps only the entries that are
        /// RubriqueDonneePaie. A non-null employee takes precedence over the establishment. If both
        /// are null, nothing matches and an empty list is returned.
        /// </summary>
        private List<RubriqueDonneePaie> GetRubriqueDonneesPaie(string numeroRubrique, FSalarie salarie, FEtablissement etablissement)
        {
            if (_listeRubriquesAPlat == null)
            {
                _listeRubriquesAPlat = _dadsuManager.GetListeRubriques_PourAffichage_APlat(null, false);
            }

            List<RubriqueDonneePaie> rubDonPaiePeriodesPourEltRub = new List<RubriqueDonneePaie>();

            var rubriquesList = _listeRubriquesAPlat.FindAll(rubrique => rubrique.Numero == numeroRubrique);
            if (rubriquesList.Count > 0)
            {
                foreach (RubriqueBase rubrique in rubriquesList)
                {
                    // Entries of another RubriqueBase type become null here; the null checks below
                    // then skip them.
                    RubriqueDonneePaie rubDonPaie = rubrique as RubriqueDonneePaie;

                    if (salarie != null)
                    {
                        //Mandat du salarie courant
                        ISalarie sal = rubDonPaie?.GetCurrentSalarie();
                        if (rubDonPaie != null && sal != null
                            && sal.Code == salarie.Code)
                        {
                            rubDonPaiePeriodesPourEltRub.Add(rubDonPaie);
                        }
                    }
                    else if (etablissement != null)
                    {
                        //Mandat de l'etablissement courant
                        IEtablissement eta = rubDonPaie?.GetCurrentEtablissement();
                        if (rubDonPaie != null && eta != null
                            && eta.Nic == etablissement.Nic)
                        {
                            rubDonPaiePeriodesPourEltRub.Add(rubDonPaie);
                        }
                    }
                }
            }

            return rubDonPaiePeriodesPourEltRub;
        }

        #endregion

        #region class detail des code

        /// <summary>
        /// Holds the running amount and label for one code while GetMontantsParCodes accumulates,
        /// so the total can grow in place across lines.
        /// </summary>
        private class CodeDetailsContainer
        {
            private string _code;

            public double Montant { get; set; }
            public string CodeLibelle { get; }

            /// <summary>
            /// Constructeur.
            /// </summary>
            public CodeDetailsContainer(string code, string codeLibelle)
            {
                _code = code;
                CodeLibelle = codeLibelle;
            }
        }
        #endregion
    }
    #endregion

}
