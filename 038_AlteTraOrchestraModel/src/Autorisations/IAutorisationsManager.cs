/*
 * Contract of the manager for rights, roles and their link records. Rights and roles share one set
 * of access paths: all items, lookup by secondary key from a code, filtered queries, lookup by
 * InstanceId, delete and create. Each query exists with and without an SbfQueryContext. The three
 * link types (role–right, role–sub-role, user–role) can only be fetched by id or created.
 */
namespace AlteTra.Orchestra.Model.Autorisations {
   using System;
   using Valdera.Kernel.Collections;
   using Valdera.Kernel.Core;
   using Valdera.Kernel.Meta;

   /// <summary>
   /// Manager of rights, roles and their links.
   /// </summary>
   public interface IAutorisationsManager : UbiManager {
      /// <summary>
      /// Store main manager owning the rights.
      /// </summary>
      AlteTra.Orchestra.Model.Main.IPaieOrchestraMainManager MainManager { get; }
      /// <summary>
      /// This takes no arguments and returns nothing, so any rights it sets up go into the store
      /// rather than back to the caller.
      /// </summary>
      void InitialiseDroits();
      IDroit GetDroitEntite(string nomEntite);
      /// <summary>
      /// Rights are looked up either for an entity name alone or for an entity name plus a property
      /// name.
      /// </summary>
      IDroit GetDroitPropriete(string nomEntite, string nomPropriete);
      UbiList<IDroit> GetAllDroits();
      UbiList<IDroit> GetAllDroits(SbfQueryContext queryContext);
      IDroit GetDroitBySK(string code);
      /// <summary>
      /// The filter, distinct and sort criteria are passed as expression strings.
      /// </summary>
      UbiList<IDroit> GetDroits(string suchThat, string distinctOn, string sortedBy);
      UbiList<IDroit> GetDroits(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
      /// <summary>
      /// Besides the bool result, delete takes a UbiErrorContainer to receive its errors.
      /// </summary>
      bool DeleteDroit(IDroit droit, UbiErrorContainer errorContainer);
      IDroit GetDroit(Guid instanceId);
      UbiList<IRole> GetAllRoles();
      UbiList<IRole> GetAllRoles(SbfQueryContext queryContext);
      IRole GetRoleBySK(string code);
      UbiList<IRole> GetRoles(string suchThat, string distinctOn, string sortedBy);
      UbiList<IRole> GetRoles(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
      bool DeleteRole(IRole role, UbiErrorContainer errorContainer);
      IRole GetRole(Guid instanceId);
      IAssociationRoleDroit GetAssociationRoleDroit(Guid instanceId);
      IAssociationRoleSousRole GetAssociationRoleSousRole(Guid instanceId);
      IAssociationUtilisateurRole GetAssociationUtilisateurRole(Guid instanceId);
      IDroit CreateDroit();
      IRole CreateRole();
      IAssociationRoleDroit CreateAssociationRoleDroit();
      IAssociationRoleSousRole CreateAssociationRoleSousRole();
      IAssociationUtilisateurRole CreateAssociationUtilisateurRole();
   }
}
