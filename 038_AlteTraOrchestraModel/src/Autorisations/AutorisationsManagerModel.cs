/*
 * Abstract serializable model that marks itself as a manager, holds the sub-models for rights,
 * roles and their three association types, and declares collection properties over rights and
 * roles.
 */
using System;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.Autorisations
{
  [Serializable]
  public abstract class AutorisationsManagerModel: PaieOrchestraTransactableModel
  {
    public DroitModel DroitModel { get; protected set; }
    public RoleModel RoleModel { get; protected set; }
    public AssociationRoleDroitModel AssociationRoleDroitModel { get; protected set; }
    public AssociationRoleSousRoleModel AssociationRoleSousRoleModel { get; protected set; }
    public AssociationUtilisateurRoleModel AssociationUtilisateurRoleModel { get; protected set; }

    public readonly Valdera.Kernel.Meta.UbiProperty ColDroitProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty ColRoleProperty;

    protected AutorisationsManagerModel(Valdera.Kernel.Meta.UbiBaseWorld world, Type type, string name, string externalName) : base(world, type, name, externalName)
    {
      SetIsManager();

      ColDroitProperty = new Valdera.Kernel.Meta.UbiProperty(this, "droits", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDroit.IdxSecondaryKey(*)" );
      ColRoleProperty = new Valdera.Kernel.Meta.UbiProperty(this, "roles", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IRole.IdxSecondaryKey(*)");

      // Runs last, after the two collection properties exist. Being called from the base
      // constructor, a derived override sees its own field initializers already run but not its
      // constructor body.
      InitSubFactories();
    }

    protected abstract void InitSubFactories();
  }
}
