/*
 * Wraps an IAssociationProfilVariableVersion in a PaieHelperObject and exposes it again through a
 * typed property.
 */
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    public sealed class AssociationProfilVariableVersionHelperObject: PaieHelperObject
    {
        public AssociationProfilVariableVersionHelperObject(IAssociationProfilVariableVersion associationProfilVariableVersion) : base(associationProfilVariableVersion)
        {
        }
        /// <summary>
        /// Casts the object the base class holds, which the constructor supplied.
        /// </summary>
        public IAssociationProfilVariableVersion AssociationProfilVariableVersion => (IAssociationProfilVariableVersion) Transactable;
    }
}
