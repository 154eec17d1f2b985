/*
 * Builds one block of a payroll-control edition for a pay item attached to an employee, an
 * establishment or neither. The full constructor stores the owners and the item, then turns the
 * computed item values and variable values into two display lists of CtrlMtPaieRubriqueValeurs,
 * leaving out zero values unless the edition manager prints zeros. When the block is not tied to
 * an employee alone, the lines are grouped by consecutive employee code: the first line of a group
 * shows the employee heading and the last line carries the group subtotal. Period totals are set
 * later through SetTotalMontantPeriodes.
 */
using AlteTra.CalculsDADSU.Fiches;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Main;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDADSU.Edition
{
    [Serializable]
    public sealed class CtrlMtPaieRubrique : PaieSerializableObject, ICtrlMtPaieRubrique
    {
        /// <summary>
        /// Shared model passed to the base by the private constructor, so every instance, however
        /// created, is registered under the same model.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        private readonly FSalarie _salarie;

        private readonly FEtablissement _etablissement;

        private readonly EditionManagerObject _editionManagerObject;

        private readonly RubriqueDonneePaie _rubriqueDonneePaie;

        private readonly bool _displayRubriqueNumberTitle;

        /// <summary>
        /// Stays 0 (and the flag below stays false) until SetTotalMontantPeriodes is called.
        /// </summary>
        private double _totalMontantSalariePeriodes;

        private bool _isSalarieHasMultiPeriods;

        /// <summary>
        /// Filled only by SetValeursCalculees; instances built by the two-argument constructor keep
        /// both lists null, so the emptiness properties below need the full constructor.
        /// </summary>
        private List<ICtrlMtPaieRubriqueValeurs> _donneesRubriques;

        private List<ICtrlMtPaieRubriqueValeurs> _donneesConstantes;

        public CtrlMtPaieRubrique(object parent, UbiMainManager mainManager) : this(parent, mainManager, true)
        {
        }

        /// <summary>
        /// Fields are assigned before SetValeursCalculees because it reads the edition manager and
        /// the owner fields; the parent must be an EditionManagerObject, since the filtering
        /// dereferences it.
        /// </summary>
        public CtrlMtPaieRubrique(object parentEditionManager, FSalarie salarie, FEtablissement etablissement, RubriqueDonneePaie rubriqueDonneePaie, bool displayRubriqueNumberTitle, ListeElementsCalculDonnee listeElementsCalculesRubriques, ListeElementsCalculDonnee listeElementsCalculesVariables) : this(parentEditionManager, null)
        {
            _editionManagerObject = parentEditionManager as EditionManagerObject;
            _salarie = salarie;
            _etablissement = etablissement;
            _rubriqueDonneePaie = rubriqueDonneePaie;
            _displayRubriqueNumberTitle = displayRubriqueNumberTitle;

            SetValeursCalculees(listeElementsCalculesRubriques, listeElementsCalculesVariables);
        }

        /// <summary>
        /// The bool only gives this overload a distinct signature; it is not read.
        /// </summary>
        private CtrlMtPaieRubrique(object parent, UbiMainManager mainManager, bool generatedConstructor) : base(FACTORY, parent, mainManager)
        {
        }

        #region Autres propriétés
        public bool RubriqueValueModifiedInDADSU => _rubriqueDonneePaie != null && _rubriqueDonneePaie.ValeurInitiale != _rubriqueDonneePaie.Valeur;

        public RubriqueDonneePaie RubDonneePaie => _rubriqueDonneePaie;

        /// <summary>
        /// Requires an attached item; unlike AncetrePeriodeLabel there is no null check here.
        /// </summary>
        public string RubriqueNumeroEtLabel =>
            _rubriqueDonneePaie.Numero + " - " + _rubriqueDonneePaie.Nom;

        public FSalarie Salarie => _salarie;

        public FEtablissement Etablissement => _etablissement;

        /// <summary>
        /// The employee is checked first, so a block holding both an employee and an establishment
        /// reports "Salarié"; "??" means neither is set.
        /// </summary>
        public string AncetreType
        {
            get
            {
                if (_salarie != null)
                {
                    return "Salarié";
                }

                if (_etablissement != null)
                {
                    return "Etablissement";
                }

                return "??";
            }
        }

        public string AncetreLabel
        {
            get
            {
                if (_salarie != null)
                {
                    return "Salarié   " + _salarie.Label;
                }

                if (_etablissement != null)
                {
                    return "Etablissement   " + _etablissement.Label;
                }

                return "??";
            }
        }

        public string SalarieCode => _salarie?.Code;

        public string SalarieNom => _salarie?.Nom;

        public string SalariePrenom => _salarie?.Prenom;

        public string AncetrePeriodeLabel
        {
            get
            {
                if (_rubriqueDonneePaie != null)
                {
                    return "Période du " + PaieOutils.DateCourte(_rubriqueDonneePaie.DebutPeriode) + " au " + PaieOutils.DateCourte(_rubriqueDonneePaie.FinPeriode);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Parses Valeur with the invariant culture and NumberStyles.Any, so "1,234.50" gives
        /// 1234.5; with no item or an unparsable text, TryParse leaves the result at 0.
        /// </summary>
        public double GetTotalMontant()
        {
            double montant = 0;
            if (_rubriqueDonneePaie != null)
            {
                double.TryParse(_rubriqueDonneePaie.Valeur, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out montant);
            }

            return montant;
        }

        public bool IsSalarieHasMultiPeriods => _isSalarieHasMultiPeriods;

        public double TotalMontantPeriodes => _totalMontantSalariePeriodes;

        /// <summary>
        /// Both values are supplied together by calling code after construction; nothing in this
        /// class computes them.
        /// </summary>
        internal void SetTotalMontantPeriodes(double totalMontantSalariePeriodes, bool isSalarieHasMultiPeriods)
        {
            _totalMontantSalariePeriodes = totalMontantSalariePeriodes;
            _isSalarieHasMultiPeriods = isSalarieHasMultiPeriods;
        }

        public bool AfficheTitreNumeroRubrique => _displayRubriqueNumberTitle;

        public bool RubriqueTotalementVide { get; set; }

        /// <summary>
        /// True only for a block without an establishment whose two lists are both empty.
        /// </summary>
        public bool AfficheSousTitreSalarieOuEtabl => _etablissement == null && RubriquesEtConstantesVides;

        public bool RubriquesEtConstantesVides => DonneesRubriques.Count == 0 && DonneesConstantes.Count == 0;

        public bool DonneesRubriqueVides => DonneesRubriques.Count == 0;

        public bool DonneesConstantesVides => DonneesConstantes.Count == 0;

        public List<ICtrlMtPaieRubriqueValeurs> DonneesRubriques => _donneesRubriques;

        public List<ICtrlMtPaieRubriqueValeurs> DonneesConstantes => _donneesConstantes;
        #endregion

        /// <summary>
        /// Both lists use the same filter. With ImprimerZeros false and computed values 0, 12.5 and
        /// 0, only the 12.5 line is kept; with it true, all three are. Only a list that is not
        /// empty is then passed to the grouping step.
        /// </summary>
        private void SetValeursCalculees(ListeElementsCalculDonnee listeElementsCalculesRubriques, ListeElementsCalculDonnee listeElementsCalculesVariables)
        {
            _donneesRubriques = new List<ICtrlMtPaieRubriqueValeurs>();
            foreach (ElementCalculDonnee elem in listeElementsCalculesRubriques)
            {
                // Keeps every element when zeros are printed; otherwise only elements whose
                // computed value is not 0.
                if (_editionManagerObject.ImprimerZeros || (!_editionManagerObject.ImprimerZeros && elem.ValeurCalculee != 0))
                {
                    _donneesRubriques.Add(new CtrlMtPaieRubriqueValeurs(this, elem));
                }
            }

            _donneesConstantes = new List<ICtrlMtPaieRubriqueValeurs>();
            foreach (ElementCalculDonnee var in listeElementsCalculesVariables)
            {
                if (_editionManagerObject.ImprimerZeros || (!_editionManagerObject.ImprimerZeros && var.ValeurCalculee != 0))
                {
                    _donneesConstantes.Add(new CtrlMtPaieRubriqueValeurs(this, var));
                }
            }

            if (_donneesRubriques.Count > 0)
            {
                InitMtDesSalariesDansS80(_donneesRubriques);
            }

            if (_donneesConstantes.Count > 0)
            {
                InitMtDesSalariesDansS80(_donneesConstantes);
            }
        }

        /// <summary>
        /// Calcule et initialise les labels de total de salarié.
        /// </summary>
        /// <param name="valeursRub"></param>
        private void InitMtDesSalariesDansS80(List<ICtrlMtPaieRubriqueValeurs> valeursRub)
        {
            // A block attached to an employee without an establishment gets no employee headings
            // or subtotals.
            if (_salarie != null && _etablissement == null)
            {
                return;
            }

            string codeSalarieAvantIteration = null;
            List<CtrlMtPaieRubriqueValeurs> lDonneesDunSalarieDsS80 = new List<CtrlMtPaieRubriqueValeurs>();
            // The cast holds because SetValeursCalculees adds only CtrlMtPaieRubriqueValeurs
            // instances.
            foreach (CtrlMtPaieRubriqueValeurs valDeLaRub in valeursRub)
            {
                if (codeSalarieAvantIteration == null || valDeLaRub.CalculDonnee.CodeSalarie != codeSalarieAvantIteration)
                {

                    valDeLaRub.AfficheAncetreSubLabel = true;            // à l'affichage affiche le code du salarié et la désign. du salarié
                    if (codeSalarieAvantIteration != null)
                    {
                        // dans le cas où l'on change de salarié, on fait avant le calcul du sous-total de salarié (pour l'affichage de l'avant dernière ligne de salarié)
                        InitSubTotalSalarieS80(lDonneesDunSalarieDsS80);
                    }
                    // Clearing is safe because the previous subtotal is already stored on its last
                    // line object; the buffer is reused for the new employee.
                    lDonneesDunSalarieDsS80.Clear();
                }

                lDonneesDunSalarieDsS80.Add(valDeLaRub);                   // je stocke les données qui ont le meme code salarié dans une variable tampon pour calcul du sous total
                codeSalarieAvantIteration = valDeLaRub.CalculDonnee.CodeSalarie;
            }
            // dernière valeur de rubrique
            InitSubTotalSalarieS80(lDonneesDunSalarieDsS80);  // je fais le total du salarié pour la derniere ligne de rubrique
        }

        /// <summary>
        /// Sums in decimal and converts to double only at the end. Values 100.10 and 50.25 put
        /// 150.35 on the second line. A null or empty group marks nothing.
        /// </summary>
        private void InitSubTotalSalarieS80(List<CtrlMtPaieRubriqueValeurs> lDonneesDunSalarieDsS80)
        {
            if (lDonneesDunSalarieDsS80 == null || lDonneesDunSalarieDsS80.Count == 0)
            {
                return;
            }

            decimal totalValManagers = 0;
            foreach (CtrlMtPaieRubriqueValeurs unDonneDeRubriqueValeurManager in lDonneesDunSalarieDsS80)
            {
                totalValManagers += unDonneDeRubriqueValeurManager.CalculDonnee.ValeurCalculee;
            }

            // Only the group's last line shows the subtotal; earlier lines keep their default
            // subtotal settings.
            var lignedeFinDeSalarie = lDonneesDunSalarieDsS80[lDonneesDunSalarieDsS80.Count - 1];  // sélection de la dernière ligne de valeur correspondant a un salarié
            lignedeFinDeSalarie.AfficheAncetreSubTotalLabel = true;           // pour affichage du total uniquement sur la dernière ligne d'une rubrique pour un salarie
            lignedeFinDeSalarie.AncetreSubTotalLabel = (double)totalValManagers;
        }

        /// <summary>
        /// Creates instances under the model name "IFicheCtrlMtPaieSalarieRubrique"; both overloads
        /// produce an object with no item, owners or lists.
        /// </summary>
        public sealed class Factory : FicheCtrlMtPaieSalarieRubriqueModel
        {
            public Factory() : this(true)
            {
            }

            private Factory(bool generatedConstructor) : base("IFicheCtrlMtPaieSalarieRubrique", typeof(CtrlMtPaieRubrique))
            {
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                return new CtrlMtPaieRubrique(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new CtrlMtPaieRubrique(parent, mainManager);
            }
        }
    }
}
