/*
 * Maps a TypeArretDSIJ value to the TypeFormulaireDSIJ that reports it, and gives typed access to
 * the wrapped IDSIJ.
 */
namespace AlteTra.Model.DeclarationDSIJ
{
    using AlteTra.GenerationCOPLAT;
    using AlteTra.Model.Bulletins;
    using AlteTra.Model.Main;
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Meta;
    
    
    public sealed class DSIJHelperObject : PaieHelperObject
    {
        public DSIJHelperObject(IDSIJ dSIJ) : 
                base(dSIJ)
        {
        }
        /// <summary>
        /// Sickness, maternity and paternity salary certificates share the Maladie form, while
        /// AccidentTravail and MaladieProfessionnelle share AT. Any value not listed also falls
        /// back to Maladie.
        /// </summary>
        public static TypeFormulaireDSIJ GetFormulaireFromArret(TypeArretDSIJ arret)
        {
            switch (arret) {
            case TypeArretDSIJ.AttestationSalaireMaladie:
            case TypeArretDSIJ.AttestationSalaireMaternite:
            case TypeArretDSIJ.AttestationSalairePaternite:
                return TypeFormulaireDSIJ.Maladie;
            case TypeArretDSIJ.AccidentTravail:
            case TypeArretDSIJ.MaladieProfessionnelle:
                return TypeFormulaireDSIJ.AT;
            case TypeArretDSIJ.InterruptionSuperieure6Mois:
                return TypeFormulaireDSIJ.InterruptionSup6Mois;
            default:
                return TypeFormulaireDSIJ.Maladie;
            }
        }
        /// <summary>
        /// DSIJ Property known Type Definition endpointFor DSIJHelperObject
        /// </summary>
        /// <value>
        /// The dsij.
        /// </value>
        public IDSIJ DSIJ
        {
            // Casts the base's Transactable back to IDSIJ.
            get
            {
                return ((IDSIJ)(this.Transactable));
            }
        }
    }
}
