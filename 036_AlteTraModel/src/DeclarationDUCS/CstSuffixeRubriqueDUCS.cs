/*
 * Gives property names of the DUCS rubric suffix model; each is null when PaquetModel or its
 * suffix model is null.
 */
namespace AlteTra.Model.DeclarationDUCS
{
    /// <summary>
    /// Constantes du suffixe DUCS d'une rubrique.
    /// </summary>
    public sealed class CstSuffixeRubriqueDUCS : CstDeclarationDUCS
    {
        private static SuffixeRubriqueDUCSModel EntiteModel => PaquetModel?.SuffixeRubriqueDUCSModel;

        public static string IdRubrique => EntiteModel?.IdRubriqueProperty.Name;

        public static string FlagSage => EntiteModel?.FlagSageProperty.Name;
    }
}
