/*
 * Two payroll rubric data types built on DSNRubriqueDonneePaie: one carries a nature code, the
 * other a unit code. Each constructor first lets the base class set up the rubric, then takes the
 * initial code from the nature/unit key set, and assigns a handler to AfterValueChanged that
 * overwrites the code with Valeur. The nature variant also shows the value 026A of rubric
 * S21.G00.51.011 as 026 in its edition value, table label and value-with-label text.
 */
using System;

using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.Declarations;

using Valdera.Kernel.DateTime;


namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
    /// <summary>
    /// Donnée sur une rubrique de cumul avec nature (bloc 70 à l'origine)
    /// </summary>
    [Serializable]
    public class DSNRubriqueDonneeRubriqueNature : DSNRubriqueDonneePaie
    {
        #region Proriétés
        /// <summary>
        /// Nature textuelle de la rubrique
        /// </summary>
        public string CodeNature { get; private set; }
        #endregion

        public override string GetCodeNatureRubrique()
        {
            return CodeNature;
        }

        public DSNRubriqueDonneeRubriqueNature(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique,
                                               DSNRubriqueCached rubriqueCached,
                                               RubriqueGroupe.ClesNatureUniteComplementaire cles,
                                               UbiDate periodeRegularisation, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
            : base(parent, rubriqueCahierTechnique, rubriqueCached, periodeRegularisation, rubriquesPeriodesRegularisation)
        {
            // The starting nature comes from the keys, not from Valeur; it stays until the
            // AfterValueChanged handler overwrites it.
            CodeNature = RubriqueGroupe.ClesNatureUniteComplementaire.GetNature(cles);
            AfterValueChanged = _afterValueChanged;
        }

        #region Méthodes privées
        private void _afterValueChanged()
        {
            // After this runs, CodeNature and Valeur hold the same text, so GetCodeNatureRubrique
            // and GetValeurCodeNature both return the current value.
            CodeNature = Valeur;
        }
        #endregion

        protected override string GetValeurCodeNature()
        {
            return CodeNature;
        }

        /// <summary>
        /// True only when Numero is S21.G00.51.011 and the current Valeur is 026A; the test reads
        /// the Valeur property, not the argument.
        /// </summary>
        private bool RubriqueCumulNatureHS(string valeur)
        {
            return Numero == "S21.G00.51.011" && Valeur == "026A";
        }

        public override string ValeurEdition
        {
            get
            {
                // Example: Valeur 026A on rubric S21.G00.51.011 is edited as 026; any other value
                // or rubric is returned as it is.
                if (RubriqueCumulNatureHS(Valeur))
                    return "026";
                return Valeur; //Pour rappel, Valeur n'est jamais à null
            }
        }

        public override string GetLibelleTable(string valeur)
        {
            // When the test holds, the base table lookup is asked for 026 instead of the given
            // value, so the label of 026 is shown.
            if (RubriqueCumulNatureHS(valeur))
                return base.GetLibelleTable("026");
            return base.GetLibelleTable(valeur); //Pour rappel, Valeur n'est jamais à null
        }

        public override string ValeurEtLibelle
        {
            get
            {
                string valeurEtLibelle = base.ValeurEtLibelle;
                if (RubriqueCumulNatureHS(Valeur))
                    valeurEtLibelle = valeurEtLibelle.Replace("026A", "026");
                return valeurEtLibelle;
            }
        }
    }

    /// <summary>
    /// Donnée sur une rubrique de cumul avec unité (bloc 50 à l'origine)
    /// </summary>
    [Serializable]
    public class DSNRubriqueDonneeRubriqueUnite : DSNRubriqueDonneePaie
    {
        #region Propriétés
        /// <summary>
        ///  Unité éventuellement associé à la rubrique
        /// </summary>
        public string CodeUnite { get; private set; }
        #endregion

        public override string GetCodeUniteRubrique()
        {
            return CodeUnite;
        }

        public DSNRubriqueDonneeRubriqueUnite(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique,
                                              DSNRubriqueCached rubriqueCached,
                                              RubriqueGroupe.ClesNatureUniteComplementaire cles,
                                              UbiDate _periodeRegularisation, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
            : base(parent, rubriqueCahierTechnique, rubriqueCached, _periodeRegularisation, rubriquesPeriodesRegularisation)
        {
            // The starting unit comes from the keys; the AfterValueChanged handler later replaces
            // it with Valeur.
            CodeUnite = RubriqueGroupe.ClesNatureUniteComplementaire.GetUnite(cles);
            AfterValueChanged = _afterValueChanged;
        }

        #region Méthodes privées

        private void _afterValueChanged()
        {
            // Keeps CodeUnite equal to Valeur, so GetCodeUniteRubrique and GetValeurCodeUnite
            // return the current value.
            CodeUnite = Valeur;
        }
        #endregion

        protected override string GetValeurCodeUnite()
        {
            return CodeUnite;
        }
    }
}
