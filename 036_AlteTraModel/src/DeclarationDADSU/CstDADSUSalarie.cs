/*
 * Gives the CodeSalarie column name of the DADSUSalarieModel entity, or null when that model is
 * unavailable.
 */
namespace AlteTra.Model.DeclarationDADSU
{
    public sealed class CstDADSUSalarie : CstDeclarationDADSU
    {
        private static DADSUSalarieModel EntiteModel => PaquetModel?.DADSUSalarieModel;
        public static string CodeSalarie => EntiteModel?.CodeSalarieProperty.Name;
    }
}
