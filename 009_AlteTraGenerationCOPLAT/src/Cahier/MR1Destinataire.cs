/*
 * Builds the MR1 recipient record: an Intervenant1 with the destinataire record code and its
 * intervenant qualifier preset to the recipient value.
 */
using System;
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    public class MR1Destinataire : Intervenant1
    {
        public MR1Destinataire(DUCSContexte contexte)
            : base(contexte, DUCSCst.CodeEnrDestinataire1)
        {
            this.ListeProprietes[EnregDUCSCst.Intervenant1_QualifiantIntervenant].Valeur = DUCSCst.MR1_QualifiantIntervenant_Destinataire;
                
        }
    }
}
