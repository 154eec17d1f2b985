/*
 * Contract of a persistent, named access right that can be checked against an object. It is tied
 * to users and roles through link records and reaches its ACEs through the Ace list.
 */
namespace Valdera.Security.Model.Core {
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.IO;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Security;
using Valdera.Security.Model.Main;

   /// <summary>
   /// définit l'interface de la classe persistante SecurityAccessRight créée ; 
   /// </summary>
   [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
    public interface SecurityAccessRight : ISecuritySecurityTransactable {

        /// <summary>
        /// Demand returns nothing, while IsAuthorized returns a bool. The second IsAuthorized form
        /// also takes an IUbiPrincipal explicitly, whereas the first takes only the instance.
        /// </summary>
        void Demand(Object instance);
        Boolean IsAuthorized(Object instance);
        Boolean IsAuthorized(IUbiPrincipal principal, Object instance);
        UbiPermission AddPermissions(UbiPermission permissions, SbfTriState state);

        // Attributes :
        Boolean IsBuiltIn {get; set;}
        String Name {get; set;}
        UbiPermission Permission {get;}

        // Auto Links : 
        SecurityUserToAccessRightLink AddUsers(SecurityUser user);
        [Browsable(false)]

        UbiList<SecurityUser> Users {get;}
        [Browsable(false)]

        UbiList<SecurityUserToAccessRightLink> LinksToUsers {get;}
        /// <summary>
        /// Users yields the linked users and LinksToUsers the link records themselves; this looks
        /// one record up by user id. The role members below mirror the same three-part shape.
        /// </summary>
        SecurityUserToAccessRightLink GetFromLinksToUsers(Guid userId);

        // Auto Links : 
        SecurityRoleToAccessRightLink AddRoles(SecurityRole role);
        [Browsable(false)]

        UbiList<SecurityRole> Roles {get;}
        [Browsable(false)]

        UbiList<SecurityRoleToAccessRightLink> LinksToRoles {get;}
        SecurityRoleToAccessRightLink GetFromLinksToRoles(Guid roleId);

        [Browsable(false)]
        UbiList<SecurityAce> Ace { get;}
        SecurityAce GetFromAce(Guid instanceIdACR);
    }
}
