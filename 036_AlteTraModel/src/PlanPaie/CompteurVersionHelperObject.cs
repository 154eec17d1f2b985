/*
 * Wraps one version of a counter and gives it a display label built from the plan update that
 * version belongs to, through PaieOutils.LibelleVersion.
 */
namespace AlteTra.Model.PlanPaie
{
    using AlteTra.Model.Main;

    /// <summary>
    /// Objet métier... Contient exclusivement les mappages relatifs aux propriétés calculées plus complexes.
    /// </summary>
    public sealed class CompteurVersionHelperObject : PaieHelperObject
    {
        #region Constructeurs

        public CompteurVersionHelperObject(ICompteurVersion compteurVersion)
            : base(compteurVersion)
        {
        }

        #endregion

        #region Propriétés

        public string Libelle
        {
            get
            {
                // Computed on each read, so the label follows any change to the version's
                // MiseAJourPlanPaie.
                return PaieOutils.LibelleVersion(CompteurVersion.MiseAJourPlanPaie);
            }
        }

        #endregion


        #region Propriétés

        public ICompteurVersion CompteurVersion
        {
            get
            {
                return (ICompteurVersion)this.Transactable;
            }
        }

        #endregion
    }
}
