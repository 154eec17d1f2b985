/*
 * Gives the instance name and the DateDebut, DateFin and IdDADSUSalarie column names of
 * DADSUSalariePeriodeActiviteModel, all null while the package model is unavailable.
 */
namespace AlteTra.Model.DeclarationDADSU
{
    public sealed class CstDADSUSalariePeriodeActivite : CstDeclarationDADSU
    {
        private static DADSUSalariePeriodeActiviteModel EntiteModel => PaquetModel?.DADSUSalariePeriodeActiviteModel;
        public static string InstanceName => EntiteModel?.Name;
        public static string DateDebut => EntiteModel?.DateDebutProperty.Name;
        public static string DateFin => EntiteModel?.DateFinProperty.Name;
        public static string IdDADSUSalarie => EntiteModel?.IdDADSUSalarieProperty.Name;
    }
}
