/*
 * Shared constants for linking payroll calculations to the DSN: names of payroll variables to
 * read, a theoretical annual day count, placeholder social security numbers and textual zero
 * values. Because these are const, their values are compiled into every calling assembly, so
 * changing one means rebuilding those callers too.
 */
namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    public static class DSNPaieHelperConstantes
    {
        public const string VariableTypeEcheanceDeclaration = "XDSN_TypeEcheanceDeclaration";

        public const string VariableEtablissementFractionsRegimeGeneral = "XDSN_EtbFractionsGeneral";

        public const string VariableEtablissementFractionsRegimeAgricole = "XDSN_EtbFractionsAgricole";

        public const string VariableNbJoursAnnuel = "XDSN_NbJoursAnnuel";

        public const int NbJoursAnnuelTheorique = 218;

        public const string VariableTypeDSNMensuelle = "XDSN_TypeDSNMensuelle";

        public const string VariableEtablissementCessation = "XDSN_EtbCessation";

        public const string VariableTauxSalariePAS = "PAS_TAUX";

        public const string VariableTypeTauxSalarieExcluPAS = "PAS_TYPETAUX_EXCLU";

        public const string VariableNiveauFormation = "NIVEAUFORMATION";

        public const string VariableNiveauDiplome = "NIVEAUDIPLOME";

        public const string VariableCodeConvention = "CODECONVENTION";

        public const string VariableOpcoEtablissement = "OPCO";

        public const string VariableMotifNonAssujettissement = "MOTIF_NONASSUJETTI";

        public const string NumeroSecuriteSocialeTemporaireHomme = "1999999999999";

        public const string NumeroSecuriteSocialeTemporaireFemme = "2999999999999";

        public const string RubriqueValeurZero = "0.00";

        /// <summary>
        /// Holds three spellings of zero separated by semicolons, unlike the single spelling in
        /// RubriqueValeurZero above.
        /// </summary>
        public const string RubriqueValeursZero = "0;0.0;0.00";

        public const string TraitementEtSalaires = "100";
    }
}
