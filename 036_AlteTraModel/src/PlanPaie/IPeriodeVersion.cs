/*
 * Describes a version's period through start and end plan updates and dates, plus a querying date.
 */
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.PlanPaie
{
    public interface IPeriodeVersion
    {
        IMiseAJourPlanPaie MiseAJourPlanPaieDebut { get; set; }

        IMiseAJourPlanPaie MiseAJourPlanPaieFin { get; set; }

        UbiDate DateDebut { get; set; }

        UbiDate DateFin { get; set;}

        UbiDate DateVersionQuerying { get; set; }
    }
}
