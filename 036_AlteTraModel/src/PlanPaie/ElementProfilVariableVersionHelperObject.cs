namespace AlteTra.Model.PlanPaie
{
    using AlteTra.GenerationCOPLAT;
    using AlteTra.Model.Main;
    using System;
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Meta;
    
    
    /// <summary>
    /// Wraps an element-profile-variable version and exposes a few derived values over it; the
    /// wrapped entity is held by the base class as its transactable.
    /// </summary>
    public sealed class ElementProfilVariableVersionHelperObject : PaieHelperObject
    {
        public ElementProfilVariableVersionHelperObject(IElementProfilVariableVersion elementProfilVariableVersion) : 
                base(elementProfilVariableVersion)
        {
        }
        /// <summary>
        /// ValeurDomaine propriété gérée par cette définition
        /// </summary>
        /// <value>
        /// The value domaine.
        /// </value>
        public Nullable<long> ValeurDomaine
        {
            get
            {
                // Walks version, element, variable with no null checks, so each link must be
                // loaded before this is read.
                return this.ElementProfilVariableVersion.ElementProfilVariable.Variable.ValeurDomaine;
            }
        }
        /// <summary>
        /// ElementProfilVariableVersion Property known Type Definition endpointFor ElementProfilVariableVersionHelperObject
        /// </summary>
        /// <value>
        /// The element profil variable version.
        /// </value>
        public IElementProfilVariableVersion ElementProfilVariableVersion
        {
            get
            {
                // The cast cannot fail for an instance built through this constructor, which only
                // accepts an element-profile-variable version.
                return ((IElementProfilVariableVersion)(this.Transactable));
            }
        }
    }
}
