/*
 * Builds the DT2 company record as an Intervenant2 whose status the caller chooses. Individual
 * reference-number fields are then tightened or loosened according to the declaration message in
 * the context.
 */
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    public class DT2Entreprise : Intervenant2
    {
        public DT2Entreprise(DUCSContexte contexte, TypeStatutEnregPropriete Statut)
            : base(contexte, DUCSCst.CodeEnrEntreprise2, Statut)
        {
            // For Retraite messages, the first two reference numbers become mandatory.
            if (contexte.Message == MessageDUCS_Cahier.Retraite)
            {
                this.ChangeProprieteUtilisee(EnregDUCSCst.Intervenant2_NumeroReference1, TypeStatutEnregPropriete.Statut_Obligatoire);
                this.ChangeProprieteUtilisee(EnregDUCSCst.Intervenant2_NumeroReference2, TypeStatutEnregPropriete.Statut_Obligatoire);
            }
            // For Urssaf, only the third reference becomes conditional. Assedic messages change
            // nothing in this constructor.
            if (contexte.Message == MessageDUCS_Cahier.Urssaf)
            {
                this.ChangeProprieteUtilisee(EnregDUCSCst.Intervenant2_NumeroReference3, TypeStatutEnregPropriete.Statut_Conditionnel);
            }
                
        }
    }
}
