/*
 * Declares the FZ2 grouping-entity record as an Intervenant2 with its record code and a status
 * chosen by the caller.
 */
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    public class FZ2EntiteRegrpt : Intervenant2
    {
        public FZ2EntiteRegrpt(DUCSContexte contexte, TypeStatutEnregPropriete statut )
            : base(contexte, DUCSCst.CodeEnrEntiteRegroupement2, statut)
        {

        }
    }
}
