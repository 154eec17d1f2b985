/*
 * A role with its links. Each related list (rights, roles, sub-roles, users) comes with an Add
 * method that returns the link record it creates, the list of those link records, and a lookup of
 * one link by the other side's id. Roles and sub-roles both go through IAssociationRoleSousRole,
 * one list per side of that link.
 */
namespace AlteTra.Orchestra.Model.Autorisations {
   using System;
   using Valdera.Kernel.Collections;
   using Valdera.Kernel.Meta;
   using AlteTra.Orchestra.Model.Administration;

   /// <summary>
   /// A role: its rights, the roles it includes and is included in, and its users.
   /// </summary>
   public interface IRole : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable, IUbiInstanceIdHolder {
      string Code { get; set; }
      string Libelle { get; set; }
      UbiList<IDroit> Droits { get; }
      IAssociationRoleDroit AddDroits(IDroit droit);
      UbiList<IAssociationRoleDroit> AssociationsRoleDroit { get; }
      /// <summary>
      /// The lookup takes the right's id, not the link's own InstanceId.
      /// </summary>
      IAssociationRoleDroit GetFromAssociationsRoleDroit(Guid idDroit);
      UbiList<IRole> Roles { get; }
      /// <summary>
      /// AddRoles and AddSousRoles both return an IAssociationRoleSousRole; which side this role
      /// takes depends on the method called.
      /// </summary>
      IAssociationRoleSousRole AddRoles(IRole role);
      UbiList<IAssociationRoleSousRole> AssociationsRoleSousRoleFromRole { get; }
      IAssociationRoleSousRole GetFromAssociationsRoleSousRoleFromRole(Guid idRole);
      UbiList<IUtilisateur> Utilisateurs { get; }
      IAssociationUtilisateurRole AddUtilisateurs(IUtilisateur utilisateur);
      UbiList<IAssociationUtilisateurRole> AssociationsUtilisateurRole { get; }
      IAssociationUtilisateurRole GetFromAssociationsUtilisateurRole(Guid idUtilisateur);
      UbiList<IRole> SousRoles { get; }
      IAssociationRoleSousRole AddSousRoles(IRole role);
      UbiList<IAssociationRoleSousRole> AssociationsRoleSousRoleFromSousRole { get; }
      IAssociationRoleSousRole GetFromAssociationsRoleSousRoleFromSousRole(Guid idSousRole);
   }
}
