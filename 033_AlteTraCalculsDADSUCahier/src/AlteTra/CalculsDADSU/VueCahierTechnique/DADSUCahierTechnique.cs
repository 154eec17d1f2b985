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
