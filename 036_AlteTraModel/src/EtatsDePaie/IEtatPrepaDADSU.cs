/*
 * Declares a DADSU preparation statement over a period with PDF bytes, filled by InitialiseEdition
 * from a list of establishment headers.
 */
using Valdera.Kernel.DateTime;
using System.Collections.Generic;
using AlteTra.Model.Main;

namespace AlteTra.Model.EtatsDePaie
{
    public interface IEtatPrepaDADSU : IPaieTransactable
    {
        UbiDate DebutPeriode { get; set; }
        UbiDate FinPeriode { get; set; }
        byte[] FichierPdf { get; set; }

        void InitialiseEdition(List<IEtatPrepaDADSUEntete> listEtatPrepaDadsuEntete);
    }
}
