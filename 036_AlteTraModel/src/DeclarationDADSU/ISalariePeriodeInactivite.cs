/*
 * One inactivity period of an employee: start and end dates, a reason and a validity date, with no
 * duration fields.
 */
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDADSU
{
    public interface ISalariePeriodeInactivite
    {
        #region Properties

        UbiDate DateDebut { get; set; }
        UbiDate DateFin { get; set; }
        string Motif { get; set; }
        UbiDate DateValidite { get; set; }

        #endregion Properties
    }
}
