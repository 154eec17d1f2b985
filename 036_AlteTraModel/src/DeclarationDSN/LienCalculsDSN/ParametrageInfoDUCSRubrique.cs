using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.PlanPaie;
using static AlteTra.Model.Declarations.DeclarationsHelper;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Paramétrage DUCS d'une rubrique : éléments plafonnés, déplafonnés et taux, pour un ou deux codes CTP.
    /// </summary>
    internal class ParametrageInfoDUCSRubrique : IInfoDucsRubriqueProvider
    {
        public ElementInfoDucsRubrique ElementsPlafonne { get; set; }
        public ElementInfoDucsRubrique ElementsDeplafonne { get; set; }
        public ElementInfoDucsRubrique ElementsTaux { get; set; }
        public string CodeInsee { get; set; }
        public SensEnum SensRubrique { get; set; }
        public bool CumulAssiette1 { get; set; }
        public bool ParametrageInterne { get; set; }

        /// <summary>
        /// The second code counts once one of its elements is set.
        /// </summary>
        public bool ParametrageDoubleCodeCTP => ParametrageInterne && !string.IsNullOrEmpty(CodeCTP2)
            && (ElementsPlafonne2 | ElementsDeplafonne2 | ElementsTaux2) != ElementInfoDucsRubrique.NonRenseigne;

        public string CodeCTP2 { get; set; }
        public ElementInfoDucsRubrique ElementsPlafonne2 { get; set; }
        public ElementInfoDucsRubrique ElementsDeplafonne2 { get; set; }
        public ElementInfoDucsRubrique ElementsTaux2 { get; set; }
        public string CodeInsee2 { get; set; }

        /// <summary>
        /// Both codes come from the same rubrique, so they share its direction.
        /// </summary>
        public SensEnum SensRubrique2 => SensRubrique;

        public bool CumulAssiette2 { get; set; }
        public IInfoDucsRubriqueProvider InfoDucsRubriqueSwitchCodeCtp { get; set; }
    }

    /// <summary>
    /// Suffixe DUCS (de la rubrique ou de la ligne de bulletin) utilisé pour le paramétrage CTP.
    /// </summary>
    internal class ParamSuffixeCTP
    {
        internal ParamSuffixeCTP(ISuffixeDUCS suffixe)
        {
            TauxAT = suffixe.TauxAT;
            Base = suffixe.Base;
            BasePlafonnee = suffixe.BasePlafonnee;
            BaseDeplafonnee = suffixe.BaseDeplafonnee;
            MontantSalarial = suffixe.MontantSalarial;
            MontantPatronal = suffixe.MontantPatronal;
            MtsSalarialPatronalPlafonnes = suffixe.MtsSalarialPatronalPlafonnes;
            MtsSalarialPatronalDeplafonnes = suffixe.MtsSalarialPatronalDeplafonnes;
        }

        internal bool TauxAT { get; }
        internal bool Base { get; }
        internal bool BasePlafonnee { get; }
        internal bool BaseDeplafonnee { get; }
        internal bool MontantSalarial { get; }
        internal bool MontantPatronal { get; }
        internal bool MtsSalarialPatronalPlafonnes { get; }
        internal bool MtsSalarialPatronalDeplafonnes { get; }
    }
}
