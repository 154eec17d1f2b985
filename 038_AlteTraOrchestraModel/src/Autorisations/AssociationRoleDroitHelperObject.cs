/*
 * Wraps a role-to-right association and exposes the codes of its role and right, reading the
 * association back from the base Transactable with a cast that throws if another type is stored.
 */
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.Autorisations
{
  public sealed class AssociationRoleDroitHelperObject : PaieOrchestraHelperObject
  {
    public AssociationRoleDroitHelperObject(IAssociationRoleDroit associationRoleDroit) : base(associationRoleDroit)
    {
    }

    /// <summary>
    /// Null when the association has no role, and CodeDroit is null when it has no right.
    /// </summary>
    public string                CodeRole        { get { return AssociationRoleDroit.Role?.Code; } }
    public string                CodeDroit       { get { return AssociationRoleDroit.Droit?.Code; } }

    public IAssociationRoleDroit AssociationRoleDroit   { get { return (IAssociationRoleDroit)Transactable; } }
  }
}
