/*
 * A record for DUCSCst.CodeEnrEntiteRegroupement3 that reuses Intervenant3's fields unchanged
 * under its own record code.
 */
using AlteTra.GenerationCOPLAT.Cahier;
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    public class FZ3EntiteRegrpt : Intervenant3
    {
        public FZ3EntiteRegrpt(DUCSContexte contexte, TypeStatutEnregPropriete statut)
            : base(contexte, DUCSCst.CodeEnrEntiteRegroupement3, statut)
        {
        }

    }
}
