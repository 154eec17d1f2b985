/*
 * Wraps one dated version of a cumulative-to-sub-cumulative link and gives typed access to it,
 * with no derived values of its own. The parent link's helper reads and writes the direction on
 * such versions.
 */
#region Directive using
using AlteTra.Model.Main;
#endregion

namespace AlteTra.Model.PlanPaie
{
    #region Classes
    /// <summary>
    /// Contient exclusivement les mappages relatifs aux propriétés calculées plus complexes.
    /// </summary>
    public sealed class AssociationCumulVariableSousCumulVariableVersionHelperObject : PaieHelperObject
    {
        #region Constructeurs
        public AssociationCumulVariableSousCumulVariableVersionHelperObject(IAssociationCumulVariableSousCumulVariableVersion associationCumulVariableSousCumulVariableVersion)
            : base(associationCumulVariableSousCumulVariableVersion)
        {
        }
        #endregion


        #region Propriétés
        /// <summary>
        /// Casts the base class's Transactable on each access, with no caching.
        /// </summary>
        public IAssociationCumulVariableSousCumulVariableVersion AssociationCumulVariableSousCumulVariableVersion
        {
            get
            {
                return (IAssociationCumulVariableSousCumulVariableVersion)this.Transactable;
            }
        }
        #endregion
    }
    #endregion

}
