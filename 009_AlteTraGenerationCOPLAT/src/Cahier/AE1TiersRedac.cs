/*
 * Builds the AE1 third-party-writer record: an Intervenant1 with the tiers-rédacteur record code
 * and its intervenant qualifier preset.
 */
using System;
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    public class AE1TiersRedac : Intervenant1, IIntervenant1
    {
        public AE1TiersRedac(DUCSContexte contexte)
            : base(contexte, DUCSCst.CodeEnrTiersRedacteur1)
        {
            // The qualifier is filled only after the base constructor has run.
            this.ListeProprietes[EnregDUCSCst.Intervenant1_QualifiantIntervenant].Valeur = DUCSCst.AE1_QualifiantIntervenant_TiersRedacteur;
                
        }
    }
}
