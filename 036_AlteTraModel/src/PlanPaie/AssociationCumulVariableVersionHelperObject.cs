using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Helper object de AssociationCumulVariableVersion
    /// </summary>
    public sealed class AssociationCumulVariableVersionHelperObject : PaieHelperObject
    {
        #region Constructors

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="associationCumulVariableVersion"></param>
        public AssociationCumulVariableVersionHelperObject(IAssociationCumulVariableVersion associationCumulVariableVersion)
            : base(associationCumulVariableVersion)
        {
        }
        #endregion

        #region Public members

        /// <summary>
        /// Retourne l'instance de l'Association Cumul Variable Version sur lequel ce helper est accroché.
        /// </summary>
        public IAssociationCumulVariableVersion AssociationCumulVariableVersion
        {
            // The cast relies on the constructor having received an
            // IAssociationCumulVariableVersion; any other transactable would fail here at run
            // time.
            get
            {
                return (IAssociationCumulVariableVersion)this.Transactable;
            }
        }
        #endregion
    }
}
