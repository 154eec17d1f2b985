using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Helper object de AssociationCumulSousCumulVersion
    /// </summary>
    public sealed class AssociationCumulSousCumulVersionHelperObject : PaieHelperObject
    {
        #region Constructors

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="associationCumulSousCumulVersion"></param>
        public AssociationCumulSousCumulVersionHelperObject(IAssociationCumulSousCumulVersion associationCumulSousCumulVersion)
            : base(associationCumulSousCumulVersion)
        {
        }
        #endregion

        #region Public members

        /// <summary>
        /// Retourne l'instance de l'Association Cumul Sous Cumul Version sur lequel ce helper est accroché.
        /// </summary>
        public IAssociationCumulSousCumulVersion AssociationCumulSousCumulVersion
        {
            // The cast relies on the constructor having received an
            // IAssociationCumulSousCumulVersion; any other transactable would fail here at run
            // time.
            get
            {
                return (IAssociationCumulSousCumulVersion)this.Transactable;
            }
        }
        #endregion
    }
}
