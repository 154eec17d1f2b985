/*
 * Carries a value valid from DateDebut to DateFin, exposed as ValeurDomaine, raw ValeurStockee and
 * typed Valeur.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Salaries
{
    public interface IHistoriqueVariableDto
    {
        UbiDate DateDebut { get; set; }

        UbiDate DateFin { get; set; }

        long? ValeurDomaine { get; set; }

        object ValeurStockee { get; set; }

        UbiVariant Valeur { get; set; }
    }
}
