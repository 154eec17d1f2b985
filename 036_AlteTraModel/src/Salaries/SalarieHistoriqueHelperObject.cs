/*
 * Adds typed access to an employee history record on top of HistoriqueHelperObject.
 */
namespace AlteTra.Model.Salaries
{
    using AlteTra.GenerationCOPLAT;
    using AlteTra.Model.Main;
    using AlteTra.Model.Outils;
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Meta;
    
    
    public sealed class SalarieHistoriqueHelperObject : HistoriqueHelperObject
    {
        public SalarieHistoriqueHelperObject(ISalarieHistorique salarieHistorique) : 
                base(salarieHistorique)
        {
        }
        /// <summary>
        /// SalarieHistorique Property known Type Definition endpointFor SalarieHistoriqueHelperObject
        /// </summary>
        /// <value>
        /// The salarie historique.
        /// </value>
        public ISalarieHistorique SalarieHistorique
        {
            // Casts the base's Transactable back to ISalarieHistorique. The constructor hands that
            // same object to the base.
            get
            {
                return ((ISalarieHistorique)(this.Transactable));
            }
        }
    }
}
