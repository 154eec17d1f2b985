/*
 * Wraps a role-to-sub-role association and exposes both codes; each is null when its side is
 * unset. The association is cast back from the base Transactable, and that cast throws if another
 * type is stored.
 */
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.Autorisations
{
  public sealed class AssociationRoleSousRoleHelperObject : PaieOrchestraHelperObject
  {
    public AssociationRoleSousRoleHelperObject( IAssociationRoleSousRole associationRoleSousRole) : base(associationRoleSousRole)
    {
    }

    public string                    CodeRole          { get { return AssociationRoleSousRole.Role?.Code; } }
    public string                    CodeSousRole      { get { return AssociationRoleSousRole.SousRole?.Code; } }

    public IAssociationRoleSousRole AssociationRoleSousRole { get { return (IAssociationRoleSousRole)Transactable; } }
  }
}
