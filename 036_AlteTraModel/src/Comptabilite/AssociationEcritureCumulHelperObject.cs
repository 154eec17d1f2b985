/*
 * Gives display values for a link between an accounting entry and a cumulative: the entry's number
 * and the cumulative's code. Each value is read only when its id is set.
 */
namespace AlteTra.Model.Comptabilite
{
    using AlteTra.GenerationCOPLAT;
    using AlteTra.Model.Main;
    using AlteTra.Model.PlanPaie;
    using System;
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Meta;
    
    
    public sealed class AssociationEcritureCumulHelperObject : PaieHelperObject
    {
        public AssociationEcritureCumulHelperObject(IAssociationEcritureCumul associationEcritureCumul) : 
                base(associationEcritureCumul)
        {
        }
        public long NumeroEcriture
        {
            get
            {
                // -1 marks an empty IdEcriture, and the Ecriture navigation is only read when an
                // id exists.
                if ((this.AssociationEcritureCumul.IdEcriture != Guid.Empty))
                {
                    return this.AssociationEcritureCumul.Ecriture.Numero;
                }
                else
                {
                    return -1;
                }
            }
        }
        public string CodeCumul
        {
            get
            {
                // Returns null for an empty IdCumul instead of reading the Cumul navigation.
                if ((this.AssociationEcritureCumul.IdCumul != Guid.Empty))
                {
                    return this.AssociationEcritureCumul.Cumul.Code;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// AssociationEcritureCumul Property known Type Definition endpointFor AssociationEcritureCumulHelperObject
        /// </summary>
        /// <value>
        /// The association ecriture cumul.
        /// </value>
        public IAssociationEcritureCumul AssociationEcritureCumul
        {
            // Casts the base's Transactable back to IAssociationEcritureCumul.
            get
            {
                return ((IAssociationEcritureCumul)(this.Transactable));
            }
        }
    }
}
