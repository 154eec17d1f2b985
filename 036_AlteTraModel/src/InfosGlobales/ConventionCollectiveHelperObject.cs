/*
 * Wraps a collective agreement to find its association with a given status. The lookup is
 * delegated to the agreement entity's GetFromAssociationsConventionStatut, keyed by the status id.
 */
using AlteTra.Model.Main;

namespace AlteTra.Model.InfosGlobales
{
    /// <summary>
    /// Objet métier... Contient exclusivement les mappages relatifs aux propriétés calculées plus complexes.
    /// </summary>
    public sealed class ConventionCollectiveHelperObject : PaieHelperObject
    {
        public ConventionCollectiveHelperObject(IConventionCollective conventionCollective)
            : base(conventionCollective)
        {
        }

        /// <summary>
        /// Counterpart of the status-side lookup in StatutConventionnelHelperObject, which searches
        /// by agreement id instead.
        /// </summary>
        public IAssociationConventionStatut GetAssociationConventionStatutByStatut(System.Guid idStatut)
        {
            return ConventionCollective.GetFromAssociationsConventionStatut(idStatut);
        }

        public IConventionCollective ConventionCollective
        {
            get
            {
                return (IConventionCollective)Transactable;
            }
        }
    }
}
