/*
 * Bit masks combined with |: Acquis|Pris is 3, Tout is 127, all seven bits, and Aucun is 0.
 */
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.PlanPaie
{
    public enum CompteurReelDtoElementEnum
    {
        Acquis = 1 << 0,
        Pris = 1 << 1,
        AcquisSupplementaire = 1 << 2,
        PrisSupplementaire = 1 << 3,
        DureeDePrise = 1 << 4,
        DelaiDePrise = 1 << 5,
        MoisInitialisation = 1 << 6,
        Tout = (1 << 7) - 1,
        Aucun = 0,
    }
}
