/*
 * Represents a role with a code and a label, plus three kinds of link records: role-right links,
 * role-to-sub-role links seen from either end, and user-role links. For each kind, a collection
 * property navigates to the objects on the other side. An Add method creates a link through the
 * authorisations manager with this role's id on one side. A GetFrom method finds an existing link
 * through an index of the link model, using this role's id and the other id. The nested Factory is
 * the model and the only creator of instances.
 */
using System;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Orchestra.Model.Autorisations;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;

namespace AlteTra.Orchestra.Velnefen.Autorisations {

  [Serializable]
  public sealed class RoleObject : PaieOrchestraObject, IRole {
    #region Constructeur / Destructeur

    private RoleObject(RoleModel model, UbiMainManager mainManager) : base(model, mainManager) {
      ConstructorUserCode();
    }

    #endregion

    #region Membres de AlteTra.Orchestra.Model.Autorisations.IRole

    public string Code {
      get { return StringPropertyValue(Model.CodeProperty); }
      set { SetStringPropertyValue(Model.CodeProperty, value); }
    }

    public string Libelle {
      get { return StringPropertyValue(Model.LibelleProperty); }
      set { SetStringPropertyValue(Model.LibelleProperty, value); }
    }

    /// <summary>
    /// Rights reached through the role-right links, passing the flag false where DroitObject.Roles
    /// passes true.
    /// </summary>
    public UbiList<IDroit> Droits {
      get { return (UbiList<IDroit>)GetIndirectCollection(Model.AssociationsRoleDroitProperty, false, null, null, null); }
    }

    /// <summary>
    /// Mirror of DroitObject.AddRoles: r.AddDroits(d) and d.AddRoles(r) fill the same two ids. The
    /// flags are left unset, and a null droit throws after the link has been created.
    /// </summary>
    public IAssociationRoleDroit AddDroits(IDroit droit) {
      IAssociationRoleDroit result = MainManager.AutorisationsManager.CreateAssociationRoleDroit();
      result.IdRole = InstanceId;
      result.IdDroit = droit.InstanceId;
      return result;
    }

    public UbiList<IAssociationRoleDroit> AssociationsRoleDroit {
      get { return (UbiList<IAssociationRoleDroit>)CollectionPropertyValue(Model.AssociationsRoleDroitProperty); }
    }

    /// <summary>
    /// Searches the link model's SecondaryKey with this role's id first, where DroitObject searches
    /// ByDroitIndex with the right's id first.
    /// </summary>
    public IAssociationRoleDroit GetFromAssociationsRoleDroit(Guid idDroit) {
      UbiIndex secondaryKey = World.AutorisationsModel.AssociationRoleDroitModel.SecondaryKey;
      return (IAssociationRoleDroit)secondaryKey.GetFirstThat(MainManagerObject, InstanceId, idDroit);
    }

    /// <summary>
    /// Reads the FromRole link property; AddRoles below fills that kind of link with this role on
    /// the IdSousRole side.
    /// </summary>
    public UbiList<IRole> Roles {
      get { return (UbiList<IRole>)GetIndirectCollection(Model.AssociationsRoleSousRoleFromRoleProperty, false, null, null, null); }
    }

    /// <summary>
    /// Puts this role on the IdSousRole side and the argument on IdRole, the reverse of
    /// AddSousRoles: a.AddRoles(b) sets the same ids as b.AddSousRoles(a).
    /// </summary>
    public IAssociationRoleSousRole AddRoles(IRole role) {
      IAssociationRoleSousRole result = MainManager.AutorisationsManager.CreateAssociationRoleSousRole();
      result.IdSousRole = InstanceId;
      result.IdRole = role.InstanceId;
      return result;
    }

    public UbiList<IAssociationRoleSousRole> AssociationsRoleSousRoleFromRole {
      get { return (UbiList<IAssociationRoleSousRole>)CollectionPropertyValue(this.Model.AssociationsRoleSousRoleFromRoleProperty); }
    }

    /// <summary>
    /// Searches BySousRoleIndex with this role's id first, which matches AddRoles storing this role
    /// as the sub-role.
    /// </summary>
    public IAssociationRoleSousRole GetFromAssociationsRoleSousRoleFromRole(Guid idRole) {
      UbiIndex secondaryKey = World.AutorisationsModel.AssociationRoleSousRoleModel.BySousRoleIndex;
      return (IAssociationRoleSousRole)secondaryKey.GetFirstThat(MainManagerObject, InstanceId, idRole);
    }

