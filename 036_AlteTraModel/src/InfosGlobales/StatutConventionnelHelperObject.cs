/*
 * Wraps a conventional status to find its association with a given collective agreement. The
 * entity's GetFromAssociationsConventionStatut does the search, keyed here by the agreement id.
 */
using AlteTra.Model.Main;

namespace AlteTra.Model.InfosGlobales
{


    /// <summary>
    /// Objet métier... Contient exclusivement les mappages relatifs aux propriétés calculées plus complexes.
    /// </summary>
    public sealed class StatutConventionnelHelperObject : PaieHelperObject
    {
        public StatutConventionnelHelperObject(IStatutConventionnel statutConventionnel)
            : base(statutConventionnel)
        {
        }

        /// <summary>
        /// Mirrors the agreement-side lookup, so the same association can be reached from either
        /// end of the link.
        /// </summary>
        public IAssociationConventionStatut GetAssociationConventionStatutByConvention(System.Guid idConvention)
        {
            return StatutConventionnel.GetFromAssociationsConventionStatut(idConvention);
        }

        public IStatutConventionnel StatutConventionnel
        {
            get
            {
                return (IStatutConventionnel)Transactable;
            }
        }
    }
}
