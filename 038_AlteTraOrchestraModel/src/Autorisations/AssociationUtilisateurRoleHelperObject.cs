/*
 * Wraps a user-to-role association and exposes the user and role codes. Each code is null when its
 * side is unset. The association is read back from the base Transactable with a cast that throws
 * on any other type.
 */
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.Autorisations
{
  public sealed class AssociationUtilisateurRoleHelperObject : PaieOrchestraHelperObject
  {
    public AssociationUtilisateurRoleHelperObject( IAssociationUtilisateurRole associationUtilisateurRole) : base(associationUtilisateurRole)
    {
    }

    public string                       CodeUtilisateur   { get { return AssociationUtilisateurRole.Utilisateur?.Code; } }
    public string                       CodeRole          { get { return AssociationUtilisateurRole.Role?.Code; } }

    public IAssociationUtilisateurRole  AssociationUtilisateurRole { get { return (IAssociationUtilisateurRole)Transactable; } }
  }
}
