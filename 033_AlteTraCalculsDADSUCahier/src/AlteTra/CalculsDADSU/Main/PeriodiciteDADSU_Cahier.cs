/*
 * Declaration frequencies, stored as short values from Annuelle (0) to Evenementielle (4).
 */
namespace AlteTra.CalculsDADSU.Main
{
    public enum PeriodiciteDADSU_Cahier : short
    {
        Annuelle = 0,
        Mensuelle = 1,
        Trimestrielle = 2,
        Semestrielle = 3,
        Evenementielle = 4
    }
}
