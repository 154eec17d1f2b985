/*
 * One activity period of an employee: start and end dates, each with a reason string, plus fiscal
 * start and end dates kept as separate fields.
 */
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDADSU
{
    public interface ISalariePeriodeActivite
    {
        #region Properties

        UbiDate DateDebut { get; set; }
        string MotifDebut { get; set; }
        UbiDate DateFin { get; set; }
        string MotifFin { get; set; }
        UbiDate DateDebutFiscal { get; set; }
        UbiDate DateFinFiscal { get; set; }

        #endregion Properties
    }
}
