/*
 * Overrides the ProfilHelperObject code, label and display text for a collective-agreement profile
 * by reading its linked ConventionCollective.
 */
namespace AlteTra.Model.InfosGlobales
{
    using AlteTra.GenerationCOPLAT;
    using AlteTra.Model.Main;
    using AlteTra.Model.PlanPaie;
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Meta;
    
    
    public sealed class ConventionCollectiveProfilHelperObject : ProfilHelperObject
    {
        public ConventionCollectiveProfilHelperObject(IConventionCollectiveProfil conventionCollectiveProfil) : 
                base(conventionCollectiveProfil)
        {
        }
        /// <summary>
        /// Builds "prefix : code - libelle" from MsgDonnees.Convention and the two overrides below.
        /// For example, code 0044 with libelle Chimie gives the prefix, then " : 0044 - Chimie".
        /// </summary>
        public override string Label
        {
            get
            {
                return string.Format("{0} : {1} - {2}", MsgDonnees.Convention, this.GetCode(), this.GetLibelle());
            }
        }
        /// <summary>
        /// The ConventionCollective navigation is read without a null check, so the profile must be
        /// linked to one.
        /// </summary>
        public override string GetCode()
        {
            return this.ConventionCollectiveProfil.ConventionCollective.Code;
        }
        public override string GetLibelle()
        {
            return this.ConventionCollectiveProfil.ConventionCollective.Libelle;
        }
        /// <summary>
        /// ConventionCollectiveProfil Property known Type Definition endpointFor ConventionCollectiveProfilHelperObject
        /// </summary>
        /// <value>
        /// The convention collective profil.
        /// </value>
        public IConventionCollectiveProfil ConventionCollectiveProfil
        {
            // Casts the base's Transactable back to IConventionCollectiveProfil.
            get
            {
                return ((IConventionCollectiveProfil)(this.Transactable));
            }
        }
    }
}
