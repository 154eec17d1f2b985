/*
 * Declares a statement over a period with PDF bytes and a type, filled by InitialiseEdition from a
 * list of IEtatFillonTepaEntete headers.
 */
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.EtatsDePaie
{
    using System.Collections.Generic;
    using Main;

    public interface IEtatFillonTepa : IPaieTransactable
    {
        UbiDate DebutPeriode { get; set; }
        UbiDate FinPeriode { get; set; }
        byte[] FichierPdf { get; set; }
        TypeEtatFillonTepaEnum TypeEtatFillonTepa { get; set; }

        void InitialiseEdition(List<IEtatFillonTepaEntete> listEtatFillonTepaEntete);
    }
}
