/*
 * Declares the DT3 company record as an Intervenant3 with its record code and an optional
 * (facultatif) status.
 */
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    public class DT3Entreprise : Intervenant3
    {
        public DT3Entreprise(DUCSContexte contexte)
            : base(contexte, DUCSCst.CodeEnrEntreprise3, TypeStatutEnregPropriete.Statut_Facultatif)
        {

        }
    }
}
