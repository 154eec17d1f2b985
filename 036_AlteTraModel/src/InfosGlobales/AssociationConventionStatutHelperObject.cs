/*
 * Exposes the Code of the ConventionCollective and StatutConventionnel linked to a wrapped
 * IAssociationConventionStatut, read through the object cast from the base Transactable; each
 * getter returns null instead of following a link whose id is Guid.Empty.
 */
using System;
using AlteTra.Model.PlanPaie;
using Valdera.Script;
using AlteTra.Model.Main;

namespace AlteTra.Model.InfosGlobales
{
    public sealed class AssociationConventionStatutHelperObject : PaieHelperObject
    {
        public AssociationConventionStatutHelperObject(IAssociationConventionStatut associationConventionStatut) : base(associationConventionStatut)
        { 
        }

        public string CodeConventionCollective
        {
            get
            {
                // An empty id counts as no linked convention, so null is returned without reading
                // ConventionCollective.
                if (AssociationConventionStatut.IdConventionCollective == Guid.Empty)
                    return null;
                else
                    return AssociationConventionStatut.ConventionCollective.Code;
            }
        }

        public string CodeStatutConventionnel
        {
            get
            {
                // Same rule as CodeConventionCollective: Guid.Empty yields null, and
                // StatutConventionnel is not read.
                if (AssociationConventionStatut.IdStatutConventionnel == Guid.Empty)
                    return null;
                else
                    return AssociationConventionStatut.StatutConventionnel.Code;
            }
        }

        public IAssociationConventionStatut AssociationConventionStatut
        {
            get
            {
                // A direct cast, so a Transactable that is not an IAssociationConventionStatut
                // throws InvalidCastException rather than giving null.
                return (IAssociationConventionStatut)Transactable; 
            }
        }
    }
}
