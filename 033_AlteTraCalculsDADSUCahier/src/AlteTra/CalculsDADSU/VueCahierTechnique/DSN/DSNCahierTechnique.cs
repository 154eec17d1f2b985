using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.VueCahierTechnique.DSN
{
    /// <summary>
    /// Implémentation de DADSUBase pour le Cahier Technique.
    /// </summary>
    public class DSNCahierTechnique : DSNBase
    {
        /// <summary>
        /// Construction.
        /// </summary>
        public DSNCahierTechnique(VersionDSN_Cahier version)
        {
            VersionDSN = version;
        }

        /// <summary>
        /// Same as the single-argument constructor, but it also sets EstPASRAU.
        /// </summary>
        public DSNCahierTechnique(VersionDSN_Cahier version, bool dsnPASRAU)
        {
            VersionDSN = version;
            EstPASRAU = dsnPASRAU;
        }

        /// <summary>
        /// Non géré.
        /// </summary>
        public override TypeDeclarationDADSU_Cahier TypeDeclaration
        {
            get
            {
                // A fixed value: this specification view never reads a declaration type or
                // periodicity from data.
                return TypeDeclarationDADSU_Cahier.Aucun;
            }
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
    }
}