    public UbiList<IUtilisateur> Utilisateurs {
      get { return (UbiList<IUtilisateur>)GetIndirectCollection(Model.AssociationsUtilisateurRoleProperty, true, null, null, null); }
    }

    /// <summary>
    /// Links a user to this role. The user id is read from the argument, so a null user throws
    /// after the link already exists.
    /// </summary>
    public IAssociationUtilisateurRole AddUtilisateurs(IUtilisateur utilisateur) {
      IAssociationUtilisateurRole result = MainManager.AutorisationsManager.CreateAssociationUtilisateurRole();
      result.IdRole = InstanceId;
      result.IdUtilisateur = utilisateur.InstanceId;
      return result;
    }

    public UbiList<IAssociationUtilisateurRole> AssociationsUtilisateurRole {
      get { return (UbiList<IAssociationUtilisateurRole>)CollectionPropertyValue(Model.AssociationsUtilisateurRoleProperty); }
    }

    /// <summary>
    /// ByRoleIndex is searched with this role's id first and the user id second.
    /// </summary>
    public IAssociationUtilisateurRole GetFromAssociationsUtilisateurRole(Guid idUtilisateur) {
      UbiIndex secondaryKey = World.AutorisationsModel.AssociationUtilisateurRoleModel.ByRoleIndex;
      return (IAssociationUtilisateurRole)secondaryKey.GetFirstThat(MainManagerObject, InstanceId, idUtilisateur);
    }

    /// <summary>
    /// Reads the FromSousRole link property with the flag true, unlike Roles, which passes false.
    /// </summary>
    public UbiList<IRole> SousRoles {
      get { return (UbiList<IRole>)GetIndirectCollection(Model.AssociationsRoleSousRoleFromSousRoleProperty, true, null, null, null); }
    }

    /// <summary>
    /// Stores this role as IdRole and the argument as IdSousRole.
    /// </summary>
    public IAssociationRoleSousRole AddSousRoles(IRole role) {
      IAssociationRoleSousRole result = MainManager.AutorisationsManager.CreateAssociationRoleSousRole();
      result.IdRole = InstanceId;
      result.IdSousRole = role.InstanceId;
      return result;
    }

    public UbiList<IAssociationRoleSousRole> AssociationsRoleSousRoleFromSousRole {
      get { return (UbiList<IAssociationRoleSousRole>)CollectionPropertyValue(this.Model.AssociationsRoleSousRoleFromSousRoleProperty); }
    }

    /// <summary>
    /// Searches the sub-role link model's SecondaryKey with this role's id first, which matches
    /// AddSousRoles storing this role as IdRole.
    /// </summary>
    public IAssociationRoleSousRole GetFromAssociationsRoleSousRoleFromSousRole(Guid idSousRole) {
      UbiIndex secondaryKey = World.AutorisationsModel.AssociationRoleSousRoleModel.SecondaryKey;
      return (IAssociationRoleSousRole)secondaryKey.GetFirstThat(MainManagerObject, InstanceId, idSousRole);
    }

    /// <summary>
    /// The cast holds because the factory passed to the private constructor derives from RoleModel.
    /// </summary>
    private RoleModel Model {
      get { return (RoleModel)GetFactory(); }
    }

    private new Factory.FactoryContext FactoryContext {
      get { return (Factory.FactoryContext)GetFactory().Context; }
    }

    #endregion

    #region Factory

    [Serializable]
    public sealed class Factory : RoleModel {
      internal Factory(PaieOrchestraModel model)
        : base(model, typeof(RoleObject), "IRole") {
        Context = new FactoryContext(this);
      }

      public override UbiBaseObject NewInstance(UbiMainManager mainManager) {
        return new RoleObject(this, mainManager);
      }

      public sealed class FactoryContext : PaieOrchestraObject.Factory.FactoryContext {
        internal FactoryContext(RoleModel model) : base(model) {
          FactoryContextConstructorUserCode();
        }

        public new RoleModel Model {
          get { return (RoleModel)base.Model; }
        }

        private void FactoryContextConstructorUserCode() {
        }
      }
    }
    #endregion

    #region Implémentation des méthodes de construction

    private void ConstructorUserCode() {
    }

    #endregion
  }
}
