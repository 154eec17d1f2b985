using System;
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

        /// <summary>
        /// Non géré : la vue du Cahier Technique ne porte ni déclaration ni période ni données.
        /// </summary>
        public override MessageDADSU_Cahier MessageInitial => MessageDADSU_Cahier.Aucun;
        public override DateTime DebutPeriode => DateTime.MinValue;
        public override DateTime FinPeriode => DateTime.MaxValue;
        protected override void GenereNoeudsDADSU(SxxGroupe noeud) { }
        protected override void ChargerDonnees(MessageDADSU_Cahier message) { }
        public override void SauvegarderDonnees(MessageDADSU_Cahier message) { }
    }
}
