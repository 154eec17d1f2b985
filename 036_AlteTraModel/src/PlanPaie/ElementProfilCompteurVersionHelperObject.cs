using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Helper object de ElementProfilCompteurVersion
    /// </summary>
    public sealed class ElementProfilCompteurVersionHelperObject : PaieHelperObject
    {
        #region Constructors

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="elementProfilCompteurVersion"></param>
        public ElementProfilCompteurVersionHelperObject(IElementProfilCompteurVersion elementProfilCompteurVersion)
            : base(elementProfilCompteurVersion)
        {
        }
        #endregion

        #region Public members

        /// <summary>
        /// Retourne l'instance de l'Element Profil Version sur lequel ce helper est accroché.
        /// </summary>
        public IElementProfilCompteurVersion ElementProfilCompteurVersion
        {
            // The helper is bound to its transactable at construction, so the cast assumes the
            // object passed in was an IElementProfilCompteurVersion.
            get
            {
                return (IElementProfilCompteurVersion)this.Transactable;
            }
        }
        #endregion
    }
}
