/*
 * Declares the AE2 third-party-writer record as an Intervenant2 with its record code and an
 * optional (facultatif) status.
 */
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    public class AE2TiersRedac : Intervenant2, IIntervenant2
    {
        public AE2TiersRedac(DUCSContexte contexte)
            : base(contexte, DUCSCst.CodeEnrTiersRedacteur2, TypeStatutEnregPropriete.Statut_Facultatif)
        {

        }
    }
}
