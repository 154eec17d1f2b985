using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.VueCahierTechnique
{
    /// <summary>
    /// Implémentation de DADSUBase pour le Cahier Technique.
    /// </summary>
    public class DADSUCahierTechnique : DADSUBase
    {
        /// <summary>
        /// Construction.
        /// </summary>
        public DADSUCahierTechnique(VersionDADSU_Cahier version)
        {
            // Periodicite and TypeDeclaration are fixed below, since this view only carries the
            // version.
            Version = version;
        }

        /// <summary>
        /// Non géré.
        /// </summary>
        public override PeriodiciteDADSU_Cahier Periodicite
        {
            get
            {
                return PeriodiciteDADSU_Cahier.Annuelle;
            }
        }

        /// <summary>
        /// Non géré.
        /// </summary>
        public override TypeDeclarationDADSU_Cahier TypeDeclaration
        {
            get
            {
                return TypeDeclarationDADSU_Cahier.Aucun;
            }
        }
    }
}
