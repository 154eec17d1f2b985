/*
 * Contract of one ACE record: three instance ids and a factory string, plus settable links to a
 * sec entity, an access right and an ACL.
 */
namespace Valdera.Security.Model.Core {
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.IO;
using Valdera.Security.Model.Main;

   /// <summary>
   /// définit l'interface de la classe persistante SecurityAce créée ; 
   /// </summary>
   [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
    public interface SecurityAce : ISecuritySecurityTransactable {

        // Attributes :
        Guid InstanceIdACL {get; set;}
        Guid InstanceIdACT {get; set;}
        /// <summary>
        /// SecurityAccessRight.GetFromAce takes an instanceIdACR and SecurityAcl.GetFromAce takes
        /// an instanceIdACL, matching these id fields by name.
        /// </summary>
        Guid InstanceIdACR {get; set;}
        String FactoryACT {get; set;}

        // Links : 
        [Browsable(false)]
        SecuritySecEntity SecEntity {get; set;}
        [Browsable(false)]
        SecurityAccessRight AccessRight {get; set;}
        [Browsable(false)]
        SecurityAcl Acl {get; set;}
    }
}
