/*
 * Gives the instance name and the DateDebut, DateFin, Motif and IdDADSUSalarie column names of
 * DADSUSalariePeriodeInactiviteModel, read from the package model on each access and null while it
 * is unavailable.
 */
namespace AlteTra.Model.DeclarationDADSU
{
    public sealed class CstDADSUSalariePeriodeInactivite : CstDeclarationDADSU
    {
        private static DADSUSalariePeriodeInactiviteModel EntiteModel => PaquetModel?.DADSUSalariePeriodeInactiviteModel;
        public static string InstanceName => EntiteModel?.Name;
        public static string DateDebut => EntiteModel?.DateDebutProperty.Name;
        public static string DateFin => EntiteModel?.DateFinProperty.Name;
        public static string Motif => EntiteModel?.MotifProperty.Name;
        public static string IdDADSUSalarie => EntiteModel?.IdDADSUSalarieProperty.Name;
    }
}
