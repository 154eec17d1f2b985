namespace AlteTra.Model.PlanPaie
{
    using AlteTra.GenerationCOPLAT;
    using AlteTra.Model.Main;
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Meta;
    
    
    /// <summary>
    /// Wraps a band version; its label is built from the payroll-plan update the version belongs
    /// to.
    /// </summary>
    public sealed class TrancheVersionHelperObject : PaieHelperObject
    {
        public TrancheVersionHelperObject(ITrancheVersion trancheVersion) : 
                base(trancheVersion)
        {
        }
        /// <summary>
        /// Getter for Libelle property.
        /// </summary>
        /// <value>
        /// The libelle.
        /// </value>
        public string Libelle
        {
            get
            {
                // The label depends only on the plan update, so two versions from the same update
                // show the same text.
                return PaieOutils.LibelleVersion(this.TrancheVersion.MiseAJourPlanPaie);
            }
        }
        /// <summary>
        /// TrancheVersion Property known Type Definition endpointFor TrancheVersionHelperObject
        /// </summary>
        /// <value>
        /// The tranche version.
        /// </value>
        public ITrancheVersion TrancheVersion
        {
            get
            {
                return ((ITrancheVersion)(this.Transactable));
            }
        }
    }
}
