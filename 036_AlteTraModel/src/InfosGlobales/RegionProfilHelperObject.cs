/*
 * Overrides the ProfilHelperObject code, label and display text for a region profile by reading
 * its linked Region.
 */
namespace AlteTra.Model.InfosGlobales
{
    using AlteTra.GenerationCOPLAT;
    using AlteTra.Model.Main;
    using AlteTra.Model.PlanPaie;
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Meta;
    
    
    public sealed class RegionProfilHelperObject : ProfilHelperObject
    {
        public RegionProfilHelperObject(IRegionProfil regionProfil) : 
                base(regionProfil)
        {
        }
        /// <summary>
        /// Uses the same "prefix : code - libelle" layout as the other profile helpers, with
        /// MsgDonnees.Region as the prefix.
        /// </summary>
        public override string Label
        {
            get
            {
                return string.Format("{0} : {1} - {2}", MsgDonnees.Region, this.GetCode(), this.GetLibelle());
            }
        }
        /// <summary>
        /// The Region navigation is read without a null check, so the profile must be linked to a
        /// region.
        /// </summary>
        public override string GetCode()
        {
            return this.RegionProfil.Region.Code;
        }
        public override string GetLibelle()
        {
            return this.RegionProfil.Region.Libelle;
        }
        /// <summary>
        /// RegionProfil Property known Type Definition endpointFor RegionProfilHelperObject
        /// </summary>
        /// <value>
        /// The region profil.
        /// </value>
        public IRegionProfil RegionProfil
        {
            // Casts the base's Transactable back to IRegionProfil.
            get
            {
                return ((IRegionProfil)(this.Transactable));
            }
        }
    }
}
