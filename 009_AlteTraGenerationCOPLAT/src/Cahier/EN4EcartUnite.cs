/*
 * Builds the EN4 gap-unit record, a mandatory EN4Unite whose effectives qualifier depends on the
 * declaration message.
 */
using AlteTra.GenerationCOPLAT.Main;
using AlteTra.GenerationCOPLAT.Donnees;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    public class EN4EcartUnite : EN4Unite
    {
        public EN4EcartUnite(DUCSContexte contexte)
            : base(contexte, TypeStatutEnregPropriete.Statut_Obligatoire)
        {
            // Only Assedic messages get the gap qualifier. For any other message the field is
            // explicitly emptied, overwriting whatever the base set.
            if (contexte.Message == MessageDUCS_Cahier.Assedic)
            {
                this.ListeProprietes[EnregDUCSCst.Intervenant4_QualifiantEffectifs].Valeur = DUCSCst.EN4_EcartQualifiantEffectif;
            }
            else
            {
                this.ListeProprietes[EnregDUCSCst.Intervenant4_QualifiantEffectifs].Valeur = string.Empty;
            }

        }
    }
}
