/*
 * Copies another grid-slice record, looked up by its key through the plan manager, into the slice
 * this helper wraps by calling the inherited Duplique with a list of property names to exclude; an
 * unknown key leaves the wrapped slice unchanged.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    public sealed class GrilleTrancheHelperObject : PaieHelperObject
    {
        public GrilleTrancheHelperObject(IGrilleTranche grilleTranche)
            : base(grilleTranche)
        {
        }

        /// <summary>
        /// Recopie une grille tranche
        /// </summary>
        public void Recopie(Guid idGrilleTranche)
        {
            IGrilleTranche grilleTranche = GrilleTranche.MainManager.PlanPaieManager.GetGrilleTrancheByPK(idGrilleTranche);

            if (grilleTranche != null)
            {
                // Both grid-version names are passed to Duplique as exclusions, so the link to the
                // source's version is not the one handed over.
                List<string> exceptions = new List<string>();
                exceptions.Add("IdGrilleVersion");
                exceptions.Add("GrilleVersion");

                Duplique(grilleTranche, this.GrilleTranche, exceptions, true);
            }
        }

        /// <summary>
        /// Accesseur helper sur Transactable
        /// </summary>
        public IGrilleTranche GrilleTranche
        {
            get { return (IGrilleTranche)this.Transactable; }
        }
    }
}
