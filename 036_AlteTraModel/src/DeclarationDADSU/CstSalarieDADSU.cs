/*
 * Gives the instance name and IdSalarie column name of SalarieDADSUModel, both null while the
 * package model is unavailable.
 */
namespace AlteTra.Model.DeclarationDADSU
{
    public sealed class CstSalarieDADSU : CstDeclarationDADSU
    {
        private static SalarieDADSUModel EntiteModel => PaquetModel?.SalarieDADSUModel;
        internal static string InstanceName => EntiteModel?.Name;
        internal static string IdSalarie => EntiteModel?.IdSalarieProperty.Name;
    }
}
